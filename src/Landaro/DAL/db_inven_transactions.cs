/*
 * Reads and deletes rows of the InvenTransactions table, and lists items from Vare that are joined
 * to InvenTransactions or InvenSum, for the company in GlobalVar.ActiveId or a company passed in.
 * Most methods take an SqlDataAdapter from the caller, clear its SelectCommand parameters, set new
 * command text and fill a new DataTable. The connection and the reuse of the adapter therefore
 * belong to the caller, and parameters left over from an earlier call are dropped. Location id
 * lists and ORDER BY text from callers go through two private helpers. One turns a comma list into
 * numbered int parameters, and the other rebuilds each sort term from bracket-quoted column names.
 * One delete method runs on a command made from a passed SqlConnection and returns success as a
 * bool.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using System.Windows.Forms;
using System.Diagnostics;
using SplashScreen;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls. Each result depends only on
    /// the arguments, the adapter's connection and GlobalVar.ActiveId.
    /// </summary>
    public class db_inven_transactions : IDisposable
    {
        // INDBERET FRA lagerrapport – bevægelsesrapport
        public System.Data.DataTable get_all_inven_transactions_with_stock_movement_period(DateTime _from_date, DateTime _to_date, string _locations_ids_run_select, SqlDataAdapter da)
        {
            // Returns one row per active item with reg_calculate_this_item=1 that has at least one
            // transaction in the period, not the transactions themselves. The table is named Vare
            // because every column comes from that table.
            System.Data.DataTable dt = new System.Data.DataTable("Vare");

            // Clearing must come before the command text is built, because
            // add_location_id_parameters adds its @location_id parameters to this same command
            // while the text is built; clearing later would remove them.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string cmdText = "";
            // An empty string means every location and leaves out the IN clause, while "3, '7'"
            // becomes IN(@location_id0,@location_id1). A null string is not treated as empty and
            // goes on to the helper. Vare_nr right-aligns the item number in 20 characters, so
            // ORDER BY Vare_nr puts "9" before "10". number_row follows no defined order because
            // it is ordered by SELECT NULL.
            if (_locations_ids_run_select != "")
                cmdText = "SELECT RIGHT(space(20)+ISNULL(Vare.VareNr, ''),20) AS Vare_nr, LEN(VareNr) AS varenr_len, ROW_NUMBER() OVER(ORDER BY(SELECT NULL)) AS number_row, Vare.VareNr, Vare.Gruppe, Vare.Navn FROM InvenTransactions INNER JOIN Vare ON InvenTransactions.Company = Vare.Company AND InvenTransactions.item_number = Vare.VareNr WHERE (InvenTransactions.Company=@Company AND Vare.is_active=1 AND Vare.reg_calculate_this_item=1 AND (InvenTransactions.trans_date>=@FromDate) AND (InvenTransactions.trans_date<@ToDate) AND InvenTransactions.location_id IN(" + add_location_id_parameters(da.SelectCommand, _locations_ids_run_select) + ")) GROUP BY InvenTransactions.item_number, Vare.VareNr, Vare.Gruppe, Vare.Navn ORDER BY Vare_nr";
            else
                cmdText = "SELECT RIGHT(space(20)+ISNULL(Vare.VareNr, ''),20) AS Vare_nr, LEN(VareNr) AS varenr_len, ROW_NUMBER() OVER(ORDER BY(SELECT NULL)) AS number_row, Vare.VareNr, Vare.Gruppe, Vare.Navn FROM InvenTransactions INNER JOIN Vare ON InvenTransactions.Company = Vare.Company AND InvenTransactions.item_number = Vare.VareNr WHERE (InvenTransactions.Company=@Company AND Vare.is_active=1 AND Vare.reg_calculate_this_item=1 AND(InvenTransactions.trans_date>=@FromDate) AND(InvenTransactions.trans_date<@ToDate)) GROUP BY InvenTransactions.item_number, Vare.VareNr, Vare.Gruppe, Vare.Navn ORDER BY Vare_nr";

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            parameter.Direction = ParameterDirection.Input;
            // In this method the company comes from GlobalVar.ActiveId, not from an argument.
            parameter.Value = GlobalVar.ActiveId;

            parameter = da.SelectCommand.Parameters.Add("@FromDate", SqlDbType.DateTime);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _from_date;

            //tilføj 1 dag ID forespørgslen (billing_action_date <= er 00:00 tiden - dermed ikke rigtig med hele den sidste dag)
            _to_date = _to_date.AddDays(1);
            // Example: a _to_date of 31 Jan 00:00 becomes 1 Feb 00:00, and with the strict < every
            // time on 31 Jan is included while 1 Feb is not.
            parameter = da.SelectCommand.Parameters.Add("@ToDate", SqlDbType.DateTime);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _to_date;

            // The text is assigned only after every parameter exists. Fill opens a closed
            // connection itself and closes it again afterwards.
            da.SelectCommand.CommandText = cmdText;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Lists, one row per item, the active items with reg_calculate_this_item=1 that have an
        /// InvenSum row in the given locations, or in any location when the string is empty. It
        /// uses the same Vare_nr padding and ordering as the movement report, and no date filter
        /// applies.
        /// </summary>
        public System.Data.DataTable get_all_inven_sum_in_locations(string _locations_ids_run_select, SqlDataAdapter da)
        {

        System.Data.DataTable dt = new System.Data.DataTable("Vare");

            // Must come before the command text is built, because the helper called inside it adds
            // the location parameters to this command.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string cmdText = "";
      if (_locations_ids_run_select != "")
      cmdText ="SELECT RIGHT(space(20)+ISNULL(Vare.VareNr, ''),20) AS Vare_nr, LEN(VareNr) AS varenr_len, ROW_NUMBER() OVER(ORDER BY(SELECT NULL)) AS number_row, Vare.VareNr, Vare.Gruppe, Vare.Navn FROM InvenSum INNER JOIN Vare ON InvenSum.Company = Vare.Company AND InvenSum.item_number = Vare.VareNr WHERE (InvenSum.Company=@Company AND Vare.is_active=1 AND Vare.reg_calculate_this_item=1 AND InvenSum.location_id IN(" + add_location_id_parameters(da.SelectCommand, _locations_ids_run_select) + ")) GROUP BY InvenSum.item_number, Vare.VareNr, Vare.Gruppe, Vare.Navn ORDER BY Vare_nr";
      else
      cmdText ="SELECT RIGHT(space(20)+ISNULL(Vare.VareNr, ''),20) AS Vare_nr, LEN(VareNr) AS varenr_len, ROW_NUMBER() OVER(ORDER BY(SELECT NULL)) AS number_row, Vare.VareNr, Vare.Gruppe, Vare.Navn FROM InvenSum INNER JOIN Vare ON InvenSum.Company = Vare.Company AND InvenSum.item_number = Vare.VareNr WHERE (InvenSum.Company=@Company AND Vare.is_active=1 AND Vare.reg_calculate_this_item=1) GROUP BY InvenSum.item_number, Vare.VareNr, Vare.Gruppe, Vare.Navn ORDER BY Vare_nr";

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandText = cmdText;
            da.Fill(dt);

            return dt;
        }

        // bruges til oprettelse af tælleskema
        public System.Data.DataTable get_all_inven_sum_in_locations_to_counting(string _locations_ids_run_select, SqlDataAdapter da)
        {

            // Same query as get_all_inven_sum_in_locations but without the reg_calculate_this_item
            // filter, so every active item that has an InvenSum row is listed.
            System.Data.DataTable dt = new System.Data.DataTable("Vare");

            // As in the other location queries, the clear has to come before
            // add_location_id_parameters is reached in the text below.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string cmdText = "" ;
         if (_locations_ids_run_select != "")
         cmdText ="SELECT RIGHT(space(20)+ISNULL(Vare.VareNr, ''),20) AS Vare_nr, LEN(VareNr) AS varenr_len, ROW_NUMBER() OVER(ORDER BY(SELECT NULL)) AS number_row, Vare.VareNr, Vare.Gruppe, Vare.Navn FROM InvenSum INNER JOIN Vare ON InvenSum.Company = Vare.Company AND InvenSum.item_number = Vare.VareNr WHERE (InvenSum.Company=@Company AND Vare.is_active=1 AND InvenSum.location_id IN(" + add_location_id_parameters(da.SelectCommand, _locations_ids_run_select) + ")) GROUP BY InvenSum.item_number, Vare.VareNr, Vare.Gruppe, Vare.Navn ORDER BY Vare_nr";
         else
         cmdText ="SELECT RIGHT(space(20)+ISNULL(Vare.VareNr, ''),20) AS Vare_nr, LEN(VareNr) AS varenr_len, ROW_NUMBER() OVER(ORDER BY(SELECT NULL)) AS number_row, Vare.VareNr, Vare.Gruppe, Vare.Navn FROM InvenSum INNER JOIN Vare ON InvenSum.Company = Vare.Company AND InvenSum.item_number = Vare.VareNr WHERE (InvenSum.Company=@Company AND Vare.is_active=1) GROUP BY InvenSum.item_number, Vare.VareNr, Vare.Gruppe, Vare.Navn ORDER BY Vare_nr";

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandText = cmdText;
            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Returns every transaction of the active company, newest first. The company id is an int
        /// written into the text, so no parameters are needed.
        /// </summary>
        public System.Data.DataTable get_all_inven_transactions(SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string cmdText = "";
            cmdText = "SELECT * FROM InvenTransactions WHERE Company=" + GlobalVar.ActiveId.ToString() + " ORDER BY trans_date DESC";

            da.SelectCommand.CommandText = cmdText;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Uses the company argument rather than GlobalVar.ActiveId. A null or empty _ordere_by
        /// sorts by trans_date DESC. Any other value goes through build_order_by, which throws
        /// ArgumentException before any query runs if a term is malformed. Example: "trans_date
        /// desc, location_id" becomes "ORDER BY [trans_date] DESC, [location_id]".
        /// </summary>
        public System.Data.DataTable get_inven_transactions_by_item_no(int company, SqlDataAdapter da, string _item_number, string _ordere_by)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            string cmdText = "SELECT * FROM InvenTransactions WHERE Company=" + company + " AND item_number=@item_number ";
            if (string.IsNullOrEmpty(_ordere_by))
                cmdText += "ORDER BY trans_date DESC";
            else
                cmdText += "ORDER BY " + build_order_by(_ordere_by);

            // Clearing after the text is built is harmless here, because build_order_by touches no
            // parameters.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = cmdText;

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            parameter.Direction = ParameterDirection.Input;
            // A null item number is sent as an empty string, which matches only rows whose
            // item_number is empty.
            parameter.Value = _item_number ?? string.Empty;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Same item filter and ordering rules as the previous method, plus a location filter, with
        /// the company from GlobalVar.ActiveId. The location id comes from an int and is written as
        /// a quoted literal.
        /// </summary>
        public System.Data.DataTable get_inven_transactions_by_item_no_and_location_id(SqlDataAdapter da, string _item_number, int _location_id, string _ordere_by)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            string cmdText = "SELECT * FROM InvenTransactions WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND item_number=@item_number AND location_id='" + _location_id.ToString() + "' ";
            if (string.IsNullOrEmpty(_ordere_by))
                cmdText += "ORDER BY trans_date DESC";
            else
                cmdText += "ORDER BY " + build_order_by(_ordere_by);


            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = cmdText;

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _item_number ?? string.Empty;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns the item's transactions up to and including _toDate, newest first. No day is
        /// added here, so with a _toDate at midnight the rows later that day are left out.
        /// _item_number.ToString() throws NullReferenceException on null, unlike the overloads that
        /// use ??.
        /// </summary>
        public System.Data.DataTable get_inven_transactions_by_item_no(SqlDataAdapter da, string _item_number, DateTime _toDate)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            string cmdText = "SELECT * FROM InvenTransactions WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND item_number=@item_number AND trans_date <= @ToDate ORDER BY trans_date DESC ";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = cmdText;

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@ToDate", SqlDbType.DateTime);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _toDate;

            parameter = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _item_number.ToString();

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Same as the previous overload, but keeps only rows with line_status of 2 or less.
        /// </summary>
        public System.Data.DataTable get_inven_transactions_by_item_no_available(SqlDataAdapter da, string _item_number, DateTime _toDate)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            string cmdText = "SELECT * FROM InvenTransactions WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND item_number=@item_number AND trans_date <= @ToDate AND line_status<=2 ORDER BY trans_date DESC ";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = cmdText;

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@ToDate", SqlDbType.DateTime);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _toDate;

            parameter = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _item_number.ToString();

            da.Fill(dt);

            return dt;
        }

        // bruges til at finde alle inven-transaktioner med same identification_id
        public System.Data.DataTable get_inven_transactions_by_identification_id(int company, SqlDataAdapter da, long _identification_id)
        {
            // Uses the company argument rather than GlobalVar.ActiveId.
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string cmdText = "";
            // An id of 0 gives an empty table that still carries every InvenTransactions column,
            // through TOP(0). This avoids returning the rows whose identification_id is 0.
            if (_identification_id == 0)
                cmdText = "SELECT Top(0) * FROM InvenTransactions";
            else
                cmdText = "SELECT * FROM InvenTransactions WHERE Company=" + company + " AND identification_id='" + _identification_id.ToString() + "' ORDER BY trans_date DESC";

            da.SelectCommand.CommandText = cmdText;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Matches annex number, account, line type and line status exactly. Only account is a
        /// parameter, and a null account is sent as an empty string.
        /// </summary>
        public System.Data.DataTable get_inven_transactions_by_annex_no(SqlDataAdapter da, int _annex_no, string _account, int _line_type, int _line_status)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string cmdText = "";
            cmdText = "SELECT * FROM InvenTransactions WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND annex_no='" + _annex_no.ToString() + "' AND account=@account AND line_type=" + _line_type + " AND line_status=" + _line_status + " ORDER BY trans_date DESC";

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@account", SqlDbType.VarChar);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _account ?? string.Empty;

            da.SelectCommand.CommandText = cmdText;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Fill runs the DELETE through the SelectCommand. A DELETE returns no result set, so the
        /// returned table has no rows and the call is used for its side effect. Unlike the select
        /// by identification_id, an id of 0 is not special-cased and removes the rows whose
        /// identification_id is 0.
        /// </summary>
        public System.Data.DataTable delete_inven_transactions_by_identification_id(int company, long _identification_id, SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM InvenTransactions WHERE Company = " + company + " AND identification_id = " + _identification_id + " ";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Same pattern as the delete by identification_id, but keyed on trans_akt and the active
        /// company.
        /// </summary>
        public System.Data.DataTable delete_inven_transactions_by_trans_akt(long _trans_akt, SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM InvenTransactions WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND trans_akt = " + _trans_akt + " ";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Replaces the adapter's DeleteCommand with a new command on cn. cn must already be open,
        /// because ExecuteNonQuery does not open it. The method does not use the adapter's
        /// SelectCommand or its parameters.
        /// </summary>
        public bool delete_inven_transactions_by_annex_no(int annex_no, SqlDataAdapter da, SqlConnection cn)
        {
            bool ret = false;

            Process appProcess = Process.GetCurrentProcess();

            string cmdText = "DELETE FROM InvenTransactions WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND annex_no = " + annex_no + " ";

            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = cmdText;

            try
            {
                // Any exception, including one from a closed connection, makes the result false.
                // True means only that the statement ran, because the affected row count is not
                // checked, so zero matching rows still gives true.
                da.DeleteCommand.ExecuteNonQuery();
                ret = true;
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns all rows of one trans_akt, sorted by item and then by location, so the rows of
        /// each item sit together.
        /// </summary>
        public System.Data.DataTable get_all_inven_transactions_by_trans_akt(SqlDataAdapter da, long _trans_akt)
        {
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenTransactions WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND trans_akt='" + _trans_akt.ToString() + "' ORDER BY item_number, location_id";

            da.Fill(dt);

            return dt;
        }

        // benyttes til indberetning af Product Quarterly Sales
        public DataTable get_inven_transactions_by_item_no_sales_quarterly(SqlDataAdapter da, string _item_number, DateTime _fromDate, DateTime _toDate)
        {
            // Keeps the item's rows with line_type=0 and line_status=0 whose trans_date lies
            // between the two dates. BETWEEN includes both ends, so a _toDate at midnight leaves
            // out later times on that day.
            DataTable dt = new DataTable("InvenTransactions");

            string cmdText = "SELECT * FROM InvenTransactions WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND item_number=@item_number AND line_type=0 AND line_status=0 AND (trans_date Between @fromDate AND @ToDate) ORDER BY trans_date DESC ";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = cmdText;

            SqlParameter parameter;
            // Parameters are added in a different order than they appear in the text. SqlClient
            // binds them by name, so the order does not matter.
            parameter = da.SelectCommand.Parameters.Add("@ToDate", SqlDbType.DateTime);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _toDate;

            parameter = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _fromDate;

            parameter = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _item_number.ToString();

            da.Fill(dt);

            return dt;
        }

        public System.Data.DataTable get_inven_transactions_for_average_cost_price(SqlDataAdapter da, string _item_number)
        {
            // An aggregate without GROUP BY always yields exactly one row, and ISNULL turns both
            // totals into 0 when nothing matches. Only closed rows with line_status=0 and
            // line_action=1 count. The method does not divide, so a caller computing an average
            // must handle a total_quantity of 0.
            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            string cmdText = "SELECT ISNULL(SUM(quantity), 0) AS total_quantity, ISNULL(SUM(amount_total_rv), 0) AS total_amount FROM InvenTransactions WHERE(item_number=@item_number) AND (line_status=0) AND (closed=1) AND (line_action=1) AND(Company=@Company)";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = cmdText;

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = GlobalVar.ActiveId;

            parameter = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = _item_number;

            da.Fill(dt);

            return dt;
        }

        public DateTime Get_Last_product_movement(string item_number, int line_action, SqlDataAdapter da)
        {
            // A new DateTime is DateTime.MinValue, which is returned when no row matches.
            DateTime last_product_movement_date = new DateTime();

            System.Data.DataTable dt = new System.Data.DataTable("InvenTransactions");

            // TOP (1) together with ORDER BY trans_date DESC selects the latest matching date.
            // line_action is an int written into the text, and the item number is a parameter.
            string cmdText = "SELECT TOP (1) trans_date FROM InvenTransactions WHERE (Company = " + GlobalVar.ActiveId.ToString() + ") AND (item_number = @item_number) AND (line_action = " + line_action + ") ORDER BY trans_date DESC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = cmdText;

            SqlParameter parameter;
            parameter = da.SelectCommand.Parameters.Add("@item_number", SqlDbType.VarChar);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = item_number ?? string.Empty;

            da.Fill(dt);
            if (dt.Rows.Count > 0)
                DateTime.TryParse(Convert.ToString(dt.Rows[0]["trans_date"]), out last_product_movement_date);

            return last_product_movement_date;
        }

        private static string add_location_id_parameters(SqlCommand cmd, string _locations_ids_run_select)
        {
            List<string> names = new List<string>();
            foreach (string part in _locations_ids_run_select.Split(','))
            {
                // Example: "  '7' " trims to "'7'", loses its quotes to "7", and the last Trim
                // removes any spaces that were inside the quotes.
                string value = part.Trim().Trim('\'').Trim();
                if (value.Length == 0)
                    continue;
                int id = int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                // Numbering by names.Count rather than by the loop position keeps the names
                // consecutive when empty parts are skipped.
                string name = "@location_id" + names.Count.ToString(CultureInfo.InvariantCulture);
                SqlParameter parameter = cmd.Parameters.Add(name, SqlDbType.Int);
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = id;
                names.Add(name);
            }
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// Each comma-separated term must be a column name, optionally dotted, followed by an
        /// optional ASC or DESC in any case. An empty term, such as the one after a trailing comma,
        /// or a term of three or more words throws ArgumentException. The result contains only
        /// bracket-quoted names and the two direction keywords.
        /// </summary>
        private static string build_order_by(string _ordere_by)
        {
            List<string> terms = new List<string>();
            foreach (string term in _ordere_by.Split(','))
            {
                // Spaces and tabs split the words before brackets are looked at. A bracketed name
                // with a space such as "[my col]" therefore splits into two words, and "COL]" then
                // fails as a direction.
                string[] words = term.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words.Length > 2)
                    throw new ArgumentException("Invalid ORDER BY term.", "_ordere_by");
                List<string> parts = new List<string>();
                foreach (string part in words[0].Split('.'))
                {
                    string name = part;
                    // One outer pair of brackets is removed before the name is quoted again, so
                    // "t.[col]" and "t.col" both become "[t].[col]". The length check keeps a lone
                    // "[" from counting as both its opening and its closing bracket.
                    if (name.Length > 1 && name.StartsWith("[") && name.EndsWith("]"))
                        name = name.Substring(1, name.Length - 2);
                    // Catches parts left empty by "a..b", a leading or trailing dot, or "[]".
                    if (name.Length == 0)
                        throw new ArgumentException("Invalid ORDER BY column.", "_ordere_by");
                    // Doubling ] keeps the name inside its brackets, so a]b becomes [a]]b].
                    parts.Add("[" + name.Replace("]", "]]") + "]");
                }
                string result = string.Join(".", parts.ToArray());
                if (words.Length == 2)
                {
                    // ToUpperInvariant accepts "desc" or "Desc" whatever the current culture.
                    string direction = words[1].ToUpperInvariant();
                    if (direction != "ASC" && direction != "DESC")
                        throw new ArgumentException("Invalid ORDER BY direction.", "_ordere_by");
                    result += " " + direction;
                }
                terms.Add(result);
            }
            return string.Join(", ", terms.ToArray());
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }
                // Indicate that the instance has been disposed.
                disposing = true;
            }
        }

        #endregion

    }
}
