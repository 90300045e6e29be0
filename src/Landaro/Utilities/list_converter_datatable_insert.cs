using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Adds one new row to _dt for each item of dataList, in list order, and returns _dt. Each
        /// column takes the value of the item's public property of the same name; a null value is
        /// stored as DBNull, and a column without a matching property keeps the row's default.
        /// The rows are left as added (not accepted). A null list adds nothing.
        /// </summary>
        public static DataTable convert_list_to_datatable_insert<T>(List<T> dataList, DataTable _dt) where T : class
        {
            if (dataList == null || _dt == null)
                return _dt;

            string _colname = "";
            foreach (T data in dataList)
            {
                if (data == null)
                    continue;

                DataRow _row = _dt.NewRow();
                Type _type = data.GetType();

                foreach (DataColumn cols in _dt.Columns)
                {
                    PropertyInfo _prop = _type.GetProperty(cols.ColumnName);
                    if (_prop == null || !_prop.CanRead)
                        continue;

                    try
                    {
                        _colname = cols.ColumnName;
                        object _value = _prop.GetValue(data, null);
                        _row[cols] = _value ?? DBNull.Value;
                    }
                    catch (Exception er)
                    {
                        // The cell keeps its default and the row is still added.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs convert_list_to_datatable_insert() (#ColumnName: " + _colname + ")", er, "");
                    }
                }

                _dt.Rows.Add(_row);
            }

            return _dt;
        }
    }
}
