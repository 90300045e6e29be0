using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Landaro.Functions
{
    /// <summary>
    /// The stock dialogs keep their rows as LINQ to SQL classes (Data_class), the counting screen
    /// and the product chooser take the EF classes of the same tables: a row is copied column by
    /// column (same name; a value of another simple type, as int to bool, is converted; a null
    /// leaves a non-nullable column as it is).
    /// </summary>
    public static class CopyList
    {
        public static List<T> To<T>(IEnumerable _rows) where T : new()
        {
            List<T> list = new List<T>();
            foreach (object row in _rows)
            {
                T item = new T();
                foreach (PropertyInfo to in typeof(T).GetProperties())
                {
                    PropertyInfo from = row.GetType().GetProperty(to.Name);
                    if (!to.CanWrite || from == null || !from.CanRead || from.GetIndexParameters().Length > 0)
                        continue;
                    object value = from.GetValue(row, null);
                    if (value != null && !to.PropertyType.IsInstanceOfType(value) && value is IConvertible)
                        value = Convert.ChangeType(value, Nullable.GetUnderlyingType(to.PropertyType) ?? to.PropertyType);
                    if (value == null ? !to.PropertyType.IsValueType || Nullable.GetUnderlyingType(to.PropertyType) != null : to.PropertyType.IsInstanceOfType(value))
                        to.SetValue(item, value, null);
                }
                list.Add(item);
            }
            return list;
        }
    }
}
