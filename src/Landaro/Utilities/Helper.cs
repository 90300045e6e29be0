using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Landaro.Utilities
{
    public static class Helper
    {
        /// <summary>
        /// Declared for caching property lists per type but never read or written by the methods
        /// below.
        /// </summary>
        private static readonly IDictionary<Type, ICollection<PropertyInfo>> _Properties =
      new Dictionary<Type, ICollection<PropertyInfo>>();

        /// <summary>
        /// Example of usage
        /// variable of type "List of CLass" will be created
        /// Method takes columns of DataTable and creates object. Then this property is matched to the object in List<> using  reflection
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="table"></param>
        /// <returns></returns>    
        public static List<T> DataTableToList<T>(this DataTable table) where T : class, new()
        {
            // Maps columns to public properties by exact name. Any per-property failure is
            // swallowed, leaving that property at its default; a failure outside that loop returns
            // null instead of a partial list.
            try
            {
                List<T> list = new List<T>();

                foreach (var row in table.AsEnumerable())
                {
                    T obj = new T();

                    foreach (var prop in obj.GetType().GetProperties())
                    {
                        try
                        {
                            // Going through ToString first means DBNull becomes an empty string,
                            // which ChangeType cannot turn into a number, so NULL numeric cells
                            // leave the property at its default.
                            string val_s = row[prop.Name]?.ToString();
                            PropertyInfo propertyInfo = obj.GetType().GetProperty(prop.Name);
                            // Nullable properties are converted to their underlying type, e.g.
                            // int? gets a column value "5" converted to int 5.
                            propertyInfo.SetValue(obj, Convert.ChangeType(val_s, System.Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType), null);
                        }
                        catch
                        {
                        }
                    }

                    list.Add(obj);
                }

                return list;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same mapping but into an ObservableCollection. The raw cell value is converted straight
        /// to the property type (or its underlying type for Nullable), so a DBNull cell throws and is skipped.
        /// </summary>
        public static ObservableCollection<T> DataTableToList_oc<T>(this DataTable table) where T : class, new()
        {
            try
            {
                ObservableCollection<T> list = new ObservableCollection<T>();

                foreach (var row in table.AsEnumerable())
                {
                    T obj = new T();

                    foreach (var prop in obj.GetType().GetProperties())
                    {
                        try
                        {
                            PropertyInfo propertyInfo = obj.GetType().GetProperty(prop.Name);
                            propertyInfo.SetValue(obj, Convert.ChangeType(row[prop.Name], Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType), null);
                        }
                        catch
                        {
                        }
                    }

                    list.Add(obj);
                }

                return list;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Identical to DataTableToList_oc apart from returning a List; the same
        /// DBNull limit applies.
        /// </summary>
        public static List<T> table_to_list<T>(this DataTable table) where T : class, new()
        {
            try
            {
                List<T> list = new List<T>();

                foreach (var row in table.AsEnumerable())
                {
                    T obj = new T();

                    foreach (var prop in obj.GetType().GetProperties())
                    {
                        try
                        {
                            PropertyInfo propertyInfo = obj.GetType().GetProperty(prop.Name);
                            propertyInfo.SetValue(obj, Convert.ChangeType(row[prop.Name], Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType), null);
                        }
                        catch
                        {
                        }
                    }

                    list.Add(obj);
                }

                return list;
            }
            catch
            {
                return null;
            }
        }

    } 
}
