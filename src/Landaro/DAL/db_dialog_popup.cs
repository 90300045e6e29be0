using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Stores and reads popup messages for the current user and active company, using a
    /// caller-supplied adapter and connection.
    /// </summary>
    public class db_dialog_popup : IDisposable
    {
        /// <summary>
        /// Get dialog records by user
        /// </summary>
        public DataTable get_dialog_popup(int top, SqlDataAdapter da)
        {


            // Returns at most top rows, newest first. The adapter's SelectCommand must already
            // exist.
            DataTable dt_result = new DataTable("dialog_popup_messages");

            // clear parameters
            da.SelectCommand.Parameters.Clear();
            // Sets the type of command text
            da.SelectCommand.CommandType = CommandType.Text;
            // Sets the Query
            
            
            da.SelectCommand.CommandText = "SELECT TOP (@top) caption, [text], footer, [key], c_date " +
                                           "FROM dialog_popup_messages " +
                                           "WHERE c_by = @c_by" +
                                           " AND Company = @Company" +
                                           " ORDER BY c_date DESC";
            // AddWithValue infers the types from the values. TOP takes a parameter only because it
            // is in parentheses; a negative top makes the query fail.
            da.SelectCommand.Parameters.AddWithValue("@top", top);
            da.SelectCommand.Parameters.AddWithValue("@c_by", GlobalVar._CurrentUserId);
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

            // Fill DataTable
            da.Fill(dt_result);
            return dt_result;
        }//## get_dialog_popup


        /// <summary>
        /// Create
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="text"></param>
        /// <param name="footer"></param>
        /// <param name="key"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        public int add_dialog_popup(string caption, string text, string footer, string key, SqlDataAdapter da, SqlConnection cn)
        {
            // Create databale
            DataTable dt_result = new DataTable("dialog_popup_messages");

            // Sql
            string sql =
                        "Insert Into dialog_popup_messages (Company, caption, [text], footer, [key], c_by, m_by)" +
                        "  VALUES (@Company, @caption, @text, @footer, @key, @c_by, @m_by)" +
                        "  SELECT SCOPE_IDENTITY()";

            // Add connection
            da.InsertCommand = cn.CreateCommand();

            // clear parameters
            da.InsertCommand.Parameters.Clear();

            // Sets the type of command text
            da.InsertCommand.CommandType = CommandType.Text;

            // Sets the Query
            da.InsertCommand.CommandText = sql;



            // Creator and modifier are both set to the current user, and the company is always the
            // active one, not a caller's choice.
            SqlParameter param_Company = da.InsertCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            param_Company.Value = GlobalVar.ActiveId;


            SqlParameter param_caption = da.InsertCommand.Parameters.Add("@caption", SqlDbType.VarChar);
            param_caption.Direction = ParameterDirection.Input;
            param_caption.Value = caption;


            SqlParameter param_text = da.InsertCommand.Parameters.Add("@text", SqlDbType.VarChar);
            param_text.Direction = ParameterDirection.Input;
            param_text.Value = text;

            SqlParameter param_footer = da.InsertCommand.Parameters.Add("@footer", SqlDbType.VarChar);
            param_footer.Direction = ParameterDirection.Input;
            param_footer.Value = footer;

            SqlParameter param_key = da.InsertCommand.Parameters.Add("@key", SqlDbType.VarChar);
            param_key.Direction = ParameterDirection.Input;
            param_key.Value = key;


            SqlParameter param_c_by = da.InsertCommand.Parameters.Add("@c_by", SqlDbType.Int);
            param_c_by.Direction = ParameterDirection.Input;
            param_c_by.Value = GlobalVar._CurrentUserId;

            SqlParameter param_m_by = da.InsertCommand.Parameters.Add("@m_by", SqlDbType.Int);
            param_m_by.Direction = ParameterDirection.Input;
            param_m_by.Value = GlobalVar._CurrentUserId;

            try
            {
                // The connection must already be open. A null result would make the unbox throw,
                // which is passed on to the caller.
                return (int)(decimal)da.InsertCommand.ExecuteScalar();
            }
            catch (Exception)
            {
                throw;
            }

        }//## add_dialog_popup




        /// <summary>
        /// C#.NET IDisposable interface
        /// C#.NET IDisposable Implementation
        /// </summary>
        /// <see cref="http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.100).aspx"/>
        /// <see cref="http://msdn.microsoft.com/en-us/library/ms244737%28v=vs.85%29.aspx"/>        
        /// <see cref="http://msdn.microsoft.com/en-us/library/System.IDisposable.aspx"/>
        protected void Dispose(bool disposing)
        {
        }//## Dispose




        public void Dispose()
        {
        }//## Dispose


        /// <summary>
        /// Destructor
        /// </summary>
        ~db_dialog_popup() { Dispose(false); }







    }//## 
}
