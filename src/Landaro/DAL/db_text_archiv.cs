/*
 * Reads, inserts, updates and deletes TextArchiv rows for the company given by GlobalVar.ActiveId,
 * which every statement uses as a filter or a column value. Reads reuse the caller's adapter
 * SelectCommand: they clear its parameters, replace its text, bind caller strings as NVarChar with
 * null sent as an empty string, and fill a new table named TextArchiv. Writes instead create a
 * command from the caller's connection, place it in the adapter's Insert, Update or Delete slot
 * and run it at once, returning true only when no exception occurred. Sorting for the relation
 * query goes through build_order_by, which accepts only column names with an optional direction.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_text_archiv : IDisposable
    {
        public db_text_archiv()
        {
        }

        #region TextArchiv

        #region get

        /// <summary>
        /// Fill opens the adapter's connection if it is closed and closes it again afterwards, so
        /// read methods need no open connection, unlike the write methods.
        /// </summary>
        public DataTable GetAllTextArchiv(SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("TextArchiv");

            // The adapter is shared across methods, so parameters such as @modul from an earlier
            // call must be removed before this query runs.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM TextArchiv WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY Text";

            da.Fill(dtb);

            return dtb;
        }

        /// <summary>
        /// Returns only the shortcut and text columns of rows that match both modul and form,
        /// sorted by text; GetTextArchiv_selected_list_form runs the same filter but returns all
        /// columns.
        /// </summary>
        public DataTable GetTextArchiv_selected_list(string modul, string form, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("TextArchiv");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT shortcut, text FROM TextArchiv WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND modul = @modul AND form = @form ORDER BY Text";
            da.SelectCommand.Parameters.Add("@modul", SqlDbType.NVarChar).Value = modul ?? "";
            da.SelectCommand.Parameters.Add("@form", SqlDbType.NVarChar).Value = form ?? "";

            da.Fill(dtb);

            return dtb;
        }

        public DataTable GetTextArchiv_selected_list_form(string modul, string form, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("TextArchiv");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM TextArchiv WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND modul = @modul AND form = @form ORDER BY Text";
            da.SelectCommand.Parameters.Add("@modul", SqlDbType.NVarChar).Value = modul ?? "";
            da.SelectCommand.Parameters.Add("@form", SqlDbType.NVarChar).Value = form ?? "";

            da.Fill(dtb);

            return dtb;
        }

        /// <summary>
        /// The WHERE values are parameters, but an ORDER BY column cannot be parameterised, so
        /// order_by is first rebuilt by build_order_by; an invalid expression throws
        /// ArgumentException before Fill, and no query runs.
        /// </summary>
        public DataTable GetTextArchiv_by_modul_form_relation(string modul, string form, string relation, string order_by, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("TextArchiv");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM TextArchiv WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND modul = @modul AND form = @form AND relation = @relation ORDER BY " + build_order_by(order_by);
            da.SelectCommand.Parameters.Add("@modul", SqlDbType.NVarChar).Value = modul ?? "";
            da.SelectCommand.Parameters.Add("@form", SqlDbType.NVarChar).Value = form ?? "";
            da.SelectCommand.Parameters.Add("@relation", SqlDbType.NVarChar).Value = relation ?? "";

            da.Fill(dtb);

            return dtb;
        }

        /// <summary>
        /// Splits order_by on commas and turns each item into a bracket-quoted column, followed by
        /// ASC or DESC in upper case when one is given. For example, "Text desc, [modul]" becomes
        /// "[Text] DESC, [modul]". These all throw ArgumentException: a null or empty string, a
        /// trailing comma, an item with more than two words, or a second word other than ASC or
        /// DESC.
        /// </summary>
        private static string build_order_by(string order_by)
        {
            string[] items = (order_by ?? "").Split(',');

            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                for (int i = 0; i < items.Length; i++)
                {
                    // Splitting on spaces, tabs and line breaks with empty entries removed lets
                    // any run of blanks separate the column from the direction.
                    string[] parts = items[i].Trim().Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    if (parts.Length < 1 || parts.Length > 2 ||
                        (parts.Length == 2 &&
                         !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) &&
                         !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)))
                    {
                        throw new ArgumentException("Invalid sort expression.", "order_by");
                    }

                    string column = parts[0];
                    // Brackets already around the name are stripped so that QuoteIdentifier does
                    // not wrap them in a second pair; a bare "[]" is too short to be stripped.
                    if (column.Length > 2 && column.StartsWith("[") && column.EndsWith("]"))
                    {
                        column = column.Substring(1, column.Length - 2);
                    }

                    // QuoteIdentifier uses the builder's default [ and ] delimiters and doubles
                    // any ] inside the name, so the whole name stays a single identifier.
                    items[i] = builder.QuoteIdentifier(column) + (parts.Length == 2 ? " " + parts[1].ToUpperInvariant() : "");
                }
            }

            return string.Join(", ", items);
        }

        #region add_to_TextArchiv
        /// <summary>
        /// Insert TextArchiv
        /// </summary>
        /// <param name="modul"></param>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="shortcut"></param>
        /// <param name="relation"></param>
        /// <param name="category"></param>
        /// <param name="longtext"></param>
        /// <param name="m_date"></param>
        /// <param name="m_by"></param>
        /// <param name="mobil_id"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        /// <returns>true | false</returns>
        public bool add_to_TextArchiv(string modul
            , string form
            , string text
            , string shortcut
            , string relation
            , int category
            , string longtext
            , DateTime m_date
            , int m_by
            , string mobil_id
            , SqlDataAdapter da
            , SqlConnection cn)
        {
            #region variables
            string SQL = "";
            bool success = false;
            #endregion

            #region SQL
            // The column list and the VALUES list must keep the same order and count; Company
            // always comes from GlobalVar.ActiveId, never from a method argument.
            SQL = "INSERT INTO [dbo].[TextArchiv] (" +
                  "[Company]" +
                  ", [modul]" +
                  ", [form] " +
                  ",[text] " +
                  ",[shortcut] " +
                  ",[relation] " +
                  ",[category] " +
                  ",[longtext] " +
                  ",[m_date] " +
                  ",[m_by] " +
                  ",[mobil_id])" +

                  " VALUES (" +
                  "@Company" +
                  ", @modul" +
                  ", @form " +
                  ",@text " +
                  ",@shortcut " +
                  ",@relation " +
                  ",@category " +
                  ",@longtext " +
                  ",@m_date " +
                  ",@m_by " +
                  ",@mobil_id)";
            #endregion

            #region params

            // A fresh command is created from cn, so cn must already be open. Note that null
            // strings are turned into "" here.
            da.InsertCommand = cn.CreateCommand();
            da.InsertCommand.Parameters.Clear();

            da.InsertCommand.CommandType = CommandType.Text;
            da.InsertCommand.CommandText = SQL;

            // The NVarChar parameters below are added without a size, so each one's length is
            // taken from its value when the command runs.
            SqlParameter param_company = da.InsertCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_company.Direction = ParameterDirection.Input;
            param_company.Value = GlobalVar.ActiveId;

            SqlParameter param_modul = da.InsertCommand.Parameters.Add("@modul", SqlDbType.NVarChar);
            param_modul.Direction = ParameterDirection.Input;
            param_modul.Value = modul ?? "";

            SqlParameter param_form = da.InsertCommand.Parameters.Add("@form", SqlDbType.NVarChar);
            param_form.Direction = ParameterDirection.Input;
            param_form.Value = form ?? "";

            SqlParameter param_text = da.InsertCommand.Parameters.Add("@text", SqlDbType.NVarChar);
            param_text.Direction = ParameterDirection.Input;
            param_text.Value = text ?? "";

            SqlParameter param_shortcut = da.InsertCommand.Parameters.Add("@shortcut", SqlDbType.NVarChar);
            param_shortcut.Direction = ParameterDirection.Input;
            param_shortcut.Value = shortcut ?? "";

            SqlParameter param_relation = da.InsertCommand.Parameters.Add("@relation", SqlDbType.NVarChar);
            param_relation.Direction = ParameterDirection.Input;
            param_relation.Value = relation ?? "";

            SqlParameter param_category = da.InsertCommand.Parameters.Add("@category", SqlDbType.Int);
            param_category.Direction = ParameterDirection.Input;
            param_category.Value = category;

            SqlParameter param_longtext = da.InsertCommand.Parameters.Add("@longtext", SqlDbType.NVarChar);
            param_longtext.Direction = ParameterDirection.Input;
            param_longtext.Value = longtext ?? "";

            // The SQL datetime type has a narrower range than DateTime, so a value such as
            // DateTime.MinValue makes the insert throw, and the method then returns false.
            SqlParameter param_m_date = da.InsertCommand.Parameters.Add("@m_date", SqlDbType.DateTime);
            param_m_date.Direction = ParameterDirection.Input;
            param_m_date.Value = m_date;

            SqlParameter param_m_by = da.InsertCommand.Parameters.Add("@m_by", SqlDbType.Int);
            param_m_by.Direction = ParameterDirection.Input;
            param_m_by.Value = m_by;
            
            SqlParameter param_mobil_id = da.InsertCommand.Parameters.Add("@mobil_id", SqlDbType.NVarChar);
            param_mobil_id.Direction = ParameterDirection.Input;
            param_mobil_id.Value = mobil_id ?? "";
            #endregion

            #region ExecuteNonQuery
            // Every exception, from a closed connection to a constraint violation, is swallowed
            // and reported only as false; nothing is logged here and no message reaches the
            // caller.
            try
            {
                da.InsertCommand.ExecuteNonQuery();
                success = true;
            }
            catch
            {
                success = false;
            }
            #endregion

            return success;
        }

        #endregion

        #region get_TextArchiv_on_mobil_id
        /// <summary>
        /// Finds rows by mobil_id within the active company; there is no ORDER BY, so the row order
        /// is whatever the server returns.
        /// </summary>
        public DataTable get_TextArchiv_on_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("TextArchiv");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM TextArchiv WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND mobil_id = @mobil_id";
            da.SelectCommand.Parameters.Add("@mobil_id", SqlDbType.NVarChar).Value = mobil_id ?? "";
            
            da.Fill(dtb);

            return dtb;
        }
        #endregion
        #endregion

        #region upd
        /// <summary>
        /// Sets mobil_id on the row chosen by id and company. The id is written into the SQL as a
        /// quoted literal, so an id of 42 gives WHERE id = '42'. A true result means only that no
        /// exception occurred: the affected-row count is ignored, so an id that matches no row
        /// still returns true.
        /// </summary>
        public bool upd_text_archiv_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool success = false;

            string SQL = "UPDATE [dbo].[TextArchiv] SET " +
                  "[mobil_id] = @mobil_id" +
                  " WHERE id = '" + id + "'" +
                  " AND Company = " + GlobalVar.ActiveId;

            // cn must already be open, because ExecuteNonQuery does not open it; the new command
            // keeps its default CommandType of Text.
            da.UpdateCommand = cn.CreateCommand();

            da.UpdateCommand.CommandText = SQL;
            da.UpdateCommand.Parameters.Add("@mobil_id", SqlDbType.NVarChar).Value = mobil_id ?? "";

            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                success = true;
            }
            catch
            {
                success = false;
            }

            return success;
        }
        #endregion

        #region Get_all_fixed_texts
        public DataTable Get_all_fixed_texts(SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("TextArchiv");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Fixed texts are the rows whose type column holds the literal fixed_text.
            da.SelectCommand.CommandText = "SELECT * FROM TextArchiv WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND type = 'fixed_text' ORDER BY Text";

            da.Fill(dtb);

            return dtb;
        }
        #endregion

        #region Get_form_fixed_texts
        public DataTable Get_form_fixed_texts(int form_id, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("TextArchiv");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // forms_array is matched as a string of ids wrapped in pipes: a form_id of 7 builds
            // LIKE '%|7|%', which matches a value containing |7| but not one containing only |17|,
            // provided each stored id is enclosed by pipes.
            da.SelectCommand.CommandText = "SELECT * FROM TextArchiv WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND type = 'fixed_text' AND forms_array LIKE '%|" + form_id + "|%' ORDER BY Text";

            da.Fill(dtb);

            return dtb;
        }
        #endregion

        #region del_text_archiv
        /// <summary>
        /// Deletes every row of the active company that matches modul, form and relation, so
        /// several rows can go in one call. The SQL text is handed back through the ref parameter
        /// before the command runs, which lets the caller include it in an error log.
        /// </summary>
        public bool del_text_archiv(string modul, string form, string relation, SqlDataAdapter da, SqlConnection cn, ref string SQL)
        {
            bool success = false;

            System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();

            SQL = "DELETE FROM [dbo].[TextArchiv] WHERE " +
                "(modul = @modul) AND (form = @form) AND (relation = @relation) AND (Company = " + GlobalVar.ActiveId + ")";


            da.DeleteCommand = cn.CreateCommand();

            da.DeleteCommand.CommandText = SQL;
            da.DeleteCommand.Parameters.Add("@modul", SqlDbType.NVarChar).Value = modul ?? "";
            da.DeleteCommand.Parameters.Add("@form", SqlDbType.NVarChar).Value = form ?? "";
            da.DeleteCommand.Parameters.Add("@relation", SqlDbType.NVarChar).Value = relation ?? "";

            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                success = true;
            }
            catch
            {
                success = false;
            }

            return success;
        }
        #endregion
        #endregion

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// When Dispose passes true, the outer test fails and nothing runs; the class holds no
        /// fields, so disposing it releases nothing.
        /// </summary>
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
        #endregion
    }
}
