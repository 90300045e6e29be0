/*
 * Reads and updates user and number series rows for the active company through the shared
 * connection cn and data adapter da. Single-value queries and updates build a parameterized
 * SqlCommand on cn and run it through ExecuteScalar or ExecuteNonQuery. Those helpers open cn only
 * when it is closed and close it again afterwards. Table reads reuse da's SelectCommand instead.
 * Null string arguments are sent as empty strings, and a missing or NULL scalar result maps to 0
 * or false.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// The number series of the active company.
        /// </summary>
        public DataTable GetNumberSeries()
        {
            DataTable dt = new DataTable("NummerSerie");
            // da is shared by other methods, so without this its SelectCommand would still carry
            // the previous call's parameters.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM NummerSerie WHERE Company=@Company ORDER BY Modul, SerieNavn";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// True when the active company has a number series of this module and type.
        /// </summary>
        public bool ErNummerSerieIBrug(string _modul, string type)
        {
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM NummerSerie WHERE Company=@Company AND Modul=@Modul AND Type=@Type", cn);
            cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            cmd.Parameters.AddWithValue("@Modul", _modul ?? "");
            cmd.Parameters.AddWithValue("@Type", type ?? "");
            // COUNT(*) always returns one number, so a module and type with no series gives 0 and
            // false.
            return Convert.ToInt32(ExecuteScalar(cmd)) > 0;
        }

        /// <summary>
        /// Id of the user with this login name, 0 when there is none.
        /// </summary>
        public int GetUsersId(string loginname)
        {
            SqlCommand cmd = new SqlCommand("SELECT Id FROM AppUsers WHERE Loginname=@Loginname", cn);
            cmd.Parameters.AddWithValue("@Loginname", loginname ?? "");
            object result = ExecuteScalar(cmd);
            // No matching login makes ExecuteScalar return null, and a NULL Id returns DBNull;
            // both give 0.
            return (result == null || result == DBNull.Value) ? 0 : Convert.ToInt32(result);
        }

        /// <summary>
        /// Employee id of the current user, 0 when the user has none.
        /// </summary>
        public int GetMearbejderId()
        {
            SqlCommand cmd = new SqlCommand("SELECT MedarbejderId FROM AppUsers WHERE Id=@Id", cn);
            // The user comes from GlobalVar._CurrentUserId, so the result depends on who is logged
            // in, not on an argument.
            cmd.Parameters.AddWithValue("@Id", GlobalVar._CurrentUserId);
            object result = ExecuteScalar(cmd);
            return (result == null || result == DBNull.Value) ? 0 : Convert.ToInt32(result);
        }

        /// <summary>
        /// Whether the user sees his information at the start of the program.
        /// </summary>
        public bool get_show_user_info_at_start(int _current_user_id)
        {
            SqlCommand cmd = new SqlCommand("SELECT show_user_info_at_start FROM AppUsers WHERE Id=@Id", cn);
            cmd.Parameters.AddWithValue("@Id", _current_user_id);
            object result = ExecuteScalar(cmd);
            // The && chain reaches Convert.ToBoolean only for a real value, so an unknown user or
            // a NULL column gives false.
            return result != null && result != DBNull.Value && Convert.ToBoolean(result);
        }

        public bool set_show_user_info_at_start(int _curent_user_id, bool _show_this)
        {
            SqlCommand cmd = new SqlCommand("UPDATE AppUsers SET show_user_info_at_start=@Show WHERE Id=@Id", cn);
            cmd.Parameters.AddWithValue("@Show", _show_this);
            cmd.Parameters.AddWithValue("@Id", _curent_user_id);
            // True only when at least one row changed; an unknown id gives false.
            return ExecuteNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Stores the active company as the user's company.
        /// </summary>
        public bool SetActiveCompany(string loginname)
        {
            SqlCommand cmd = new SqlCommand("UPDATE AppUsers SET ActiveCompany=@Company WHERE Loginname=@Loginname", cn);
            cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            cmd.Parameters.AddWithValue("@Loginname", loginname ?? "");
            return ExecuteNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Marks the user as logged in (InUse) and stamps LastAccess.
        /// </summary>
        public bool SetUserOnline(string loginname)
        {
            // GETDATE() stamps the database server's clock, not the client's.
            SqlCommand cmd = new SqlCommand("UPDATE AppUsers SET InUse=1, LastAccess=GETDATE() WHERE Loginname=@Loginname", cn);
            cmd.Parameters.AddWithValue("@Loginname", loginname ?? "");
            return ExecuteNonQuery(cmd) > 0;
        }

        public bool SetUserOffline(string loginname)
        {
            SqlCommand cmd = new SqlCommand("UPDATE AppUsers SET InUse=0, LastAccess=GETDATE() WHERE Loginname=@Loginname", cn);
            cmd.Parameters.AddWithValue("@Loginname", loginname ?? "");
            return ExecuteNonQuery(cmd) > 0;
        }

        /// <summary>
        /// The user's rights to a module (AppUsersRigths); a missing row or flag gives no right.
        /// </summary>
        public void HasAccess(int userid, string userrole, string accesslevel, ref bool access, ref bool create, ref bool change, ref bool delete)
        {
            DataTable dt = new DataTable("AppUsersRigths");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT Access, CreateRec, ChangeRec, DeleteRec FROM AppUsersRigths WHERE UserId=@UserId AND Module=@Module";
            da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
            da.SelectCommand.Parameters.AddWithValue("@Module", accesslevel ?? "");
            da.Fill(dt);

            // All four flags are reset before the lookup, so a user with no row for the module
            // ends with no rights, whatever the caller passed in.
            access = create = change = delete = false;
            if (dt.Rows.Count > 0)
            {
                // If several rows match, only the first is used.
                DataRow r = dt.Rows[0];
                access = r["Access"] != DBNull.Value && Convert.ToBoolean(r["Access"]);
                create = r["CreateRec"] != DBNull.Value && Convert.ToBoolean(r["CreateRec"]);
                change = r["ChangeRec"] != DBNull.Value && Convert.ToBoolean(r["ChangeRec"]);
                delete = r["DeleteRec"] != DBNull.Value && Convert.ToBoolean(r["DeleteRec"]);
            }
        }

        /// <summary>
        /// The digits with their modulus 10 check digit appended (weights 2, 1, 2, ... from the
        /// right, as in payment ids).
        /// </summary>
        public string CalcCheckCiffer(string _input)
        {
            int sum = 0;
            int weight = 2;
            // Walks from the rightmost digit. Example "1234": 4×2=8, 3×1=3, 2×2=4, 1×1=1, sum 16,
            // check digit (10−6)%10=4, result "12344". An empty input skips the loop and gets "0"
            // appended.
            for (int i = _input.Length - 1; i >= 0; i--)
            {
                int product = (_input[i] - '0') * weight;
                // Adds the digits of the product. A product is at most 9×2=18, so 7×2=14 counts as
                // 1+4=5.
                sum += product / 10 + product % 10;
                weight = weight == 2 ? 1 : 2;
            }
            // The outer % 10 turns a sum that is already a multiple of 10 into check digit 0
            // instead of 10.
            return _input + ((10 - sum % 10) % 10).ToString();
        }

        private object ExecuteScalar(SqlCommand cmd)
        {
            // A connection the caller already opened is left open. One opened here is closed in
            // finally, even when the command throws.
            bool wasClosed = cn.State != ConnectionState.Open;
            if (wasClosed) cn.Open();
            try { return cmd.ExecuteScalar(); }
            finally { if (wasClosed) cn.Close(); }
        }

        private int ExecuteNonQuery(SqlCommand cmd)
        {
            bool wasClosed = cn.State != ConnectionState.Open;
            if (wasClosed) cn.Open();
            // Returns the number of affected rows, which the update methods compare with 0.
            try { return cmd.ExecuteNonQuery(); }
            finally { if (wasClosed) cn.Close(); }
        }
    }
}
