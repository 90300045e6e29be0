/*
 * Queries purchase documents for the active company in two parallel sets of tables, PurchTable_TMP
 * with PurchLine_TMP and PurchTable with PurchLine, where each line points to its header through
 * Hvd_id. Most methods reuse the caller's SqlDataAdapter by clearing its select parameters and
 * replacing its command text, then fill and return a new DataTable or reduce the row count to a
 * bool. Existence checks for a creditor or a mobil_id look in one set or in both, and the
 * free-text searches take their table names from the caller. upd_FikId is the only method that
 * writes, running an UPDATE through a command created on the given connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields, so calls on one instance do not affect each other.
    /// </summary>
    public class db_purchase : IDisposable
    {
        public db_purchase() { }

        #region procedures for DataTable PurchTable_TMP
        /// <summary>
        /// Get the temporary saved indkøb
        /// </summary>
        /// <param name="da"></param>
        /// <returns></returns>
        public DataTable get_PurchTable_TMP(SqlDataAdapter da)
        {
            // Construct a DataTable TMP_PurchTable on the PurchTable_TMP table
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable_TMP");

            // PurchTable_TMP
            string _select_stmt = "SELECT * FROM PurchTable_TMP WHERE Company=" + GlobalVar.ActiveId.ToString();
            // Returns every TMP header of the active company, in no guaranteed order.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        /// <summary>
        /// Matches the given number against FakKundeNr in the TMP headers, and a null number is
        /// bound as an empty string, which matches empty values but not NULL ones.
        /// </summary>
        public DataTable get_PurchTable_TMP_by_kreditor_no(string _kreditor_no, SqlDataAdapter da)
        {
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable_TMP");

            string _select_stmt = "SELECT * FROM PurchTable_TMP WHERE Company = " + GlobalVar.ActiveId.ToString()
                + " AND FakKundeNr=@FakKundeNr ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.SelectCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar).Value = _kreditor_no ?? "";
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        /// <summary>
        /// Same creditor match as the TMP version, run against the PurchTable headers instead.
        /// </summary>
        public DataTable get_PurchTable_by_kreditor_no(string _kreditor_no, SqlDataAdapter da)
        {
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable");

            string _select_stmt = "SELECT * FROM PurchTable WHERE Company = " + GlobalVar.ActiveId.ToString()
                + " AND FakKundeNr=@FakKundeNr ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.SelectCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar).Value = _kreditor_no ?? "";
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        /// <summary>
        /// Narrows the creditor match to one voucher number, which is written into the text while
        /// the creditor number stays a bound parameter.
        /// </summary>
        public DataTable get_PurchTable_TMP_by_kreditor_bilag_no(string _kreditor_no, int _bilag_no, SqlDataAdapter da)
        {
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable_TMP");

            string _select_stmt = "SELECT * FROM PurchTable_TMP WHERE Company = " + GlobalVar.ActiveId.ToString()
                + " AND FakKundeNr=@FakKundeNr AND BilagsNr='" + _bilag_no + "' ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.SelectCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar).Value = _kreditor_no ?? "";
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        /// <summary>
        /// Same creditor and voucher match as the TMP version, run against PurchTable.
        /// </summary>
        public DataTable get_PurchTable_by_kreditor_bilag_no(string _kreditor_no, int _bilag_no, SqlDataAdapter da)
        {
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable");

            string _select_stmt = "SELECT * FROM PurchTable WHERE Company = " + GlobalVar.ActiveId.ToString()
                + " AND FakKundeNr=@FakKundeNr AND BilagsNr='" + _bilag_no + "' ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.SelectCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar).Value = _kreditor_no ?? "";
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        // Find TMP indkøb on Id
        public DataTable get_PurchTable_TMP_on_id(int id, SqlDataAdapter da)
        {
            // Construct a DataTable TMP_PurchTable on the PurchTable_TMP table
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable_TMP");

            // Returns the TMP header with this id only if it belongs to the active company,
            // otherwise zero rows.
            string _select_stmt = "SELECT * FROM PurchTable_TMP WHERE Company = "
                + GlobalVar.ActiveId.ToString() + " AND id=" + id + " ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        // Find indkøb on Id
        public DataTable get_PurchTable_on_id(int id, SqlDataAdapter da)
        {
            // Construct a DataTable PurchTable on the PurchTable table
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable");

            // Returns the PurchTable header with this id if it belongs to the active company.
            string _select_stmt = "SELECT * FROM PurchTable WHERE Company = "
                + GlobalVar.ActiveId.ToString() + " AND id=" + id + " ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        // Find TMP indkøb on requisition number
        public DataTable get_PurchTable_TMP_on_requisition_number(int requisition_number, SqlDataAdapter da)
        {
            // Construct a DataTable TMP_PurchTable on the PurchTable_TMP table
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable_TMP");

            // Returns all TMP headers carrying the requisition number for the active company.
            string _select_stmt = "SELECT * FROM PurchTable_TMP WHERE Company = "
                + GlobalVar.ActiveId.ToString() + " AND requisition_number = " + requisition_number + " ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        // Find indkøb on requisition number
        public DataTable get_PurchTable_on_requisition_number(int requisition_number, SqlDataAdapter da)
        {
            // Construct a DataTable PurchTable on the PurchTable table
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable");

            // Returns all PurchTable headers carrying the requisition number for the active
            // company.
            string _select_stmt = "SELECT * FROM PurchTable WHERE Company = "
                + GlobalVar.ActiveId.ToString() + " AND requisition_number = " + requisition_number + " ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.Fill(_dataTable_PurchTable);
            return _dataTable_PurchTable;
        }

        // Check if requisition exist
        public bool PurchTable_TMP_exist_on_requisition_number(int requisition_number, SqlDataAdapter da)
        {
            // Construct a DataTable TMP_PurchTable on the PurchTable_TMP table
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable_TMP");

            // Only the id column is fetched because only the row count is used, and the result is
            // true when at least one TMP header carries the number, while PurchTable is not
            // searched.
            string _select_stmt = "SELECT id FROM PurchTable_TMP WHERE Company = "
                + GlobalVar.ActiveId.ToString() + " AND requisition_number = " + requisition_number + " ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.Fill(_dataTable_PurchTable);
            if (_dataTable_PurchTable.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Get the temporary saved indkøb
        /// </summary>
        /// <param name="da"></param>
        /// <param name="head_id"></param>
        /// <returns></returns>
        public DataTable get_PurchLine_TMP_on_head_id(int head_id, SqlDataAdapter da)
        {
            // Construct a DataTable PurchLine_TMP on the PurchLine_TMP table
            System.Data.DataTable _dataTable_PurchLine = new System.Data.DataTable("PurchLine_TMP");

            // Returns the lines whose Hvd_id equals the TMP header's id, ordered by LinieNr.
            string _update_stmt = "SELECT * FROM PurchLine_TMP WHERE Company = "
                + GlobalVar.ActiveId.ToString() + " AND Hvd_id=" + head_id + " ORDER BY LinieNr ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _update_stmt;
            da.Fill(_dataTable_PurchLine);
            return _dataTable_PurchLine;
        }

        /// <summary>
        /// Get the saved indkøb lines
        /// </summary>
        /// <param name="da"></param>
        /// <param name="head_id"></param>
        /// <returns></returns>
        public DataTable get_PurchLine_on_head_id(int head_id, SqlDataAdapter da)
        {
            // Construct a DataTable PurchLine on the PurchLine table
            System.Data.DataTable _dataTable_PurchLine = new System.Data.DataTable("PurchLine");

            // Returns the lines of a PurchTable header in LinieNr order, matched through Hvd_id as
            // for the TMP lines.
            string _update_stmt = "SELECT * FROM PurchLine WHERE Company = "
                + GlobalVar.ActiveId.ToString() + " AND Hvd_id=" + head_id + " ORDER BY LinieNr ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _update_stmt;
            da.Fill(_dataTable_PurchLine);
            return _dataTable_PurchLine;
        }
        #endregion

        #region Find procedures

        public bool creditor_has_purch_tmp(String _creditor_no, SqlDataAdapter da)
        {
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable_TMP");
            // TOP 1 ends the search at the first match, so the method answers presence only and
            // never counts documents.
            string _select_stmt = "SELECT TOP 1 FakKundeNr FROM PurchTable_TMP WHERE Company=@Company AND FakKundeNr=@FakKundeNr";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;

            SqlParameter aparm17 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            aparm17.Direction = ParameterDirection.Input;
            aparm17.Value = GlobalVar.ActiveId;
            // Declared as VarChar of size 20, so a creditor number longer than 20 characters is
            // cut to its first 20 when sent.
            SqlParameter aparm18 = da.SelectCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar, 20);
            aparm18.Direction = ParameterDirection.Input;
            aparm18.Value = _creditor_no;
            da.Fill(_dataTable_PurchTable);
            if (_dataTable_PurchTable.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same presence test as creditor_has_purch_tmp, run against PurchTable, so a creditor can
        /// be found here and not there or the other way round.
        /// </summary>
        public bool creditor_has_purch(String _creditor_no, SqlDataAdapter da)
        {
            System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable");
            string _select_stmt = "SELECT TOP 1 FakKundeNr FROM PurchTable WHERE Company=@Company AND FakKundeNr=@FakKundeNr";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;

            SqlParameter aparm17 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            aparm17.Direction = ParameterDirection.Input;
            aparm17.Value = GlobalVar.ActiveId;
            SqlParameter aparm18 = da.SelectCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar, 20);
            aparm18.Direction = ParameterDirection.Input;
            aparm18.Value = _creditor_no;
            da.Fill(_dataTable_PurchTable);
            if (_dataTable_PurchTable.Rows.Count > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region Update procedures

        // Update Id
        public bool upd_FikId(int HeadId, string FikId, SqlDataAdapter da, SqlConnection cn)
        {
            // Returns true whenever ExecuteNonQuery completes without an exception, even if no row
            // matched HeadId and nothing changed, and any database error is caught and reported as
            // false.
            bool _upd_ok = false;
            string _stmt = @"UPDATE [dbo].[PurchTable_TMP] SET [FIK_ID] = @FikId WHERE id = '" + HeadId + "' AND Company = " + GlobalVar.ActiveId;
            // A new command is created on cn and stored as da.UpdateCommand on every call, so cn
            // must already be open and any update command the adapter held before is replaced. A
            // null FikId is written as an empty string.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = _stmt;
            da.UpdateCommand.Parameters.Add("@FikId", SqlDbType.VarChar).Value = FikId ?? "";
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                _upd_ok = true;
            }
            catch
            {
                _upd_ok = false;
            }
            return _upd_ok;
        }

        #endregion

        #region mobil_... functions
        /// <summary>
        /// Runs two queries one after the other on the same adapter, clearing parameters between
        /// them, and returns true if the mobil_id appears in either the TMP headers or the
        /// PurchTable headers. A null mobil_id is sent as an empty string, and exceptions reach the
        /// caller because the catch rethrows.
        /// </summary>
        public bool mobil_purch_exist(string mobil_id, SqlDataAdapter da)
        {
            bool _purch_exists = false;

            try
            {


                System.Data.DataTable _dataTable_PurchTable_TMP = new System.Data.DataTable("PurchTable_TMP");
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT mobil_id FROM PurchTable_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND mobil_id = @mobil_id;";
                da.SelectCommand.Parameters.Add("@mobil_id", SqlDbType.VarChar).Value = mobil_id ?? "";
                da.Fill(_dataTable_PurchTable_TMP);

                System.Data.DataTable _dataTable_PurchTable = new System.Data.DataTable("PurchTable");
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT mobil_id FROM PurchTable WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND mobil_id = @mobil_id;";
                da.SelectCommand.Parameters.Add("@mobil_id", SqlDbType.VarChar).Value = mobil_id ?? "";
                da.Fill(_dataTable_PurchTable);

                if (_dataTable_PurchTable_TMP.Rows.Count > 0 || _dataTable_PurchTable.Rows.Count > 0)
                    _purch_exists = true;

            }
            catch
            {
                _purch_exists = false;
                throw;
            }

            return _purch_exists;
        }

        /// <summary>
        /// Checks only the TMP headers, so an id already in PurchTable gives false here but true
        /// from mobil_purch_exist.
        /// </summary>
        public bool mobil_purch_tmp_exist(string mobil_id, SqlDataAdapter da)
        {
            bool _purch_exists = false;

            try
            {


                System.Data.DataTable _dataTable_PurchTable_TMP = new System.Data.DataTable("PurchTable_TMP");
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT mobil_id FROM PurchTable_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND mobil_id = @mobil_id;";
                da.SelectCommand.Parameters.Add("@mobil_id", SqlDbType.VarChar).Value = mobil_id ?? "";
                da.Fill(_dataTable_PurchTable_TMP);

                if (_dataTable_PurchTable_TMP.Rows.Count > 0)
                    _purch_exists = true;
            }
            catch
            {
                _purch_exists = false;
                throw;
            }

            return _purch_exists;
        }

        /// <summary>
        /// The line-level counterpart of mobil_purch_exist: true when the mobil_id is found in
        /// PurchLine_TMP or in PurchLine, tested in that order on the same adapter.
        /// </summary>
        public bool mobil_purch_line_exist(string mobil_id, SqlDataAdapter da)
        {
            bool _purch_exists = false;

            try
            {
                System.Data.DataTable _dataTable_PurchLine_TMP = new System.Data.DataTable("PurchLine_TMP");
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT mobil_id FROM PurchLine_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND mobil_id = @mobil_id;";
                da.SelectCommand.Parameters.Add("@mobil_id", SqlDbType.VarChar).Value = mobil_id ?? "";
                da.Fill(_dataTable_PurchLine_TMP);

                System.Data.DataTable _dataTable_Purchline = new System.Data.DataTable("PurchLine");
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT mobil_id FROM PurchLine WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND mobil_id = @mobil_id;";
                da.SelectCommand.Parameters.Add("@mobil_id", SqlDbType.VarChar).Value = mobil_id ?? "";
                da.Fill(_dataTable_Purchline);

                if (_dataTable_PurchLine_TMP.Rows.Count > 0 || _dataTable_Purchline.Rows.Count > 0)
                    _purch_exists = true;
            }
            catch
            {
                _purch_exists = false;
                throw;
            }

            return _purch_exists;
        }

        #endregion

        #region faq_... functions

        /// <summary>
        /// _fromTable is placed into the SQL as the table name and also names the returned
        /// DataTable, so it must be a header table that has BilagsNr, the FakKunde columns, Alfa1
        /// and BilagsDato. The newest BilagsDato comes first.
        /// </summary>
        public System.Data.DataTable GetAllFakturaFAQ(string _searchText, string _fromTable, SqlDataAdapter da)
        {
            System.Data.DataTable _dt_faq = new System.Data.DataTable(_fromTable);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM " + _fromTable +
                " WHERE Company='" + GlobalVar.ActiveId + "' AND (BilagsNr "
                + "LIKE @searchText OR FakKundeAdr1 LIKE @searchText"
                + " OR FakKundePostNr LIKE @searchText OR FakKundeBy "
                + "LIKE @searchText OR FakKundeNavn LIKE @searchText"
                + " OR FakKundeNr LIKE @searchText OR Alfa1 "
                + "LIKE @searchText ) ORDER BY BilagsDato DESC";
            // The search text is wrapped in % on both sides, so "12" matches "A12B", and a null or
            // empty text becomes "%%", which matches every row with at least one non-NULL searched
            // column.
            da.SelectCommand.Parameters.Add("@searchText", SqlDbType.VarChar).Value = "%" + _searchText + "%";
            da.Fill(_dt_faq);

            return _dt_faq;
        }

        /// <summary>
        /// Make FAQ on Lines
        /// </summary>
        /// <param name="_searchText"></param>
        /// <param name="_fromTable"></param>
        /// <param name="_fromTableJoin"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public System.Data.DataTable GetAllFakturaLinesFAQ(string _searchText, string _fromTable, string _fromTableJoin,
            SqlDataAdapter da)
        {
            // The RIGHT JOIN keeps every line of _fromTableJoin even when no header matches, in
            // which case the header columns come back NULL. The filter and the search run on the
            // line side only, over VareNr, Proj_hvd_id and Betegnelse.
            System.Data.DataTable _dt_faq = new System.Data.DataTable(_fromTable);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // SELECT * returns header and line columns side by side, so names found in both
            // tables, such as Company, appear twice and the adapter gives the later copy a
            // numbered name in the DataTable.
            da.SelectCommand.CommandText = "SELECT * FROM " + _fromTable
                + " pth RIGHT JOIN " + _fromTableJoin
                + " ptl ON pth.Company=ptl.Company AND pth.Id = ptl.Hvd_id "
                + "WHERE ptl.Company='" + GlobalVar.ActiveId + "' AND (ptl.VareNr "
                + "LIKE @searchText OR ptl.Proj_hvd_id LIKE @searchText"
                + " OR ptl.Betegnelse LIKE @searchText) ORDER BY BilagsDato DESC";
            // Uses the same %-wrapping as GetAllFakturaFAQ, so an empty search returns every line
            // of the active company that has a non-NULL value in one of the three searched
            // columns.
            da.SelectCommand.Parameters.Add("@searchText", SqlDbType.VarChar).Value = "%" + _searchText + "%";
            da.Fill(_dt_faq);

            return _dt_faq;
        }

        #endregion

        #region Dispose methods
        /// <summary>
        /// Allows use in a using block, and the class holds no resources of its own.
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
