/*
 * Reads subscription data from the AbbType, AbbKart and AbbLines tables into new DataTables for
 * the company held in GlobalVar.ActiveId, using an SqlDataAdapter passed in by the caller. Each
 * method clears the adapter's select parameters, overwrites its command type and text, fills a
 * freshly created table and returns it, so the adapter's previous select command does not survive
 * a call. Every query filters on the active company, so ActiveId must be set before any method
 * runs. get_abb_lines_to_invoice joins lines to their card and debtor and picks those due inside a
 * date window, and sort strings from callers pass through is_valid_order_by before they are
 * appended.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields, so an instance carries no state between calls and one instance can serve
    /// any number of queries.
    /// </summary>
    public class db_abb : IDisposable
    {
        public db_abb() { }

        #region procedures for DataTable - get_all_abb_types
        /// <summary>
        /// Returns every type of the active company sorted by TypeBeskrivelse, or zero rows when
        /// the company has none.
        /// </summary>
        public DataTable get_all_abb_types(SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("AbbType");
            // The shared adapter may still carry parameters from an earlier call, such as
            // @DebitorNr, which would otherwise be sent along with this query.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AbbType WHERE Company=" + GlobalVar.ActiveId + " ORDER BY TypeBeskrivelse";
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Looks up one type by Id inside the active company, so an Id that belongs to another
        /// company yields zero rows.
        /// </summary>
        public DataTable get_abb_type_by_id(int abb_type_id, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("AbbType");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AbbType WHERE Company=" + GlobalVar.ActiveId + " AND Id=" + abb_type_id + "" ?? "";
            da.Fill(_dataTable);

            return _dataTable;
        }
        #endregion

        #region procedures for DataTable - get_all_abb_kart
        /// <summary>
        /// Returns all subscription cards of the active company in AbbNr order.
        /// </summary>
        public DataTable get_all_abb_kart(SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("AbbKart");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AbbKart  WHERE Company=" + GlobalVar.ActiveId + " ORDER BY AbbNr";
            da.Fill(_dataTable);

            return _dataTable;
        }
        #endregion

        #region procedures for DataTable - get_abb_kart_by_debitor
        /// <summary>
        /// The debtor number is bound as a VarChar parameter, and a null debtor_no is sent as an
        /// empty string, which matches rows whose DebitorNr is empty but not rows where it is NULL.
        /// </summary>
        public DataTable get_abb_kart_by_debitor(string debitor_no, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("AbbKart");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AbbKart WHERE Company=" + GlobalVar.ActiveId + " AND DebitorNr=@DebitorNr ORDER BY AbbNr";
            da.SelectCommand.Parameters.Add("@DebitorNr", SqlDbType.VarChar).Value = debitor_no ?? "";
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Get abb by AbbNr
        /// </summary>
        /// <param name="_AbbNr"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public DataTable get_abb_kart_by_AbbNr(int _AbbNr, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("AbbKart");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AbbKart WHERE Company=" + GlobalVar.ActiveId + " AND AbbNr='" + _AbbNr + "' ORDER BY AbbNr";
            da.Fill(_dataTable);

            return _dataTable;
        }
        #endregion

        #region procedures for DataTable - get_abb_lines_by_debitor
        /// <summary>
        /// Rows are sorted by NextFaktura first, and SQL Server places NULL values before any date
        /// in ascending order, so lines with no NextFaktura come first, then AbbNr and Interval
        /// break ties.
        /// </summary>
        public DataTable get_abb_lines_by_debitor(string debitor_no, SqlDataAdapter da)
        {

            DataTable _dataTable = new DataTable("AbbLines");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AbbLines WHERE Company=" + GlobalVar.ActiveId + " AND DebitorNr =@DebitorNr ORDER BY NextFaktura ASC, AbbNr, Interval";
            da.SelectCommand.Parameters.Add("@DebitorNr", SqlDbType.VarChar).Value = debitor_no ?? "";
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Get all AbbLines Order by
        /// </summary>
        /// <param name="da"></param>
        /// <returns></returns>
        public DataTable get_abb_lines(SqlDataAdapter da, string ordre_by)
        {
            // Falls back to sorting by id when ordre_by is null, empty or holds a character
            // outside the allowed set, so "Interval DESC" is used as given while "Id-1" fails on
            // the hyphen and becomes "id".
            if (String.IsNullOrEmpty(ordre_by) || !is_valid_order_by(ordre_by))
                ordre_by = "id";

            DataTable _dt_abb_lines = new DataTable("AbbLines");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // ordre_by is placed unquoted after ORDER BY, so it may be a column list such as
            // "AbbNr, NextFaktura DESC".
            da.SelectCommand.CommandText = "SELECT * FROM AbbLines WHERE Company=" + GlobalVar.ActiveId + " ORDER BY " + ordre_by;
            da.Fill(_dt_abb_lines);

            return _dt_abb_lines;
        }

        /// <summary>
        /// Accepts one or more characters drawn only from letters, digits, underscore, square
        /// brackets, dot, comma and whitespace, and a quote, semicolon, parenthesis or hyphen makes
        /// it return false.
        /// </summary>
        private static bool is_valid_order_by(string order_by)
        {
            return Regex.IsMatch(order_by, @"^[A-Za-z0-9_\[\]\.,\s]+$");
        }

        /// <summary>
        /// Returns the line with the given Id if it belongs to the active company, otherwise zero
        /// rows.
        /// </summary>
        public DataTable get_abb_lines_by_id(int abb_line_id, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("AbbLines");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AbbLines WHERE Company=" + GlobalVar.ActiveId + " AND Id =" + abb_line_id.ToString() ?? "";
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Returns every line of one subscription number for the active company, in no guaranteed
        /// order.
        /// </summary>
        public DataTable get_abb_lines_by_AbbNr(int abb_nr, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("AbbLines");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AbbLines WHERE Company=" + GlobalVar.ActiveId + " AND AbbNr =" + abb_nr.ToString() ?? "";
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// This procedure returns all AbbLines active for each abb that need to be invoiced within the range of the values passed as parameters
        /// </summary>
        /// <param name="da"></param>
        /// <returns></returns>
        public DataTable get_abb_lines_to_invoice(DateTime from_date, DateTime to_date, bool include_earlier_lines, string order_by, SqlDataAdapter da)
        {
            // Filled with one of two statements below, and both branches must be kept in step
            // because they differ only in the final NextFaktura test.
            string _stmt = "";
            DataTable _dt_abb_lines = new DataTable("AbbLines");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // A line qualifies when it belongs to the active company, starts on or before @T, has
            // no end date or ends after @F, its card has Status 2, and the inner joins find both
            // its card and its debtor (Navn comes from the debtor). With include_earlier_lines
            // true, any NextFaktura up to @T counts, so a line due ten days before @F is still
            // picked up, while a NULL NextFaktura qualifies in both branches.
            if (include_earlier_lines)
            {
                _stmt = @"SELECT " +
                       @" L.[Id]" +
                       @",L.Company" +
                       @",L.[AbbNr]" +
                       @",L.[AbbType]" +
                       @",L.[DebitorNr]" +
                       @",D.[Navn]" +
                       @",L.[Tekst] " +
                       @",L.[Beskrivelse]" +
                       @",L.[Antal] " +
                       @",L.[Pris] " +
                       @",L.[Rabat]" +
                       @",L.[Ialt]" +
                       @",L.[Oprettet]" +
                       @",L.[Rettet]" +
                       @",L.[OprettetAf]" +
                       @",L.[RettetAf]" +
                       @",L.[StartDato]" +
                       @",L.[Interval]" +
                       @",L.[Dag] " +
                       @",L.[DagNum]" +
                       @",L.[Maaned]" +
                       @",L.[SidsteFaktura]" +
                       @",L.[NextFaktura]" +
                       @",L.[SlutDato]" +
                       @",L.[Saldo], L.[Betaling], L.[VareNr], L.[PriceFromVare]" +
                @" FROM AbbLines L " +
                    @" INNER JOIN AbbKart K ON K.AbbNr = L.AbbNr AND K.Company = L.Company" +
                      @" INNER JOIN DEBITOR D ON D.DebitorNr = L.DebitorNr AND D.Company = L.Company" +
                       @" WHERE ( (L.Company=" + GlobalVar.ActiveId + ")" +
                      @" AND (L.StartDato <= @T)" +
                      @" AND (L.SlutDato IS NULL OR L.SlutDato > @F) AND (K.Status = 2) )" +
                      @" AND ( ( (L.NextFaktura <= @T) OR (L.NextFaktura IS NULL) ) )";
            }
            else if (!include_earlier_lines)
            {
                // Here NextFaktura must lie between @F and @T with both ends inclusive, so a line
                // due ten days before @F is left out and one due on @T itself is kept.
                _stmt = @"SELECT " +
                       @" L.[Id]" +
                       @",L.Company" +
                       @",L.[AbbNr]" +
                       @",L.[AbbType]" +
                       @",L.[DebitorNr]"+
                       @",D.[Navn]" +
                       @",L.[Tekst] " +
                       @",L.[Beskrivelse]" +
                       @",L.[Antal] " +
                       @",L.[Pris] " +
                       @",L.[Rabat]" +
                       @",L.[Ialt]" +
                       @",L.[Oprettet]" +
                       @",L.[Rettet]" +
                       @",L.[OprettetAf]" +
                       @",L.[RettetAf]" +
                       @",L.[StartDato]" +
                       @",L.[Interval]" +
                       @",L.[Dag] " +
                       @",L.[DagNum]" +
                       @",L.[Maaned]" +
                       @",L.[SidsteFaktura]" +
                       @",L.[NextFaktura]" +
                       @",L.[SlutDato]" +
                       @",L.[Saldo], L.[Betaling], L.[VareNr], L.[PriceFromVare]" +
                @" FROM AbbLines L " +
                    @" INNER JOIN AbbKart K ON K.AbbNr = L.AbbNr AND K.Company = L.Company" +
                      @" INNER JOIN DEBITOR D ON D.DebitorNr = L.DebitorNr AND D.Company = L.Company" +
                       @" WHERE ( (L.Company=" + GlobalVar.ActiveId + ")" +
                      @" AND (L.StartDato <= @T)" +
                      @" AND (L.SlutDato IS NULL OR L.SlutDato > @F) AND (K.Status = 2) )" +
                      @" AND ( ( (L.NextFaktura BETWEEN @F AND @T) OR (L.NextFaktura IS NULL) ) )";
            }

            // Without a valid order_by no ORDER BY is added and the rows come back in no
            // guaranteed order, and with one, a key such as L.NextFaktura may use the L, K or D
            // aliases of the joined tables.
            if (!String.IsNullOrEmpty(order_by) && is_valid_order_by(order_by))
                _stmt = _stmt + " ORDER BY " + order_by;

            da.SelectCommand.CommandText = _stmt;

            // Both bounds are typed as Date, so any time of day on from_date or to_date is
            // dropped, and a line whose SlutDato falls on the same day as @F fails SlutDato > @F.
            SqlParameter parm_fromDate = da.SelectCommand.Parameters.Add("@F", SqlDbType.Date);
            SqlParameter parm_toDate = da.SelectCommand.Parameters.Add("@T", SqlDbType.Date);
            parm_fromDate.Direction = ParameterDirection.Input;
            parm_toDate.Direction = ParameterDirection.Input;

            parm_fromDate.Value = from_date;
            parm_toDate.Value = to_date;
            da.Fill(_dt_abb_lines);

            return _dt_abb_lines;
        }
        #endregion

        #region Dispose methods
        /// <summary>
        /// Lets callers wrap an instance in a using block, and the class holds no resources of its
        /// own.
        /// </summary>
        public void Dispose() { Dispose(true); }
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }
        #endregion
    }
}
