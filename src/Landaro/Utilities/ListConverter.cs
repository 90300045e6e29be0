/*
 * Converts a list of objects into ADO.NET tables, with one column for each public property of T
 * and one row for each item. ListConverter_ToDataTable reads properties through TypeDescriptor and
 * logs any exception, then returns whatever it has built. ListConverter_ToDataSet reads them
 * through reflection and puts a single unnamed table inside a new DataSet. Both methods unwrap
 * Nullable<T> property types so the column gets the underlying type.
 */
using Landaro.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Runtime.CompilerServices;

namespace Landaro.Utilities
{
    public static class ListConverter
    {
        public static DataTable ListConverter_ToDataTable<T>(this IList<T> data, string tableName = "")
        {
            // Properties are taken from the static type T, not from each item's runtime type, so
            // properties that exist only on a subclass are not included.
            PropertyDescriptorCollection properties =  TypeDescriptor.GetProperties(typeof(T));
            int countproperties = properties.Count;

            // A single array is reused for every row. Rows.Add copies its values into a new row,
            // so overwriting the array on the next item is harmless.
            object[] values_1600 = new object[countproperties];
            using (DataTable table = new DataTable(tableName))
            {
                // These hold the last column attempted and are used only in the error log. If a
                // row fails, they still name the final column, not the one that failed.
                string prop_name = "";
                string prop_PropertyType = "" ;
                try
                {
                    for (long index_pro = 0; index_pro < countproperties; index_pro++)
                    {
                        PropertyDescriptor prop = properties[(int)index_pro];
                        prop_name = prop.Name;
                        prop_PropertyType = prop.PropertyType.Name;
                        // An int? property becomes an int column, because GetUnderlyingType
                        // returns null for non-nullable types and the ?? falls back to the
                        // declared type.
                        table.Columns.Add(prop.Name, System.Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                    }
                    foreach (T item in data)
                    {
                        var values_count = values_1600.Length;
                        for (int i_values = 0; i_values < values_count; i_values++)
                        {
                            values_1600[i_values] = properties[i_values].GetValue(item);
                        }
                        table.Rows.Add(values_1600);
                    }
                }
                catch (Exception exception)
                {
                    // The timestamp has slashes and spaces turned into underscores and colons
                    // removed, and it is passed along with the context text and the last property
                    // name and type.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs ListConverter_ToDataTable (#conver list to table)", exception, "prop_name: " + prop_name + Environment.NewLine + "prop_PropertyType: " + prop_PropertyType);
                }
                // After an exception the table is still returned, holding the columns and rows
                // added before the failure.
                return table;
            }
        }

        public static DataSet ListConverter_ToDataSet<T>(this IList<T> list)
        {
            Type elementType = typeof(T);
            using (DataSet ds = new DataSet())
            {
                using (DataTable table_s = new DataTable())
                {
                    // The DataSet holds this table as its only one.
                    ds.Tables.Add(table_s);

                    var propInfos = elementType.GetProperties();
                    foreach (var propInfo in propInfos)
                    {
                        Type ColType = propInfo.PropertyType;
                        // This unwraps Nullable<>; for example, DateTime? becomes a DateTime
                        // column.
                        if ((ColType.IsGenericType) && (ColType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                        {
                            ColType = ColType.GetGenericArguments()[0];
                        }

                        table_s.Columns.Add(propInfo.Name, ColType);
                    }
                    foreach (T item in list)
                    {
                        DataRow row = table_s.NewRow();
                        foreach (var propInfo in propInfos)
                        {
                            // Null property values are stored as DBNull.Value.
                            row[propInfo.Name] = propInfo.GetValue(item, null) ?? DBNull.Value;
                        }
                        table_s.Rows.Add(row);
                    }
                }
                return ds;
            }
        }
    }
}
