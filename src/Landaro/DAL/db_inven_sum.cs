/*
 * Reads stock summaries from InvenSum and recomputes per-location totals from InvenTransactions.
 * The get_inven_sum overloads narrow InvenSum by company, item and location, and one takes a
 * caller sort order that build_order_by checks against the table's columns before it enters the
 * SQL. get_inven_sum_to_update and get_inven_sum_update sum transaction quantities per line_status
 * code, for every location of an item or for one location. The list and count queries add location
 * names or Vare item data. Each method reuses the caller's adapter, clearing its parameters first
 * and leaving its SelectCommand set to the last query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_sum : IDisposable
    {
        /// <summary>
        /// Every InvenSum row of the given company, not GlobalVar.ActiveId, ordered by item and
        /// then location.
        /// </summary>
        public DataTable get_inven_sum(int company, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenSum");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenSum WHERE Company="+company+" ORDER BY item_number, location_id";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Rows of one item across all its locations, ordered by location_id; a null item number is
        /// sent as an empty string and matches only rows with an empty item_number.
        /// </summary>
        public DataTable get_inven_sum(int company, SqlDataAdapter da, string _item_number)
        {
            DataTable dt = new DataTable("InvenSum");
            da.SelectCommand.Parameters.Clear();
            SqlParameter param = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = _item_number ?? "";
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenSum WHERE Company = " + company + " AND item_number=@item_number ORDER BY location_id";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Rows for one item at one location; the location id goes into the text while the item
        /// number stays a parameter.
        /// </summary>
        public DataTable get_inven_sum(int company, SqlDataAdapter da, string _item_number, int _location_id)
        {
            DataTable dt = new DataTable("InvenSum");
            da.SelectCommand.Parameters.Clear();
            SqlParameter param = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = _item_number ?? "";
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenSum WHERE Company = " + company + " AND item_number=@item_number AND location_id="+_location_id;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// An empty _order_by sorts by c_date; anything else goes through build_order_by, and a
        /// null value reaches it and throws ArgumentException. A rejected sort order throws before
        /// the data query runs.
        /// </summary>
        public DataTable get_inven_sum(SqlDataAdapter da, int _location_id, int _company_id, string _order_by)
        {
            string SQLText = "SELECT* FROM InvenSum WHERE Company = " + _company_id + " AND location_id = "
                            + _location_id + " ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            if (_order_by == "") SQLText = SQLText + "ORDER BY c_date";
            else
            {
                DataTable schema = new DataTable("InvenSum");
                // FillSchema needs the command text set, so the filtered query is assigned first
                // and read in schema-only mode to get InvenSum's columns without loading rows.
                da.SelectCommand.CommandText = SQLText;
                da.FillSchema(schema, SchemaType.Source);
                SQLText = SQLText + "ORDER BY " + build_order_by(_order_by, schema);
            }

            DataTable tmp = new DataTable("InvenSum");
            da.SelectCommand.CommandText = SQLText;
            da.Fill(tmp);

            return tmp;
        }

        /// <summary>
        /// Turns a comma-separated sort list into a bracketed ORDER BY clause. Each term is a
        /// column name, optionally in brackets, followed by an optional ASC or DESC in any case,
        /// and the column must exist in schema. For example item_number desc, [location_id] becomes
        /// [item_number] DESC, [location_id]. Every bad term throws the same ArgumentException, so
        /// the message does not say which term failed.
        /// </summary>
        private static string build_order_by(string order_by, DataTable schema)
        {
            if (order_by == null) throw new ArgumentException("Invalid sort order.", "order_by");
            string result = "";
            foreach (string term in order_by.Split(','))
            {
                string[] parts = term.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty term, as from the trailing comma in item_number, gives zero parts, and
                // item_number desc x gives three; both are rejected.
                if (parts.Length == 0 || parts.Length > 2) throw new ArgumentException("Invalid sort order.", "order_by");
                string direction = "";
                // With one part no direction is written, and the server's default ascending order
                // applies.
                if (parts.Length == 2)
                {
                    if (parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase)) direction = " ASC";
                    else if (parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) direction = " DESC";
                    else throw new ArgumentException("Invalid sort order.", "order_by");
                }
                string column = parts[0];
                if (column.Length > 1 && column.StartsWith("[") && column.EndsWith("]"))
                    column = column.Substring(1, column.Length - 2);
                if (!schema.Columns.Contains(column)) throw new ArgumentException("Invalid sort order.", "order_by");
                // The lookup falls back to ignoring case when no exact match exists, and the
                // column's stored spelling replaces the given one, so ITEM_NUMBER becomes
                // item_number.
                column = schema.Columns[column].ColumnName;
                if (result != "") result = result + ", ";
                // Any ] in the name is doubled so the bracketed identifier ends at the right
                // place.
                result = result + "[" + column.Replace("]", "]]") + "]" + direction;
            }
            return result;
        }

        /// <summary>
        /// Returns one row per location where the item has transactions in the given company, each
        /// with eleven totals: the correlated subqueries sum quantity for line_status 0 through 10
        /// into inventory, delivered, received, sales_line, purch_line, reserved, ordered,
        /// sales_work_line, sales_project_line, mps_line and mps_consumption. ISNULL turns a status
        /// without rows into 0. Example: location 3 with status 0 quantities 10 and 5 and one
        /// status 1 quantity of -4 gives inventory 15, delivered -4 and 0 elsewhere. Locations
        /// without any transaction for the item produce no row.
        /// </summary>
        public DataTable get_inven_sum_to_update(int company, SqlDataAdapter da, string _item_number)
        {
            DataTable dt = new DataTable("invenSum_count_update");
            string SQL = "SELECT [InvenTransactions].[item_number], [InvenTransactions].[location_id], [InvenTransactions].[Company], " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=0) AS inventory, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=1) AS delivered, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=2) AS received, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=3) AS sales_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=4) AS purch_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=5) AS reserved, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=6) AS ordered, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=7) AS sales_work_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=8) AS sales_project_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=9) AS mps_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] LT WHERE LT.Company=[InvenTransactions].[Company] AND LT.location_id=[InvenTransactions].[location_id] AND LT.item_number=[InvenTransactions].[item_number] AND LT.line_status=10) AS mps_consumption " +
                        "FROM [InvenTransactions] " +
                        "WHERE [InvenTransactions].[Company]=@Company AND [InvenTransactions].[item_number]=@item_number " +
                        "GROUP BY [InvenTransactions].[Company], [InvenTransactions].[location_id], [InvenTransactions].[item_number] " +
                        "ORDER BY [InvenTransactions].[location_id]";

                
            da.SelectCommand.Parameters.Clear();

            SqlParameter param = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            // Unlike the item filters elsewhere in this class, a null _item_number is not replaced
            // with an empty string here.
            param.Value = _item_number;

            param = da.SelectCommand.Parameters.Add("@location_id", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = 0;

            param = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = company;

            param = da.SelectCommand.Parameters.Add("@cost_price", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input;
            param.Value = 0.00m;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQL;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns the same eleven status totals, each name prefixed with an underscore, for one
        /// item at one location, plus item_number and location_id. The subqueries do not depend on
        /// the outer row, so TOP(1) without ORDER BY gives the same totals whichever matching row
        /// is picked. When the item has no transaction at that location the outer query finds
        /// nothing and the table is empty, not a zero-filled row. Every scan carries the
        /// idx_inven_sum_update index hint, and SQL Server rejects the query if that index does not
        /// exist.
        /// </summary>
        public DataTable get_inven_sum_update(int company, SqlDataAdapter da, string _item_number, int _location_id)
        {
            DataTable dt = new DataTable("InvenSum");
            string SQL = "SELECT TOP(1) (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 1) AS _delivered," +
                        " (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 2) AS _received, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 0) AS _inventory, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 5) AS _reserved, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 6) AS _ordered, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 3) AS _sales_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 4) AS _purch_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 7) AS _sales_work_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 8) AS _sales_project_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 9) AS _mps_line, " +
                        "(SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company]=@Company " +
                        "AND [InvenTransactions].[item_number]=@item_number " +
                        "AND [InvenTransactions].[location_id]=@location_id " +
                        "AND [InvenTransactions].[line_status] = 10) AS _mps_consumption, " +
                        "[InvenTransactions].[item_number], [InvenTransactions].[location_id] " +
                        "FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                        "WHERE [InvenTransactions].[Company]=@Company AND [InvenTransactions].[item_number]=@item_number AND [InvenTransactions].[location_id]=@location_id";


            da.SelectCommand.Parameters.Clear();

            SqlParameter param = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            // As in get_inven_sum_to_update, a null item number is passed as it is rather than
            // turned into an empty string.
            param.Value = _item_number;

            param = da.SelectCommand.Parameters.Add("@location_id", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = _location_id;

            param = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = company;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQL;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// InvenSum rows of the active company at one location, with Navn, reg_calculate_this_item,
        /// VareType and StdKost from Vare. The inner join drops summaries whose item has no Vare
        /// row in the same company, and rows whose VareType is 1, 3 or NULL are left out, since a
        /// comparison with NULL is not true.
        /// </summary>
        public DataTable get_inven_sum_count(SqlDataAdapter da, int _location_id)
        {
            string SQL = "SELECT InvenSum.*, Vare.Navn, Vare.reg_calculate_this_item, Vare.VareType, Vare.StdKost FROM InvenSum JOIN Vare ON Vare.Company = InvenSum.Company AND Vare.VareNr = InvenSum.item_number " +
                "WHERE InvenSum.Company= " + GlobalVar.ActiveId + " " +
                "AND InvenSum.location_id=" + _location_id + " AND(Vare.VareType <> 1 AND Vare.VareType <> 3) " +
                "ORDER BY InvenSum.item_number";

            DataTable dt = new DataTable("InvenSum");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQL;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Runs the same query as get_inven_sum(int, SqlDataAdapter), with the arguments in the
        /// opposite order.
        /// </summary>
        public DataTable get_inven_sum(SqlDataAdapter da, int _company_id)
        {
            DataTable dt = new DataTable("InvenSum");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenSum WHERE Company=" + _company_id + " ORDER BY item_number, location_id";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// All InvenSum rows of the active company with the location's name as location_name. The
        /// left join keeps summaries whose location has no InvenLocation row; their location_name
        /// is NULL and they sort first.
        /// </summary>
        public DataTable get_inven_sum_list(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenSum");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT InvenSum.*, InvenLocation.LocationName AS location_name " +
                "FROM InvenSum LEFT OUTER JOIN InvenLocation ON InvenLocation.Company=InvenSum.Company AND InvenLocation.id=InvenSum.location_id " +
                "WHERE (InvenSum.Company=" + GlobalVar.ActiveId + ") ORDER BY InvenLocation.LocationName;";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same list limited to one item; a null item number is sent as an empty string.
        /// </summary>
        public DataTable get_inven_sum_list(SqlDataAdapter da, string _item_number)
        {
            string SQL = "SELECT InvenSum.*, InvenLocation.LocationName AS location_name " +
                "FROM InvenSum LEFT OUTER JOIN InvenLocation ON InvenLocation.Company=InvenSum.Company AND InvenLocation.id=InvenSum.location_id " +
                "WHERE (InvenSum.Company=" + GlobalVar.ActiveId + " " +
                "AND InvenSum.item_number=@item_number) ORDER BY InvenLocation.LocationName;";

            DataTable dt = new DataTable("InvenSum");
            da.SelectCommand.Parameters.Clear();
            SqlParameter param = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = _item_number ?? "";
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQL;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same list limited to one item at one location; the location id is written into the text
        /// while the item number stays a parameter.
        /// </summary>
        public DataTable get_inven_sum_list(SqlDataAdapter da, string _item_number, int _location_id)
        {
            DataTable dt = new DataTable("InvenSum");
            da.SelectCommand.Parameters.Clear();
            SqlParameter param = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = _item_number ?? "";
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT InvenSum.*, InvenLocation.LocationName AS location_name " +
                "FROM InvenSum LEFT OUTER JOIN InvenLocation ON InvenLocation.Company=InvenSum.Company AND InvenLocation.id=InvenSum.location_id " +
                "WHERE (InvenSum.Company=" + GlobalVar.ActiveId + " " +
                "AND InvenSum.item_number=@item_number AND InvenSum.location_id="+_location_id+") ORDER BY InvenLocation.LocationName;";
            
            da.Fill(dt);
            return dt;
        }

        public void Dispose() {
            // Dispose(true) hvis denne klasse sletter unmanaged ressourcer.
            Dispose(true);
        }
        protected void Dispose(bool disposing) {
            if (!disposing) {
                if (disposing) { }
                disposing = true;
            }
        }
    }
}
