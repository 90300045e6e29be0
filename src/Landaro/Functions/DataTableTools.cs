using System.Data;

namespace Landaro.Functions
{
    /// <summary>
    /// DataTable helpers.
    /// </summary>
    public static class DataTableTools
    {
        /// <summary>
        /// Returns a copy of the table sorted on the column, direction "ASC" or "DESC".
        /// </summary>
        public static DataTable resort(DataTable dt, string colName, string direction)
        {
            DataView dv = dt.DefaultView;
            dv.Sort = colName + " " + direction;
            return dv.ToTable();
        }
    }
}
