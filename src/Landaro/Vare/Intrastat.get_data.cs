/*
 * Gathers Intrastat report lines for a date range from invoice data, appends them to the form's
 * intra_statistics_list and writes the period's import and export sums into two text boxes. Sales
 * heads from two queries and purchase heads are first brought together in one head table, with the
 * amounts of foreign-currency purchase heads rounded. Export must be loaded before import, because
 * purchase rows are merged into the table the export step leaves behind. Each qualifying head then
 * has its stock movements and invoice lines loaded, and each non-resource item line is matched to
 * at most one movement, by identification_id or, for lines without one, by item number and
 * quantity. Working tables and the company CVR are held in form fields that are reassigned as each
 * phase runs, while the report list is only ever appended to.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Printing;

using Landaro.DAL;
using ToolLib;
using GlobalCacheAll;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Loader;
using Landaro.Vare.Language;

namespace Landaro.Vare
{
    public partial class Intrastat : Form
    {
        #region Subroutines

        /// <summary>
        /// Builds intra_statistics_list and the two total text boxes for the period from invoice
        /// heads. Export heads come from sales invoices, plus delivery-based heads merged in by
        /// "id". Import heads come from purchase invoices. Each head is only reported when it has
        /// inventory transactions for its TransAkt and invoice lines. The form stays disabled while
        /// it runs. Every exception is shown in a message box, and a failure part way leaves
        /// whatever rows were already added to the list and no totals.
        /// </summary>
        private void get_data(DateTime _from_date, DateTime _to_date, Boolean _import_get_køb, Boolean _export_get_salg, WaitFormSmall _runWaitForm)
        {
            // All the work, including every query and the building of the list, runs inside this
            // one try, so the catch below handles a failure from any phase, and the code after the
            // catch still runs.
            try
            {
                // With neither flow selected nothing is fetched, and the method only re-enables
                // the form.
                if (_import_get_køb || _export_get_salg)
                {
                    // REFRESH PICTURERS :
                    _image_false = ToolCase.GetImagesFromFileSmall("Add.png", GlobalCache.Instance._appPath + "\\MenuImages");
                    // Both images are reloaded from the MenuImages folder under the application
                    // path on each call that has at least one flow selected, before any data is
                    // fetched.
                    _image_true = ToolCase.GetImagesFromFileSmall("Cancel.png", GlobalCache.Instance._appPath + "\\MenuImages");

                    // One db_conn serves every query in the method. Its da is handed to each db_*
                    // helper, and product lookups also get its cn. The using block disposes it
                    // both on success and when an exception leaves the block on its way to the
                    // catch.
                    using (db_conn db = new db_conn())
                    {
                        // The form is disabled for the whole load. It is only re-enabled after the
                        // try/catch, so an exception cannot leave it locked.
                        this.Enabled = false;

                        // FIND DATA FROM "intra_statistics" :
                        if (InMemoryLists.CompanyInfo() != null && InMemoryLists.CompanyInfo().CvrNr != null)
                            _company_cvr_no = InMemoryLists.CompanyInfo().CvrNr;
                        // This holds an empty table with the "intra_statistics" layout. It is not
                        // filled below.
                        _dt_intra_statistics_lines = db_get_empty_tables_func.get_empty_table(db.da, "intra_statistics");
                        // The export flag decides whether the sales heads are kept. Both export
                        // queries and the import query use the same from and to dates.
                        if (_export_get_salg)
                        {
                            // The loader text is changed before each phase, so the wait form shows
                            // which flow is being searched while a query runs.
                            _runWaitForm.SetLoaderText("Søger data...til intrastat [EXPORT]", 100);
                            // The sales heads become the base table. Purchase rows are merged into
                            // it later, so when both flows are selected it must exist before the
                            // import step.
                            _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, db.da);
                            // The delivery-based heads are held in their own field, and they are
                            // folded into _dt_intra_statistics only when this result has rows.
                            _dt_intra_statistics_delivery = db_intra_statistics_func.get_all_sales_invoice_period_delivery(_from_date, _to_date, db.da);

                            // Delivery-based heads are merged by "id": a matching id updates the
                            // existing row and a new id is inserted. This keeps one row per head.
                            if (_dt_intra_statistics_delivery.Rows.Count > 0)
                                datatable_tools.DataTableMergeRows_insert_or_update(_dt_intra_statistics_delivery, _dt_intra_statistics, "id");
                        }
                        else
                        {
                            // Sales heads are still queried when export is off, but emptied. The
                            // import branch can then test Rows.Count and still sees the table's
                            // columns.
                            _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, db.da);
                            // Clear drops the rows but keeps the columns, so afterwards the head
                            // table has the sales layout and zero rows. The count test only skips
                            // Clear on a table that is already empty.
                            if (_dt_intra_statistics.Rows.Count > 0)
                                _dt_intra_statistics.Clear();
                        }

                        // At this point _dt_intra_statistics has been assigned in one of the two
                        // branches above, so the import step can read its row count whether or not
                        // export was selected.
                        if (_import_get_køb)
                        {
                            // The import phase announces itself on the wait form before its
                            // purchase query runs, just as the export phase did.
                            _runWaitForm.SetLoaderText("Søger data...til intrastat [IMPORT]", 100);

                            // If export rows exist, purchase rows are merged into that table.
                            // Otherwise the converted purchase result becomes the table itself.
                            _dt_purch_intra_statistics = db_intra_statistics_func.get_all_purch_invoice_period(_from_date, _to_date, db.da);
                            // There are three outcomes. Export rows with no purchase rows leave
                            // the head table as it is. Purchase rows are rounded and then either
                            // merged in or take the table's place. With no rows on either side,
                            // the empty purchase table replaces the head table. For example, 3
                            // export heads and 0 purchase heads skip the inner block entirely and
                            // keep all 3 heads.
                            if (_dt_intra_statistics.Rows.Count > 0 || _dt_purch_intra_statistics.Rows.Count > 0)
                            {
                                // Only a non-empty purchase result is rounded and merged, so an
                                // empty one leaves the export rows untouched.
                                if (_dt_purch_intra_statistics.Rows.Count > 0)
                                {
                                    // KURS BEREGNING PÅ INDKØB (FOREIGN CURRENCY) :
                                    foreach (DataRow dr in _dt_purch_intra_statistics.Rows)
                                    {
                                        // Rows without both Valuta and Kurs are left untouched.
                                        if (dr["Valuta"] != DBNull.Value && dr["Kurs"] != DBNull.Value)
                                        {
                                            // Valuta is compared as text with
                                            // GlobalVar.ActiveStdValuta, so any code that differs
                                            // from it, even only in case or spacing, counts as a
                                            // foreign currency.
                                            string _valuta = dr["Valuta"].ToString();
                                            // kurs_value only decides whether this row is rounded.
                                            // The rate that is applied to amounts is read again
                                            // from the head's Kurs in the line phase.
                                            decimal kurs_value = 0.00m;

                                            // If Kurs does not parse, kurs_value stays 0, and the
                                            // row is then treated like the standard currency.
                                            decimal.TryParse(dr["Kurs"].ToString(), out kurs_value);

                                            // This applies only to foreign-currency rows with a
                                            // usable rate. The four amount columns are rounded to
                                            // 2 decimals, half away from zero, for example 12.345
                                            // becomes 12.35. A DBNull amount becomes 0. The rate
                                            // itself is applied later, per line.
                                            if (_valuta != GlobalVar.ActiveStdValuta && kurs_value != 0.00m)
                                            {
                                                // Each of the four amount columns follows the same
                                                // pattern: a local that starts at 0, a parse and a
                                                // round when the column has a value, and a
                                                // write-back of 0 when it does not.
                                                decimal _subtotal = 0.00m;
                                                // For example, a Subtotal of 99.995 is written back
                                                // as 100.00, and a DBNull Subtotal is replaced by 0.
                                                if (dr["Subtotal"] != DBNull.Value)
                                                {
                                                    // If the text does not parse, the value stays 0 and
                                                    // 0 is written back.
                                                    decimal.TryParse(dr["Subtotal"].ToString(), out _subtotal);
                                                    // The rounded decimal replaces the column value, so
                                                    // anything that reads this row later sees the amount
                                                    // at 2 decimals.
                                                    dr["Subtotal"] = Math.Round(_subtotal, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    dr["Subtotal"] = _subtotal;

                                                // Momspligtigt gets exactly the same treatment as
                                                // Subtotal.
                                                decimal _momspligtigt = 0.00m;
                                                if (dr["Momspligtigt"] != DBNull.Value)
                                                {
                                                    // A Momspligtigt text that does not parse leaves the
                                                    // local at 0, and that 0 is what gets written back.
                                                    decimal.TryParse(dr["Momspligtigt"].ToString(), out _momspligtigt);
                                                    dr["Momspligtigt"] = Math.Round(_momspligtigt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    dr["Momspligtigt"] = _momspligtigt;

                                                // Moms is rounded the same way. For example, -0.005
                                                // becomes -0.01, because halves move away from zero
                                                // in both directions.
                                                decimal _moms = 0.00m;
                                                if (dr["Moms"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(dr["Moms"].ToString(), out _moms);
                                                    dr["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    dr["Moms"] = _moms;

                                                // Ialt here is the head's total. The report amounts
                                                // are later read from each purchase line's own Ialt,
                                                // so this rounding does not reach the per-line
                                                // amounts computed below.
                                                decimal _ialt = 0.00m;
                                                if (dr["Ialt"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(dr["Ialt"].ToString(), out _ialt);
                                                    dr["Ialt"] = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    dr["Ialt"] = _ialt;

                                                // The edits are closed per row so that AcceptChanges
                                                // below commits them before the merge.
                                                dr.EndEdit();
                                            }
                                        }
                                    }

                                    // The rounded values are committed, so the merge sees
                                    // unchanged rows and not modified ones.
                                    _dt_purch_intra_statistics.AcceptChanges();

                                    // MERGE TABLES :
                                    if (_dt_intra_statistics.Rows.Count > 0)
                                        DbFunctionsAll.DataTableMergeRows(_dt_purch_intra_statistics, _dt_intra_statistics);
                                    else
                                        _dt_intra_statistics = _dt_purch_intra_statistics;
                                }
                            }
                            else
                                _dt_intra_statistics = _dt_purch_intra_statistics;
                        }

                        // FIND LINE INFO :
                        tb_total_export.Text = tb_total_import.Text = 0.00m.ToString(GlobalVar.use_decimals_format_default);
                        // With no head rows the whole line phase is skipped: the list stays as it
                        // was, and both text boxes keep the zero set just above.
                        if (_dt_intra_statistics.Rows.Count > 0)
                        {
                            // From here each head row is expanded into report lines by matching
                            // its invoice lines against the inventory transactions of the same
                            // TransAkt.
                            _runWaitForm.SetLoaderText("Søger data...til intrastat [LINJER]", 500);

                            // The running totals for the whole period end up in the text boxes.
                            // Import amounts are rate-adjusted, and export amounts use IaltRV as
                            // read.
                            decimal _total_import = 0.00m;
                            // The export sum adds IaltRV from each matched sales line as read,
                            // with no rate applied.
                            decimal _total_export = 0.00m;
                            // These per-head totals are reset for every reportable head. They are
                            // accumulated but not read anywhere in the shown code.
                            decimal _after_import = 0.00m;
                            decimal _after_export = 0.00m;

                            // Each head row is handled on its own. The head table is only read
                            // inside this loop, so the foreach is never disturbed by changes to
                            // the collection.
                            foreach (DataRow dr01 in _dt_intra_statistics.Rows)
                            {
                                // These locals are declared inside the head loop, so every head
                                // starts from these defaults and no value carries over from the
                                // previous head.
                                string _record_type = "";
                                int _fak_id = 0;
                                int _head_id = 0;
                                int _line_type = 0;
                                // _line_type_enum is left unassigned here. It is set from
                                // LinieType before each use.
                                SalesLineTypes _line_type_enum;
                                string _item_no = "";
                                string _navn_item = "";
                                string _enhed_item = "";
                                // TransAkt must be above 0 for the head to be reported, and it
                                // selects the stock movements that the head's lines are matched
                                // against.
                                long _transAkt = 0;
                                // _line_ident and _trans_ident hold the identification_id of an
                                // invoice line and of a stock movement. Equal values link the two
                                // on the id-linked paths.
                                long _line_ident = 0;
                                long _trans_ident = 0;
                                int _linie_nr = 0;
                                string _land = "";
                                decimal _vaegt = 0.00m;
                                // _vaegt_master carries the line weight: quantity times unit
                                // weight, rounded, and cleared to 0 for units other than kg.
                                decimal _vaegt_master = 0.00m;
                                // _vaegt_unit is the rounded unit weight used by the manual import
                                // path and by both export paths. The id-linked import path uses
                                // its own local for the same value.
                                decimal _vaegt_unit = 0.00m;
                                // _ialt_base holds the current line's amount: Ialt converted by
                                // Kurs for imports, and IaltRV as read for exports.
                                decimal _ialt_base = 0.00m;
                                string _tolvpos = "";
                                string _kundenavn = "";
                                string _kundenr = "";
                                string _kundecvr = "";
                                string _coo = "";
                                decimal _kurs_base = 0.00m;
                                // Because _transtype is redeclared for each head, the
                                // zero-quantity fallback to the previous line's type never reaches
                                // into an earlier head. A zero-quantity first match in a head
                                // reports an empty type.
                                string _transtype = "";

                                // Rows without record_type are skipped entirely.
                                if (dr01["record_type"] != DBNull.Value)
                                {
                                    // Convert.ToInt64 on the text throws for anything that is not
                                    // a whole number. The catch then ends the load and keeps the
                                    // lines already listed.
                                    _transAkt = (dr01["TransAkt"] != DBNull.Value ? Convert.ToInt64(dr01["TransAkt"].ToString()) : 0);
                                    // Faktura goes through Int32, so a value outside int range
                                    // throws in the same way. It is later reported as AnnexNo on
                                    // every line of the head.
                                    _fak_id = (dr01["Faktura"] != DBNull.Value ? Convert.ToInt32(dr01["Faktura"].ToString()) : 0);
                                    // The head id selects the invoice lines: a purchase head id
                                    // for imports and a sales head id for exports.
                                    _head_id = (dr01["id"] != DBNull.Value ? Convert.ToInt32(dr01["id"].ToString()) : 0);
                                    // Lowercasing makes the type test case-insensitive, so
                                    // "Export" and "EXPORT" both qualify.
                                    _record_type = (dr01["record_type"] != DBNull.Value ? dr01["record_type"].ToString().ToLower() : "");
                                    // A missing Land becomes "---". That value is then used as the
                                    // country and as the prefix in the VAT number check.
                                    _land = (dr01["Land"] != DBNull.Value ? dr01["Land"].ToString().ToUpper() : "---");
                                    // The customer name is uppercased, and it becomes "---" when
                                    // missing. It is copied to CustomerName on every line of this
                                    // head.
                                    _kundenavn = (dr01["Kundenavn"] != DBNull.Value ? dr01["Kundenavn"].ToString().ToUpper() : "---");
                                    _kundenr = (dr01["Kundenummer"] != DBNull.Value ? dr01["Kundenummer"].ToString().ToUpper() : "---");
                                    // CVR is uppercased like Land, so the prefix test on the
                                    // export paths compares like with like. For example, "de123"
                                    // with Land "DE" becomes "DE123" and is not prefixed again.
                                    _kundecvr = (dr01["CVR"] != DBNull.Value ? dr01["CVR"].ToString().ToUpper() : "---");
                                    // Kurs is read as a rate per 10000, and 10000 means no
                                    // conversion. A DBNull Kurs gives 0, which leaves the import
                                    // amounts of this head unconverted.
                                    _kurs_base = (dr01["Kurs"] != DBNull.Value ? Convert.ToDecimal(dr01["Kurs"].ToString()) : 0.00m);

                                    // A head is only reported with a positive TransAkt, invoice
                                    // number and id, and a type of "import" or "export".
                                    if (_transAkt > 0 && _fak_id > 0 && _head_id > 0 &&
                                       (_record_type == "import" || _record_type == "export"))
                                    {
                                        // These are all stock movements of the head's TransAkt.
                                        // They are reloaded for each head, and invoice lines are
                                        // matched against them.
                                        _dt_invoice_lines_inven_transactions = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(db.da, _transAkt);

                                        _after_import = 0.00m;
                                        _after_export = 0.00m;

                                        // PURCHASE :
                                        if (_record_type == "import")
                                            _dt_invoice_lines = db_purchase_func.get_PurchLine_on_head_id(_head_id, db.da);
                                        // SALES :
                                        else if (_record_type == "export")
                                            _dt_invoice_lines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(_head_id, db.da);

                                        // A head with no stock movements, such as a service-only
                                        // invoice, or with no lines gives no report lines.
                                        if (_dt_invoice_lines_inven_transactions.Rows.Count > 0 && _dt_invoice_lines.Rows.Count > 0)
                                        {
                                            // SELECT PURCHASE :
                                            if (_record_type == "import")
                                            {
                                                // Import: each purchase line is matched to a stock
                                                // movement.
                                                foreach (DataRow dr02 in _dt_invoice_lines.Rows)
                                                {
                                                    _item_no = "";
                                                    // VareNr is used as read, without trimming. The same
                                                    // text is looked up on the item card and, on the
                                                    // manual path, compared with the movement's
                                                    // item_number.
                                                    _item_no = (dr02["VareNr"] != DBNull.Value ? dr02["VareNr"].ToString() : "");

                                                    // A fresh empty table for each line means the
                                                    // previous line's item card is never reused when
                                                    // this line has no item number.
                                                    _dt_item_no = new DataTable();
                                                    // Lines without an item number keep an empty table,
                                                    // so they are skipped by the row count test.
                                                    if (!string.IsNullOrEmpty(_item_no))
                                                        _dt_item_no = db_products_func.get_product_by_no(_item_no, true, db.da, db.cn);

                                                    // A line whose item number finds no product produces
                                                    // no report line and adds nothing to the totals.
                                                    if (_dt_item_no.Rows.Count > 0)
                                                    {
                                                        // TEST WHETER "_itom_type" IS NOT "Ressource"
                                                        int _itom_type = 0;
                                                        // Convert.ToString turns a DBNull VareType into an
                                                        // empty string, which TryParse leaves at 0. The line
                                                        // then goes on unless 0 is the Ressource value.
                                                        int.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VareType"]), out _itom_type);

                                                        // Resource items are never reported. Only physical
                                                        // item types go on.
                                                        if (_itom_type != (int)ItemType.Ressource)
                                                        {
                                                            _line_type = 0;
                                                            // LinieType is cast to SalesLineTypes without a
                                                            // range check. A number that is not Item fails both
                                                            // branch tests below, and the line is dropped.
                                                            _line_type = (dr02["LinieType"] != DBNull.Value ? Convert.ToInt32(dr02["LinieType"].ToString()) : 0);
                                                            _line_type_enum = (SalesLineTypes)_line_type;

                                                            // A DBNull identification_id gives 0, which sends an
                                                            // Item line to the manual matching path instead of
                                                            // the id match.
                                                            _line_ident = (dr02["identification_id"] != DBNull.Value ? Convert.ToInt64(dr02["identification_id"].ToString()) : 0);

                                                            // LinieNr goes through Int16, so a value above 32767
                                                            // throws. That ends the whole load through the
                                                            // catch.
                                                            _linie_nr = (dr02["LinieNr"] == DBNull.Value ? 0 : Convert.ToInt16(dr02["LinieNr"].ToString()));

                                                            // Item lines linked to a stock movement by
                                                            // identification_id are matched by that id. Unlinked
                                                            // item lines (id 0) use the manual matching below.
                                                            // Other line types are ignored.
                                                            if (_line_type_enum == SalesLineTypes.Item && _line_ident > 0)
                                                            {
                                                                // FIND IN "dbo_item" :
                                                                if (_dt_item_no.Rows.Count > 0)
                                                                {
                                                                    // VENT WITH RECALC :
                                                                    decimal _vaegt_calc = 0.00m;
                                                                    // Unlike the other three matching paths, _vaegt is
                                                                    // zeroed here instead of being preset from
                                                                    // SupplerendeEnheder. A kg item on this path
                                                                    // therefore reports an AdditionalUnit of 0.
                                                                    _vaegt = 0.00m;
                                                                    string _vaegt_string = "";

                                                                    // The unit weight is parsed twice. The Convert on
                                                                    // the next line wins, and it throws on non-numeric
                                                                    // text where TryParse gives 0.
                                                                    decimal.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VaegtPrEnhed"]), out _vaegt_calc);
                                                                    _vaegt_calc = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00m);

                                                                    // The value is formatted with the purchase decimals
                                                                    // format and parsed back, then rounded half away
                                                                    // from zero, for example 0.12345 becomes 0.123 at 3
                                                                    // decimals. The round trip depends on the format and
                                                                    // the current culture agreeing.
                                                                    _vaegt_string = _vaegt_calc.ToString(GlobalVar.use_decimals_format_purch);

                                                                    // If the formatted text does not parse back,
                                                                    // TryParse leaves _vaegt_calc at 0, and every weight
                                                                    // derived from it on this line is then 0.
                                                                    decimal.TryParse(_vaegt_string, out _vaegt_calc);
                                                                    // round_decimals_purch_to sets how many decimals are
                                                                    // kept for the unit weight, the quantity and the
                                                                    // line weight on all four paths.
                                                                    _vaegt_calc = Math.Round(_vaegt_calc, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);


                                                                    // A missing item name is reported as "---".
                                                                    _navn_item = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                                    // Purchase lines use the purchase unit. The unit is
                                                                    // cut to 10 characters, and it decides below between
                                                                    // kg weight and supplementary unit.
                                                                    _enhed_item = (_dt_item_no.Rows[0]["Enhedkøb"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedkøb"].ToString() : "---");
                                                                    _coo = (_dt_item_no.Rows[0]["CountryOfOrigin"] != DBNull.Value ? _dt_item_no.Rows[0]["CountryOfOrigin"].ToString() : "");

                                                                    // The kg test below lowercases this truncated text,
                                                                    // so "KG" or "Kg" count as kg, while "kg " with a
                                                                    // trailing space or "kilo" do not.
                                                                    if (_enhed_item.Length > 10) _enhed_item = _enhed_item.Substring(0, 10);
                                                                    // A DBNull tariff code becomes "---" here, and the
                                                                    // next line turns an empty code into "---" as well.
                                                                    _tolvpos = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");
                                                                    // An empty tariff code is treated like a missing
                                                                    // one, "---".
                                                                    _tolvpos = (_tolvpos != "" ? _tolvpos : "---");

                                                                    // Only the first stock movement with the same
                                                                    // identification_id is used, because of the break
                                                                    // below. Later duplicates are ignored.
                                                                    foreach (DataRow dr03 in _dt_invoice_lines_inven_transactions.Rows)
                                                                    {
                                                                        _trans_ident = 0;
                                                                        // A DBNull identification_id on a movement gives 0.
                                                                        // That never equals the line's id, because only
                                                                        // lines with an id above 0 reach this loop.
                                                                        _trans_ident = (dr03["identification_id"] != DBNull.Value ? Convert.ToInt64(dr03["identification_id"].ToString()) : 0);
                                                                        if (_trans_ident == _line_ident)
                                                                        {
                                                                            if (_item_no != "")
                                                                            {
                                                                                _ialt_base = 0.00m;
                                                                                // A DBNull Ialt becomes an empty string and parses
                                                                                // to 0. This path still lists the line, with a zero
                                                                                // amount.
                                                                                decimal.TryParse(dr02["Ialt"].ToString(), out _ialt_base);

                                                                                // The amount is converted to the standard currency.
                                                                                // For example, Ialt 1000 at Kurs 745 gives 1000 *
                                                                                // 745 / 10000 = 74.5. A rate of exactly 10000 is
                                                                                // skipped as 1:1.
                                                                                if (_kurs_base != 10000.00m && _kurs_base != 0.00m) _ialt_base *= _kurs_base / 10000.00m;

                                                                                // Both sums get the converted amount, so the import
                                                                                // total is in the standard currency whenever Kurs is
                                                                                // set to something other than 0 or 10000.
                                                                                _total_import += _ialt_base;
                                                                                _after_import += _ialt_base;

                                                                                decimal _antal = 0.00m;
                                                                                string _antal_string = "";

                                                                                // The quantity comes from the stock movement, not
                                                                                // from the invoice line. Its sign decides the
                                                                                // transaction type.
                                                                                _antal = (dr03["quantity"] != DBNull.Value ? Convert.ToDecimal(dr03["quantity"].ToString()) : 0.00m);

                                                                                _antal_string = _antal.ToString(GlobalVar.use_decimals_format_purch);

                                                                                // Formatting with the purchase decimals format and
                                                                                // parsing back trims the quantity to that format's
                                                                                // precision before the final round. A failed parse
                                                                                // here would leave the quantity at 0.
                                                                                decimal.TryParse(_antal_string, out _antal);
                                                                                // For example, with 3 decimals, Math.Round here
                                                                                // turns 2.0005 into 2.001.
                                                                                _antal = Math.Round(_antal, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                string _vaegt_round_string = "";

                                                                                // Weight = quantity * unit weight, for example 12 *
                                                                                // 0.250 = 3.000.
                                                                                _vaegt_master = _antal * _vaegt_calc;
                                                                                _vaegt_round_string = _vaegt_master.ToString(GlobalVar.use_decimals_format_purch);

                                                                                // The weight is first rounded to the purchase
                                                                                // decimals. For example, 2.5 * 0.333 = 0.8325
                                                                                // becomes 0.833 at 3 decimals, which the next step
                                                                                // then reports as 1.
                                                                                _vaegt_master = Math.Round(_vaegt_master, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);
                                                                                // The reported weight is a whole number taken from the
                                                                                // absolute weight. Anything below 1 in size, including
                                                                                // zero, becomes 1. For example, 0.4 becomes 1, 2.5 becomes
                                                                                // 2 (banker's rounding) and 3.5 becomes 4.
                                                                                int _vaegt_round = (Math.Abs(_vaegt_master) < 1.00m ? 1 : (int)Math.Round(Math.Abs(_vaegt_master), MidpointRounding.ToEven));

                                                                                // A unit other than "kg" reports the computed weight
                                                                                // as the supplementary unit, and both weight fields
                                                                                // are cleared. Only kg items keep a weight.
                                                                                if (_enhed_item.ToLower() != "kg")
                                                                                {
                                                                                    // For example, 12 pieces at 0.250 each give
                                                                                    // AdditionalUnit 3.000, Weight 0 and WeightIntrastat
                                                                                    // 0, and AdditionalUnitIntrastat becomes 3.
                                                                                    _vaegt = _vaegt_master;
                                                                                    _vaegt_master = 0.00m;
                                                                                    _vaegt_round = 0;
                                                                                }

                                                                                // For purchases, a positive quantity gives "11" and
                                                                                // a negative one gives "21". A zero quantity keeps
                                                                                // the "11" or "21" of the previous line in this
                                                                                // loop, or "" if there was none.
                                                                                if (_antal > 0.00m)
                                                                                    _transtype = "11";
                                                                                else if (_antal < 0.00m)
                                                                                    _transtype = "21";

                                                                                DateTime _trans_date;
                                                                                // If the date does not parse, it stays
                                                                                // DateTime.MinValue, and the period becomes
                                                                                // "000101".
                                                                                DateTime.TryParse(Convert.ToString(dr03["trans_date"]), out _trans_date);

                                                                                // A new object is built for each matched line, so
                                                                                // list entries never share state.
                                                                                intra_statistics_class.intra_statistics_2022 objIntra = new intra_statistics_class.intra_statistics_2022();
                                                                                // VATNo is the company CVR read at the start. When
                                                                                // the company info has no CVR, the field keeps
                                                                                // whatever value it held before this call.
                                                                                objIntra.VATNo = _company_cvr_no;
                                                                                // The period comes from the stock movement's own
                                                                                // date, not from the invoice head or the requested
                                                                                // range.
                                                                                objIntra.Period = _trans_date.ToString("yyyyMM");
                                                                                // Imports use the Modtagelse goods flow and both
                                                                                // export paths use Dispatch, so GoodsFlow alone
                                                                                // tells the two kinds of line apart in the list.
                                                                                objIntra.GoodsFlow = (int)GoodFlowType.Modtagelse;
                                                                                // The report takes at most the first 8 characters of
                                                                                // the tariff code. The full code is kept in
                                                                                // TariffNo.
                                                                                objIntra.TariffNoIntrastat = (_tolvpos.Length > 8 ? _tolvpos.Substring(0, 8) : _tolvpos);
                                                                                objIntra.TransactionType = _transtype;
                                                                                // The country is the head's Land in upper case, or
                                                                                // "---" when it was missing.
                                                                                objIntra.CustomerCountry = _land;
                                                                                objIntra.Weight = _vaegt_master;
                                                                                // WeightIntrastat is the whole-number weight from
                                                                                // above. It is 0 for units other than kg.
                                                                                objIntra.WeightIntrastat = _vaegt_round;
                                                                                // CurrencyCode is left empty on every line this
                                                                                // method builds.
                                                                                objIntra.CurrencyCode = "";
                                                                                // No absolute value is taken for the supplementary
                                                                                // unit. A return of -12 pieces at 0.250 gives -3
                                                                                // here, while WeightIntrastat for kg items is built
                                                                                // from the absolute weight.
                                                                                objIntra.AdditionalUnit = _vaegt;
                                                                                // The supplementary unit and the amount are rounded
                                                                                // to whole numbers with banker's rounding. For
                                                                                // example, 74.5 becomes 74 and 75.5 becomes 76.
                                                                                objIntra.AdditionalUnitIntrastat = (int)Math.Round(_vaegt, MidpointRounding.ToEven);
                                                                                // The amount is cast to int, so a converted amount
                                                                                // above int range throws and ends the load through
                                                                                // the catch.
                                                                                objIntra.InvoiceAmountIntrastat = (int)Math.Round(_ialt_base, MidpointRounding.ToEven);
                                                                                // ReferenceNo is left empty on all four paths.
                                                                                objIntra.ReferenceNo = "";
                                                                                objIntra.CustomerVATNo = "";
                                                                                // Imports are reported without a partner VAT number
                                                                                // and without a country of origin, even though the
                                                                                // country of origin was read.
                                                                                objIntra.CountryOfOrigin = "";
                                                                                // Company is the active company id from GlobalVar,
                                                                                // the same for every line of the run.
                                                                                objIntra.Company = GlobalVar.ActiveId;
                                                                                // LineNo is the invoice line's LinieNr, or 0 when
                                                                                // that is missing.
                                                                                objIntra.LineNo = _linie_nr;
                                                                                objIntra.TransactionDate = _trans_date;
                                                                                // WeightUnit carries the rounded unit weight from
                                                                                // the item card. It is kept even when the unit is
                                                                                // not kg and the weight fields are cleared.
                                                                                objIntra.WeightUnit = _vaegt_calc;
                                                                                // AnnexNo is the head's Faktura number, not its id.
                                                                                objIntra.AnnexNo = _fak_id;
                                                                                // The customer number comes from the stock
                                                                                // movement's account column. A DBNull account gives
                                                                                // an empty string.
                                                                                objIntra.CustomerNo = dr03["account"].ToString();
                                                                                // CustomerName is the uppercased head name, or "---"
                                                                                // when it is missing.
                                                                                objIntra.CustomerName = _kundenavn;
                                                                                objIntra.ItemNo = _item_no;
                                                                                objIntra.ItemName = _navn_item;
                                                                                objIntra.ItemUnit = _enhed_item;
                                                                                objIntra.Quantity = _antal;
                                                                                // InvoiceAmount keeps the decimal amount, while
                                                                                // InvoiceAmountIntrastat holds the whole number.
                                                                                // InvoiceAmountBefore starts as the same value.
                                                                                objIntra.InvoiceAmount = _ialt_base;
                                                                                objIntra.InvoiceAmountBefore = _ialt_base;
                                                                                objIntra.TariffNo = _tolvpos;

                                                                                // BeforeNo and CheckSum start at 0, and every new
                                                                                // line starts out selected.
                                                                                objIntra.BeforeNo = 0;
                                                                                objIntra.CheckSum = 0;
                                                                                objIntra.InvoiceSelected = true;

                                                                                // The list is only appended to here. Entries already
                                                                                // in it stay, because this method never clears it.
                                                                                intra_statistics_list.Add(objIntra);
                                                                            }
                                                                            // Only the first match is used. The break applies
                                                                            // even when the item number is empty.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // MANUELLE LINJER (UDEN TOLDNUMMERE OSV.) :
                                                            else if (_line_type_enum == SalesLineTypes.Item && _line_ident == 0)
                                                            {
                                                                decimal _antal_plus = 0.00m;
                                                                // Antal is the invoice line quantity. It is only
                                                                // compared by absolute value, so its sign does not
                                                                // matter.
                                                                _antal_plus = (dr02["Antal"] != DBNull.Value ? Convert.ToDecimal(dr02["Antal"].ToString()) : 0.00m);

                                                                // The item card was found above, so the reads below
                                                                // take its first row.
                                                                if (_dt_item_no.Rows.Count > 0)
                                                                {
                                                                    // VENT WITH RECALC :
                                                                    string _vaegt_string = "";

                                                                    // Only TryParse is used here, so a non-numeric
                                                                    // VaegtPrEnhed gives a unit weight of 0 instead of
                                                                    // throwing as it does on the id-linked path.
                                                                    decimal.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VaegtPrEnhed"]), out _vaegt_unit);
                                                                    _vaegt_string = _vaegt_unit.ToString(GlobalVar.use_decimals_format_purch);

                                                                    decimal.TryParse(_vaegt_string, out _vaegt_unit);
                                                                    // The unit weight goes through the same format,
                                                                    // parse and round steps as on the id-linked path.
                                                                    _vaegt_unit = Math.Round(_vaegt_unit, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    // Here the supplementary unit is preset from
                                                                    // SupplerendeEnheder. It is overwritten with the
                                                                    // weight when the unit is not "kg".
                                                                    _vaegt = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00m);
                                                                    _navn_item = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                                    // This import path uses the sales unit, where the
                                                                    // id-linked path above uses the purchase unit.
                                                                    _enhed_item = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");
                                                                    _coo = (_dt_item_no.Rows[0]["CountryOfOrigin"] != DBNull.Value ? _dt_item_no.Rows[0]["CountryOfOrigin"].ToString() : "");

                                                                    // The unit is cut to 10 characters here as well,
                                                                    // before the kg test.
                                                                    if (_enhed_item.Length > 10) _enhed_item = _enhed_item.Substring(0, 10);
                                                                    // Unlike the id-linked path, an empty tariff code
                                                                    // stays empty here.
                                                                    _tolvpos = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                                    // The movements are scanned in table order, and the
                                                                    // first one that passes all four tests is used.
                                                                    foreach (DataRow dr03 in _dt_invoice_lines_inven_transactions.Rows)
                                                                    {
                                                                        // A DBNull item_number gives "", which never equals
                                                                        // this line's non-empty item number.
                                                                        string _itemno_line = (dr03["item_number"] != DBNull.Value ? dr03["item_number"].ToString() : "");
                                                                        // The movement quantity is read here only for
                                                                        // matching. The reported quantity is read again from
                                                                        // the same column below.
                                                                        decimal _antal_minus = (dr03["quantity"] != DBNull.Value ? Convert.ToDecimal(dr03["quantity"].ToString()) : 0.00m);
                                                                        // annex_no and trans_akt go through Int32. A
                                                                        // TransAkt above int range never matches _transAkt
                                                                        // (a long), and a non-numeric value throws.
                                                                        int _iid = (dr03["annex_no"] != DBNull.Value ? Convert.ToInt32(dr03["annex_no"].ToString()) : 0);
                                                                        int _ita = (dr03["trans_akt"] != DBNull.Value ? Convert.ToInt32(dr03["trans_akt"].ToString()) : 0);
                                                                        // Positive stock quantities are negated. With the
                                                                        // absolute-value comparison below, the sign has no
                                                                        // effect.
                                                                        if (_antal_minus > 0.00m)
                                                                            _antal_minus = _antal_minus * (-1.00m);

                                                                        // The first movement with the same item, invoice,
                                                                        // TransAkt and quantity size is used. Two lines with
                                                                        // the same item and quantity both land on that same
                                                                        // movement.
                                                                        if (_itemno_line == _item_no && _fak_id == _iid && _transAkt == _ita && Math.Abs(_antal_minus) == Math.Abs(_antal_plus))
                                                                        {
                                                                            if (_item_no != "")
                                                                            {
                                                                                _ialt_base = 0.00m;
                                                                                // A DBNull or unparsable Ialt gives 0. The line then
                                                                                // adds 0 to the sums and is not listed.
                                                                                decimal.TryParse(dr02["Ialt"].ToString(), out _ialt_base);

                                                                                // For example, Kurs 10000, or a DBNull Kurs read as
                                                                                // 0, leaves 500 as 500, while Kurs 12000 turns it
                                                                                // into 600.
                                                                                if (_kurs_base != 10000.00m && _kurs_base != 0.00m) _ialt_base *= _kurs_base / 10000.00m;

                                                                                // The amount is added before the zero test below, so
                                                                                // the sums and the list can differ only by zero
                                                                                // amounts.
                                                                                _total_import += _ialt_base;
                                                                                _after_import += _ialt_base;

                                                                                decimal _antal = 0.00m;
                                                                                string _antal_string = "";

                                                                                // The reported quantity keeps the movement's sign.
                                                                                // Because matching compares sizes only, a positive
                                                                                // and a negative movement of the same size give
                                                                                // opposite transaction types.
                                                                                _antal = (dr03["quantity"] != DBNull.Value ? Convert.ToDecimal(dr03["quantity"].ToString()) : 0.00m);

                                                                                _antal_string = _antal.ToString(GlobalVar.use_decimals_format_purch);

                                                                                decimal.TryParse(_antal_string, out _antal);
                                                                                _antal = Math.Round(_antal, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                string _vaegt_round_string = "";

                                                                                // This weight uses _vaegt_unit from the
                                                                                // TryParse-only read above.
                                                                                _vaegt_master = _antal * _vaegt_unit;
                                                                                _vaegt_round_string = _vaegt_master.ToString(GlobalVar.use_decimals_format_purch);

                                                                                _vaegt_master = Math.Round(_vaegt_master, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);
                                                                                // The same whole-number rule as on the id-linked
                                                                                // path applies: below 1 in size gives 1, and
                                                                                // otherwise banker's rounding of the absolute
                                                                                // weight.
                                                                                int _vaegt_round = (Math.Abs(_vaegt_master) < 1.00m ? 1 : (int)Math.Round(Math.Abs(_vaegt_master), MidpointRounding.ToEven));

                                                                                if (_enhed_item.ToLower() != "kg")
                                                                                {
                                                                                    // On this path _vaegt was preset from
                                                                                    // SupplerendeEnheder. Only a unit other than kg
                                                                                    // replaces it with the computed weight, so kg items
                                                                                    // report the item card's supplementary unit.
                                                                                    _vaegt = _vaegt_master;
                                                                                    _vaegt_master = 0.00m;
                                                                                    _vaegt_round = 0;
                                                                                }

                                                                                // This is the same purchase mapping as on the
                                                                                // id-linked path: a positive quantity gives "11" and
                                                                                // a negative one gives "21".
                                                                                if (_antal > 0.00m)
                                                                                    _transtype = "11";
                                                                                else if (_antal < 0.00m)
                                                                                    _transtype = "21";

                                                                                DateTime _trans_date;
                                                                                // A DBNull trans_date becomes an empty string, fails
                                                                                // to parse and leaves DateTime.MinValue.
                                                                                DateTime.TryParse(Convert.ToString(dr03["trans_date"]), out _trans_date);

                                                                                intra_statistics_class.intra_statistics_2022 objIntra = new intra_statistics_class.intra_statistics_2022();
                                                                                objIntra.VATNo = _company_cvr_no;
                                                                                objIntra.Period = _trans_date.ToString("yyyyMM");
                                                                                objIntra.GoodsFlow = (int)GoodFlowType.Modtagelse;
                                                                                objIntra.TariffNoIntrastat = (_tolvpos.Length > 8 ? _tolvpos.Substring(0, 8) : _tolvpos);
                                                                                objIntra.TransactionType = _transtype;
                                                                                objIntra.CustomerCountry = _land;
                                                                                objIntra.Weight = _vaegt_master;
                                                                                objIntra.WeightIntrastat = _vaegt_round;
                                                                                objIntra.CurrencyCode = "";
                                                                                objIntra.AdditionalUnit = _vaegt;
                                                                                objIntra.AdditionalUnitIntrastat = (int)Math.Round(_vaegt, MidpointRounding.ToEven);
                                                                                objIntra.InvoiceAmountIntrastat = (int)Math.Round(_ialt_base, MidpointRounding.ToEven);
                                                                                objIntra.ReferenceNo = "";
                                                                                // As on the id-linked import path, the partner VAT
                                                                                // number and the country of origin stay empty.
                                                                                objIntra.CustomerVATNo = "";
                                                                                objIntra.CountryOfOrigin = "";
                                                                                objIntra.Company = GlobalVar.ActiveId;
                                                                                objIntra.LineNo = _linie_nr;
                                                                                objIntra.TransactionDate = _trans_date;
                                                                                // WeightUnit is the unit weight from the
                                                                                // TryParse-only read. It is 0 when VaegtPrEnhed was
                                                                                // not numeric.
                                                                                objIntra.WeightUnit = _vaegt_unit;
                                                                                objIntra.AnnexNo = _fak_id;
                                                                                objIntra.CustomerNo = dr03["account"].ToString();
                                                                                objIntra.CustomerName = _kundenavn;
                                                                                objIntra.ItemNo = _item_no;
                                                                                objIntra.ItemName = _navn_item;
                                                                                objIntra.ItemUnit = _enhed_item;
                                                                                objIntra.Quantity = _antal;
                                                                                objIntra.InvoiceAmount = _ialt_base;
                                                                                objIntra.InvoiceAmountBefore = _ialt_base;
                                                                                objIntra.TariffNo = _tolvpos;

                                                                                objIntra.BeforeNo = 0;
                                                                                objIntra.CheckSum = 0;
                                                                                objIntra.InvoiceSelected = true;

                                                                                // Zero-amount manual lines are not listed, but they
                                                                                // have already been added to the totals, which is
                                                                                // harmless at zero.
                                                                                if (_ialt_base != 0.00m)
                                                                                    intra_statistics_list.Add(objIntra);
                                                                            }
                                                                            // Leaving the movement loop here means each invoice
                                                                            // line yields at most one report line. All four
                                                                            // paths break in the same way.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else { }
                                                    }
                                                }
                                            }
                                            // FIND SALES :
                                            else if (_record_type.ToLower() == "export")
                                            {
                                                // Export: sales lines are matched to stock movements
                                                // in the same way. IaltRV is taken as already being
                                                // in the reporting currency, so Kurs is not applied.
                                                foreach (DataRow dr02 in _dt_invoice_lines.Rows)
                                                {
                                                    _item_no = "";
                                                    // The product lookup and the resource filter below
                                                    // mirror the import side, line for line.
                                                    _item_no = (dr02["VareNr"] != DBNull.Value ? dr02["VareNr"].ToString() : "");

                                                    // A fresh empty table for each sales line keeps the
                                                    // previous line's item card from being reused.
                                                    _dt_item_no = new DataTable();
                                                    if (!string.IsNullOrEmpty(_item_no))
                                                        _dt_item_no = db_products_func.get_product_by_no(_item_no, true, db.da, db.cn);

                                                    // A sales line whose item is not found gives no
                                                    // report line and no export amount.
                                                    if (_dt_item_no.Rows.Count > 0)
                                                    {
                                                        // TEST WHETER "_itom_type" IS NOT "Ressource"
                                                        int _itom_type = 0;
                                                        // A DBNull or non-numeric VareType gives 0 here, as
                                                        // on the import side.
                                                        int.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VareType"]), out _itom_type);

                                                        if (_itom_type != (int)ItemType.Ressource)
                                                        {
                                                            _line_type = 0;
                                                            _line_type = (dr02["LinieType"] != DBNull.Value ? Convert.ToInt32(dr02["LinieType"].ToString()) : 0);
                                                            // An unknown LinieType number matches neither
                                                            // branch, so the line is dropped.
                                                            _line_type_enum = (SalesLineTypes)_line_type;

                                                            // A DBNull identification_id gives 0, which sends an
                                                            // Item line to manual matching.
                                                            _line_ident = (dr02["identification_id"] != DBNull.Value ? Convert.ToInt64(dr02["identification_id"].ToString()) : 0);
                                                            // LinieNr goes through Int16 here too, so values
                                                            // above 32767 throw.
                                                            _linie_nr = (dr02["LinieNr"] == DBNull.Value ? 0 : Convert.ToInt16(dr02["LinieNr"].ToString()));

                                                            // Item lines that carry an identification_id take
                                                            // the id match. Other Item lines fall to the manual
                                                            // branch below.
                                                            if (_line_type_enum == SalesLineTypes.Item && _line_ident > 0)
                                                            {
                                                                // FIND IN "dbo_item" :
                                                                if (_dt_item_no.Rows.Count > 0)
                                                                {
                                                                    // VENT WITH RECALC :
                                                                    string _vaegt_string = "";

                                                                    decimal.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VaegtPrEnhed"]), out _vaegt_unit);
                                                                    // As on import, this Convert overrides the TryParse
                                                                    // above and throws on text that is not a number.
                                                                    _vaegt_unit = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00m);

                                                                    // The sales side also uses the purchase decimals
                                                                    // format and rounding, so both flows share one
                                                                    // precision for weights and quantities.
                                                                    _vaegt_string = _vaegt_unit.ToString(GlobalVar.use_decimals_format_purch);

                                                                    decimal.TryParse(_vaegt_string, out _vaegt_unit);
                                                                    _vaegt_unit = Math.Round(_vaegt_unit, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    // For kg items this SupplerendeEnheder value is
                                                                    // reported as AdditionalUnit and rounded to a whole
                                                                    // number for AdditionalUnitIntrastat. A non-numeric
                                                                    // value throws.
                                                                    _vaegt = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00m);
                                                                    _navn_item = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                                    // Sales lines take the sales unit from the item
                                                                    // card.
                                                                    _enhed_item = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");
                                                                    _coo = (_dt_item_no.Rows[0]["CountryOfOrigin"] != DBNull.Value ? _dt_item_no.Rows[0]["CountryOfOrigin"].ToString() : "");

                                                                    // The unit is cut to 10 characters before the kg
                                                                    // test.
                                                                    if (_enhed_item.Length > 10) _enhed_item = _enhed_item.Substring(0, 10);
                                                                    // Unlike the id-linked import path, an empty
                                                                    // ToldPosition stays empty here, and
                                                                    // TariffNoIntrastat is then empty too.
                                                                    _tolvpos = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                                    // The movements are scanned in table order until the
                                                                    // first one with the same identification_id.
                                                                    foreach (DataRow dr03 in _dt_invoice_lines_inven_transactions.Rows)
                                                                    {
                                                                        _trans_ident = 0;
                                                                        // A DBNull id on a movement gives 0, which never
                                                                        // matches, because only lines with an id above 0 get
                                                                        // here.
                                                                        _trans_ident = (dr03["identification_id"] != DBNull.Value ? Convert.ToInt64(dr03["identification_id"].ToString()) : 0);

                                                                        if (_trans_ident == _line_ident)
                                                                        {
                                                                            if (_item_no != "")
                                                                            {
                                                                                _ialt_base = 0.00m;
                                                                                // The export amount is read from IaltRV. If it is
                                                                                // missing or does not parse, it is 0, and the line
                                                                                // is still listed.
                                                                                decimal.TryParse(dr02["IaltRV"].ToString(), out _ialt_base);

                                                                                // Export amounts go into both sums without any rate
                                                                                // conversion.
                                                                                _total_export += _ialt_base;
                                                                                _after_export += _ialt_base;

                                                                                decimal _antal = 0.00m;
                                                                                string _antal_string = "";

                                                                                // The reported quantity keeps the movement's sign.
                                                                                // For example, a movement of -5 is reported as -5,
                                                                                // with type "11" from the mapping below.
                                                                                _antal = (dr03["quantity"] != DBNull.Value ? Convert.ToDecimal(dr03["quantity"].ToString()) : 0.00m);

                                                                                _antal_string = _antal.ToString(GlobalVar.use_decimals_format_purch);

                                                                                decimal.TryParse(_antal_string, out _antal);
                                                                                // The quantity is rounded to the purchase decimals,
                                                                                // half away from zero.
                                                                                _antal = Math.Round(_antal, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                string _vaegt_round_string = "";

                                                                                // Weight = quantity * unit weight, so a negative
                                                                                // movement gives a negative weight before the
                                                                                // absolute-value step.
                                                                                _vaegt_master = _antal * _vaegt_unit;
                                                                                _vaegt_round_string = _vaegt_master.ToString(GlobalVar.use_decimals_format_purch);

                                                                                _vaegt_master = Math.Round(_vaegt_master, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);
                                                                                // Below 1 in size gives 1. Otherwise the absolute
                                                                                // weight is rounded with banker's rounding.
                                                                                int _vaegt_round = (Math.Abs(_vaegt_master) < 1.00m ? 1 : (int)Math.Round(Math.Abs(_vaegt_master), MidpointRounding.ToEven));

                                                                                if (_enhed_item.ToLower() != "kg")
                                                                                {
                                                                                    // For a unit other than kg, the computed weight
                                                                                    // replaces the SupplerendeEnheder preset, and both
                                                                                    // weight fields are cleared.
                                                                                    _vaegt = _vaegt_master;
                                                                                    _vaegt_master = 0.00m;
                                                                                    _vaegt_round = 0;
                                                                                }

                                                                                // For sales the mapping is the reverse of purchases:
                                                                                // a positive quantity gives "21" and a negative one
                                                                                // gives "11". A zero quantity keeps the previous
                                                                                // value.
                                                                                if (_antal > 0.00m)
                                                                                    _transtype = "21";
                                                                                else if (_antal < 0.00m)
                                                                                    _transtype = "11";

                                                                                DateTime _trans_date;
                                                                                DateTime.TryParse(Convert.ToString(dr03["trans_date"]), out _trans_date);

                                                                                intra_statistics_class.intra_statistics_2022 objIntra = new intra_statistics_class.intra_statistics_2022();   // "Dispatch" = "Afsendelse"
                                                                                // The reporting company's CVR is the same for all
                                                                                // lines of the run.
                                                                                objIntra.VATNo = _company_cvr_no;
                                                                                objIntra.Period = _trans_date.ToString("yyyyMM");
                                                                                // Export lines use the Dispatch goods flow.
                                                                                objIntra.GoodsFlow = (int)GoodFlowType.Dispatch;
                                                                                // At most the first 8 characters of the tariff code
                                                                                // are reported, and the full code stays in TariffNo.
                                                                                objIntra.TariffNoIntrastat = (_tolvpos.Length > 8 ? _tolvpos.Substring(0, 8) : _tolvpos);
                                                                                objIntra.TransactionType = _transtype;
                                                                                // CustomerCountry is the head's uppercased Land,
                                                                                // which is also used for the VAT prefix below.
                                                                                objIntra.CustomerCountry = _land;
                                                                                objIntra.Weight = _vaegt_master;
                                                                                objIntra.WeightIntrastat = _vaegt_round;
                                                                                objIntra.CurrencyCode = "";
                                                                                objIntra.AdditionalUnit = _vaegt;
                                                                                // For example, a kg item with SupplerendeEnheder 2.5
                                                                                // reports 2, because halves go to the even number.
                                                                                objIntra.AdditionalUnitIntrastat = (int)Math.Round(_vaegt, MidpointRounding.ToEven);
                                                                                // A whole-number amount outside int range throws and
                                                                                // ends the load through the catch.
                                                                                objIntra.InvoiceAmountIntrastat = (int)Math.Round(_ialt_base, MidpointRounding.ToEven);
                                                                                // ReferenceNo stays empty on exports as well.
                                                                                objIntra.ReferenceNo = "";

                                                                                // The partner VAT number is given a country prefix
                                                                                // unless it already starts with Land. For example,
                                                                                // Land "DE" and CVR "123456789" give "DE123456789",
                                                                                // and "DE123456789" stays as it is. A CVR shorter
                                                                                // than Land, or the "---" default, is left
                                                                                // unchanged.
                                                                                string _cvr_w_country_code = _kundecvr;
                                                                                if (!string.IsNullOrEmpty(_kundecvr) && _kundecvr.Length >= _land.Length && _kundecvr.Substring(0, _land.Length) != _land)
                                                                                    _cvr_w_country_code = _land + _kundecvr;

                                                                                // For example, Land "---" with CVR "12345678" gives
                                                                                // "---12345678", since the prefix test does not look
                                                                                // for the default. An empty CVR text stays empty.
                                                                                objIntra.CustomerVATNo = _cvr_w_country_code;
                                                                                // Only exports report the country of origin from the
                                                                                // item card. It is empty if the item has none.
                                                                                objIntra.CountryOfOrigin = _coo;
                                                                                // Company is the active company id.
                                                                                objIntra.Company = GlobalVar.ActiveId;
                                                                                objIntra.LineNo = _linie_nr;
                                                                                objIntra.TransactionDate = _trans_date;
                                                                                objIntra.WeightUnit = _vaegt_unit;
                                                                                // AnnexNo is the head's Faktura number.
                                                                                objIntra.AnnexNo = _fak_id;
                                                                                // The customer number is taken from the movement's
                                                                                // account column, and it is empty when that is
                                                                                // DBNull.
                                                                                objIntra.CustomerNo = dr03["account"].ToString();
                                                                                objIntra.CustomerName = _kundenavn;
                                                                                objIntra.ItemNo = _item_no;
                                                                                objIntra.ItemName = _navn_item;
                                                                                objIntra.ItemUnit = _enhed_item;
                                                                                // Quantity is the signed, rounded movement quantity.
                                                                                objIntra.Quantity = _antal;
                                                                                objIntra.InvoiceAmount = _ialt_base;
                                                                                objIntra.InvoiceAmountBefore = _ialt_base;
                                                                                objIntra.TariffNo = _tolvpos;

                                                                                objIntra.BeforeNo = 0;
                                                                                objIntra.CheckSum = 0;
                                                                                objIntra.InvoiceSelected = true;

                                                                                // The id-linked export path lists every match,
                                                                                // including zero amounts.
                                                                                intra_statistics_list.Add(objIntra);
                                                                            }
                                                                            // Only the first movement with the same
                                                                            // identification_id is used.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // MANUELLE LINJER (UDEN TOLDNUMMERE OSV.) :
                                                            else if (_line_type_enum == SalesLineTypes.Item && _line_ident == 0)
                                                            {
                                                                decimal _antal_plus = 0.00m;
                                                                // Antal of the sales line must equal the flipped
                                                                // movement quantity exactly, so its sign matters
                                                                // here.
                                                                _antal_plus = (dr02["Antal"] != DBNull.Value ? Convert.ToDecimal(dr02["Antal"].ToString()) : 0.00m);

                                                                // The item card was found above, and its first row
                                                                // is read below.
                                                                if (_dt_item_no.Rows.Count > 0)
                                                                {
                                                                    // VENT WITH RECALC :
                                                                    string _vaegt_string = "";

                                                                    // Only TryParse is used, so a non-numeric
                                                                    // VaegtPrEnhed gives a unit weight of 0 instead of
                                                                    // throwing.
                                                                    decimal.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VaegtPrEnhed"]), out _vaegt_unit);
                                                                    _vaegt_string = _vaegt_unit.ToString(GlobalVar.use_decimals_format_purch);

                                                                    decimal.TryParse(_vaegt_string, out _vaegt_unit);
                                                                    // The unit weight is rounded to the purchase
                                                                    // decimals, half away from zero.
                                                                    _vaegt_unit = Math.Round(_vaegt_unit, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    // For kg items this preset is reported as
                                                                    // AdditionalUnit. A non-numeric value throws.
                                                                    _vaegt = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00m);
                                                                    _navn_item = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                                    // The sales unit is used here, as on the id-linked
                                                                    // export path.
                                                                    _enhed_item = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");
                                                                    _coo = (_dt_item_no.Rows[0]["CountryOfOrigin"] != DBNull.Value ? _dt_item_no.Rows[0]["CountryOfOrigin"].ToString() : "");

                                                                    if (_enhed_item.Length > 10) _enhed_item = _enhed_item.Substring(0, 10);
                                                                    // An empty tariff code stays empty, and a DBNull one
                                                                    // becomes "---".
                                                                    _tolvpos = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                                    // The movements are scanned in table order, and the
                                                                    // first one with the same item and flipped quantity
                                                                    // is used.
                                                                    foreach (DataRow dr03 in _dt_invoice_lines_inven_transactions.Rows)
                                                                    {
                                                                        // A DBNull item_number gives "", which never matches
                                                                        // a non-empty item number.
                                                                        string _itemno_line = (dr03["item_number"] != DBNull.Value ? dr03["item_number"].ToString() : "");
                                                                        // This read serves only the match. The reported
                                                                        // quantity is read again below.
                                                                        decimal _antal_minus = (dr03["quantity"] != DBNull.Value ? Convert.ToDecimal(dr03["quantity"].ToString()) : 0.00m);
                                                                        // The stock quantity's sign is flipped, so a sales
                                                                        // line of +5 matches a movement of -5. Unlike the
                                                                        // import path, the sign must match exactly.
                                                                        if (_antal_minus != 0.00m)
                                                                            _antal_minus = _antal_minus * (-1.00m);

                                                                        // Only the item and the quantity are compared, and
                                                                        // annex_no and trans_akt are not, although the
                                                                        // movements were already loaded for this head's
                                                                        // TransAkt. An Antal of 0 matches a zero movement.
                                                                        if (_itemno_line == _item_no && _antal_minus == _antal_plus)
                                                                        {
                                                                            if (_item_no != "")
                                                                            {
                                                                                _ialt_base = 0.00m;
                                                                                // A DBNull or unparsable IaltRV gives 0. Such a line
                                                                                // adds nothing and is not listed.
                                                                                decimal.TryParse(dr02["IaltRV"].ToString(), out _ialt_base);

                                                                                // The amount enters both sums before the zero test,
                                                                                // so only zero amounts can be in the sums without a
                                                                                // list entry.
                                                                                _total_export += _ialt_base;
                                                                                _after_export += _ialt_base;

                                                                                decimal _antal = 0.00m;
                                                                                string _antal_string = "";

                                                                                // The reported quantity is the movement's own signed
                                                                                // value.
                                                                                _antal = (dr03["quantity"] != DBNull.Value ? Convert.ToDecimal(dr03["quantity"].ToString()) : 0.00m);

                                                                                _antal_string = _antal.ToString(GlobalVar.use_decimals_format_purch);

                                                                                decimal.TryParse(_antal_string, out _antal);
                                                                                // The quantity is rounded to the purchase decimals,
                                                                                // half away from zero.
                                                                                _antal = Math.Round(_antal, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                string _vaegt_round_string = "";

                                                                                // The weight is quantity times the TryParse-only
                                                                                // unit weight.
                                                                                _vaegt_master = _antal * _vaegt_unit;
                                                                                _vaegt_round_string = _vaegt_master.ToString(GlobalVar.use_decimals_format_purch);

                                                                                _vaegt_master = Math.Round(_vaegt_master, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);
                                                                                // Below 1 in size gives 1, and otherwise banker's
                                                                                // rounding of the absolute weight.
                                                                                int _vaegt_round = (Math.Abs(_vaegt_master) < 1.00m ? 1 : (int)Math.Round(Math.Abs(_vaegt_master), MidpointRounding.ToEven));

                                                                                if (_enhed_item.ToLower() != "kg")
                                                                                {
                                                                                    // For a unit other than kg, the computed weight
                                                                                    // becomes the supplementary unit and replaces the
                                                                                    // SupplerendeEnheder preset.
                                                                                    _vaegt = _vaegt_master;
                                                                                    _vaegt_master = 0.00m;
                                                                                    _vaegt_round = 0;
                                                                                }

                                                                                // This is the sales mapping: a positive quantity
                                                                                // gives "21" and a negative one gives "11".
                                                                                if (_antal > 0.00m)
                                                                                    _transtype = "21";
                                                                                else if (_antal < 0.00m)
                                                                                    _transtype = "11";

                                                                                DateTime _trans_date;
                                                                                // A date that does not parse leaves
                                                                                // DateTime.MinValue, so the period becomes "000101".
                                                                                DateTime.TryParse(Convert.ToString(dr03["trans_date"]), out _trans_date);

                                                                                intra_statistics_class.intra_statistics_2022 objIntra = new intra_statistics_class.intra_statistics_2022();   // "Dispatch" = "Afsendelse"
                                                                                objIntra.VATNo = _company_cvr_no;
                                                                                objIntra.Period = _trans_date.ToString("yyyyMM");
                                                                                // Manual export lines also use the Dispatch goods
                                                                                // flow.
                                                                                objIntra.GoodsFlow = (int)GoodFlowType.Dispatch;
                                                                                objIntra.TariffNoIntrastat = (_tolvpos.Length > 8 ? _tolvpos.Substring(0, 8) : _tolvpos);
                                                                                objIntra.TransactionType = _transtype;
                                                                                objIntra.CustomerCountry = _land;
                                                                                objIntra.Weight = _vaegt_master;
                                                                                objIntra.WeightIntrastat = _vaegt_round;
                                                                                objIntra.CurrencyCode = "";
                                                                                objIntra.AdditionalUnit = _vaegt;
                                                                                objIntra.AdditionalUnitIntrastat = (int)Math.Round(_vaegt, MidpointRounding.ToEven);
                                                                                objIntra.InvoiceAmountIntrastat = (int)Math.Round(_ialt_base, MidpointRounding.ToEven);
                                                                                objIntra.ReferenceNo = "";

                                                                                // The country prefix rule is the same as on the
                                                                                // id-linked export path.
                                                                                string _cvr_w_country_code = _kundecvr;
                                                                                if (!string.IsNullOrEmpty(_kundecvr) && _kundecvr.Length >= _land.Length && _kundecvr.Substring(0, _land.Length) != _land)
                                                                                    _cvr_w_country_code = _land + _kundecvr;

                                                                                objIntra.CustomerVATNo = _cvr_w_country_code;
                                                                                // The item card's country of origin is reported, and
                                                                                // it is empty when the item has none.
                                                                                objIntra.CountryOfOrigin = _coo;
                                                                                objIntra.Company = GlobalVar.ActiveId;
                                                                                objIntra.LineNo = _linie_nr;
                                                                                objIntra.TransactionDate = _trans_date;
                                                                                objIntra.WeightUnit = _vaegt_unit;
                                                                                objIntra.AnnexNo = _fak_id;
                                                                                // The customer number comes from the matched
                                                                                // movement's account.
                                                                                objIntra.CustomerNo = dr03["account"].ToString();
                                                                                objIntra.CustomerName = _kundenavn;
                                                                                objIntra.ItemNo = _item_no;
                                                                                objIntra.ItemName = _navn_item;
                                                                                objIntra.ItemUnit = _enhed_item;
                                                                                objIntra.Quantity = _antal;
                                                                                objIntra.InvoiceAmount = _ialt_base;
                                                                                objIntra.InvoiceAmountBefore = _ialt_base;
                                                                                objIntra.TariffNo = _tolvpos;

                                                                                objIntra.BeforeNo = 0;
                                                                                objIntra.CheckSum = 0;
                                                                                objIntra.InvoiceSelected = true;

                                                                                // Zero-amount manual export lines are not listed.
                                                                                // The id-linked export path above lists them.
                                                                                if (_ialt_base != 0.00m)
                                                                                    intra_statistics_list.Add(objIntra);
                                                                            }
                                                                            // At most one report line is made for each sales
                                                                            // line.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else { }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The totals are shown in the default decimals format. If the head
                            // table was empty, the text boxes keep the zero totals set above.
                            tb_total_export.Text = _total_export.ToString(GlobalVar.use_decimals_format_default);
                            // Both sums are shown in the default decimals format. Import is in the
                            // standard currency where Kurs applied, and export is as read from
                            // IaltRV.
                            tb_total_import.Text = _total_import.ToString(GlobalVar.use_decimals_format_default);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. A failure in the line phase leaves both
                // text boxes at the zero set before that phase, while an earlier failure leaves
                // their previous text.
                MessageBox.Show(ex.Message);
            }

            // This is reached on success, after a reported exception, and when no flow was
            // selected.
            this.Enabled = true;
        }

        #endregion
    }
}
