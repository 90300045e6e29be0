/*
 * Stores and reads saved grid layouts as binary blobs in the GridLayouts table, keyed by company,
 * application user, form name and grid name. Reads reuse the caller's adapter by replacing its
 * SelectCommand. The upsert and the deletes build their own SqlCommand on the connection passed
 * in, which must already be open, because ExecuteScalar and ExecuteNonQuery do not open it. Some
 * methods take the company and user ids as arguments and others read GlobalVar.ActiveId and
 * GlobalVar._CurrentUserId, so the caller picks the overload that matches whose layouts it means.
 * No exception is caught in this class; db_grid_layout_func does that.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_grid_layout : IDisposable
    {
        public db_grid_layout()
        { }
        //
        // GetAllGridLayouts
        public DataTable get_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da)
        {
            // Returned empty, but with the GridLayouts columns, when the user has no saved
            // layouts.
            DataTable dt = new DataTable("GridLayout");
            // Mod the command
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only company and user filter the rows, so the layouts of every form and grid of that
            // user come back.
            da.SelectCommand.CommandText = "SELECT * FROM GridLayouts WHERE Company = @Company AND AppUser_id = @AppUser_id ";

            SqlParameter Company_Parameter = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company_Parameter.Direction = ParameterDirection.Input;
            Company_Parameter.Value = _company;

            SqlParameter AppUser_id_Parameter = da.SelectCommand.Parameters.Add("@AppUser_id", SqlDbType.Int);
            AppUser_id_Parameter.Direction = ParameterDirection.Input;
            AppUser_id_Parameter.Value = _current_user_id;
            // Fill dataset
            da.Fill(dt);

            return dt;
        }//public DataTable get_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da)
        //
        // GetOneGridLayout
        public byte[] get_one_gridlayout(string Form_name, string Grid_name, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("GridLayout");
            // Mod the command
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM GridLayouts WHERE Company = @Company AND AppUser_id = @AppUser_id AND Form_name = @Form_name AND Grid_name = @Grid_name";

            SqlParameter Company_Parameter = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company_Parameter.Direction = ParameterDirection.Input;
            // Unlike get_all_gridlayout, the ids come from GlobalVar, so this reads only the
            // layout of the active company and current user.
            Company_Parameter.Value = GlobalVar.ActiveId;

            SqlParameter AppUser_id_Parameter = da.SelectCommand.Parameters.Add("@AppUser_id", SqlDbType.Int);
            AppUser_id_Parameter.Direction = ParameterDirection.Input;
            AppUser_id_Parameter.Value = GlobalVar._CurrentUserId;

            SqlParameter Form_name_Parameter = da.SelectCommand.Parameters.Add("@Form_name", SqlDbType.VarChar);
            Form_name_Parameter.Direction = ParameterDirection.Input;
            // A null name therefore matches a row stored under an empty name, the same key that
            // update_one_gridlayout writes for a null name.
            Form_name_Parameter.Value = Form_name ?? "";

            SqlParameter Grid_name_Parameter = da.SelectCommand.Parameters.Add("@Grid_name", SqlDbType.VarChar);
            Grid_name_Parameter.Direction = ParameterDirection.Input;
            Grid_name_Parameter.Value = Grid_name ?? "";
            // Fill dataset
            da.Fill(dt);
            // When several rows match, only the first is used. With no match the result is an
            // empty array rather than null, so callers test its Length. A NULL Layout column would
            // fail the cast, since DBNull cannot be cast to byte[].
            if (dt.Rows.Count != 0)
                return (byte[])dt.Rows[0]["Layout"];
            else
                return new byte[0];
        }//public byte[] get_one_gridlayout(string Form_name, string Grid_name, SqlDataAdapter da)
        //
        public bool update_one_gridlayout(byte[] Layout, string Form_name, string Grid_name, SqlDataAdapter da, SqlConnection cn)
        {
            // SqlCommand Object
            SqlCommand update_cmd = new SqlCommand("IF NOT EXISTS(SELECT 1 FROM GridLayouts WHERE [Company] = @Company AND [AppUser_id] = @AppUser_id AND [Form_name] = @Form_name AND [Grid_name] = @Grid_name )" +
                                                    "INSERT INTO GridLayouts (Company, AppUser_id, Form_name, Grid_name, Layout) VALUES(@Company, @AppUser_id, @Form_name, @Grid_name, @Layout) " +
                                                    "else " +
                                                    "UPDATE [GridLayouts] SET [Layout] = @Layout,  [mdate] = getdate()" +
                                                    "WHERE [Company] = @Company AND [AppUser_id] = @AppUser_id AND [Form_name] = @Form_name AND [Grid_name] = @Grid_name ", cn);

            // The batch above is an upsert: if no row has this company, user, form and grid, the
            // layout is inserted; otherwise only Layout and mdate change, with mdate set to the
            // server time by getdate(). VarBinary with no size lets SqlClient take the length from
            // the byte array.
            SqlParameter Layout_Parameter = update_cmd.Parameters.Add("@Layout", SqlDbType.VarBinary);
            Layout_Parameter.Direction = ParameterDirection.Input;
            Layout_Parameter.Value = Layout;

            SqlParameter Company_Parameter = update_cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company_Parameter.Direction = ParameterDirection.Input;
            Company_Parameter.Value = GlobalVar.ActiveId;

            SqlParameter AppUser_id_Parameter = update_cmd.Parameters.Add("@AppUser_id", SqlDbType.Int);
            AppUser_id_Parameter.Direction = ParameterDirection.Input;
            AppUser_id_Parameter.Value = GlobalVar._CurrentUserId;

            SqlParameter Form_name_Parameter = update_cmd.Parameters.Add("@Form_name", SqlDbType.VarChar);
            Form_name_Parameter.Direction = ParameterDirection.Input;
            // As in the read, a null name is sent as an empty string.
            Form_name_Parameter.Value = Form_name ?? "";

            SqlParameter Grid_name_Parameter = update_cmd.Parameters.Add("@Grid_name", SqlDbType.VarChar);
            Grid_name_Parameter.Direction = ParameterDirection.Input;
            Grid_name_Parameter.Value = Grid_name ?? "";

            update_cmd.Connection = cn;
            // The batch returns no result set, so ExecuteScalar yields null here; a failed
            // statement surfaces as an exception instead.
            object ok = update_cmd.ExecuteScalar();

            // Every path that reaches this line returns true, because a failed command throws
            // before it.
            return true;
        }//public bool update_one_gridlayout(byte[] Layout, string Form_name, string Grid_name, SqlDataAdapter da, SqlConnection cn)
        //
        // delete_one_gridlayout
        public void delete_one_gridlayout(string Grid_name, string Form_name, SqlDataAdapter da, SqlConnection cn)
        {
            // SqlCommand Object
            SqlCommand delete_cmd = new SqlCommand();

            // Removes the row for one form and grid of the active company and current user. No
            // match leaves the table unchanged and raises no error. Both delete overloads take the
            // grid name first and then the form name, the reverse of the read and the upsert.
            string SQLString = "Delete From GridLayouts Where Company = @Company AND AppUser_id = @AppUser_id AND Form_name = @Form_name AND Grid_name = @Grid_name";
            delete_cmd.CommandText = SQLString;

            SqlParameter Company_Parameter = delete_cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company_Parameter.Direction = ParameterDirection.Input;
            Company_Parameter.Value = GlobalVar.ActiveId;

            SqlParameter AppUser_id_Parameter = delete_cmd.Parameters.Add("@AppUser_id", SqlDbType.Int);
            AppUser_id_Parameter.Direction = ParameterDirection.Input;
            AppUser_id_Parameter.Value = GlobalVar._CurrentUserId;

            SqlParameter Form_name_Parameter = delete_cmd.Parameters.Add("@Form_name", SqlDbType.VarChar);
            Form_name_Parameter.Direction = ParameterDirection.Input;
            // The names are passed as given here, without the empty-string substitution that the
            // read and the upsert apply to null.
            Form_name_Parameter.Value = Form_name;

            SqlParameter Grid_name_Parameter = delete_cmd.Parameters.Add("@Grid_name", SqlDbType.VarChar);
            Grid_name_Parameter.Direction = ParameterDirection.Input;
            Grid_name_Parameter.Value = Grid_name;

            delete_cmd.Connection = cn;
            delete_cmd.ExecuteNonQuery();
        }//public void delete_one_gridlayout(string Grid_name, string Form_name, SqlDataAdapter da, SqlConnection cn)
        //
        // delete_one_gridlayout
        public void delete_one_gridlayout(string Grid_name, string Form_name, int _company, int _current_user_id, SqlDataAdapter da, SqlConnection cn)
        {
            // SqlCommand Object
            SqlCommand delete_cmd = new SqlCommand();

            // Same delete as the overload above, except that company and user come from the
            // arguments instead of GlobalVar.
            string SQLString = "Delete From GridLayouts Where Company = @Company AND AppUser_id = @AppUser_id AND Form_name = @Form_name AND Grid_name = @Grid_name";
            delete_cmd.CommandText = SQLString;

            SqlParameter Company_Parameter = delete_cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company_Parameter.Direction = ParameterDirection.Input;
            Company_Parameter.Value = _company;

            SqlParameter AppUser_id_Parameter = delete_cmd.Parameters.Add("@AppUser_id", SqlDbType.Int);
            AppUser_id_Parameter.Direction = ParameterDirection.Input;
            AppUser_id_Parameter.Value = _current_user_id;

            SqlParameter Form_name_Parameter = delete_cmd.Parameters.Add("@Form_name", SqlDbType.VarChar);
            Form_name_Parameter.Direction = ParameterDirection.Input;
            Form_name_Parameter.Value = Form_name;

            SqlParameter Grid_name_Parameter = delete_cmd.Parameters.Add("@Grid_name", SqlDbType.VarChar);
            Grid_name_Parameter.Direction = ParameterDirection.Input;
            Grid_name_Parameter.Value = Grid_name;

            delete_cmd.Connection = cn;
            delete_cmd.ExecuteNonQuery();
        }//public void delete_one_gridlayout(string Grid_name, string Form_name, int _company, int _current_user_id, SqlDataAdapter da, SqlConnection cn)
        //
        // delete_all_gridlayout
        public void delete_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da, SqlConnection cn)
        {
            // SqlCommand Object
            SqlCommand delete_cmd = new SqlCommand();

            // Removes every saved layout of the given user in the given company, for all forms and
            // grids.
            string SQLString = "Delete From GridLayouts Where Company = @Company AND AppUser_id = @AppUser_id";
            delete_cmd.CommandText = SQLString;

            SqlParameter Company_Parameter = delete_cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company_Parameter.Direction = ParameterDirection.Input;
            Company_Parameter.Value = _company;

            SqlParameter AppUser_id_Parameter = delete_cmd.Parameters.Add("@AppUser_id", SqlDbType.Int);
            AppUser_id_Parameter.Direction = ParameterDirection.Input;
            AppUser_id_Parameter.Value = _current_user_id;

            delete_cmd.Connection = cn;
            delete_cmd.ExecuteNonQuery();
        }//public void delete_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da, SqlConnection cn)
        //
        public void Dispose()
        {
            // Called when a using block in db_grid_layout_func ends.
            Dispose(true);
        }//public void Dispose()
        //
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                // Dispose objects
                if (disposing)
                { }
                disposing = true;
            }//if(!disposing)
        }//protected void Dispose(bool disposing)
    }//public class db_grid_layout
}//namespace Landaro.DAL
