/*
 * Turns any sequence of objects into a DataTable by reflection, with one column per public
 * property and one row per object. The column set is built once, from the first element, and every
 * later element is written against that same set of properties. Null property values are stored as
 * DBNull. Any exception is logged and the table is still returned, holding whatever rows were
 * added before the failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.ThirdParty.Reeft;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {


        public DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();
            try
            {
                // column names 
                System.Reflection.PropertyInfo[] oProps = null;

                // A null sequence gives an empty table with no columns, and so does an empty
                // sequence, because columns are only made inside the loop.
                if (varlist == null) return dtReturn;

                foreach (T rec in varlist)
                {
                    //Use reflection to get property names, to create table, Only first time, others will follow
                    if (oProps == null)
                    {
                        // The schema comes from the first record's runtime type rather than T.
                        // Later records are read through these same PropertyInfo objects, so they
                        // must share that type.
                        oProps = rec.GetType().GetProperties();
                        foreach (System.Reflection.PropertyInfo pi in oProps)
                        {
                            Type colType = pi.PropertyType;

                            if (colType.IsGenericType
                                    && (colType.GetGenericTypeDefinition()
                                    == typeof(Nullable<>)))
                            {
                                // Unwraps a nullable type to its underlying type, for example int?
                                // becomes an int column, because a DataColumn does not accept a
                                // Nullable type.
                                colType = colType.GetGenericArguments()[0];
                            }

                            dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                        }
                    }

                    DataRow dr = dtReturn.NewRow();

                    foreach (System.Reflection.PropertyInfo pi in oProps)
                    {
                        // Null becomes DBNull.Value, which is how a DataRow marks a missing value.
                        // The getter runs twice when the value is not null.
                        dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue(rec, null);
                    }

                    dtReturn.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // The log name is the current time with slashes and spaces replaced by underscores
                // and colons removed. After logging, the partly filled table is returned.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs LINQToDataTable (#FULL)", ex,
                    get_error_detail(""));
            }
            return dtReturn;
        }
    }
}
