/*
 * Reads CRM tables for the company in GlobalVar.ActiveId: contacts, keywords, activity and action
 * types, actions and activities. Most methods take an SqlDataAdapter owned by the caller, clear
 * its parameters, overwrite its select text and fill a new DataTable. The caller therefore
 * controls the connection, and one adapter can serve calls one after another. The name, icon and
 * in-use lookups instead build their own clsConnectSqlServer connection and SqlCommand, log errors
 * through Log_files and return a fallback value rather than throwing. db_CRM keeps no state, and
 * its Dispose methods do nothing.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Utilities.DatabaseLogin;
using Landaro.Utilities.Licens;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields. The caller owns every adapter and connection passed in, so disposing a
    /// db_CRM releases nothing.
    /// </summary>
    public class db_CRM : IDisposable
    {
        public db_CRM() { }


        // #############################################
        // GET CRM
        // #############################################
        /// <summary>
        /// Get all CRM
        /// </summary>
        public DataTable get_CRM_kartotek(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMContacts");
            da.SelectCommand.Parameters.Clear();
            // CommandType is set back to Text because the caller may have used the same adapter
            // with another command type.
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns every contact of the active company, unordered, with all columns.
            da.SelectCommand.CommandText = "SELECT * FROM CRMContacts WHERE Company = " + GlobalVar.ActiveId.ToString();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get CRM by ID
        /// </summary>
        public DataTable get_CRM_kartotek(string _accountNo, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMContacts");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM CRMContacts WHERE Company = @Company AND DebtorNo = @DebtorNo";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            // A null account number is sent as the empty string, so it matches rows whose DebtorNo
            // is '' and never rows where DebtorNo is NULL.
            da.SelectCommand.Parameters.AddWithValue("@DebtorNo", _accountNo ?? "");
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Looks contacts up by the numeric id column instead of the account number.
        /// </summary>
        public DataTable get_CRM_kartotek(Int32 _crmNo, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMContacts");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Matches on the id column, with the number appended into the SQL text.
            da.SelectCommand.CommandText = "SELECT * FROM CRMContacts WHERE Company = " + GlobalVar.ActiveId.ToString() +
                " AND id=" + _crmNo ?? "";
            da.Fill(dt);
            return dt;
        }

        /// <summary> 
        /// Get CRM keywords
        /// </summary>
        public DataTable get_CRM_keywords(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMKeywords");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only keywords with ActiveNow=1 are returned, sorted by CrmKeyWord;
            // get_all_CRM_keywords below drops both the filter and the sort.
            da.SelectCommand.CommandText = "SELECT * FROM CRMKeywords WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND ActiveNow=1 ORDER BY CrmKeyWord";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get ALL CRM keywords
        /// </summary>
        public DataTable get_all_CRM_keywords(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMKeywords");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM CRMKeywords WHERE Company = " + GlobalVar.ActiveId.ToString();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get CRM organisations and person keywords
        /// </summary>
        public DataTable get_CRM_contacts_keywords(SqlDataAdapter da)  
        {
            DataTable dt = new DataTable("CRMContactsKeywords");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns all CRMContactsKeywords rows of the active company, with no ordering.
            da.SelectCommand.CommandText = "SELECT * FROM CRMContactsKeywords WHERE Company = " + GlobalVar.ActiveId.ToString();
            da.Fill(dt);
            return dt;
        }      
       
        public DataTable get_CRM_activity_type(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMActivityType");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns every CRMActivityType row of the active company; get_activitys_type_name
            // reads names from the same table.
            da.SelectCommand.CommandText = "SELECT * FROM CRMActivityType WHERE Company = " + GlobalVar.ActiveId.ToString();
            da.Fill(dt);
            return dt;
        }


        // #############################################
        // GET CRM action Types
        // #############################################
        /// <summary>
        /// Get CRM action types
        /// </summary>
        public DataTable get_CRM_action_types(Int32 _actionsTypeId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMActionTypes");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This overload matches one Id; the overload below returns every action type of the
            // company.
            da.SelectCommand.CommandText = "SELECT * FROM CRMActionTypes WHERE Company = " + GlobalVar.ActiveId.ToString() +
                " AND Id=" + _actionsTypeId ?? "";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get CRM action types
        /// </summary>
        public DataTable get_CRM_action_types(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMActionTypes");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM CRMActionTypes WHERE Company = " + GlobalVar.ActiveId.ToString();
            da.Fill(dt);
            return dt;
        }


        // #############################################
        // GET CRM actions
        // #############################################
        /// <summary>
        /// Get CRM actions
        /// </summary>
        public DataTable get_CRM_actions(Int32 _activityId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMActions");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns the actions of one activity, newest Created first.
            da.SelectCommand.CommandText = "SELECT * FROM CRMActions WHERE Company = " + GlobalVar.ActiveId.ToString() +
                " AND CRMActivitysId=" + _activityId + " ORDER BY Created DESC";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get CRM actions by id
        /// </summary>
        public DataTable get_CRM_actions_by_id(Int32 _actionId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMActions");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Filters on a single id, so the ORDER BY only matters if ids repeat.
            da.SelectCommand.CommandText = "SELECT * FROM CRMActions WHERE Company = " + GlobalVar.ActiveId.ToString() + 
                " AND id=" + _actionId + " ORDER BY Created DESC";
            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Get CRM activitys
        /// </summary>
        public DataTable get_CRM_activitys(Int32 _ansvarlig_id, bool _get_ended, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMActivitys");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sSQLcmd = "";
            // An _ansvarlig_id of 0 or less drops the MedarbejderId filter and returns activities
            // for every MedarbejderId in the company.
            if (_ansvarlig_id > 0)
            {
                sSQLcmd = "SELECT * FROM CRMActivitys WHERE Company = " + GlobalVar.ActiveId.ToString() +
                    " AND MedarbejderId=" + _ansvarlig_id + "";
            }
            else
            {
                sSQLcmd = "SELECT * FROM CRMActivitys WHERE Company = " + GlobalVar.ActiveId.ToString() + "";
            }

            // The Afsluttet filter is appended before ORDER BY because both branches end the
            // statement. For _ansvarlig_id 7 and _get_ended false, the text ends "AND
            // MedarbejderId=7 AND Afsluttet=0 ORDER BY Followup".
            if (!_get_ended)
            {
                sSQLcmd += " AND Afsluttet=0 ORDER BY Followup";
            }
            else
            {
                // With _get_ended true, rows with any Afsluttet value are returned.
                sSQLcmd += " ORDER BY Followup";
            }

            // The text is assigned only after both branches have run, so the adapter is never
            // filled with a partial statement.
            da.SelectCommand.CommandText = sSQLcmd;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get CRM activitys
        /// </summary>
        public DataTable get_CRM_activitys(Int32 _contactId, Int32 _ansvarlig_id, bool _get_ended, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("CRMActivitys");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sSQLcmd = "";
            // Uses the same branching as the overload above, plus a CrmContactsId filter that
            // always applies.
            if (_ansvarlig_id > 0)
            {
                sSQLcmd = "SELECT * FROM CRMActivitys WHERE Company=" + GlobalVar.ActiveId.ToString() +
                    " AND CrmContactsId=" + _contactId + " AND MedarbejderId=" + _ansvarlig_id + "";
            }
            else
            {
                sSQLcmd = "SELECT * FROM CRMActivitys WHERE Company=" + GlobalVar.ActiveId.ToString() +
                    " AND CrmContactsId=" + _contactId + "";
            }

            // For contact 3, _ansvarlig_id 0 and _get_ended true, the text is "...Company=N AND
            // CrmContactsId=3 ORDER BY Followup".
            if (!_get_ended)
            {
                sSQLcmd += " AND Afsluttet=0 ORDER BY Followup";
            }
            else
            {
                sSQLcmd += " ORDER BY Followup";
            }

            da.SelectCommand.CommandText = sSQLcmd;
            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Get CRM action type name
        /// </summary>
        public string get_action_type_name(int _actionTypeId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            clsConnectSqlServer iCP3 = new clsConnectSqlServer();
            clsSingleQuote SQ = new clsSingleQuote();
            // Looks up by Id alone, without the Company filter that the table-returning methods
            // use.
            SqlCommand cmd3 = new SqlCommand("SELECT Text FROM CRMActionTypes WHERE Id = @Id  ", iCP3.sqlCon);

            // The id is bound as a typed int parameter rather than appended to the SQL text.
            SqlParameter @Id = cmd3.Parameters.Add("@Id", SqlDbType.Int);
            @Id.Direction = ParameterDirection.Input;
            @Id.Value = _actionTypeId;

            string s_actionTypeName = "";

            try
            {
                iCP3.connect();
                // The command is given sqlCon again after connect(), so it uses whatever
                // connection object sqlCon holds once connected.
                cmd3.Connection = iCP3.sqlCon;
                SqlDataReader dr = cmd3.ExecuteReader();

                // Only the first row is read; with no rows the empty string is returned.
                if (dr.HasRows)
                {
                    dr.Read();
                    // GetString throws on a NULL Text, which lands in the catch and still returns
                    // the empty string.
                    s_actionTypeName = dr.GetString(dr.GetOrdinal("Text"));
                }
                return s_actionTypeName;
            }
            catch (Exception ex3)
            {
                // The log label is DateTime.Now in the current culture's format, with slashes and
                // spaces turned into underscores and colons dropped.
                Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                                "DBC.cs GetActionTypeName (#SQLconnect)", ex3, "");
                return s_actionTypeName;
            }
            finally
            {
                // The finally runs on both return paths, so the connection is closed and the
                // command disposed whether the read worked or not.
                iCP3.disConnect();
                cmd3.Dispose();
            }
        }

        /// <summary>
        /// Get icon from CRM action type
        /// </summary>
        public System.Drawing.Image get_action_type_icon(Int32 _activityTypeId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            clsConnectSqlServer iCP3 = new clsConnectSqlServer();
            clsSingleQuote SQ = new clsSingleQuote();
            // Follows the same connection and Id-only lookup pattern as get_action_type_name, but
            // reads the ImagesIcon column instead of Text.
            SqlCommand cmd3 = new SqlCommand("SELECT ImagesIcon FROM CRMActionTypes WHERE Id = @Id  ", iCP3.sqlCon);

            SqlParameter @Id = cmd3.Parameters.Add("@Id", SqlDbType.Int);
            @Id.Direction = ParameterDirection.Input;
            @Id.Value = _activityTypeId;

            System.Drawing.Image im = null;

            try
            {
                iCP3.connect();
                cmd3.Connection = iCP3.sqlCon;
                SqlDataReader dr = cmd3.ExecuteReader();

                // Load copies every row into dt. ToolLib.ToolCase.GetImagesFromDataTable then
                // takes the image from row 0, column ImagesIcon.
                dt.Load(dr);
                im = ToolLib.ToolCase.GetImagesFromDataTable(dt, 0, "ImagesIcon");
                return im;
            }
            catch (Exception ex3)
            {
                Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                                "DBDebitor.cs GetActionTypeIcon (#SQLconnect)", ex3, "");
                // im is still null when any step in the try throws, so callers must handle a null
                // image.
                return im;
            }
            finally
            {
                iCP3.disConnect();
                cmd3.Dispose();
            }
        }

        /// <summary>
        /// Get CRM activitys type name
        /// </summary>
        public string get_activitys_type_name(int _activityTypeId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            clsConnectSqlServer iCP3 = new clsConnectSqlServer();
            clsSingleQuote SQ = new clsSingleQuote();
            // Reads TypeText from CRMActivityType, not from CRMActionTypes as the two methods
            // above do.
            SqlCommand cmd3 = new SqlCommand("SELECT TypeText FROM CRMActivityType WHERE Id = @Id  ", iCP3.sqlCon);

            SqlParameter @Id = cmd3.Parameters.Add("@Id", SqlDbType.Int);
            @Id.Direction = ParameterDirection.Input;
            @Id.Value = _activityTypeId;

            string s_activityTypeName = "";

            try
            {
                // connect() is inside the try, so a failed connection is logged and returns the
                // empty string, and disConnect still runs in the finally.
                iCP3.connect();
                cmd3.Connection = iCP3.sqlCon;
                SqlDataReader dr = cmd3.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();
                    // As in get_action_type_name, only the first row counts, and a NULL TypeText
                    // ends up as the empty string through the catch.
                    s_activityTypeName = dr.GetString(dr.GetOrdinal("TypeText"));
                }
                return s_activityTypeName;
            }
            catch (Exception ex3)
            {
                Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                                "DBDebitor.cs GetActivitysTypeName (#SQLconnect)", ex3, "");
                return s_activityTypeName;
            }
            finally
            {
                iCP3.disConnect();
                cmd3.Dispose();
            }
        }

        /// <summary>
        /// Check if action type is used in action
        /// </summary>
        public bool is_action_type_used_in_action(int _actionTypeId, SqlDataAdapter da)
        {
            clsConnectSqlServer iCP3 = new clsConnectSqlServer();
            clsSingleQuote SQ = new clsSingleQuote();
            // Returns false only when the query runs and finds no CRMActions row with this type
            // id.
            SqlCommand cmd3 = new SqlCommand("SELECT Id FROM CRMActions WHERE CRMActionTypeId = @CRMActionTypeId  ", iCP3.sqlCon);

            SqlParameter @CRMActionTypeId = cmd3.Parameters.Add("@CRMActionTypeId", SqlDbType.Int);
            @CRMActionTypeId.Direction = ParameterDirection.Input;
            @CRMActionTypeId.Value = _actionTypeId;

            bool b_actionTypeInUsed = false;

            try
            {
                iCP3.connect();
                cmd3.Connection = iCP3.sqlCon;
                // The reader is only checked for rows; no row is read.
                SqlDataReader dr = cmd3.ExecuteReader();

                // Any matching row, in any company, counts as in use; an error returns true,
                // which reads as "in use".
                if (dr.HasRows)
                {
                    
                    b_actionTypeInUsed = true;
                }
                return b_actionTypeInUsed;
            }
            catch (Exception ex3)
            {
                Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                                "DBDebitor.cs IsActionTypeUsedInAction (#SQLconnect)", ex3, "");
                return true;
            }
            finally
            {
                iCP3.disConnect();
                cmd3.Dispose();
            }
        }


        /// <summary>
        /// Empty, because db_CRM owns nothing to release.
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
        }

        ~db_CRM()
        {
            // The finalizer calls Dispose(false), which does nothing, since the class holds no
            // resources.
            Dispose(false);
        }
    }
}
