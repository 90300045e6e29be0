using System;
using System.Collections.Generic;
using System.Data;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Returns the columns of a row whose current value differs from its original value.
        /// </summary>
        public static List<DataColumn> GetChangedColumns(DataRow row)
        {
            return GetChangedColumns(row, StringComparison.InvariantCulture, false);
        }

        /// <summary>
        /// Returns the columns of a row whose current value differs from its original value;
        /// text values are compared with the given comparison.
        /// </summary>
        public static List<DataColumn> GetChangedColumns(DataRow row, StringComparison comparison)
        {
            return GetChangedColumns(row, comparison, false);
        }

        /// <summary>
        /// Returns the columns of a row whose current value differs from its original value.
        /// Text values are compared with the given comparison. When nullEqualsEmpty is true, a
        /// null (DBNull) value and an empty text count as the same. A row without an original
        /// version (added or detached) has all its columns changed; a deleted row has none.
        /// </summary>
        public static List<DataColumn> GetChangedColumns(DataRow row, StringComparison comparison, bool nullEqualsEmpty)
        {
            List<DataColumn> changed = new List<DataColumn>();

            if (row == null || row.RowState == DataRowState.Deleted)
                return changed;

            if (!row.HasVersion(DataRowVersion.Original) || !row.HasVersion(DataRowVersion.Current))
            {
                foreach (DataColumn col in row.Table.Columns)
                    changed.Add(col);
                return changed;
            }

            foreach (DataColumn col in row.Table.Columns)
            {
                object original = row[col, DataRowVersion.Original];
                object current = row[col, DataRowVersion.Current];

                bool originalNull = original == null || original == DBNull.Value;
                bool currentNull = current == null || current == DBNull.Value;

                if (nullEqualsEmpty)
                {
                    if (originalNull && current is string && ((string)current).Length == 0) continue;
                    if (currentNull && original is string && ((string)original).Length == 0) continue;
                }

                if (originalNull || currentNull)
                {
                    if (originalNull != currentNull)
                        changed.Add(col);
                    continue;
                }

                if (original is string && current is string)
                {
                    if (!string.Equals((string)original, (string)current, comparison))
                        changed.Add(col);
                }
                else if (original is byte[] && current is byte[])
                {
                    byte[] a = (byte[])original, b = (byte[])current;
                    bool same = a.Length == b.Length;
                    for (int i = 0; same && i < a.Length; i++)
                        same = a[i] == b[i];
                    if (!same)
                        changed.Add(col);
                }
                else if (!original.Equals(current))
                {
                    changed.Add(col);
                }
            }

            return changed;
        }
    }
}
