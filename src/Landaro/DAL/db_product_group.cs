/*
 * Reads item groups from VARGRP and item statistics rows for the company in GlobalVar.ActiveId,
 * through an SqlDataAdapter that the caller supplies and keeps ownership of. Each method clears
 * the adapter's parameters and overwrites its select text before filling, so one adapter can serve
 * calls in sequence. The two id lookups turn the first matching row into an int and return -1 when
 * nothing matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields; Dispose and the finalizer release nothing.
    /// </summary>
    public class db_product_group : IDisposable 
    {
        public db_product_group() { }

        /// <summary>
        /// Get product groups
        /// </summary>
        public DataTable get_product_groups(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("VARGRP");
            // Returns the active company's groups sorted by GruppeNr, the same query as
            // DBVaregrupper.GetVaregruper.
            string defaultSQL = "SELECT * FROM VARGRP WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY GruppeNr ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = defaultSQL;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get the item statistics groups of the active company
        /// </summary>
        public DataTable get_item_statistics(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("item_statistics");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM item_statistics WHERE Company = @Company ORDER BY id";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get product group by id
        /// </summary>
        public DataTable get_product_group_by_id(int _group_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("VARGRP");
            string defaultSQL = "SELECT * FROM VARGRP WHERE Company=" + GlobalVar.ActiveId.ToString() +
                                       " AND GruppeNr=" + _group_no.ToString() + " ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = defaultSQL;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get product group id by name
        /// </summary>
        public int get_product_group_id_by_name(string product_group_name, SqlDataAdapter da)
        {
            int product_group_id = -1;

            DataTable dt = new DataTable("VARGRP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The name is bound as a VarChar parameter, while the company id is appended to the
            // text.
            string SQLCmd = "SELECT GruppeNr FROM VARGRP WHERE Company=" + GlobalVar.ActiveId + " AND Navn=@Navn";
            da.SelectCommand.CommandText = SQLCmd;
            
            SqlParameter @Navn = da.SelectCommand.Parameters.Add("@Navn", SqlDbType.VarChar);
            @Navn.Direction = ParameterDirection.Input;
            @Navn.Value = product_group_name;

            da.Fill(dt);

            // When several groups share the name, the first row returned is used, and since the
            // query has no ORDER BY, which row that is is not fixed. If GruppeNr does not parse,
            // TryParse sets the result to 0, not -1.
            if (dt.Rows.Count > 0)
                int.TryParse(dt.Rows[0]["GruppeNr"].ToString(), out product_group_id);

            return product_group_id;
        }

        /// <summary>
        /// Get product group id by id
        /// </summary>
        public int get_product_group_id_by_id(string product_group_id, SqlDataAdapter da)
        {
            int id = -1;
            // A string that is not an int makes TryParse set id to 0, so "abc" looks up group 0,
            // while "12" looks up group 12.
            int.TryParse(product_group_id, out id);

            DataTable dt = new DataTable("VARGRP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string SQLCmd = "SELECT GruppeNr FROM VARGRP WHERE Company=" + GlobalVar.ActiveId + " AND GruppeNr=@GruppeNr";
            da.SelectCommand.CommandText = SQLCmd;

            SqlParameter @GruppeNr = da.SelectCommand.Parameters.Add("@GruppeNr", SqlDbType.Int);
            @GruppeNr.Direction = ParameterDirection.Input;
            @GruppeNr.Value = id;

            da.Fill(dt);

            // Returns the number only when the group exists in the active company: "12" gives 12
            // if group 12 is found, otherwise -1.
            if (dt.Rows.Count > 0)
                int.TryParse(dt.Rows[0]["GruppeNr"].ToString(), out id);
            else
                id = -1;

            return id;
        }



        /// <summary>
        /// Methods for Dispose
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }

        public void Dispose()
        { }

        ~db_product_group()
        {
            // Dispose(false) does nothing, because there is nothing to release.
            Dispose(false);
        }       
    }
}
