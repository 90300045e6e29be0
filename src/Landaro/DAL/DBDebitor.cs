/*
 * Data access for debtor settings, payments, history tables and document history, always filtered
 * on the active company in GlobalVar.ActiveId. get_debitor_settings and save_debitor_settings open
 * the shared clsConnectSqlServer for each call and log their failures. The Get... table methods
 * instead reuse the SqlDataAdapter opened in the constructor, replacing its SelectCommand text and
 * parameters before each Fill. They don't catch errors, so those reach the caller. Disposing
 * disposes the adapter and closes the constructor's connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ToolLib;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Database;


namespace Landaro.DAL
{
    public class DBDebitor : IDisposable
    {
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();  // konverter apostroph, inden vi laver INSERT

        /// <summary>
        /// Both fields are filled by DB_ToolBox.Open_DBConnection in the constructor; every
        /// Fill-based method reuses da, so its SelectCommand is state shared between calls.
        /// </summary>
        SqlConnection cn;
        SqlDataAdapter da;
        private string defaultSQL = "SELECT * FROM DEBGRP";

        /// <summary>
        /// defaultSQL only gives the adapter a starting query; each Fill method replaces the
        /// command text before it runs.
        /// </summary>
        public DBDebitor()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBDebitor.cs DBDebitor");
        }

        /// <summary>
        /// Returns at most one Deb_values row for the active company and this debtor number; an
        /// empty table means either no stored settings or a read failure.
        /// </summary>
        public DataTable get_debitor_settings(string deb_no)
        {
            SqlCommand cmd = new SqlCommand("SELECT TOP (1) * FROM Deb_values WHERE (company = @Company) AND (DebitorNr = @DebitorNr)", sqlconnect.sqlCon);

            SqlParameter spCompany = cmd.Parameters.Add("@Company", SqlDbType.Int);
            spCompany.Direction = ParameterDirection.Input;
            spCompany.Value = GlobalVar.ActiveId;

            SqlParameter spDebitorNr = cmd.Parameters.Add("@DebitorNr", SqlDbType.VarChar);
            spDebitorNr.Direction = ParameterDirection.Input;
            spDebitorNr.Value = deb_no;

            SqlDataReader sqlRead;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;

                sqlRead = cmd.ExecuteReader();

                dt.Load(sqlRead);
                return dt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("get_debitor_settings: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Overwrites all five value columns of the Deb_values row with this id and stamps it with
        /// today's date and the current user id. Because every column is written, a caller changing
        /// one value must pass the current values of the others.
        /// </summary>
        public bool save_debitor_settings(int id, string str_value, int int_value, decimal dec_value, byte[] binary_value)
        {
            SqlCommand cmd = new SqlCommand("UPDATE Deb_values SET str_value = @str_value, int_value = @int_value, dec_value = @dec_value, binary_value = @binary_value, m_date = @m_date, m_by = @m_by Where id = @id", sqlconnect.sqlCon);

            SqlParameter spId = cmd.Parameters.Add("@id", SqlDbType.Int);
            spId.Direction = ParameterDirection.Input;
            spId.Value = id;

            SqlParameter spStr_value = cmd.Parameters.Add("@str_value", SqlDbType.NVarChar);
            spStr_value.Direction = ParameterDirection.Input;
            spStr_value.Value = str_value;

            SqlParameter spInt_value = cmd.Parameters.Add("@int_value", SqlDbType.Int);
            spInt_value.Direction = ParameterDirection.Input;
            spInt_value.Value = int_value;

            SqlParameter spDec_value = cmd.Parameters.Add("@dec_value", SqlDbType.Decimal);
            spDec_value.Direction = ParameterDirection.Input;
            spDec_value.Value = dec_value;

            SqlParameter spBinary_value = cmd.Parameters.Add("@binary_value", SqlDbType.Binary);
            spBinary_value.Direction = ParameterDirection.Input;
            spBinary_value.Value = binary_value;

            SqlParameter spM_date = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            spM_date.Direction = ParameterDirection.Input;
            // Only the date part is passed, so the time of day is not
            // kept in m_date.
            spM_date.Value = DateTime.Now.Date;

            SqlParameter spM_by = cmd.Parameters.Add("@m_by", SqlDbType.Int);
            spM_by.Direction = ParameterDirection.Input;
            // m_by gets the current user's id, so together with m_date the row records who last
            // changed it and on which day.
            spM_by.Value = GlobalVar._CurrentUserId;

            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Update Fastekonti: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }

        public DataTable GetDebitorIndbetalAll()
        {
            DataTable dt = new DataTable("DebIndbetal");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM DebIndbetal WHERE Company = @Company";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns every IndbetalArtDef row ordered by ArtEnumId; unlike the other queries here,
        /// this table is not filtered by company.
        /// </summary>
        public DataTable GetIndbetalArtAll()
        {
            DataTable dt = new DataTable("IndbetalArtDef");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM IndbetalArtDef ORDER BY ArtEnumId";
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns the DebRenteRykkerHist rows of one debtor number in the active company.
        /// </summary>
        public DataTable GetDebitorRenteRykkerHistByDebitorNumber(string _debitornr)
        {
            DataTable dt = new DataTable("DebRenteRykkerHist");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM DebRenteRykkerHist WHERE Company = @Company AND DebitorNr = @DebitorNr ";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            // A null debtor number is sent as an empty string, so it matches only rows whose
            // DebitorNr is empty.
            da.SelectCommand.Parameters.Add("@DebitorNr", SqlDbType.VarChar).Value = (object)_debitornr ?? "";
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns at most one DocHistory row of the active company; with no rows, Fill still gives
        /// the table its columns from the query's schema.
        /// </summary>
        public DataTable GetDocHistoryEmty()
        {
            DataTable dt = new DataTable("DocHistory");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT TOP 1 * FROM DocHistory WHERE Company = @Company";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns one account's document history for one module, newest c_date first and by
        /// DocType within the same date; the enum is sent as its int value to match TableLink.
        /// </summary>
        public DataTable GetDocHistoryByKonto(DocHistoryLinkFromModule _tableLink, string _kontoNr)
        {
            DataTable dt = new DataTable("DocHistory");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM DocHistory WHERE Company = @Company AND TableLink = @TableLink AND KontoLink = @KontoLink ORDER BY c_date DESC, DocType ASC";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.SelectCommand.Parameters.Add("@TableLink", SqlDbType.Int).Value = (int)_tableLink;
            da.SelectCommand.Parameters.Add("@KontoLink", SqlDbType.VarChar).Value = (object)_kontoNr ?? "";
            da.Fill(dt);

            return dt;
        }


        // IDisposable
        protected void Dispose(bool disposing)
        {
            // da and cn are touched only on the explicit Dispose path, because during finalization
            // these managed objects may already have been finalized.
            if (disposing)
            {
                // get rid of managed resources
                if (da != null) da.Dispose();
                cn.Close();
            }
            // get rid of unmanaged resources
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose there is nothing left for the finalizer to do, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only when Dispose was never called, and then releases nothing.
        /// </summary>
        ~DBDebitor()
        {
            Dispose(false);
        }

    }

}
