/*
 * Reads and combines ADO.NET DataTable data: it sums a column through DataTable.Compute, looks up
 * a product by trying three key columns in turn, and merges one table's rows into another by a key
 * column. The sum helpers turn any failure into 0, while the lookup lets a bad filter throw.
 */
namespace Landaro.Utilities
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;

    public class datatable_tools
    {
        public datatable_tools()
        {

        }

        public static decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)
        {
            decimal summere = 0.00M;
            try
            {
                // An empty filter covers all rows; Amount values 10.5 and 4.5 give 15.0, while a
                // DBNull result, as with no matching rows, fails TryParse and leaves 0.
                object sum = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                decimal.TryParse(sum.ToString(), out summere);
            }
            catch
            {
                // A bad column name or expression also yields 0, so an error looks the same as a
                // zero sum.
                summere = 0.00M;
            }

            return summere;
        }

        public static decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal summere = 0.00M;
            try
            {
                object sum = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                decimal.TryParse(sum.ToString(), out summere);
            }
            catch
            {
                summere = 0.00M;
            }

            return summere;
        }

        public static DataTable get_product_from_datatable(string _product_no, DataTable _dt)
        {
            // Quotes are doubled so a value like O'Hara stays inside the quoted literal of each
            // filter below.
            string _filter_value = escape_filter_value(_product_no);

            DataView dv = new DataView(_dt);
            dv.RowFilter = "VareNr = '" + _filter_value + "'";

            // Barcode is tried only when no VareNr matches, and QuickNr only when neither does;
            // with no match the returned table has the columns but no rows.
            if(dv.Count == 0)
                dv.RowFilter = "Barcode = '" + _filter_value + "'";

            if(dv.Count == 0)
                dv.RowFilter = "QuickNr = '" + _filter_value + "'";

            return dv.ToTable();
        }

        private static string escape_filter_value(string _value)
        {
            return _value == null ? null : _value.Replace("'", "''");
        }

        /// <summary>
        /// Merges the rows of _dt_from into _dt_to by the key column: a row whose key is already in
        /// _dt_to overwrites that row's values in the columns both tables have, any other row is
        /// added to _dt_to. Rows of _dt_from with no key value are added as new rows.
        /// </summary>
        public static void DataTableMergeRows_insert_or_update(DataTable _dt_from, DataTable _dt_to, string _key_column)
        {
            if (_dt_from == null || _dt_to == null)
                return;

            foreach (DataRow from_row in _dt_from.Rows)
            {
                if (from_row.RowState == DataRowState.Deleted)
                    continue;

                DataRow to_row = null;
                object key = _dt_from.Columns.Contains(_key_column) ? from_row[_key_column] : DBNull.Value;

                if (key != DBNull.Value && _dt_to.Columns.Contains(_key_column))
                {
                    // This is a linear scan per source row, and Equals needs the same boxed type,
                    // so int 5 does not match long 5. Rows added by earlier passes are scanned
                    // too, so two source rows with key 7 add one target row, which the second then
                    // overwrites.
                    foreach (DataRow candidate in _dt_to.Rows)
                    {
                        if (candidate.RowState != DataRowState.Deleted && key.Equals(candidate[_key_column]))
                        {
                            to_row = candidate;
                            break;
                        }
                    }
                }

                bool is_new = to_row == null;
                if (is_new)
                    to_row = _dt_to.NewRow();

                foreach (DataColumn col in _dt_from.Columns)
                {
                    // Columns the target lacks, or holds as read-only, are left untouched.
                    if (_dt_to.Columns.Contains(col.ColumnName) && !_dt_to.Columns[col.ColumnName].ReadOnly)
                        to_row[col.ColumnName] = from_row[col];
                }

                if (is_new)
                    _dt_to.Rows.Add(to_row);
            }
        }
    }
}
