/*
 * Fills a DataRow with a type-based default for every column except index 0, which is left
 * untouched. The column's type name, lowercased, selects the value: zero for numeric and boolean
 * types, an empty string for strings, and DBNull for DateTime and byte arrays. Any other value
 * type gets its default instance, and any other reference type gets an empty string. Errors are
 * logged, and the row is returned with whatever was set before the failure.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using ToolLib;

namespace Landaro.Utilities
{
    public static class NewRecord
    {
        public static DataRow InitNewRecord(DataTable PcTable, DataRow _datarow)
        {
            DataColumnCollection PdtColumnsOfTable = PcTable.Columns;
            // This is the last column index. For example, with 5 columns the loop covers indexes 1
            // to 4, and a one-column table gets no assignments.
            int index_PdtColumnsOfTable_count =  PcTable.Columns.Count - 1;
            StringBuilder null_error_columns = new StringBuilder();
            try
            {
                for (int i = 1; i <= index_PdtColumnsOfTable_count; i++)
                {
                    // The full type name is lowercased, so System.Int32 matches "system.int32".
                    string datatype = PdtColumnsOfTable[i].DataType.ToString().ToLower();
                    switch (datatype)
                    {
                        case "system.boolean":
                            _datarow[i] = 0;
                            break;
                        case "system.datetime":
                            _datarow[i] = DBNull.Value;
                            break;
                        case "system.decimal":
                            _datarow[i] = 0.00m;
                            break;
                        case "system.byte[]":
                            _datarow[i] = DBNull.Value;
                            break;
                        case "system.int16":
                            _datarow[i] = 0;
                            break;
                        case "system.int32":
                            _datarow[i] = 0;
                            break;
                        case "system.int64":
                            _datarow[i] = 0;
                            break;
                        case "system.string":
                            _datarow[i] = "";
                            break;
                        case "system.guid":
                            _datarow[i] = "{00000000-0000-0000-0000-000000000000}";
                            break;
                        case "system.byte":
                            _datarow[i] = 0;
                            break;
                        case "system.double":
                            _datarow[i] = 0.0;
                            break;
                        default:
                            Type columnType = PdtColumnsOfTable[i].DataType;
                            // A TimeSpan column gets TimeSpan.Zero through Activator, while a
                            // non-value type such as object gets "".
                            _datarow[i] = columnType.IsValueType ? Activator.CreateInstance(columnType) : "";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and any columns after the failing one keep their
                // previous values.
                LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:InitRecord: " + ex.Message);
            }
            return _datarow;
        }
    }
}
