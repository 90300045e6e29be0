/*
 * Manages a per-company mail queue in MailService_queue and reads mail settings and SMTP rows,
 * using a caller-supplied SqlDataAdapter plus an open SqlConnection for writes. create_email
 * stores a mail file as bytes in a status 0 row of the current user. The claim methods run UPDATE
 * ... OUTPUT inserted.* through Fill, changing and returning rows in one statement. Other methods
 * count, list, restatus with an appended note, or delete rows by status, and ready_to_send reports
 * whether any row sits in status 1 or 2. Queries are scoped by GlobalVar.ActiveId, and user
 * queries also by GlobalVar._CurrentUserId.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using ToolLib.Excel;
using ToolLib.Word;
using System.Text.RegularExpressions;

namespace Landaro.DAL
{
    public class db_mailservice : IDisposable
    {
        public db_mailservice()
        {
        }

        #region get methods

        /// <summary>
        /// Returns the active company's settings rows. When ActiveId is 0 no query runs and the
        /// table comes back empty with no columns, so callers must check Rows.Count before reading
        /// fields.
        /// </summary>
        public DataTable get_mailservice_settings(SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_settings");

            if (GlobalVar.ActiveId != 0)
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;

                // Get mailservice
                string sql = "SELECT * FROM MailService_settings WHERE Company= " + GlobalVar.ActiveId.ToString();
                da.SelectCommand.CommandText = sql;
                da.Fill(_dataTable);
            }

            return _dataTable;
        }

        /// <summary>
        /// Lists every SMTP row of the active company in whatever order the server returns, since
        /// there is no ORDER BY.
        /// </summary>
        public DataTable get_all_smtp(SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_smtp");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // Get SMTP
            string sql = "SELECT * FROM MailService_smtp WHERE Company= " + GlobalVar.ActiveId.ToString();
            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Matches the id only inside the active company, so an id belonging to another company
        /// yields an empty table.
        /// </summary>
        public DataTable get_smtp_on_id(int id, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_smtp");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // Get SMTP
            string sql = "SELECT * FROM MailService_smtp WHERE Company= " + GlobalVar.ActiveId.ToString() + " AND id = " + id;
            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }
        #endregion

        #region insert methods

        /// <summary>
        /// Queues one mail for the current user and returns the new row id, or 0 when the insert or
        /// reading the id fails. cn must already be open, because the command is executed directly
        /// rather than through Fill.
        /// </summary>
        public int create_email(byte[] arr, int mailform_id, string came_from, string note, SqlDataAdapter da, SqlConnection cn)
        {
            //---------------------
            // INSERT
            //---------------------
            string sql = "INSERT INTO MailService_queue (Company, status, mailform_id, came_from, mail_file, note, c_by, m_by ) " +
                            "VALUES(@Company_id, @status, @mailform_id, @came_from, @mail_file, @note, @c_by, @c_by); " +
                            "SELECT CAST(SCOPE_IDENTITY() AS int)";
            // A fresh command replaces any earlier InsertCommand on the adapter, so parameters
            // from previous inserts cannot linger.
            da.InsertCommand = cn.CreateCommand();

            da.InsertCommand.Parameters.Clear();
            da.InsertCommand.CommandType = CommandType.Text;
            da.InsertCommand.CommandText = sql;

            //1
            SqlParameter param_1 = da.InsertCommand.Parameters.Add("@Company_id", SqlDbType.Int);
            param_1.Direction = ParameterDirection.Input;
            param_1.Value = GlobalVar.ActiveId;

            //2
            SqlParameter param_2 = da.InsertCommand.Parameters.Add("@status", SqlDbType.Int);
            param_2.Direction = ParameterDirection.Input;
            // New rows start at status 0, which is the status get_next_email_on_user claims.
            param_2.Value = 0;

            //3
            SqlParameter param_3 = da.InsertCommand.Parameters.Add("@mailform_id", SqlDbType.Int);
            param_3.Direction = ParameterDirection.Input;
            param_3.Value = mailform_id;

            //4
            SqlParameter param_4 = da.InsertCommand.Parameters.Add("@came_from", SqlDbType.VarChar);
            param_4.Direction = ParameterDirection.Input;
            param_4.Value = came_from;

            //5
            SqlParameter param_5 = da.InsertCommand.Parameters.Add("@mail_file", SqlDbType.Binary);
            param_5.Direction = ParameterDirection.Input;
            param_5.Value = arr;

            //6
            SqlParameter param_6 = da.InsertCommand.Parameters.Add("@note", SqlDbType.VarChar);
            param_6.Direction = ParameterDirection.Input;
            // Two line breaks are appended so that notes later added by change_email_status
            // without clear_note start after a blank line.
            param_6.Value = note + Environment.NewLine + Environment.NewLine;

            SqlParameter param_7 = da.InsertCommand.Parameters.Add("@c_by", SqlDbType.Int);
            param_7.Direction = ParameterDirection.Input;
            // The single @c_by parameter fills both c_by and m_by, so the creator and last
            // modifier start equal.
            param_7.Value = GlobalVar._CurrentUserId;

            try
            {
                // The id is read as the first column of the first result row, which the trailing
                // SELECT of SCOPE_IDENTITY() supplies unless a table trigger returns a row first.
                // If nothing comes back, ToString on null throws and the catch returns 0.
                object id = (object)da.InsertCommand.ExecuteScalar().ToString();

                // try to convert id to int
                int idInt = 0;
                // TryParse leaves idInt at 0 for text that is not an integer, giving the same
                // result as a failed insert.
                int.TryParse(id.ToString(), out idInt);

                return idInt;
            }
            catch (Exception _error)
            {
                // The exception is discarded, so callers see only the 0 and must treat it as
                // failure.
                return 0;
            }

        }
        #endregion

        #region update methods

        /// <summary>
        /// Claims one status 0 mail of the current user by setting it to change_status_to, and
        /// returns the changed row through OUTPUT inserted.*. With no waiting mail the table is
        /// empty. Which row TOP(1) picks is not fixed, since the statement has no ORDER BY.
        /// </summary>
        public DataTable get_next_email_on_user(int change_status_to, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "UPDATE top(1) MailService_queue SET status = " + change_status_to + " OUTPUT inserted.* " +
                                "WHERE Company= " + GlobalVar.ActiveId + " AND c_by = " + GlobalVar._CurrentUserId +
                                " AND status = 0";
            // The UPDATE sits in SelectCommand because Fill executes it and loads the OUTPUT rows
            // as an ordinary result set.
            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Moves every mail of the current user that matches the status list to change_status_to
        /// and returns the rows as changed. An empty list adds no status filter, so all of the
        /// user's mails move, and a null array throws on Length.
        /// </summary>
        public DataTable get_all_emails_on_user_and_upd_status(int[] status, int change_status_to, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "UPDATE MailService_queue SET status = " + change_status_to + " OUTPUT inserted.* " +
                                "WHERE Company= " + GlobalVar.ActiveId + " AND c_by = " + GlobalVar._CurrentUserId + " ";


            // Builds an OR group over the listed statuses; for {1, 4} the SQL gains AND (status =
            // 1 OR status = 4 ). The parentheses keep the ORs from escaping the Company and c_by
            // conditions.
            if (status.Length > 0)
            {
                bool firstOne = true;
                foreach (int st in status)
                {
                    if (firstOne)
                    {
                        sql += "AND (status = " + st + " ";
                        firstOne = false;
                    }
                    else
                        sql += "OR status = " + st + " ";
                }

                sql += ")";
            }

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        public DataTable get_top_emails_on_user_and_upd_status(int[] status, int change_status_to, int top, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // TOP(top) caps how many matching rows change. A value of 0 changes none, and a
            // negative value makes the server reject the statement.
            string sql = "UPDATE TOP(" + top + ") MailService_queue SET status = " + change_status_to + " OUTPUT inserted.* " +
                                "WHERE Company= " + GlobalVar.ActiveId + " AND c_by = " + GlobalVar._CurrentUserId + " ";


            if (status.Length > 0)
            {
                bool firstOne = true;
                foreach (int st in status)
                {
                    if (firstOne)
                    {
                        sql += "AND (status = " + st + " ";
                        firstOne = false;
                    }
                    else
                        sql += "OR status = " + st + " ";
                }

                sql += ")";
            }

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }
        #endregion

        #region get methods

        /// <summary>
        /// Lists the company's mails from every user, including mail_file, filtered by the status
        /// list when it is not empty.
        /// </summary>
        public DataTable get_all_emails(int[] status, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "SELECT * FROM MailService_queue WHERE Company = " + GlobalVar.ActiveId + " ";

            if (status.Length > 0)
            {
                bool firstOne = true;
                foreach (int st in status)
                {
                    if (firstOne)
                    {
                        sql += "AND (status = " + st + " ";
                        firstOne = false;
                    }
                    else
                        sql += "OR status = " + st + " ";
                }

                sql += ")";
            }

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Counts the company's mails in the listed statuses. COUNT always yields exactly one row,
        /// so Rows[0] exists whenever the query succeeds, and it holds 0 when nothing matches.
        /// </summary>
        public int get_email_count(int[] status, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "SELECT COUNT(id) AS row_count FROM MailService_queue WHERE (Company = " + GlobalVar.ActiveId + ") ";

            if (status.Length > 0)
            {
                bool firstOne = true;
                foreach (int st in status)
                {
                    if (firstOne)
                    {
                        sql += "AND (status = " + st + " ";
                        firstOne = false;
                    }
                    else
                        sql += "OR status = " + st + " ";
                }

                sql += ")";
            }

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            int row_count = 0;
            int.TryParse(_dataTable.Rows[0]["row_count"].ToString(), out row_count);

            return row_count;
        }

        /// <summary>
        /// Same as get_all_emails, but only rows created by the current user.
        /// </summary>
        public DataTable get_all_emails_on_user(int[] status, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "SELECT * FROM MailService_queue WHERE Company = " + GlobalVar.ActiveId + " AND c_by = " + GlobalVar._CurrentUserId + " ";

            if (status.Length > 0)
            {
                bool firstOne = true;
                foreach (int st in status)
                {
                    if (firstOne)
                    {
                        sql += "AND (status = " + st + " ";
                        firstOne = false;
                    }
                    else
                        sql += "OR status = " + st + " ";
                }

                sql += ")";
            }

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Same as get_email_count, restricted to the current user's rows.
        /// </summary>
        public int get_user_email_count(int[] status, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "SELECT COUNT(id) AS row_count FROM MailService_queue WHERE (Company = " + GlobalVar.ActiveId + ") AND (c_by = " + GlobalVar._CurrentUserId + ") ";

            if (status.Length > 0)
            {
                bool firstOne = true;
                foreach (int st in status)
                {
                    if (firstOne)
                    {
                        sql += "AND (status = " + st + " ";
                        firstOne = false;
                    }
                    else
                        sql += "OR status = " + st + " ";
                }

                sql += ")";
            }

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            int row_count = 0;
            int.TryParse(_dataTable.Rows[0]["row_count"].ToString(), out row_count);

            return row_count;
        }
        #endregion

        #region update methods

        /// <summary>
        /// Sets one mail's status and either replaces its note (clear_note) or appends to it.
        /// Returns true when the statement ran without an exception, even if no row had that id in
        /// the active company. cn must be open.
        /// </summary>
        public bool change_email_status(int id, int status, string note, bool clear_note, SqlDataAdapter da, SqlConnection cn)
        {
            bool done = false;

            //---------------------
            // UPDATE
            //---------------------
            string sql = "";
            // Appending uses note + @note, so under SQL Server's default null concatenation a row
            // whose note is NULL keeps a NULL note.
            if (clear_note)
                sql = "UPDATE MailService_queue SET status = @status, note = @note Where id = @id and Company = @Company";
            else
                sql = "UPDATE MailService_queue SET status = @status, note = note + @note Where id = @id and Company = @Company";


            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = sql;

            SqlParameter param_22 = da.UpdateCommand.Parameters.Add("@id", SqlDbType.Int);
            param_22.Direction = ParameterDirection.Input;
            param_22.Value = id;

            SqlParameter param_7 = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_7.Direction = ParameterDirection.Input;
            param_7.Value = GlobalVar.ActiveId;

            SqlParameter param_2 = da.UpdateCommand.Parameters.Add("@status", SqlDbType.Int);
            param_2.Direction = ParameterDirection.Input;
            param_2.Value = status;

            // The note is framed as a dashed separator line, the text, and then the local short
            // date and time in brackets. For note "sent" this gives the dashes, a newline, sent
            // (date time) and a newline, with the format following the current culture.
            string noteTXT = "----------------------------------------------------------" + Environment.NewLine + note + " (" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + ")" + Environment.NewLine;
            SqlParameter param_6 = da.UpdateCommand.Parameters.Add("@note", SqlDbType.VarChar);
            param_6.Direction = ParameterDirection.Input;
            param_6.Value = noteTXT;




            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                done = true;
            }
            catch (Exception _error)
            {
                done = false;
            }

            return done;
        }

        public bool change_email_status_on_status(int id, int status, string note, bool clear_note, SqlDataAdapter da, SqlConnection cn)
        {
            bool done = false;

            //---------------------
            // UPDATE
            //---------------------
            string sql = "";
            if (clear_note)
                sql = "UPDATE MailService_queue SET status = @to_status, note = @note Where status = @from_status and Company = @Company";
            else
                sql = "UPDATE MailService_queue SET status = @to_status, note = note + @note Where status = @from_status and Company = @Company";


            // A new UpdateCommand is created per call, replacing the one set by any earlier
            // update, so the two methods never share parameters.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = sql;

            SqlParameter param_22 = da.UpdateCommand.Parameters.Add("@from_status", SqlDbType.Int);
            param_22.Direction = ParameterDirection.Input;
            param_22.Value = id;

            SqlParameter param_7 = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_7.Direction = ParameterDirection.Input;
            param_7.Value = GlobalVar.ActiveId;

            SqlParameter param_2 = da.UpdateCommand.Parameters.Add("@to_status", SqlDbType.Int);
            param_2.Direction = ParameterDirection.Input;
            param_2.Value = status;

            string noteTXT = "----------------------------------------------------------" + Environment.NewLine + note + " (" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + ")" + Environment.NewLine;
            SqlParameter param_6 = da.UpdateCommand.Parameters.Add("@note", SqlDbType.VarChar);
            param_6.Direction = ParameterDirection.Input;
            param_6.Value = noteTXT;




            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                done = true;
            }
            catch (Exception _error)
            {
                done = false;
            }

            return done;
        }

        /// <summary>
        /// Removes every queued mail of the active company in that status, across all users.
        /// Returns false on any exception and true otherwise, however many rows were deleted.
        /// </summary>
        public bool delete_email_on_status(int status, SqlDataAdapter da, SqlConnection cn)
        {
            bool done = false;

            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            //---------------------
            // DELETE
            //---------------------
            string sql = "DELETE FROM [dbo].[MailService_queue] WHERE Company = " + GlobalVar.ActiveId + " AND status = " + status;

            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = sql;

            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                done = true;
            }
            catch
            {
                done = false;
            }
            return done;
        }

        #endregion

        /// <summary>
        /// Returns true only when the company has no mail in status 1 or 2 for any user; a single
        /// such row is enough to return false.
        /// </summary>
        public bool ready_to_send(SqlDataAdapter da)
        {
            bool ready_to_see = false;

            DataTable _dataTable = new DataTable("MailService_queue");

            //----------------------------
            // SELECT FROM MailService_queue
            //----------------------------
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql2 = "SELECT * FROM MailService_queue WHERE Company= " + GlobalVar.ActiveId + " AND (status = 1 OR status = 2);";
            da.SelectCommand.CommandText = sql2;
            da.Fill(_dataTable);

            if (_dataTable.Rows.Count == 0)
                ready_to_see = true;
            else
                ready_to_see = false;

            return ready_to_see;
        }

        /// <summary>
        /// Lists mails without the mail_file column, optionally filtered by status and sorted.
        /// </summary>
        public DataTable get_all_emails_on_status(int[] status, string order_by, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // remove mail_file from select, to gatter less data
            string sql = "SELECT id, Company, status, mailform_id, came_from, note, c_by, c_date, m_by, m_date FROM MailService_queue WHERE Company = " + GlobalVar.ActiveId + " ";

            if (status.Length > 0)
            {
                bool firstOne = true;
                foreach (int st in status)
                {
                    if (firstOne)
                    {
                        sql += "AND (status = " + st + " ";
                        firstOne = false;
                    }
                    else
                        sql += "OR status = " + st + " ";
                }

                sql += ")";
            }

            // order_by is appended only if it consists of letters, digits, underscores, brackets,
            // dots, commas and whitespace. c_date DESC passes, while a value containing a
            // semicolon or quote is dropped and the rows come back unsorted. After a status group
            // the text joins as )ORDER BY, which the server accepts.
            if (!String.IsNullOrEmpty(order_by) && Regex.IsMatch(order_by, @"^[A-Za-z0-9_\[\]\.,\s]+$"))
                sql += "ORDER BY " + order_by;

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Returns all columns of one mail, mail_file included, and an id outside the active
        /// company gives an empty table.
        /// </summary>
        public DataTable get_all_emails_on_id(int id, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("MailService_queue");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "SELECT * FROM MailService_queue WHERE Company = " + GlobalVar.ActiveId + " AND id = " + id + " ";

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// The class holds no fields, so disposing frees nothing; it lets callers use the class in
        /// a using block.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        // use this in derived class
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
    }
}
