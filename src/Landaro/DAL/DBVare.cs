/*
 * Data access for items in the Vare table and for two inventory tables, filtered by a company id
 * that comes from GlobalVar.ActiveId or, in some overloads, from the caller. The constructor opens
 * one connection and data adapter through DB_ToolBox. Most query methods reuse that adapter's
 * single SelectCommand, clearing its parameters and overwriting its command type and text before
 * each Fill, so each call leaves the command in its own state for the next one. Four methods
 * instead build their own SqlCommand on a separate clsConnectSqlServer connection, which they open
 * before the command and close in a finally block. These four log errors and return a fallback
 * value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// The adapter and connection obtained in the constructor are released only by Dispose, so
    /// instances should be disposed after use.
    /// </summary>
    public class DBVare : IDisposable
    {
        /// <summary>
        /// Filled in by DB_ToolBox.Open_DBConnection through a ref argument; closed in Dispose.
        /// </summary>
        private SqlConnection cn;
        /// <summary>
        /// Shared adapter whose SelectCommand is rewritten by every adapter-based query method.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Error log writer used by the methods that run on sqlconnect.
        /// </summary>
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Second connection helper, separate from cn, opened and closed around each command in the
        /// reader-based methods.
        /// </summary>
        private Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Utilities.Database.clsConnectSqlServer();
        private clsSingleQuote objSQ = new clsSingleQuote();
        /// <summary>
        /// TOP(0) yields the column structure but no rows; this is the query handed to
        /// Open_DBConnection when the adapter is set up.
        /// </summary>
        private string defaultSQL = "SELECT TOP(0) * FROM VARE";

        public DBVare()
        {
            // Passes defaultSQL and a label, and receives cn and da by reference.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBVare.cs DBVare");
        }

        /// <summary>
        /// Loads the items of the active company through the stored procedure dbo.Vare_Sel_All.
        /// </summary>
        public DataTable GetVare()
        {
            DataTable Varer = new DataTable("VARE");
            // Cleared first because the command is shared, and parameters left by an earlier call
            // would otherwise be sent again.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int).Value = GlobalVar.ActiveId;
            // StoredProcedure makes CommandText a procedure name; the other adapter methods switch
            // back to Text before they run.
            da.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            da.SelectCommand.CommandText = "dbo.Vare_Sel_All";
            da.Fill(Varer);
            return Varer;
        }

        /// <summary>
        /// Joins each item to its item group on company and group number; the LEFT OUTER JOIN keeps
        /// items whose group is missing, with null group columns.
        /// </summary>
        public DataTable GetVare(active_status status)
        {
            string sqlStr = "SELECT * FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP] ON [VARGRP].[Company]=[Vare].[Company] AND [VARGRP].[GruppeNr]=[Vare].[Gruppe] "
                + "WHERE ( Vare.Company='" + GlobalVar.ActiveId.ToString() + "' )";
            // active adds is_active='1' and inactive adds is_active<>'1'; any other status adds no
            // filter and returns every item of the company.
            if (status == active_status.active)
                sqlStr = sqlStr + " AND is_active='1'";
            else
                if (status == active_status.inactive)
                    sqlStr = sqlStr + " AND is_active<>'1'";

            DataTable Varer = new DataTable("VARE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sqlStr;
            da.Fill(Varer);
            return Varer;
        }
        public DataTable GetVareNewList(active_status status)
        {
            // Vare_nr right-aligns VareNr in 20 characters by prefixing 20 spaces and keeping the
            // last 20. For example, "9" becomes 19 spaces plus "9" and "10" becomes 18 spaces plus
            // "10". A space sorts before digits, so ordering by Vare_nr puts "9" before "10". A
            // null VareNr becomes 20 spaces, and a longer value keeps only its last 20 characters.
            // number_row is numbered with no defined order.
            string sqlStr = "SELECT RIGHT(space(20)+ISNULL(Vare.VareNr, ''),20) AS Vare_nr, "
                + "LEN(VareNr) AS varenr_len, "
                + "ROW_NUMBER() OVER(ORDER BY(SELECT NULL)) AS number_row, "
                + "Vare.Id, Vare.Company, "
                + "Vare.VareNr, Vare.Gruppe, "
                + "VARGRP.Navn AS Varegruppe, Vare.Navn, Vare.VareType, Vare.LevNr, "
                + "Vare.Beholdning, Vare.StdKostDiscount, "
                + "Vare.Enhedkøb, Vare.Enhedsalg, Vare.StdKost, Vare.StdSalg, Vare.Barcode, Vare.Beskrivelse, Vare.QuickNr, "
                + "Vare.VareMrk, Vare.LagerKode, is_active, c_date, c_by, m_date, m_by, "
                + "Vare.inventory, Vare.reserved, Vare.ordered, Vare.delivered, Vare.received, Vare.sales_line, Vare.purch_line, "
                + "Vare.sales_work_line, Vare.sales_project_line, Vare.inventory_value, Vare.delivered_value, Vare.received_value, "
                + "name_02, show_on_mobilapp, show_in_webshop, show_in_POS, reg_calculate_this_item, "
                + "Vare.mps_line, Vare.mps_consumption "
                + "FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP] ON [VARGRP].[Company]=[Vare].[Company] AND [VARGRP].[GruppeNr]=[Vare].[Gruppe] "
                + "WHERE ( Vare.Company = " + GlobalVar.ActiveId.ToString() + " )";
            // Here the filters compare is_active with 1 and 0, so the inactive case matches only
            // 0.
            if (status == active_status.active)
                sqlStr = sqlStr + " AND is_active = 1";
            else
                if (status == active_status.inactive)
                    sqlStr = sqlStr + " AND is_active = 0";
            // Sorts by the padded Vare_nr, not by the raw VareNr.
            sqlStr = sqlStr + " ORDER BY Vare_nr"; 

            DataTable Varer = new DataTable("VARE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sqlStr;

            da.Fill(Varer);
            return Varer;
        }
        /// <summary>
        /// Same status filters as the overload above, but for the company id passed in, with fewer
        /// columns and ordered by raw VareNr, so text order applies and "10" sorts before "9".
        /// </summary>
        public DataTable GetVareNewList(active_status status, int _regnskabsId)
        {
            string sqlStr = "SELECT Vare.Id, Vare.Company, "
                + "Vare.VareNr, Vare.Gruppe, "
                + "VARGRP.Navn AS Varegruppe, Vare.Navn, Vare.VareType, Vare.LevNr, "
                + "Vare.Beholdning, "
                + "Vare.Enhedkøb, Vare.Enhedsalg, Vare.StdKost, Vare.StdSalg, Vare.Barcode, Vare.Beskrivelse, Vare.QuickNr, "
                + "Vare.VareMrk, is_active, c_date, c_by, m_date, m_by, Vare.StdKostDiscount "
                + "FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP] ON [VARGRP].[Company]=[Vare].[Company] AND [VARGRP].[GruppeNr]=[Vare].[Gruppe] "
                + "WHERE ( Vare.Company = " + _regnskabsId.ToString() + " )";
            if (status == active_status.active)
                sqlStr = sqlStr + " AND is_active = 1";
            else
                if (status == active_status.inactive)
                    sqlStr = sqlStr + " AND is_active = 0";
            sqlStr = sqlStr + " ORDER BY Vare.VareNr";

            DataTable Varer = new DataTable("VARE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sqlStr;
            da.Fill(Varer);
            return Varer;
        }
        public DataTable GetVareByVareNr(string varenr)
        {
            DataTable Varer = new DataTable("VARE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VARE WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND VareNr=@VareNr";
            // A null varenr is sent as an empty string because ADO.NET treats a parameter whose
            // Value is null as not supplied.
            da.SelectCommand.Parameters.Add("@VareNr", SqlDbType.VarChar).Value = varenr ?? "";
            da.Fill(Varer);
            return Varer;
        }

        public DataTable GetVareByVareNr(string varenr, int _regnskabsId)
        {
            DataTable Varer = new DataTable("VARE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Same lookup for a given company id, which is inlined as a quoted literal.
            da.SelectCommand.CommandText = "SELECT * FROM VARE WHERE Company='" + _regnskabsId.ToString() + "' AND VareNr=@VareNr";
            da.SelectCommand.Parameters.Add("@VareNr", SqlDbType.VarChar).Value = varenr ?? "";
            da.Fill(Varer);
            return Varer;
        }

        public DataTable GetVareByBarcode(string Barcode)
        {
            DataTable Varer = new DataTable("VARE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Exact match on Barcode for the active company, with the same null handling as the
            // item number lookup.
            da.SelectCommand.CommandText = "SELECT * FROM VARE WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND Barcode = @Barcode";
            da.SelectCommand.Parameters.Add("@Barcode", SqlDbType.VarChar).Value = Barcode ?? "";
            da.Fill(Varer);
            return Varer;
        }

        public DataTable GetVareByQuickNr(string QuickNr)
        {
            DataTable Varer = new DataTable("VARE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Exact match on QuickNr, using the same pattern.
            da.SelectCommand.CommandText = "SELECT * FROM VARE WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND QuickNr = @QuickNr";
            da.SelectCommand.Parameters.Add("@QuickNr", SqlDbType.VarChar).Value = QuickNr ?? "";
            da.Fill(Varer);
            return Varer;
        }

        /// <summary>
        /// Returns the item's PopupBem only when its VisPopupBem is true; otherwise it returns an
        /// empty string.
        /// </summary>
        public string GetPopUpText(string VareNummer)
        {
            var SQLStr = "SELECT PopupBem, VisPopupBem FROM Vare Where Company = @Company and VareNr = @VareNr ";
            string PopupBem;
            bool VisPopupBem;

            var cmd = new SqlCommand(SQLStr, sqlconnect.sqlCon);
            // Add Parameters to Command Parameters collection
            var regPam = cmd.Parameters.Add("@Company", SqlDbType.Int);
            regPam.Direction = ParameterDirection.Input;
            regPam.Value = GlobalVar.ActiveId;

            var reg2Pam = cmd.Parameters.Add("@VareNr", SqlDbType.VarChar);
            reg2Pam.Direction = ParameterDirection.Input;
            reg2Pam.Value = VareNummer;

            try
            {
                sqlconnect.connect();
                // Assigned again after connect(), so the command uses whatever connection
                // connect() leaves in sqlCon.
                cmd.Connection = sqlconnect.sqlCon;
                SqlDataReader reader = cmd.ExecuteReader();
                var tbl = new System.Data.DataTable();
                tbl.Load(reader);
                // Only the first row is read. With no matching item, Rows[0] throws, and a DBNull
                // in either column makes its cast throw; both cases end in the catch, which
                // returns "".
                PopupBem = (String)tbl.Rows[0]["PopupBem"];
                VisPopupBem = (Boolean)tbl.Rows[0]["VisPopupBem"];
                if (VisPopupBem)
                {
                    return PopupBem;
                }
                else
                {
                    return "";
                }

            }
            catch (Exception ex)
            {
                // Logs the message and then the SQL text; the parameter values are not logged.
                objWLF.WriteToErrorFile("Check PopUp på Vare: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return "";
            }
            finally
            {
                // Runs on every path, including the returns inside try, so the connection is
                // closed and the command disposed each time.
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        public Boolean BarcodeFindes(string VareNummer)
        {
            var SQLStr = "SELECT * FROM Vare Where Company = @Company and Barcode = @VareNr ";

            var cmd = new SqlCommand(SQLStr, sqlconnect.sqlCon);
            // Add Parameters to Command Parameters collection
            var regPam = cmd.Parameters.Add("@Company", SqlDbType.Int);
            regPam.Direction = ParameterDirection.Input;
            regPam.Value = GlobalVar.ActiveId;

            var reg2Pam = cmd.Parameters.Add("@VareNr", SqlDbType.VarChar);
            reg2Pam.Direction = ParameterDirection.Input;
            reg2Pam.Value = VareNummer;

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                SqlDataReader reader = cmd.ExecuteReader();
                // HasRows answers without reading any row.
                if (reader.HasRows)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Errors also yield false, the same result as no match.
                objWLF.WriteToErrorFile("Check Finden vare: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Same check as BarcodeFindes, against the Barcodekolli column.
        /// </summary>
        public Boolean BarcodeKolliFindes(string VareNummer)
        {
            var SQLStr = "SELECT * FROM Vare Where Company = @Company and Barcodekolli = @VareNr ";

            var cmd = new SqlCommand(SQLStr, sqlconnect.sqlCon);
            // Add Parameters to Command Parameters collection
            var regPam = cmd.Parameters.Add("@Company", SqlDbType.Int);
            regPam.Direction = ParameterDirection.Input;
            regPam.Value = GlobalVar.ActiveId;

            var reg2Pam = cmd.Parameters.Add("@VareNr", SqlDbType.VarChar);
            reg2Pam.Direction = ParameterDirection.Input;
            reg2Pam.Value = VareNummer;

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Check Finden vare: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Item numbers and names of the active company in ascending VareNr order.
        /// </summary>
        public DataTable GetVareList()
        {
            var SQLStr = "SELECT VareNr, Navn FROM Vare Where Company = @Company "
                        + " Order By VareNr Asc ";

            var cmd = new SqlCommand(SQLStr, sqlconnect.sqlCon);
            // Add Parameters to Command Parameters collection
            var regPam = cmd.Parameters.Add("@Company", SqlDbType.Int);
            regPam.Direction = ParameterDirection.Input;
            regPam.Value = GlobalVar.ActiveId;
            // Declared before the try so that the catch can return it in whatever state it is in
            // after the failure.
            DataTable tbl = new DataTable();

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                SqlDataReader reader = cmd.ExecuteReader();
                tbl.Load(reader);
                return tbl;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetVareList: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return tbl;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Checks sort_by against the table's real columns before it is placed into ORDER BY.
        /// </summary>
        public DataTable GetAllInvenLocations(string sort_by)
        {
            DataTable dt = new DataTable("InvenLocation");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Schema-only query: FillSchema reads the InvenLocation columns without fetching rows.
            da.SelectCommand.CommandText = "SELECT TOP(0) * FROM InvenLocation";
            DataTable schema = new DataTable("InvenLocation");
            da.FillSchema(schema, SchemaType.Source);
            // Throws ArgumentException for an empty or invalid sort_by; nothing here catches it,
            // so it reaches the caller and the data query never runs.
            string orderBy = BuildOrderBy(sort_by, schema.Columns);
            da.SelectCommand.CommandText = "SELECT * FROM InvenLocation " 
                + "WHERE Company = " + GlobalVar.ActiveId.ToString()
                + " ORDER BY " + orderBy;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Splits sort_by on commas. Each term must be a column name, optionally in brackets,
        /// followed by an optional ASC or DESC in any case. For example, "name desc, [Id]" with
        /// columns Name and Id gives "[Name] DESC, [Id]". ArgumentException is thrown for an empty
        /// term (such as after a trailing comma), a term of three words, an unknown column or any
        /// other direction word.
        /// </summary>
        private static string BuildOrderBy(string sort_by, DataColumnCollection columns)
        {
            if (string.IsNullOrEmpty(sort_by))
                throw new ArgumentException("Sort order is empty.", "sort_by");
            List<string> terms = new List<string>();
            foreach (string part in sort_by.Split(','))
            {
                // A null separator array splits on whitespace, and RemoveEmptyEntries drops the
                // gaps left by repeated spaces.
                string[] tokens = part.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0 || tokens.Length > 2)
                    throw new ArgumentException("Invalid sort order: " + sort_by, "sort_by");
                // Trims every leading '[' and trailing ']', so "[Id]" is looked up as "Id".
                string column = tokens[0].TrimStart('[').TrimEnd(']');
                if (!columns.Contains(column))
                    throw new ArgumentException("Unknown sort column: " + column, "sort_by");
                // Uses the schema's spelling of the name and doubles any ']' so the bracketed
                // identifier stays a single name.
                string term = "[" + columns[column].ColumnName.Replace("]", "]]") + "]";
                if (tokens.Length == 2)
                {
                    if (string.Equals(tokens[1], "ASC", StringComparison.OrdinalIgnoreCase))
                        term += " ASC";
                    else if (string.Equals(tokens[1], "DESC", StringComparison.OrdinalIgnoreCase))
                        term += " DESC";
                    else
                        throw new ArgumentException("Invalid sort direction: " + tokens[1], "sort_by");
                }
                terms.Add(term);
            }
            return string.Join(", ", terms);
        }
        /// <summary>
        /// All positions of the active company, ordered by Name; unlike the location query, the
        /// sort is fixed.
        /// </summary>
        public DataTable GetAllInvenPositions()
        {
            DataTable dt = new DataTable("InvenPosition");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenPosition "
                + "WHERE Company = " + GlobalVar.ActiveId.ToString()
                + " ORDER BY Name";
            da.Fill(dt);
            return dt;
        }
        #region IDisposable Members

        /// <summary>
        /// Only the disposing path releases anything; when called from the finalizer it does
        /// nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        ~DBVare()
        {
            Dispose(false);
        }

        #endregion
    }
}
