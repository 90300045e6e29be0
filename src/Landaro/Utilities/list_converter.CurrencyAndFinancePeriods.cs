/*
 * Turns DataTable rows into typed lists of currency, finance primo and finance period records,
 * filters such lists by currency code, id or month, and writes record properties back into
 * DataTable rows by reflection. The readers look up each column by name with row.Field and replace
 * null numbers, booleans and dates with zero, false or today's date, while null strings stay null.
 * The writers pair each DataTable column with the record property of the same name, write
 * DBNull.Value for a null value, and log a failing column rather than stopping. The update writer
 * also reports whether the target row changed, either through GetChangedColumns or through a flag
 * the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using static Landaro.Utilities.Enities.currency_class;
using static Landaro.Utilities.Enities.finance_primo_class;
using static Landaro.Utilities.Enities.finance_period_class;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Maps every row, then keeps only the records whose Valuta equals _valuta in an ordinal,
        /// case-sensitive comparison. For example, rows "EUR" and "USD" with _valuta "EUR" give a
        /// one-element list, and "eur" gives an empty one.
        /// </summary>
        public static System.Collections.Generic.List<currency_data> create_currency_list_from_table(System.Data.DataTable _dt, string _valuta)
        {
            // All rows are converted before the filter runs, so a missing column or a value of the
            // wrong type throws from Field even in a row that would not match.
            System.Collections.Generic.List<currency_data> data = _dt.AsEnumerable().Select(row => new currency_data()
            {
                Company = row.Field<int?>("Company") ?? 0,
                Valuta = row.Field<string>("Valuta"),
                Kurs = row.Field<decimal?>("Kurs") ?? 0.00M,
                Beskrivelse = row.Field<string>("Beskrivelse"),
                VarePrisIValuta = row.Field<bool?>("VarePrisIValuta") ?? false,
                KursregFinansNr = row.Field<string>("KursregFinansNr"),
                SidstAjourført = row.Field<DateTime?>("SidstAjourført") ?? DateTime.Today,
                max_round_amount = row.Field<decimal?>("max_round_amount") ?? 0.00M
            }).ToList().Where(x => x.Valuta == _valuta).ToList();

            // Returns an empty list when no row has the requested currency.
            return data;
        }

        /// <summary>
        /// Maps every row with no filtering. TransAkt is read as Int64?, so that column must hold
        /// long values, because Field unboxes to the exact type and throws InvalidCastException
        /// for, say, an Int32 column.
        /// </summary>
        public static System.Collections.Generic.List<finance_primo_data> make_finance_primo_list_from_table(DataTable dt_lines)
        {
            List<finance_primo_data> list = dt_lines.AsEnumerable().Select(row => new finance_primo_data()
            {
                id = row.Field<int?>("id") ?? 0,
                finance_period_id = row.Field<int?>("finance_period_id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                account_no = row.Field<string>("account_no"),
                start_date = row.Field<DateTime?>("start_date") ?? DateTime.Today,
                end_date = row.Field<DateTime?>("end_date") ?? DateTime.Today,
                amount = row.Field<decimal?>("amount") ?? 0.00M,
                amount_primo = row.Field<decimal?>("amount_primo") ?? 0.00M,
                amount_ultimo = row.Field<decimal?>("amount_ultimo") ?? 0.00M,
                text = row.Field<string>("text"),
                account_text = row.Field<string>("account_text"),
                type = row.Field<int?>("type") ?? 0,
                account_type = row.Field<int?>("account_type") ?? 0,
                created_date = row.Field<DateTime?>("created_date") ?? DateTime.Today,
                modified_date = row.Field<DateTime?>("modified_date") ?? DateTime.Today,
                is_closed = row.Field<int?>("is_closed") ?? 0,
                primo_run_type = row.Field<int?>("primo_run_type") ?? 0,
                amount_VAL = row.Field<decimal?>("amount_VAL") ?? 0.00M,
                amount_primo_VAL = row.Field<decimal?>("amount_primo_VAL") ?? 0.00M,
                amount_ultimo_VAL = row.Field<decimal?>("amount_ultimo_VAL") ?? 0.00M,
                valuta = row.Field<string>("valuta"),
                finans_post_id = row.Field<int?>("finans_post_id") ?? 0,
                TransAkt = row.Field<Int64?>("TransAkt") ?? 0
            }).ToList();
            return list;
        }

        /// <summary>
        /// Same mapping as the overload above, then keeps the records whose id equals _id. A null
        /// id has already become 0, so passing 0 also returns the rows whose id was null.
        /// </summary>
        public static System.Collections.Generic.List<finance_primo_data> make_finance_primo_list_from_table(DataTable dt_lines, int _id)
        {
            List<finance_primo_data> list = dt_lines.AsEnumerable().Select(row => new finance_primo_data()
            {
                id = row.Field<int?>("id") ?? 0,
                finance_period_id = row.Field<int?>("finance_period_id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                account_no = row.Field<string>("account_no"),
                start_date = row.Field<DateTime?>("start_date") ?? DateTime.Today,
                end_date = row.Field<DateTime?>("end_date") ?? DateTime.Today,
                amount = row.Field<decimal?>("amount") ?? 0.00M,
                amount_primo = row.Field<decimal?>("amount_primo") ?? 0.00M,
                amount_ultimo = row.Field<decimal?>("amount_ultimo") ?? 0.00M,
                text = row.Field<string>("text"),
                account_text = row.Field<string>("account_text"),
                type = row.Field<int?>("type") ?? 0,
                account_type = row.Field<int?>("account_type") ?? 0,
                created_date = row.Field<DateTime?>("created_date") ?? DateTime.Today,
                modified_date = row.Field<DateTime?>("modified_date") ?? DateTime.Today,
                is_closed = row.Field<int?>("is_closed") ?? 0,
                primo_run_type = row.Field<int?>("primo_run_type") ?? 0,
                amount_VAL = row.Field<decimal?>("amount_VAL") ?? 0.00M,
                amount_primo_VAL = row.Field<decimal?>("amount_primo_VAL") ?? 0.00M,
                amount_ultimo_VAL = row.Field<decimal?>("amount_ultimo_VAL") ?? 0.00M,
                valuta = row.Field<string>("valuta"),
                finans_post_id = row.Field<int?>("finans_post_id") ?? 0,
                TransAkt = row.Field<Int64?>("TransAkt") ?? 0            
            }).ToList().Where(x => x.id == _id).ToList();
            
            return list;
        }

        /// <summary>
        /// Maps every period row with no filtering. Null dates become today's date, so start_date
        /// and end_date can look valid even when the database held no value.
        /// </summary>
        public static System.Collections.Generic.List<finance_period_data> make_finance_period_list_from_table(DataTable dt_lines)
        {
            List<finance_period_data> _data = dt_lines.AsEnumerable().Select(row => new finance_period_data()
            {
                id = row.Field<int?>("id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                month = row.Field<int?>("month") ?? 0,
                start_date = row.Field<DateTime?>("start_date") ?? DateTime.Today,
                end_date = row.Field<DateTime?>("end_date") ?? DateTime.Today,
                year_text = row.Field<string>("year_text"),
                year_start = row.Field<int?>("year_start") ?? 0,
                year_end = row.Field<int?>("year_end") ?? 0,
                amount_primo = row.Field<decimal?>("amount_primo") ?? 0.00M,
                amount_ultimo = row.Field<decimal?>("amount_ultimo") ?? 0.00M,
                amount_primo_VAL = row.Field<decimal?>("amount_primo_VAL") ?? 0.00M,
                amount_ultimo_VAL = row.Field<decimal?>("amount_ultimo_VAL") ?? 0.00M,
                status_type = row.Field<int?>("status_type") ?? 0,
                is_closed = row.Field<int?>("is_closed") ?? 0
            }).ToList();

            return _data;
        }

        /// <summary>
        /// Same mapping as the overload above, filtered by id afterwards. As before, _id 0 also
        /// matches rows whose id was null.
        /// </summary>
        public static System.Collections.Generic.List<finance_period_data> make_finance_period_list_from_table(DataTable dt_lines, int _id)
        {
            List<finance_period_data> _data = dt_lines.AsEnumerable().Select(row => new finance_period_data()
            {
                id = row.Field<int?>("id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                month = row.Field<int?>("month") ?? 0,
                start_date = row.Field<DateTime?>("start_date") ?? DateTime.Today,
                end_date = row.Field<DateTime?>("end_date") ?? DateTime.Today,
                year_text = row.Field<string>("year_text"),
                year_start = row.Field<int?>("year_start") ?? 0,
                year_end = row.Field<int?>("year_end") ?? 0,
                amount_primo = row.Field<decimal?>("amount_primo") ?? 0.00M,
                amount_ultimo = row.Field<decimal?>("amount_ultimo") ?? 0.00M,
                amount_primo_VAL = row.Field<decimal?>("amount_primo_VAL") ?? 0.00M,
                amount_ultimo_VAL = row.Field<decimal?>("amount_ultimo_VAL") ?? 0.00M,
                status_type = row.Field<int?>("status_type") ?? 0,
                is_closed = row.Field<int?>("is_closed") ?? 0
            }).ToList().Where(x => x.id == _id).ToList();

            return _data;
        }

        /// <summary>
        /// Copies each record field by field into a new finance_period_data, so changes to the
        /// returned objects leave the input objects as they were. It keeps only the records whose
        /// month equals _momth and sorts them by start_date, ascending. OrderBy is stable, so equal
        /// start dates keep their input order.
        /// </summary>
        public static System.Collections.Generic.List<finance_period_data> make_finance_period_list_from_finance_period_list(List<finance_period_data> dt_lines, int _momth)
        {
            List<finance_period_data> _data = dt_lines.AsEnumerable().Select(row => new finance_period_data()
            {
                id = row.id,
                Company = row.Company,
                month = row.month,
                start_date = row.start_date,
                end_date = row.end_date,
                year_text = row.year_text,
                year_start = row.year_start,
                year_end = row.year_end,
                amount_primo = row.amount_primo,
                amount_ultimo = row.amount_ultimo,
                amount_primo_VAL = row.amount_primo_VAL,
                amount_ultimo_VAL = row.amount_ultimo_VAL,
                status_type = row.status_type,
                is_closed = row.is_closed
            }).ToList().Where(x => x.month == _momth)
            .OrderBy(x => x.start_date)
            .ToList();

            return _data;
        }


       
        /// <summary>
        /// The type parameter named finance_period_data hides the entity type, so here it stands
        /// for any reference type, and the columns are resolved by reflection on each item's
        /// runtime type. Item j is written into the existing row j, so the table must already hold
        /// at least as many rows as the list, because this method never adds rows.
        /// </summary>
        public static bool set_datatable_from_finance_period_list<finance_period_data>(List<finance_period_data> dataList, DataTable _dt) where finance_period_data : class
        {
            bool _ok = false;
            string _colname = "";

            try
            {
                // A null list leaves the table unchanged and returns false.
                if (dataList != null)
                {
                    // An empty list skips the loop and still returns true.
                    for (int j = 0; j <= dataList.Count() - 1; j++)
                    {
                        foreach (DataColumn col in _dt.Columns)
                        {
                            try
                            {
                                _colname = col.ColumnName;
                                // GetProperty returns null when the record has no property named
                                // like the column, and the GetValue call then throws. The inner
                                // catch handles this, along with a missing row j, so only that one
                                // cell is skipped.
                                _dt.Rows[j][col.ColumnName] = dataList[j].GetType().GetProperty(col.ColumnName).GetValue(dataList[j], null) ?? System.DBNull.Value;
                            }
                            catch (System.Exception ex)
                            {
                                // The failure is logged with the column name, and the loop goes on
                                // to the next column. This is why a true result does not promise
                                // that every cell was written.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs set_datatable_from_sales_line_list() (#ColumnName: " + _colname + ")", ex, "");
                            }

                        }

                    }
                    _ok = true;
                }
                else
                    _ok = false;


            }
            catch (System.Exception ex1)
            {
                // Only errors outside the per-column try reach this point, for example a null _dt
                // when its Columns are enumerated. The error is shown to the user and false is
                // returned.
                MessageBoxLandaroUtil.Show("ERROR", "_colname:" + _colname + " - " + ex1.Message);
                _ok = false;
            }


            return _ok;
        }

        /// <summary>
        /// Every item in dataList is written into the same row _row_index, so with several items
        /// the last one's values are the ones that stay. The ref on _dt is never used to replace
        /// the table; only its row contents change.
        /// </summary>
        public static bool update_datatable_from_finance_period<finance_period_data>(List<finance_period_data> dataList, ref DataTable _dt, int _row_index, bool? has_changes) where finance_period_data : class
        {
            bool _ok = false;
            string _colname = "";

            try
            {
                if (dataList != null)
                {
                    foreach (var f in dataList)
                    {
                        foreach (DataColumn col in _dt.Columns)
                        {
                            try
                            {
                                _colname = col.ColumnName;

                                // The property value is read by column name. A column with no
                                // matching property throws here, and the exception is logged by
                                // the catch below.
                                var val = f.GetType().GetProperty(col.ColumnName).GetValue(f, null);
                                // A null value is stored as DBNull.Value, the DataTable form of a
                                // missing value.
                                if (val == null)
                                    val = System.DBNull.Value;

                                _dt.Rows[_row_index][col.ColumnName] = val;

                            }
                            catch (System.Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs update_datatable_from_sales_line_list() (#ColumnName: " + _colname + ")", ex, "");
                            }
                        }
                        // With has_changes null, the result comes from inspecting the row after
                        // all of this item's columns have been written. Once that check sets _ok
                        // to true, later items cannot set it back to false.
                        if (!has_changes.HasValue)
                        {
                            System.Collections.Generic.List<DataColumn> changedColumns = null;

                            // Any non-empty list of changed columns counts as a change. An empty
                            // list leaves _ok as it was.
                            changedColumns = GetChangedColumns(_dt.Rows[_row_index]);
                            if (changedColumns.Count > 0)
                            {
                                _ok = true;
                            }
                        }
                        else
                        {
                            // With a value supplied, Convert.ToString gives "True" or "False" and
                            // TryParse turns it back into the same bool. For example, has_changes
                            // false returns false even if the written values differ from the old
                            // ones.
                            bool.TryParse(Convert.ToString(has_changes), out _ok);
                        }
                    }


                }

            }
            catch (System.Exception)
            {
            }


            // Returns false for a null or empty list. Any exception outside the per-column try is
            // swallowed silently, and whatever _ok held at that moment is returned.
            return _ok;
        }




    }

}
