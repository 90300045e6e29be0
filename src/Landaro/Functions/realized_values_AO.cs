/*
 * Works out cost, sales and margin figures for a table of work-order lines and one document
 * number. The constructor adds four working columns to the table and has SumCostPrise fill each
 * line's cost, DB and DG and flag hour lines. It then sums the line columns, split by whether a
 * line was sent to invoice. Invoiced and open amounts for the period come from the database, and
 * realized and expected DB and DG are derived from them against the cost of all lines. The lines
 * table is changed in place, so the caller sees the new columns and values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.AccessControl;


using Landaro.DAL;

namespace Landaro.Functions
{
    /// <summary>
    /// All the work happens in the constructor; the properties only return or overwrite the stored
    /// figures.
    /// </summary>
    public class realized_values_AO
    {
        /// <summary>The work-order lines last handed over for calculation.</summary>
        public static DataTable columns { get; set; }

        /// <summary>
        /// Sums of line_cost_amount: lines sent to invoice, lines not sent, and all rows.
        /// </summary>
        private decimal _cost_total_closed;
        private decimal _cost_total_open;
        private decimal _cost_total;

        /// <summary>
        /// Sums of Ialt split the same way, plus the two amounts fetched from the database.
        /// </summary>
        private decimal _sale_total_closed;
        private decimal _sale_total_open;
        private decimal _sale_total;
        private decimal _sale_realized_total;
        private decimal _sale_SO_open_total;

        /// <summary>
        /// Expected figures include open lines and open amounts; realized ones use invoiced sales
        /// only.
        /// </summary>
        private decimal _DB_total_expected;
        private decimal _DG_total_expected;

        private decimal _DB_total_realized;
        private decimal _DG_total_realized;

        /// <summary>
        /// dt_wo_lines must not already hold the four working columns, because add_columns adds
        /// them unchecked and DataTable throws on a duplicate name, so one table can go through
        /// here only once.
        /// </summary>
        public realized_values_AO(DataTable dt_wo_lines, int _showThisBilagNo, Landaro.Utilities.CostPriceFrom _costPriceFrom, bool _checkVareType, bool _checkVareTypeFejl, DateTime start_date, DateTime end_date)
        {
            
            this._cost_total_closed = 0;
            this._cost_total_open = 0;
            this._cost_total = 0;
            this._sale_total_closed = 0;
            this._sale_total_open = 0;
            this._sale_total = 0;
            this._sale_realized_total = 0;
            this._sale_SO_open_total = 0;
            this._DB_total_expected = 0;
            this._DG_total_expected = 0;
            this._DB_total_realized = 0;
            this._DG_total_realized = 0;

            using (db_conn conn = new db_conn())
            {

                // Order matters: the columns must exist before SumCostPrise writes them, and the
                // sums below read line_cost_amount, so they must come after it.
                add_columns(dt_wo_lines);
                SumCostPrise(dt_wo_lines, _costPriceFrom, _checkVareType, _checkVareTypeFejl);

                // cost_total covers every row, including lines that are not LinieType 1, which
                // keep the default cost of 0.00.
                this._cost_total_closed = Landaro.Utilities.datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", dt_wo_lines, "is_sendt_to_invoice = 1");
                this._cost_total_open = Landaro.Utilities.datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", dt_wo_lines, "is_sendt_to_invoice = 0");
                this._cost_total = Landaro.Utilities.datatable_tools.SumCollunmInDataTable("line_cost_amount", dt_wo_lines);

                // SumCostPrise reads Ialt but never changes it, so these sums are the stored line
                // amounts.
                this._sale_total_closed = Landaro.Utilities.datatable_tools.SumCollunmInDataTableWhere("Ialt", dt_wo_lines, "is_sendt_to_invoice = 1");
                this._sale_total_open = Landaro.Utilities.datatable_tools.SumCollunmInDataTableWhere("Ialt", dt_wo_lines, "is_sendt_to_invoice = 0");
                this._sale_total = Landaro.Utilities.datatable_tools.SumCollunmInDataTable("Ialt", dt_wo_lines);

                // Realized sales come from invoices for this document number in the period, not
                // from the lines, so they can differ from sale_total_closed.
                this._sale_realized_total = db_work_order_func.get_amount_from_invoiced_workorder_in_period(_showThisBilagNo, "invSubtotal", start_date, end_date, conn.da);

                this._sale_SO_open_total = db_work_order_func.get_amount_from_invoiced_open_by_workorder_in_period(_showThisBilagNo, "Momspligtigt", start_date, end_date, conn.da);

                // Realized DB subtracts the cost of all lines, open ones too, from invoiced sales
                // only. Example: invoiced 1000 and total cost 900 give DB 100.
                this._DB_total_realized = this.sale_realized_total - this._cost_total;
                this._DG_total_realized = sales_tools.calc_DG(this._DB_total_realized, this._sale_realized_total);

                // Expected sales add invoiced sales, the Ialt of lines not yet sent to invoice and
                // the open amount from the second lookup. Example: 1000 + 200 + 300 = 1500; with
                // cost 900 the expected DB is 600, and DG comes from calc_DG(600, 1500).
                decimal temp_sale_total_expected = this.sale_realized_total + this.sale_total_open + this.sale_SO_open_total;
                this._DB_total_expected = temp_sale_total_expected - this._cost_total;
                this._DG_total_expected = sales_tools.calc_DG(this._DB_total_expected, temp_sale_total_expected);
            }
        }

        // METODERNE
        public static void SumCostPrise(DataTable dt_lines, Landaro.Utilities.CostPriceFrom _costPriceFrom, bool _checkVareType, bool _checkVareTypeFejl)
        {
            // Fills line_cost_amount, line_DB_amount and line_DG_amount for each row whose
            // LinieType parses as 1, and sets is_hours on every row. It needs the columns from
            // add_columns and changes the rows in place.
            try
            {
                using (db_conn conn = new db_conn())
                {
                    // One connection serves all rows; each row costs an employee lookup, and a
                    // product lookup in Varekort mode or when _checkVareType is set.
                    foreach (DataRow dr in dt_lines.Rows)
                    {

                        /// TJEKKER OM vinden er MEDARBEJDER
                        DataTable medarbejder = db_employees_func.get_employee_by_product_no(dr["VareNr"].ToString(), conn.da);
                        // A row counts as hours when its VareNr matches any employee. This runs
                        // before the LinieType test, so it applies to every row.
                        if (medarbejder.Rows.Count > 0)
                            dr["is_hours"] = true;
                        else
                            dr["is_hours"] = false;

                        int LinieType = 0;
                        // A LinieType that is not a number parses to 0, so such rows get no cost
                        // and keep the 0.00 defaults.
                        int.TryParse(dr["LinieType"].ToString(), out LinieType);
                        if (LinieType == 1)
                        {
                            // This constructor builds zero with two decimal places, 0.00. If Antal
                            // fails to parse, TryParse sets it to 0 and the line cost becomes
                            // zero.
                            decimal stkAntal = new decimal(00, 0, 0, false, 2);
                            decimal.TryParse(dr["Antal"].ToString(), out stkAntal);

                            decimal VareKost = new decimal(00, 0, 0, false, 2);

                            // In this mode the cost is the row's own VareKøbsPris; the product
                            // lookup only corrects Varetype.
                            if (_costPriceFrom == Landaro.Utilities.CostPriceFrom.VareKøbsPris) // Linie --> VareKøbsPris
                            {

                                if (_checkVareType)
                                {
                                    // granske vareType / TJEK ÆNDRING i VAREKOSTPRIS 
                                    DataTable produkt = db_products_func.get_product_by_product_no(dr["VareNr"].ToString(), true, conn.da);
                                    try
                                    {
                                        // If the product lookup returns no rows, Rows[0] throws
                                        // and the catch shows a message, leaving Varetype as it
                                        // was. A mismatch sets the row's Varetype to the product's
                                        // value, or to 0 when that does not parse as short.
                                        if (dr["Varetype"].ToString() != produkt.Rows[0]["Varetype"].ToString())
                                        {
                                            _checkVareTypeFejl = true;
                                            short Varetype = 0;
                                            short.TryParse(produkt.Rows[0]["Varetype"].ToString(), out Varetype);
                                            dr["Varetype"] = Varetype;
                                        }
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Fejl i varetype på varenummer " + dr["VareNr"].ToString());
                                    }

                                }

                                // A missing or unparsable price yields a cost of 0.
                                decimal.TryParse(dr["VareKøbsPris"].ToString(), out VareKost);

                            }

                            else if (_costPriceFrom == Landaro.Utilities.CostPriceFrom.Varekort)
                            {
                                // Here the cost comes from the product record and is written back
                                // into the row's VareKøbsPris.
                                DataTable produkt = db_products_func.get_product_by_product_no(dr["VareNr"].ToString(), true, conn.da);
                                try
                                {
                                    // Same Varetype correction as above. An empty lookup throws
                                    // here too, is caught, and then falls to the zero-cost branch
                                    // below.
                                    if (dr["Varetype"].ToString() != produkt.Rows[0]["Varetype"].ToString())
                                    {
                                        _checkVareTypeFejl = true;
                                        short Varetype = 0;
                                        short.TryParse(produkt.Rows[0]["Varetype"].ToString(), out Varetype);
                                        dr["Varetype"] = Varetype;
                                    }

                                }
                                catch
                                {
                                    MessageBox.Show("Fejl i varegruppe på varenummer " + dr["VareNr"].ToString());
                                }

                                if (produkt.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // StdKostDiscount is preferred; the check below falls back
                                        // to StdKost when it yields zero.
                                        decimal.TryParse(produkt.Rows[0]["StdKostDiscount"].ToString(), out VareKost);
                                    }
                                    catch (Exception ex)
                                    {
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                                    "SalgsBilagDB.cs SumCostPrise (#StdKostDiscount)",
                                                                                    ex, "");
                                    }

                                    // Decimal equality ignores scale, so any zero result, parsed
                                    // or defaulted, takes the StdKost fallback. Example:
                                    // StdKostDiscount empty and StdKost 45.00 give a cost of
                                    // 45.00.
                                    if (VareKost == new decimal(00, 0, 0, false, 2))
                                    { decimal.TryParse(produkt.Rows[0]["StdKost"].ToString(), out VareKost); }

                                    dr["VareKøbsPris"] = VareKost;
                                }
                                else
                                {
                                    VareKost = new decimal(00, 0, 0, false, 2);
                                    dr["VareKøbsPris"] = VareKost;
                                }

                            }
                            else
                            {
                                // Any other CostPriceFrom value gives zero cost, so the whole Ialt
                                // becomes the line's DB.
                                VareKost = new decimal(00, 0, 0, false, 2);
                            }
                            // Only the unit cost is made positive; a negative Antal still gives a
                            // negative line cost. Example: Antal 3 and cost -12.50 give 37.50, and
                            // with Ialt 100 the line DB is 62.50.
                            VareKost = Math.Abs(VareKost);

                            decimal Ialt = new decimal(00, 0, 0, false, 2);
                            decimal.TryParse(dr["Ialt"].ToString(), out Ialt);

                            dr["line_cost_amount"] = stkAntal * VareKost;
                            dr["line_DB_amount"] = Ialt - (stkAntal * VareKost);

                            decimal line_DB_amount = new decimal(00, 0, 0, false, 2);
                            // The DB just stored is read back from the row rather than reused,
                            // then passed with Ialt to calc_DG.
                            decimal.TryParse(dr["line_DB_amount"].ToString(), out line_DB_amount);
                            dr["line_DG_amount"] = sales_tools.calc_DG(line_DB_amount, Ialt);

                        }
                    }
                }

                // Commits all row changes at once, so the rows no longer show as modified.
                dt_lines.AcceptChanges();


            }
            catch (Exception ex)
            {
                // Any failure inside the loop stops the remaining lines and leaves them at their
                // default cost. Lines already changed stay changed, because AcceptChanges is
                // skipped. The error is then passed on, so no totals are made from those lines.
                MessageBox.Show("_error: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Adds the four working columns, each nullable and with a default. Rows already in the
        /// table take that default, so untouched lines read as 0.00 cost, DB and DG and as not
        /// hours.
        /// </summary>
        public static void add_columns(DataTable _dt)
        {
            // tilføj kolonner til datatable
            DataColumn dc_line_cost_amount = new DataColumn("line_cost_amount"); // <= COLLUMN NAME
            dc_line_cost_amount.DataType = typeof(Decimal);     // /* collomn type */ 
            dc_line_cost_amount.AllowDBNull = true;
            dc_line_cost_amount.DefaultValue = 00.00m; // columns default value 
            _dt.Columns.Add(dc_line_cost_amount);
            _dt.AcceptChanges();

            DataColumn dc_line_DB_amount = new DataColumn("line_DB_amount"); // <= COLLUMN NAME
            dc_line_DB_amount.DataType = typeof(Decimal);     // /* collomn type */ 
            dc_line_DB_amount.AllowDBNull = true;
            dc_line_DB_amount.DefaultValue = 00.00m; // columns default value 
            _dt.Columns.Add(dc_line_DB_amount);
            _dt.AcceptChanges();

            DataColumn dc_line_DG_amount = new DataColumn("line_DG_amount"); // <= COLLUMN NAME
            dc_line_DG_amount.DataType = typeof(Decimal);     // /* collomn type */ 
            dc_line_DG_amount.AllowDBNull = true;
            dc_line_DG_amount.DefaultValue = 00.00m; // columns default value 
            _dt.Columns.Add(dc_line_DG_amount);
            _dt.AcceptChanges();

            
            DataColumn dc_is_hours = new DataColumn("is_hours"); // <= COLLUMN NAME
            dc_is_hours.DataType = typeof(Boolean);     // /* collomn type */ 
            dc_is_hours.AllowDBNull = true;
            dc_is_hours.DefaultValue = false; // columns default value 
            _dt.Columns.Add(dc_is_hours);
            _dt.AcceptChanges();


        }

        /// <summary>
        /// A caller can overwrite any figure, but nothing recomputes the DB or DG values that
        /// depend on a changed sale or cost.
        /// </summary>
        public decimal cost_total_closed { get => _cost_total_closed; set => _cost_total_closed = value; }
        public decimal cost_total_open { get => _cost_total_open; set => _cost_total_open = value; }
        public decimal cost_total { get => _cost_total; set => _cost_total = value; }
        public decimal sale_total_closed { get => _sale_total_closed; set => _sale_total_closed = value; }
        public decimal sale_total_open { get => _sale_total_open; set => _sale_total_open = value; }
        public decimal sale_total { get => _sale_total; set => _sale_total = value; }
        public decimal sale_realized_total { get => _sale_realized_total; set => _sale_realized_total = value; }
        public decimal sale_SO_open_total { get => _sale_SO_open_total; set => _sale_SO_open_total = value; }
        public decimal DB_total_expected { get => _DB_total_expected; set => _DB_total_expected = value; }
        public decimal DG_total_expected { get => _DG_total_expected; set => _DG_total_expected = value; }
        public decimal DB_total_realized { get => _DB_total_realized; set => _DB_total_realized = value; }
        public decimal DG_total_realized { get => _DG_total_realized; set => _DG_total_realized = value; }

    }
}
