/*
 * Reads Medarbejder, Medarbejderpris, MedarbKladde and MedarbInternType rows for the active
 * company, plus a report query that joins MedarbInternType to Work_task_lines_Temp over a date
 * range. The constructor fills the shared connection and adapter. Each method then clears the
 * adapter's parameters, sets new command text and fills a fresh DataTable, so all calls run one
 * after another on the same command. Only the username lookup and the report query pass values as
 * parameters, while the other filters are written into the SQL text. Dispose releases the adapter
 * and closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBMedarbejder : IDisposable
    {
        // Variables
        private SqlConnection cn;
        /// <summary>
        /// Shared by all methods, and each call replaces its command text and parameters.
        /// </summary>
        private SqlDataAdapter da;

        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        private string defaultSQL = "SELECT * FROM Medarbejder";

        #region Dataservices Dispose and constructors
        #region constructors

        public DBMedarbejder()
        {
            // Assigns cn and da through the ref arguments. Every method below dereferences
            // da.SelectCommand and depends on this call.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBMedarbejder.cs DBMedarbejder");
        }

        #endregion


        #endregion


        // ******************** Medarbejdere ********************

        public DataTable GetMedarbejdere()
        {
            //Create a Table
            DataTable table = new DataTable("Medarbejder");
            // This clear is needed because @Username, or the date parameters from the report
            // query, would otherwise remain on the shared command.
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM Medarbejder WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY Name";
            
            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetActiveMedarbejdere()
        {
            //Create a Table
            DataTable table = new DataTable("Medarbejder");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Same as GetMedarbejdere, but only rows with IsActive equal to 1 are returned.
            da.SelectCommand.CommandText =
                "SELECT * FROM Medarbejder WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND IsActive=1" +
                "ORDER BY Name";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbejder(int _medarbejderId)
        {
            //Create a Table
            DataTable table = new DataTable("Medarbejder");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Id is compared with the number written inside quotes, for example Id = '42', so only
            // rows with that Id in the active company come back.
            da.SelectCommand.CommandText =
                "SELECT * FROM Medarbejder WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND Id = '" + _medarbejderId.ToString() + "'";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbejder(string _medarbejderUserName)
        {
            //Create a Table
            DataTable table = new DataTable("Medarbejder");
            da.SelectCommand.Parameters.Clear();
            // A null user name is sent as an empty string, so the parameter always has a value.
            // The comparison is plain equality through the parameter, with no wildcards.
            da.SelectCommand.Parameters.Add(new SqlParameter { Direction = ParameterDirection.Input, ParameterName = "@Username", Value = (object)_medarbejderUserName ?? string.Empty, SqlDbType = SqlDbType.NVarChar });

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM Medarbejder WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND Username = @Username";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbejderePriser()
        {
            //Create a Table
            DataTable table = new DataTable("Medarbejderpris");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns every Medarbejderpris row of the active company, with no ordering.
            da.SelectCommand.CommandText =
                "SELECT * FROM Medarbejderpris WHERE Company = " + GlobalVar.ActiveId.ToString();

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbejderePriser(int _medarbejderId)
        {
            //Create a Table
            DataTable table = new DataTable("Medarbejderpris");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Filters on Med_Id, so every Medarbejderpris row with that Med_Id comes back, in no
            // set order.
            da.SelectCommand.CommandText =
                "SELECT * FROM Medarbejderpris WHERE Company = " + GlobalVar.ActiveId.ToString() +
                " AND Med_Id = '" + _medarbejderId.ToString() + "'";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetPosMedarbejder(int _medarbejderId)
        {
            //Create a Table
            DataTable table = new DataTable("Medarbejder");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Looks up by PosUserId rather than Id, so the int passed is matched against that
            // column. An unknown value yields an empty table.
            da.SelectCommand.CommandText =
                "SELECT * FROM Medarbejder WHERE Company = " + GlobalVar.ActiveId.ToString() +
                " AND PosUserId = '" + _medarbejderId.ToString() + "'";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbKladder()
        {
            //Create a Table
            DataTable table = new DataTable("MedarbKladde");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM MedarbKladde WHERE Company = " + GlobalVar.ActiveId.ToString();

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbKladder(int _kladdeId)
        {
            //Create a Table
            DataTable table = new DataTable("MedarbKladde");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Here the id is concatenated without quotes, unlike in GetMedarbejder(int).
            da.SelectCommand.CommandText =
                "SELECT * FROM MedarbKladde WHERE Company = " + GlobalVar.ActiveId.ToString() +" AND Id=" + _kladdeId + " ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbInternTypeAll()
        {
            //Create a Table
            DataTable table = new DataTable("MedarbInternType");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM MedarbInternType WHERE Company = " + GlobalVar.ActiveId.ToString();

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbInternTypeActive()
        {
            //Create a Table
            DataTable table = new DataTable("MedarbInternType");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM MedarbInternType WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND IsActiv=1 ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetMedarbInternTypeById(int _Id)
        {
            //Create a Table
            DataTable table = new DataTable("MedarbInternType");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM MedarbInternType WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND Id=" + _Id + " ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        /// <summary>
        /// For each MedarbInternType whose id equals a Work_task_lines_Temp.work_order_id, returns
        /// the distinct line ids as one comma-separated string in the column
        /// Work_task_lines_Temp_id. Only lines with line_invoiceType 0 and a start_datetime inside
        /// the range count. When list_employees_ids has items, the line's employee_id must also be
        /// one of them.
        /// </summary>
        public DataTable get_MedarbInternType_joinby_Work_task_lines_Temp(DateTime Date_Start, DateTime Date_End, List<int> list_employees_ids)
        {
            DataTable table = new DataTable("MedarbInternType");
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.Parameters.Clear();
            // The start bound is inclusive and is passed as given, including any time of day.
            da.SelectCommand.Parameters.Add(new SqlParameter { Direction = ParameterDirection.Input, ParameterName = "@start_datetime", Value = Date_Start, SqlDbType = SqlDbType.DateTime });
            // One day is added to the end date so that lines starting during the last day are
            // included. The upper bound is exclusive, so a line starting exactly at midnight of
            // the following day does not match. For example, an end date of 2024-01-31 becomes the
            // bound 2024-02-01 00:00.
            da.SelectCommand.Parameters.Add(new SqlParameter { Direction = ParameterDirection.Input, ParameterName = "@end_datetime", Value = Date_End.AddDays(1), SqlDbType = SqlDbType.DateTime });
            
            // STUFF(... FOR XML PATH('') ...) builds the id list: the correlated subquery yields
            // ',' plus the id for each matching line, for example ",12,15,20", and STUFF removes
            // the first character to give "12,15,20". Because the subquery correlates on
            // work_order_id = MedarbInternType.id, each type gets only its own lines.
            string SQLString =
                   "SELECT DISTINCT MedarbInternType.id, MedarbInternType.TypeText, Work_task_lines_Temp.work_order_id, " +
                   "Work_task_lines_Temp_id = STUFF(( " +
                   "SELECT DISTINCT ',' + CONVERT(varchar(10), Work_task_lines_Temp.id) " +
                   "FROM Work_task_lines_Temp WHERE Work_task_lines_Temp.work_order_id = MedarbInternType.id AND (Work_task_lines_Temp.line_invoiceType = 0) AND(Work_task_lines_Temp.Company = " + GlobalVar.ActiveId + ") ";
            // An empty list adds no employee filter, so lines from all employees count. Otherwise
            // the ids are joined into an IN list such as "4, 7, 9".
            if (list_employees_ids.Count() != 0)
            {
                SQLString += "AND(Work_task_lines_Temp.employee_id IN(" + string.Join(", ", list_employees_ids.ToArray()) + ")) ";
            }
            SQLString +=
                "AND(Work_task_lines_Temp.start_datetime >= @start_datetime AND Work_task_lines_Temp.start_datetime < @end_datetime) " +
                "FOR XML PATH('')), 1, 1, '') " +
                "FROM MedarbInternType INNER JOIN " +
                "Work_task_lines_Temp ON MedarbInternType.Company = Work_task_lines_Temp.Company AND MedarbInternType.id = Work_task_lines_Temp.work_order_id " +
                "WHERE(MedarbInternType.Company = " + GlobalVar.ActiveId + ") AND (Work_task_lines_Temp.line_invoiceType = 0) ";
            
            // The outer query repeats the subquery's employee filter, so each type listed has
            // lines that also appear in its id list. Without it, a type whose only lines belong to
            // excluded employees would appear with a NULL list.
            if (list_employees_ids.Count() != 0)
            {
                SQLString += "AND (Work_task_lines_Temp.employee_id IN(" + string.Join(", ", list_employees_ids.ToArray()) + ")) ";
            }
            // The outer date filter repeats the subquery's for the same reason. DISTINCT collapses
            // the repeated rows the join produces for each matching line, and the result is
            // ordered by work_order_id.
            SQLString += "AND (Work_task_lines_Temp.start_datetime >= @start_datetime AND Work_task_lines_Temp.start_datetime < @end_datetime) " +
            "ORDER BY Work_task_lines_Temp.work_order_id";
            
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQLString;

            //Fill the table
            da.Fill(table);

            return table;
        }

        #region IDispose lag

        protected void Dispose(bool disposing)
        {

            if (disposing)
            {
                // The adapter is disposed only when it was assigned. The connection is closed
                // rather than disposed, and nothing is done when disposing is false.
                if (da != null)
                    da.Dispose();

                cn.Close();
            }
        }

        #region IDisposable Members

        // Implement IDisposable
        public void Dispose()
        {

            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Suppresses the finalizer once Dispose has been called explicitly, so Dispose(false)
            // does not run later.
            GC.SuppressFinalize(this);
        }

        #endregion
        // Destructor
        ~DBMedarbejder()
        {

            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }
        #endregion

    }
}
