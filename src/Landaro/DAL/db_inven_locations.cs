/*
 * Reads and maintains stock locations (InvenLocation) and positions (InvenPosition) through a
 * caller-supplied SqlDataAdapter, rewriting its SelectCommand or replacing its UpdateCommand on
 * each call. The locations where an item has no InvenSum row yet are found by set difference
 * between InvenLocation and InvenSum, and a company without any location gets a default one
 * inserted through ToolLib.DbFunctionsAll.DoInsert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_locations : IDisposable
    {
        /// <summary>
        /// All locations of the company in GlobalVar.ActiveId, sorted by LocationName.
        /// </summary>
        public DataTable get_all_inven_locations(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenLocation");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenLocation WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY LocationName";
            da.Fill(dt);
            return dt;
        }

        // Lagerplaceringer (hylder) i det aktive regnskab
        public DataTable get_all_inven_positions(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenPosition");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenPosition WHERE Company = @Company ORDER BY name";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);
            // @Company is removed after the fill so it does not stay on the shared adapter for
            // later queries.
            da.SelectCommand.Parameters.Clear();
            return dt;
        }

        /// <summary>
        /// Sets mobil_id on location id of the active company; a null mobil_id is stored as an
        /// empty string. True only means the statement ran, including when no row matched.
        /// </summary>
        public bool upd_location_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            string SQL = "UPDATE [dbo].[InvenLocation] SET [mobil_id] = @mobil_id WHERE id = '"+id+"' AND Company = "+GlobalVar.ActiveId;
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = SQL;
            SqlParameter param = da.UpdateCommand.Parameters.Add("@mobil_id", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = mobil_id ?? "";
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                ok = true;
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// EXCEPT removes from the company's (id, LocationName) pairs every pair that has an
        /// InvenSum row for the item, and also drops duplicate pairs. Example: locations 1 Main and
        /// 2 Back, with InvenSum holding the item only at 1, return just 2 Back. A null item_number
        /// is sent as an empty string.
        /// </summary>
        public DataTable get_not_added_inven_locations(string item_number, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenLocation");
            // The left side of EXCEPT is filtered by company as well.
            string SQL = "SELECT id, LocationName FROM InvenLocation WHERE Company = @Company EXCEPT SELECT  InvenSum.location_id, InvenLocation.LocationName FROM InvenSum LEFT OUTER JOIN InvenLocation ON InvenLocation.Company = InvenSum.Company AND InvenLocation.id = InvenSum.location_id WHERE (InvenSum.item_number = @item_number) AND (InvenSum.Company = " + GlobalVar.ActiveId.ToString() + ")";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            SqlParameter param = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = item_number ?? "";
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQL;
            da.Fill(dt);
            return dt;
        }

        public bool add_standard_location(int company_id, SqlDataAdapter da)
        {
            //Normalt laves der også en standardlokale når man opretter Debitor. Men såfremt der er nogen kunder der mangler en lokale,tilføjes der en lokale!
            bool ok = false;
            DataTable tbl = new DataTable("InvenLocation");
            string SQL = "SELECT * FROM InvenLocation WHERE Company = " + company_id;
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQL;
            // Fill adds the table's columns even when no row comes back, which NewRow below relies
            // on to have Company, LocationName and the other fields.
            da.Fill(tbl);

            // Only a company with no location at all gets one; otherwise nothing is written and
            // false is returned.
            if (tbl.Rows.Count == 0)
            {
                DataRow drow = tbl.NewRow();
                drow["Company"] = company_id;
                // The name is built from the id, so company 42 gets Hovedlager 42.
                drow["LocationName"] = "Hovedlager " + company_id;
                drow["c_date"] = DateTime.Today;
                drow["c_by"] = 1;
                drow["m_date"] = DateTime.Today;
                drow["m_by"] = 1;
                drow["mobil_id"] = "";
                tbl.Rows.Add(drow);
                // AcceptChanges leaves the new row in the Unchanged state before the table is
                // handed to DoInsert.
                tbl.AcceptChanges();
                ToolLib.DbFunctionsAll.DoInsert(tbl, 0, 1, true);

                // True is set once DoInsert returns; exceptions from Fill or DoInsert are not
                // caught here and reach the caller.
                ok = true;
            }
            return ok;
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
