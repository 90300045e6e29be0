/*
 * Stores and reads the per-location inventory summaries and the product stock figures derived from
 * them. The get_ methods hand a caller-supplied SqlDataAdapter to a new db_inven_sum for each
 * call, and turn any failure into a logged, mailed error plus an empty DataTable. The create_ and
 * update_ methods build their own parameterized INSERT and UPDATE statements for InvenSum and
 * Vare. Each writer comes in two forms: one enlisted in GlobalVar.Transaction on
 * GlobalVar.sqlTransactiontrackingConnection, and one on a connection the caller passes in. The
 * item-level update_inven_sum runs one T-SQL batch that recomputes every location row of an item
 * from InvenTransactions and then copies the summed totals onto the Vare row.
 * GetInventorySumOnStatus_Small bypasses db_inven_sum and writes its own grouped query into the
 * caller's adapter.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using static Landaro.Utilities.inven_sum;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Static data-access entry points for InvenSum rows, which are keyed by company, item number
    /// and location. Reads go through db_inven_sum; writes build their own commands on the shared
    /// tracking connection.
    /// </summary>
    public class db_inven_sum_func
    {
        /// <summary>
        /// The overloads without a company argument read GlobalVar.ActiveId, so they always query
        /// the currently active company.
        /// </summary>
        public static DataTable get_inven_sum(SqlDataAdapter da)
        {
            // On any exception the error is logged and mailed, and an empty DataTable is returned.
            // Callers cannot tell a failure from a search that found nothing.
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                // The try sits inside the using block. The db_inven_sum instance is therefore
                // disposed whether the read succeeds or the catch runs, and in both cases disposal
                // happens before the table is returned.
                try
                {
                    // The adapter comes from the caller and is passed on as is, so db_inven_sum
                    // gets whatever connection and command state it carries. If the call throws,
                    // the assignment never happens and dtable keeps the empty table created above.
                    dtable = _instance.get_inven_sum(GlobalVar.ActiveId, da);
                }
                catch (Exception err)
                {
                    // The timestamp text depends on the current culture. Slashes and spaces become
                    // underscores and colons are removed.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum (#db_inven_sum_func)", err, "");
                }
            }
            // On the error path the returned table has no columns as well as no rows. A caller
            // that looks for a column on it finds none, while a caller that only loops over the
            // rows simply does nothing.
            return dtable;
        }
        /// <summary>
        /// Reads the summaries for an explicit company instead of the active one.
        /// </summary>
        public static DataTable get_inven_sum(int company, SqlDataAdapter da)
        {
            // Same shape as the overload above; only the source of the company differs. Nothing
            // ties company to GlobalVar.ActiveId, so this overload can read another company's rows
            // while a different one is active.
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // The company is forwarded untouched. A 0 or negative id is not rejected here
                    // and simply reaches db_inven_sum.
                    dtable = _instance.get_inven_sum(company, da);
                }
                catch (Exception err)
                {
                    // Every get_inven_sum overload writes this same message text. The text alone
                    // therefore does not show which overload or which company was involved.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Filters by item number within the active company.
        /// </summary>
        public static DataTable get_inven_sum(SqlDataAdapter da, string _item_number)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // _item_number is forwarded without trimming or a null check, so a null or
                    // padded value reaches db_inven_sum exactly as given.
                    dtable = _instance.get_inven_sum(GlobalVar.ActiveId, da, _item_number);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Filters by item number within the given company.
        /// </summary>
        public static DataTable get_inven_sum(int company, SqlDataAdapter da, string _item_number)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // The company-first signature keeps this overload apart from the adapter-first
                    // one above. A call written as (da, itemNumber) lands on the active-company
                    // version instead.
                    dtable = _instance.get_inven_sum(company, da, _item_number);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Filters by item and location within the active company.
        /// </summary>
        public static DataTable get_inven_sum(SqlDataAdapter da, string _item_number, int _location_id)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // The company is read from GlobalVar.ActiveId at the moment of the call.
                    // Switching the active company between two calls changes which rows the same
                    // item and location return.
                    dtable = _instance.get_inven_sum(GlobalVar.ActiveId, da, _item_number, _location_id);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Filters by item and location within the given company.
        /// </summary>
        public static DataTable get_inven_sum(int company, SqlDataAdapter da, string _item_number, int _location_id)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // The location id is a plain int. No check is made here that the location
                    // belongs to the given company.
                    dtable = _instance.get_inven_sum(company, da, _item_number, _location_id);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Takes the company as an argument. The ordering text is passed to db_inven_sum unchanged.
        /// </summary>
        public static DataTable get_inven_sum(SqlDataAdapter da, int _location_id, int _company_id, string _order_by)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // Here the adapter comes first and the company follows the location. Both are
                    // int, so swapping _location_id and _company_id at a call site still compiles,
                    // and db_inven_sum receives them in the order location, then company.
                    dtable = _instance.get_inven_sum(da, _location_id, _company_id, _order_by);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Returns the rows used for an update of one item in the given company. The item number is
        /// added to the logged message to identify the failing item.
        /// </summary>
        public static DataTable get_inven_sum_to_update(int company, SqlDataAdapter da, string _item_number)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // The company is explicit. This class has no active-company overload of
                    // get_inven_sum_to_update.
                    dtable = _instance.get_inven_sum_to_update(company, da, _item_number);
                }
                catch (Exception err)
                {
                    // The item number is concatenated onto the label. A null item number adds
                    // nothing after "Vare:", because C# string concatenation treats null as empty.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum_to_update (#get_inven_sum_to_update) Vare:" + _item_number, err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Update-oriented read for one item and location in the active company.
        /// </summary>
        public static DataTable get_inven_sum_update(SqlDataAdapter da, string _item_number, int _location_id)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // Calls get_inven_sum_update, which is a separate db_inven_sum method from
                    // get_inven_sum_to_update above. It also takes a location in addition to the
                    // item.
                    dtable = _instance.get_inven_sum_update(GlobalVar.ActiveId, da, _item_number, _location_id);
                }
                catch (Exception err)
                {
                    // This label names get_inven_sum_update and, unlike the to_update read,
                    // carries no item number, so failures here are not tied to an item in the log.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum_update (#get_inven_sum_update)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Update-oriented read for one item and location in the given company.
        /// </summary>
        public static DataTable get_inven_sum_update(int company, SqlDataAdapter da, string _item_number, int _location_id)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // Same forwarding as the active-company version; only the company comes from
                    // the argument instead of GlobalVar.ActiveId.
                    dtable = _instance.get_inven_sum_update(company, da, _item_number, _location_id);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum_update (#get_inven_sum_update)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Inserts one InvenSum row from the object, including both audit dates and users as given.
        /// Nullable numeric fields are stored as 0, never as NULL.
        /// </summary>
        public static bool create_inven_sum(invensum _invensum)
        {
            object empty = DBNull.Value;
            // id is not in the column list, so this insert never supplies it. The new row gets
            // whatever the table itself provides for id, and the object's id property is not read.
            string _str_query = "INSERT INTO InvenSum " +
                "([Company], [item_number], [location_id], [inventory], [reserved], [ordered], [delivered], [received], [sales_line], [purch_line], [sales_work_line], [sales_project_line], [inventory_value], [delivered_value], [received_value], [coverage_type], [period], [minimum], [maximum], [c_date], [c_by], [m_date], [m_by], [mps_line], [mps_consumption]) ";
            // VALUES pairs with the column list by position, not by name. A column added to one
            // list must go in at the same position in the other, or every value after it shifts
            // into the wrong column.
            string _str_values = "VALUES " +
                "(@Company, @item_number, @location_id, @inventory, @reserved, @ordered, @delivered, @received, @sales_line, @purch_line, @sales_work_line, @sales_project_line, @inventory_value, @delivered_value, @received_value, @coverage_type, @period, @minimum, @maximum, @c_date, @c_by, @m_date, @m_by, @mps_line, @mps_consumption)";
            // The command is enlisted in GlobalVar.Transaction. It must share that transaction's
            // connection, or ExecuteNonQuery throws.
            SqlCommand _sqlcmd = new SqlCommand(_str_query + _str_values, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // Each parameter is added and then set by name in two steps. The name given to Add and
            // the one used in the indexer must match, or the indexer throws because no parameter
            // of that name exists.
            _sqlcmd.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            // Company is bound as the object holds it, with no 0 substitution, so it has to carry
            // a real company id.
            _sqlcmd.Parameters["@Company"].Value = _invensum.Company;
            // VarChar is added without a size, so SqlClient sizes the parameter from the string it
            // receives. A C# null here is sent as an unsupplied parameter, which SQL Server
            // rejects, and the call ends on the false path.
            _sqlcmd.Parameters.Add("@item_number", SqlDbType.VarChar).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@item_number"].Value = _invensum.item_number;
            // location_id is also bound unchanged. Together with Company and item_number it forms
            // the key that the get_ overloads and the rebuild batch filter on.
            _sqlcmd.Parameters.Add("@location_id", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@location_id"].Value = _invensum.location_id;
            _sqlcmd.Parameters.Add("@inventory", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // Null quantities become 0 so that later sums and the recalculation work on numbers,
            // not NULLs.
            _sqlcmd.Parameters["@inventory"].Value = _invensum.inventory == null ? 0 : _invensum.inventory;
            // The Decimal parameters have no precision or scale set, so SqlClient takes them from
            // each value. The column type on the server decides the final rounding when the value
            // is stored.
            _sqlcmd.Parameters.Add("@reserved", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@reserved"].Value = _invensum.reserved == null ? 0 : _invensum.reserved;
            _sqlcmd.Parameters.Add("@ordered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // The ternary sends 0 in place of a missing figure and the stored figure otherwise.
            // For example, ordered = null stores 0 and ordered = 2.5 stores 2.5.
            _sqlcmd.Parameters["@ordered"].Value = _invensum.ordered == null ? 0 : _invensum.ordered;
            _sqlcmd.Parameters.Add("@delivered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered"].Value = _invensum.delivered == null ? 0 : _invensum.delivered;
            _sqlcmd.Parameters.Add("@received", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received"].Value = _invensum.received == null ? 0 : _invensum.received;
            _sqlcmd.Parameters.Add("@sales_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // sales_line through sales_project_line are the same columns the item-level
            // update_inven_sum later recomputes from line_status 3, 4, 7 and 8. An insert stores
            // whatever the object holds until that rebuild runs.
            _sqlcmd.Parameters["@sales_line"].Value = _invensum.sales_line == null ? 0 : _invensum.sales_line;
            _sqlcmd.Parameters.Add("@purch_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@purch_line"].Value = _invensum.purch_line == null ? 0 : _invensum.purch_line;
            _sqlcmd.Parameters.Add("@sales_work_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_work_line"].Value = _invensum.sales_work_line == null ? 0 : _invensum.sales_work_line;
            _sqlcmd.Parameters.Add("@sales_project_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_project_line"].Value = _invensum.sales_project_line == null ? 0 : _invensum.sales_project_line;
            _sqlcmd.Parameters.Add("@inventory_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // The value columns are stored as given. The rebuild batch replaces them with StdKost
            // times quantity, so the two can differ until update_inven_sum(item) runs for this
            // item.
            _sqlcmd.Parameters["@inventory_value"].Value = _invensum.inventory_value == null ? 0 : _invensum.inventory_value;
            _sqlcmd.Parameters.Add("@delivered_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered_value"].Value = _invensum.delivered_value == null ? 0 : _invensum.delivered_value;
            _sqlcmd.Parameters.Add("@received_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received_value"].Value = _invensum.received_value == null ? 0 : _invensum.received_value;
            // coverage_type and period are Int, while minimum and maximum are Decimal. The rebuild
            // batch does not touch these four columns; in this class only this insert and the
            // full-row update_inven_sum overloads write them.
            _sqlcmd.Parameters.Add("@coverage_type", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@coverage_type"].Value = _invensum.coverage_type == null ? 0 : _invensum.coverage_type;
            _sqlcmd.Parameters.Add("@period", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@period"].Value = _invensum.period == null ? 0 : _invensum.period;
            _sqlcmd.Parameters.Add("@minimum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@minimum"].Value = _invensum.minimum == null ? 0 : _invensum.minimum;
            _sqlcmd.Parameters.Add("@maximum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@maximum"].Value = _invensum.maximum == null ? 0 : _invensum.maximum;
            _sqlcmd.Parameters.Add("@c_date", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            // c_date and m_date are passed without a null check. A default DateTime lies outside
            // the SQL datetime range and makes the insert fail.
            _sqlcmd.Parameters["@c_date"].Value = _invensum.c_date;
            // c_by and m_by are Int user ids with the same null-to-0 rule, so a missing user shows
            // up as 0 in the audit columns.
            _sqlcmd.Parameters.Add("@c_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@c_by"].Value = _invensum.c_by == null ? 0 : _invensum.c_by;
            _sqlcmd.Parameters.Add("@m_date", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            // m_date, like c_date, is sent as the object holds it. This insert does not stamp it
            // with the server time.
            _sqlcmd.Parameters["@m_date"].Value = _invensum.m_date;
            _sqlcmd.Parameters.Add("@m_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@m_by"].Value = _invensum.m_by == null ? 0 : _invensum.m_by;
            _sqlcmd.Parameters.Add("@mps_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // mps_line and mps_consumption follow the same null-to-0 rule. The rebuild batch
            // leaves them alone, so the value stored here stays until a full-row update rewrites
            // it.
            _sqlcmd.Parameters["@mps_line"].Value = _invensum.mps_line == null ? 0 : _invensum.mps_line;
            _sqlcmd.Parameters.Add("@mps_consumption", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_consumption"].Value = _invensum.mps_consumption == null ? 0 : _invensum.mps_consumption;

            // Only SqlException is caught. An InvalidOperationException, for example from a closed
            // connection or from a transaction that belongs to another connection, passes straight
            // to the caller instead of becoming false.
            try
            {
                // Assigns the same connection object the constructor received, so the target
                // connection does not change.
                _sqlcmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // A failure ends in false plus a logged and mailed error. The caller must check
                // the result, because nothing is thrown for SQL errors.
                _sqlcmd.ExecuteNonQuery();
                // true only means that no SqlException occurred. The affected-row count that
                // ExecuteNonQuery returns is discarded.
                return true;
            }
            catch (SqlException err)
            {
                // This label reads as create_inven_transaction in db_inven_transactions_func.cs,
                // so failures of this insert appear in the log under that name.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs create_inven_transaction() (#create_inven_transaction)", err, "");
                // No commit or rollback happens here. When GlobalVar.Transaction is set, the
                // caller decides what to do with the transaction after a false.
                return false;
            }
        }
        /// <summary>
        /// Inserts a new summary row with coverage_type, period, minimum and maximum fixed to 0 and
        /// c_date taken from the server clock. Whatever the object holds for those fields is not
        /// stored, and m_date and m_by stay at the table defaults.
        /// </summary>
        public static bool create_inven_sum_new(invensum _invensum)
        {
            object empty = DBNull.Value;
            
            // Here c_date is GETDATE() on the database server, so it follows the server clock.
            // create_inven_sum instead stores whatever c_date the object brings.
            string _str_query = "INSERT INTO InvenSum " +
                "( [Company], [item_number], [location_id], [inventory], [reserved], [ordered], [delivered], [received], [sales_line], [purch_line], [sales_work_line], [sales_project_line], [inventory_value], [delivered_value], [received_value], [coverage_type], [period], [minimum], [maximum], [c_date], [c_by], [mps_line], [mps_consumption] ) VALUES " +
                "( @Company, @item_number, @location_id, @inventory, @reserved, @ordered, @delivered, @received, @sales_line, @purch_line, @sales_work_line, @sales_project_line, @inventory_value, @delivered_value, @received_value, 0, 0, 0, 0, GETDATE(), @c_by, @mps_line, @mps_consumption ) ";
            // Runs inside GlobalVar.Transaction on the shared tracking connection, so the insert
            // commits or rolls back with the rest of that transaction.
            SqlCommand _sqlcmd = new SqlCommand(_str_query, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            _sqlcmd.Parameters.Add("@id", SqlDbType.BigInt).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@id"].Value = _invensum.id;
            _sqlcmd.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@Company"].Value = _invensum.Company;
            _sqlcmd.Parameters.Add("@item_number", SqlDbType.VarChar).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@item_number"].Value = _invensum.item_number;
            _sqlcmd.Parameters.Add("@location_id", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@location_id"].Value = _invensum.location_id;
            _sqlcmd.Parameters.Add("@inventory", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // Quantities follow the same null-to-0 rule as in create_inven_sum. For example, an
            // object with only inventory = 5 produces a row with inventory 5 and zeros in every
            // other figure.
            _sqlcmd.Parameters["@inventory"].Value = _invensum.inventory == null ? 0 : _invensum.inventory;
            _sqlcmd.Parameters.Add("@reserved", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@reserved"].Value = _invensum.reserved == null ? 0 : _invensum.reserved;
            _sqlcmd.Parameters.Add("@ordered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@ordered"].Value = _invensum.ordered == null ? 0 : _invensum.ordered;
            _sqlcmd.Parameters.Add("@delivered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered"].Value = _invensum.delivered == null ? 0 : _invensum.delivered;
            _sqlcmd.Parameters.Add("@received", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received"].Value = _invensum.received == null ? 0 : _invensum.received;
            _sqlcmd.Parameters.Add("@sales_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_line"].Value = _invensum.sales_line == null ? 0 : _invensum.sales_line;
            _sqlcmd.Parameters.Add("@purch_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@purch_line"].Value = _invensum.purch_line == null ? 0 : _invensum.purch_line;
            _sqlcmd.Parameters.Add("@sales_work_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_work_line"].Value = _invensum.sales_work_line == null ? 0 : _invensum.sales_work_line;
            _sqlcmd.Parameters.Add("@sales_project_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_project_line"].Value = _invensum.sales_project_line == null ? 0 : _invensum.sales_project_line;
            _sqlcmd.Parameters.Add("@inventory_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory_value"].Value = _invensum.inventory_value == null ? 0 : _invensum.inventory_value;
            _sqlcmd.Parameters.Add("@delivered_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered_value"].Value = _invensum.delivered_value == null ? 0 : _invensum.delivered_value;
            _sqlcmd.Parameters.Add("@received_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received_value"].Value = _invensum.received_value == null ? 0 : _invensum.received_value;
            _sqlcmd.Parameters.Add("@coverage_type", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@coverage_type"].Value = _invensum.coverage_type == null ? 0 : _invensum.coverage_type;
            _sqlcmd.Parameters.Add("@period", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@period"].Value = _invensum.period == null ? 0 : _invensum.period;
            _sqlcmd.Parameters.Add("@minimum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@minimum"].Value = _invensum.minimum == null ? 0 : _invensum.minimum;
            _sqlcmd.Parameters.Add("@maximum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@maximum"].Value = _invensum.maximum == null ? 0 : _invensum.maximum;
            _sqlcmd.Parameters.Add("@c_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            // c_by is the only audit user that this insert writes.
            _sqlcmd.Parameters["@c_by"].Value = _invensum.c_by == null ? 0 : _invensum.c_by;
            _sqlcmd.Parameters.Add("@m_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@m_by"].Value = _invensum.m_by == null ? 0 : _invensum.m_by;
            _sqlcmd.Parameters.Add("@mps_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_line"].Value = _invensum.mps_line == null ? 0 : _invensum.mps_line;
            _sqlcmd.Parameters.Add("@mps_consumption", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_consumption"].Value = _invensum.mps_consumption == null ? 0 : _invensum.mps_consumption;

            // As in create_inven_sum, only a SqlException is turned into false; other exceptions
            // reach the caller.
            try
            {
                _sqlcmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Until the caller commits GlobalVar.Transaction, the new row belongs to that open
                // transaction, and a rollback removes it again.
                _sqlcmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException err)
            {
                // All three InvenSum inserts log under this same create_inven_transaction label,
                // so the label does not tell them apart.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs create_inven_transaction() (#create_inven_transaction)", err, "");
                return false;
            }
        }
        /// <summary>
        /// Same insert as the transactional overload, but on the caller's connection without a
        /// transaction. The caller owns cn and must have it open, and each call commits on its own.
        /// </summary>
        public static bool create_inven_sum_new(invensum _invensum, SqlConnection cn)
        {
            object empty = DBNull.Value;

            // The statement text is the same as in the transactional overload. A change to the
            // column list in one has to be copied to the other, or the two overloads store
            // different columns.
            string _str_query = "INSERT INTO InvenSum " +
                "( [Company], [item_number], [location_id], [inventory], [reserved], [ordered], [delivered], [received], [sales_line], [purch_line], [sales_work_line], [sales_project_line], [inventory_value], [delivered_value], [received_value], [coverage_type], [period], [minimum], [maximum], [c_date], [c_by], [mps_line], [mps_consumption] ) VALUES " +
                "( @Company, @item_number, @location_id, @inventory, @reserved, @ordered, @delivered, @received, @sales_line, @purch_line, @sales_work_line, @sales_project_line, @inventory_value, @delivered_value, @received_value, 0, 0, 0, 0, GETDATE(), @c_by, @mps_line, @mps_consumption ) ";
            // No transaction is given. If cn has a local transaction pending, SqlClient refuses to
            // run a command without it and throws InvalidOperationException, which the catch below
            // does not handle.
            SqlCommand _sqlcmd = new SqlCommand(_str_query, cn);
            _sqlcmd.Parameters.Add("@id", SqlDbType.BigInt).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@id"].Value = _invensum.id;
            _sqlcmd.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@Company"].Value = _invensum.Company;
            _sqlcmd.Parameters.Add("@item_number", SqlDbType.VarChar).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@item_number"].Value = _invensum.item_number;
            _sqlcmd.Parameters.Add("@location_id", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@location_id"].Value = _invensum.location_id;
            _sqlcmd.Parameters.Add("@inventory", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory"].Value = _invensum.inventory == null ? 0 : _invensum.inventory;
            _sqlcmd.Parameters.Add("@reserved", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@reserved"].Value = _invensum.reserved == null ? 0 : _invensum.reserved;
            _sqlcmd.Parameters.Add("@ordered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@ordered"].Value = _invensum.ordered == null ? 0 : _invensum.ordered;
            _sqlcmd.Parameters.Add("@delivered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered"].Value = _invensum.delivered == null ? 0 : _invensum.delivered;
            _sqlcmd.Parameters.Add("@received", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received"].Value = _invensum.received == null ? 0 : _invensum.received;
            _sqlcmd.Parameters.Add("@sales_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_line"].Value = _invensum.sales_line == null ? 0 : _invensum.sales_line;
            _sqlcmd.Parameters.Add("@purch_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@purch_line"].Value = _invensum.purch_line == null ? 0 : _invensum.purch_line;
            _sqlcmd.Parameters.Add("@sales_work_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_work_line"].Value = _invensum.sales_work_line == null ? 0 : _invensum.sales_work_line;
            _sqlcmd.Parameters.Add("@sales_project_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_project_line"].Value = _invensum.sales_project_line == null ? 0 : _invensum.sales_project_line;
            _sqlcmd.Parameters.Add("@inventory_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory_value"].Value = _invensum.inventory_value == null ? 0 : _invensum.inventory_value;
            _sqlcmd.Parameters.Add("@delivered_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered_value"].Value = _invensum.delivered_value == null ? 0 : _invensum.delivered_value;
            _sqlcmd.Parameters.Add("@received_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received_value"].Value = _invensum.received_value == null ? 0 : _invensum.received_value;
            _sqlcmd.Parameters.Add("@coverage_type", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@coverage_type"].Value = _invensum.coverage_type == null ? 0 : _invensum.coverage_type;
            _sqlcmd.Parameters.Add("@period", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@period"].Value = _invensum.period == null ? 0 : _invensum.period;
            _sqlcmd.Parameters.Add("@minimum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@minimum"].Value = _invensum.minimum == null ? 0 : _invensum.minimum;
            _sqlcmd.Parameters.Add("@maximum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@maximum"].Value = _invensum.maximum == null ? 0 : _invensum.maximum;
            _sqlcmd.Parameters.Add("@c_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@c_by"].Value = _invensum.c_by == null ? 0 : _invensum.c_by;
            _sqlcmd.Parameters.Add("@m_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@m_by"].Value = _invensum.m_by == null ? 0 : _invensum.m_by;
            _sqlcmd.Parameters.Add("@mps_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_line"].Value = _invensum.mps_line == null ? 0 : _invensum.mps_line;
            _sqlcmd.Parameters.Add("@mps_consumption", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_consumption"].Value = _invensum.mps_consumption == null ? 0 : _invensum.mps_consumption;

            try
            {
                // The connection is cn again. It must already be open, because nothing in this
                // method opens it.
                _sqlcmd.Connection = cn;
                // Without a transaction, the insert is committed as soon as it succeeds, and a
                // later failure elsewhere does not undo it.
                _sqlcmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException err)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs create_inven_transaction() (#create_inven_transaction)", err, "");
                // false follows the log and mail, so the caller learns only that the insert
                // failed, not why.
                return false;
            }
        }
        /// <summary>
        /// Overwrites every column of the row whose id matches, including Company, item_number,
        /// location_id and the creation audit fields. The object must therefore carry the complete
        /// current row, not just the changed fields.
        /// </summary>
        public static bool update_inven_sum(invensum _invensum)
        {
            object empty = DBNull.Value;
            // When no row has that id, the statement changes nothing and the method still returns
            // true, because the affected-row count is not checked.
            string _str_query = "UPDATE InvenSum SET " +
                "[Company]=@Company, [item_number]=@item_number, [location_id]=@location_id, [inventory]=@inventory, [reserved]=@reserved, [ordered]=@ordered, [delivered]=@delivered, [received]=@received, [sales_line]=@sales_line, [purch_line]=@purch_line, [sales_work_line]=@sales_work_line, [sales_project_line]=@sales_project_line, [inventory_value]=@inventory_value, [delivered_value]=@delivered_value, [received_value]=@received_value, [coverage_type]=@coverage_type, [period]=@period, [minimum]=@minimum, [maximum]=@maximum, [c_date]=@c_date, [c_by]=@c_by, [m_date]=@m_date, [m_by]=@m_by, [mps_line]=@mps_line, [mps_consumption]=@mps_consumption " +
                "WHERE [id]=@id";

            // The command is enlisted in GlobalVar.Transaction like the inserts, so a rollback
            // restores the row's previous values.
            SqlCommand _sqlcmd = new SqlCommand(_str_query, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            // id is bound as BigInt and is the only filter. A 0 or unknown id updates nothing.
            _sqlcmd.Parameters.Add("@id", SqlDbType.BigInt).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@id"].Value = (_invensum.id);
            _sqlcmd.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            // Company is rewritten from the object along with item_number and location_id. For
            // example, a row read under company 1 and saved with Company = 2 ends up in company 2
            // with the same id.
            _sqlcmd.Parameters["@Company"].Value = _invensum.Company;
            _sqlcmd.Parameters.Add("@item_number", SqlDbType.VarChar).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@item_number"].Value = _invensum.item_number;
            _sqlcmd.Parameters.Add("@location_id", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@location_id"].Value = _invensum.location_id;
            _sqlcmd.Parameters.Add("@inventory", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // Null figures become 0 here as well, so a partly filled object zeroes the stored
            // quantities it leaves out instead of keeping them.
            _sqlcmd.Parameters["@inventory"].Value = _invensum.inventory == null ? 0 : _invensum.inventory;
            _sqlcmd.Parameters.Add("@reserved", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@reserved"].Value = _invensum.reserved == null ? 0 : _invensum.reserved;
            _sqlcmd.Parameters.Add("@ordered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@ordered"].Value = _invensum.ordered == null ? 0 : _invensum.ordered;
            _sqlcmd.Parameters.Add("@delivered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered"].Value = _invensum.delivered == null ? 0 : _invensum.delivered;
            _sqlcmd.Parameters.Add("@received", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received"].Value = _invensum.received == null ? 0 : _invensum.received;
            _sqlcmd.Parameters.Add("@sales_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_line"].Value = _invensum.sales_line == null ? 0 : _invensum.sales_line;
            _sqlcmd.Parameters.Add("@purch_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@purch_line"].Value = _invensum.purch_line == null ? 0 : _invensum.purch_line;
            _sqlcmd.Parameters.Add("@sales_work_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_work_line"].Value = _invensum.sales_work_line == null ? 0 : _invensum.sales_work_line;
            _sqlcmd.Parameters.Add("@sales_project_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_project_line"].Value = _invensum.sales_project_line == null ? 0 : _invensum.sales_project_line;
            _sqlcmd.Parameters.Add("@inventory_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory_value"].Value = _invensum.inventory_value == null ? 0 : _invensum.inventory_value;
            _sqlcmd.Parameters.Add("@delivered_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered_value"].Value = _invensum.delivered_value == null ? 0 : _invensum.delivered_value;
            _sqlcmd.Parameters.Add("@received_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received_value"].Value = _invensum.received_value == null ? 0 : _invensum.received_value;
            _sqlcmd.Parameters.Add("@coverage_type", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@coverage_type"].Value = _invensum.coverage_type == null ? 0 : _invensum.coverage_type;
            _sqlcmd.Parameters.Add("@period", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@period"].Value = _invensum.period == null ? 0 : _invensum.period;
            _sqlcmd.Parameters.Add("@minimum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@minimum"].Value = _invensum.minimum == null ? 0 : _invensum.minimum;
            _sqlcmd.Parameters.Add("@maximum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@maximum"].Value = _invensum.maximum == null ? 0 : _invensum.maximum;
            _sqlcmd.Parameters.Add("@c_date", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            // c_date and m_date must be valid SQL datetimes here too. m_date is not set to the
            // server time in this method.
            _sqlcmd.Parameters["@c_date"].Value = _invensum.c_date;
            _sqlcmd.Parameters.Add("@c_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            // c_by is overwritten too. An object whose c_by is null resets the stored creator to
            // 0.
            _sqlcmd.Parameters["@c_by"].Value = _invensum.c_by == null ? 0 : _invensum.c_by;
            _sqlcmd.Parameters.Add("@m_date", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            // m_date is written from the object, so a caller that wants a fresh modification time
            // has to set it before the call.
            _sqlcmd.Parameters["@m_date"].Value = _invensum.m_date;
            _sqlcmd.Parameters.Add("@m_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@m_by"].Value = _invensum.m_by == null ? 0 : _invensum.m_by;
            _sqlcmd.Parameters.Add("@mps_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_line"].Value = _invensum.mps_line == null ? 0 : _invensum.mps_line;
            _sqlcmd.Parameters.Add("@mps_consumption", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_consumption"].Value = _invensum.mps_consumption == null ? 0 : _invensum.mps_consumption;

            try
            {
                _sqlcmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // No CommandTimeout is set, so the SqlCommand default applies. An UPDATE waiting
                // on a row locked by another transaction fails with a SqlException once that
                // timeout passes.
                _sqlcmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException err)
            {
                // The label names update_inven_sum in db_inven_transactions_func.cs and is shared
                // with the connection-based overload below.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs update_inven_sum() (#update_inven_sum)", err, "");
                return false;
            }
        }
        /// <summary>
        /// Same full-row update as the transactional overload, but on the caller's open connection
        /// without a transaction.
        /// </summary>
        public static bool update_inven_sum(invensum _invensum, SqlConnection cn)
        {
            object empty = DBNull.Value;
            string _str_query = "UPDATE InvenSum SET " +
                "[Company]=@Company, [item_number]=@item_number, [location_id]=@location_id, [inventory]=@inventory, [reserved]=@reserved, [ordered]=@ordered, [delivered]=@delivered, [received]=@received, [sales_line]=@sales_line, [purch_line]=@purch_line, [sales_work_line]=@sales_work_line, [sales_project_line]=@sales_project_line, [inventory_value]=@inventory_value, [delivered_value]=@delivered_value, [received_value]=@received_value, [coverage_type]=@coverage_type, [period]=@period, [minimum]=@minimum, [maximum]=@maximum, [c_date]=@c_date, [c_by]=@c_by, [m_date]=@m_date, [m_by]=@m_by, [mps_line]=@mps_line, [mps_consumption]=@mps_consumption " +
                "WHERE [id]=@id";

            // No transaction is attached. The same InvalidOperationException rule as in the
            // connection-based insert applies if cn has a transaction pending.
            SqlCommand _sqlcmd = new SqlCommand(_str_query, cn);

            _sqlcmd.Parameters.Add("@id", SqlDbType.BigInt).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@id"].Value = (_invensum.id);
            _sqlcmd.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@Company"].Value = _invensum.Company;
            _sqlcmd.Parameters.Add("@item_number", SqlDbType.VarChar).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@item_number"].Value = _invensum.item_number;
            _sqlcmd.Parameters.Add("@location_id", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@location_id"].Value = _invensum.location_id;
            _sqlcmd.Parameters.Add("@inventory", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory"].Value = _invensum.inventory == null ? 0 : _invensum.inventory;
            _sqlcmd.Parameters.Add("@reserved", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@reserved"].Value = _invensum.reserved == null ? 0 : _invensum.reserved;
            _sqlcmd.Parameters.Add("@ordered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@ordered"].Value = _invensum.ordered == null ? 0 : _invensum.ordered;
            _sqlcmd.Parameters.Add("@delivered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered"].Value = _invensum.delivered == null ? 0 : _invensum.delivered;
            _sqlcmd.Parameters.Add("@received", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received"].Value = _invensum.received == null ? 0 : _invensum.received;
            _sqlcmd.Parameters.Add("@sales_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_line"].Value = _invensum.sales_line == null ? 0 : _invensum.sales_line;
            _sqlcmd.Parameters.Add("@purch_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@purch_line"].Value = _invensum.purch_line == null ? 0 : _invensum.purch_line;
            _sqlcmd.Parameters.Add("@sales_work_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_work_line"].Value = _invensum.sales_work_line == null ? 0 : _invensum.sales_work_line;
            _sqlcmd.Parameters.Add("@sales_project_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_project_line"].Value = _invensum.sales_project_line == null ? 0 : _invensum.sales_project_line;
            _sqlcmd.Parameters.Add("@inventory_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory_value"].Value = _invensum.inventory_value == null ? 0 : _invensum.inventory_value;
            _sqlcmd.Parameters.Add("@delivered_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered_value"].Value = _invensum.delivered_value == null ? 0 : _invensum.delivered_value;
            _sqlcmd.Parameters.Add("@received_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received_value"].Value = _invensum.received_value == null ? 0 : _invensum.received_value;
            _sqlcmd.Parameters.Add("@coverage_type", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@coverage_type"].Value = _invensum.coverage_type == null ? 0 : _invensum.coverage_type;
            _sqlcmd.Parameters.Add("@period", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@period"].Value = _invensum.period == null ? 0 : _invensum.period;
            _sqlcmd.Parameters.Add("@minimum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@minimum"].Value = _invensum.minimum == null ? 0 : _invensum.minimum;
            _sqlcmd.Parameters.Add("@maximum", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@maximum"].Value = _invensum.maximum == null ? 0 : _invensum.maximum;
            _sqlcmd.Parameters.Add("@c_date", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@c_date"].Value = _invensum.c_date;
            _sqlcmd.Parameters.Add("@c_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@c_by"].Value = _invensum.c_by == null ? 0 : _invensum.c_by;
            _sqlcmd.Parameters.Add("@m_date", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@m_date"].Value = _invensum.m_date;
            _sqlcmd.Parameters.Add("@m_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@m_by"].Value = _invensum.m_by == null ? 0 : _invensum.m_by;
            _sqlcmd.Parameters.Add("@mps_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_line"].Value = _invensum.mps_line == null ? 0 : _invensum.mps_line;
            _sqlcmd.Parameters.Add("@mps_consumption", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_consumption"].Value = _invensum.mps_consumption == null ? 0 : _invensum.mps_consumption;

            try
            {
                // cn must be open already. The caller also owns its lifetime, because it is
                // neither opened nor closed here.
                _sqlcmd.Connection = cn;
                // Without a transaction, the full-row overwrite commits as soon as it succeeds.
                _sqlcmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException err)
            {
                // Failures carry the same label as the transactional update, so the log text does
                // not show which overload ran.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs update_inven_sum() (#update_inven_sum)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Copies summed quantities and values onto one Vare row chosen by its integer id. m_date
        /// is set from the server clock, and m_by comes from current_user_id, or 0 when that is
        /// null.
        /// </summary>
        public static bool update_pruduct_inventory(product_update_from_sum _product_update_from_sum)
        {
            object empty = DBNull.Value;
            // Only id selects the row. Company and item_number on the object do not narrow the
            // WHERE clause, so the id alone must identify the right product.
            string _str_query = "UPDATE Vare SET " +
                "[inventory]=@inventory, [reserved]=@reserved, [ordered]=@ordered, [delivered]=@delivered, [received]=@received, [sales_line]=@sales_line, [purch_line]=@purch_line, [sales_work_line]=@sales_work_line, [sales_project_line]=@sales_project_line, [inventory_value]=@inventory_value, [delivered_value]=@delivered_value, [received_value]=@received_value, [m_date]=GETDATE(), [m_by]=@m_by, [mps_line]=@mps_line, [mps_consumption]=@mps_consumption " +
                "WHERE [id]=@id";

            // The command uses the same transactional binding as the InvenSum writers. The Vare
            // update and any InvenSum writes made earlier in that transaction therefore commit or
            // roll back together.
            SqlCommand _sqlcmd = new SqlCommand(_str_query, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            // The Vare id is bound as Int, while InvenSum ids are bound as BigInt. An id beyond
            // the Int range fails when the parameter is converted.
            _sqlcmd.Parameters.Add("@id", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@id"].Value = (_product_update_from_sum.id);
            _sqlcmd.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@Company"].Value = _product_update_from_sum.Company;
            _sqlcmd.Parameters.Add("@item_number", SqlDbType.VarChar).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@item_number"].Value = _product_update_from_sum.item_number;
            _sqlcmd.Parameters.Add("@inventory", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // Null figures become 0, so a missing value clears the product's stored figure instead
            // of leaving it unchanged.
            _sqlcmd.Parameters["@inventory"].Value = _product_update_from_sum.inventory == null ? 0 : _product_update_from_sum.inventory;
            _sqlcmd.Parameters.Add("@reserved", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@reserved"].Value = _product_update_from_sum.reserved == null ? 0 : _product_update_from_sum.reserved;
            _sqlcmd.Parameters.Add("@ordered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@ordered"].Value = _product_update_from_sum.ordered == null ? 0 : _product_update_from_sum.ordered;
            _sqlcmd.Parameters.Add("@delivered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered"].Value = _product_update_from_sum.delivered == null ? 0 : _product_update_from_sum.delivered;
            _sqlcmd.Parameters.Add("@received", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received"].Value = _product_update_from_sum.received == null ? 0 : _product_update_from_sum.received;
            _sqlcmd.Parameters.Add("@sales_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_line"].Value = _product_update_from_sum.sales_line == null ? 0 : _product_update_from_sum.sales_line;
            _sqlcmd.Parameters.Add("@purch_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@purch_line"].Value = _product_update_from_sum.purch_line == null ? 0 : _product_update_from_sum.purch_line;
            _sqlcmd.Parameters.Add("@sales_work_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_work_line"].Value = _product_update_from_sum.sales_work_line == null ? 0 : _product_update_from_sum.sales_work_line;
            _sqlcmd.Parameters.Add("@sales_project_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_project_line"].Value = _product_update_from_sum.sales_project_line == null ? 0 : _product_update_from_sum.sales_project_line;
            _sqlcmd.Parameters.Add("@inventory_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory_value"].Value = _product_update_from_sum.inventory_value == null ? 0 : _product_update_from_sum.inventory_value;
            _sqlcmd.Parameters.Add("@delivered_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered_value"].Value = _product_update_from_sum.delivered_value == null ? 0 : _product_update_from_sum.delivered_value;
            _sqlcmd.Parameters.Add("@received_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received_value"].Value = _product_update_from_sum.received_value == null ? 0 : _product_update_from_sum.received_value;
            _sqlcmd.Parameters.Add("@m_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@m_by"].Value = _product_update_from_sum.current_user_id == null ? 0 : _product_update_from_sum.current_user_id;
            _sqlcmd.Parameters.Add("@mps_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            // mps_line and mps_consumption are copied onto Vare here. The item-level rebuild does
            // not write them to Vare, so in this class only this method and its connection
            // overload set those Vare columns.
            _sqlcmd.Parameters["@mps_line"].Value = _product_update_from_sum.mps_line == null ? 0 : _product_update_from_sum.mps_line;
            _sqlcmd.Parameters.Add("@mps_consumption", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_consumption"].Value = _product_update_from_sum.mps_consumption == null ? 0 : _product_update_from_sum.mps_consumption;
            
            try
            {
                _sqlcmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // m_date comes from GETDATE() inside the statement, so it reflects the database
                // server clock at the moment the statement runs.
                _sqlcmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException err)
            {
                // Logged under update_pruduct_inventory in db_inven_transactions_func.cs; the
                // connection overload below uses the same label.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs update_pruduct_inventory() (#update_pruduct_inventory)", err, "");       
                return false;
            }
        }
        /// <summary>
        /// Same product update as above, but on the caller's open connection without a transaction.
        /// </summary>
        public static bool update_pruduct_inventory(product_update_from_sum _product_update_from_sum, SqlConnection cn)
        {
            object empty = DBNull.Value;
            string _str_query = "UPDATE Vare SET " +
                "[inventory]=@inventory, [reserved]=@reserved, [ordered]=@ordered, [delivered]=@delivered, [received]=@received, [sales_line]=@sales_line, [purch_line]=@purch_line, [sales_work_line]=@sales_work_line, [sales_project_line]=@sales_project_line, [inventory_value]=@inventory_value, [delivered_value]=@delivered_value, [received_value]=@received_value, [m_date]=GETDATE(), [m_by]=@m_by, [mps_line]=@mps_line, [mps_consumption]=@mps_consumption " +
                "WHERE [id]=@id";

            // This overload runs on the caller's connection with no transaction, so the product
            // row commits on its own once the statement succeeds.
            SqlCommand _sqlcmd = new SqlCommand(_str_query, cn);

            _sqlcmd.Parameters.Add("@id", SqlDbType.Int).Direction = ParameterDirection.Input;
            // The id is bound as Int here too, so the same Int range limit applies as in the
            // transactional overload.
            _sqlcmd.Parameters["@id"].Value = (_product_update_from_sum.id);
            _sqlcmd.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@Company"].Value = _product_update_from_sum.Company;
            _sqlcmd.Parameters.Add("@item_number", SqlDbType.VarChar).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@item_number"].Value = _product_update_from_sum.item_number;
            _sqlcmd.Parameters.Add("@inventory", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory"].Value = _product_update_from_sum.inventory == null ? 0 : _product_update_from_sum.inventory;
            _sqlcmd.Parameters.Add("@reserved", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@reserved"].Value = _product_update_from_sum.reserved == null ? 0 : _product_update_from_sum.reserved;
            _sqlcmd.Parameters.Add("@ordered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@ordered"].Value = _product_update_from_sum.ordered == null ? 0 : _product_update_from_sum.ordered;
            _sqlcmd.Parameters.Add("@delivered", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered"].Value = _product_update_from_sum.delivered == null ? 0 : _product_update_from_sum.delivered;
            _sqlcmd.Parameters.Add("@received", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received"].Value = _product_update_from_sum.received == null ? 0 : _product_update_from_sum.received;
            _sqlcmd.Parameters.Add("@sales_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_line"].Value = _product_update_from_sum.sales_line == null ? 0 : _product_update_from_sum.sales_line;
            _sqlcmd.Parameters.Add("@purch_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@purch_line"].Value = _product_update_from_sum.purch_line == null ? 0 : _product_update_from_sum.purch_line;
            _sqlcmd.Parameters.Add("@sales_work_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_work_line"].Value = _product_update_from_sum.sales_work_line == null ? 0 : _product_update_from_sum.sales_work_line;
            _sqlcmd.Parameters.Add("@sales_project_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@sales_project_line"].Value = _product_update_from_sum.sales_project_line == null ? 0 : _product_update_from_sum.sales_project_line;
            _sqlcmd.Parameters.Add("@inventory_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@inventory_value"].Value = _product_update_from_sum.inventory_value == null ? 0 : _product_update_from_sum.inventory_value;
            _sqlcmd.Parameters.Add("@delivered_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@delivered_value"].Value = _product_update_from_sum.delivered_value == null ? 0 : _product_update_from_sum.delivered_value;
            _sqlcmd.Parameters.Add("@received_value", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@received_value"].Value = _product_update_from_sum.received_value == null ? 0 : _product_update_from_sum.received_value;
            _sqlcmd.Parameters.Add("@m_by", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@m_by"].Value = _product_update_from_sum.current_user_id == null ? 0 : _product_update_from_sum.current_user_id;
            _sqlcmd.Parameters.Add("@mps_line", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_line"].Value = _product_update_from_sum.mps_line == null ? 0 : _product_update_from_sum.mps_line;
            _sqlcmd.Parameters.Add("@mps_consumption", SqlDbType.Decimal).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@mps_consumption"].Value = _product_update_from_sum.mps_consumption == null ? 0 : _product_update_from_sum.mps_consumption;

            try
            {
                _sqlcmd.Connection = cn;
                // A SqlException becomes false below. The InvalidOperationException raised when cn
                // is closed or has a pending transaction propagates instead.
                _sqlcmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException err)
            {
                // The label is the same as in the transactional overload.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs update_pruduct_inventory() (#update_pruduct_inventory)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds every InvenSum row of one item for the active company from InvenTransactions,
        /// then writes the summed totals to the matching Vare row. Everything runs as one
        /// server-side batch, inside GlobalVar.Transaction when one is set.
        /// </summary>
        public static bool update_inven_sum(string _item_number)
        {
            
            object empty = DBNull.Value;

            // The whole rebuild is built as one batch string. Only @Company and @item_number come
            // from C#; every other @ name is a T-SQL variable declared inside the batch, and
            // adding a parameter with one of those names would make SQL Server reject the
            // duplicate declaration.
            System.Text.StringBuilder execution = new System.Text.StringBuilder();

            // A cursor variable is local to the batch, so it goes away when the batch ends.
            execution.Append("DECLARE @MyCursor CURSOR;\n");
            // @MyField holds the location_id of the summary row being processed. It is declared
            // INT, matching the Int location parameters used elsewhere in this class.
            execution.Append("DECLARE @MyField INT;\n");
            // Every figure uses decimal(18, 5), which allows 13 digits before the point and 5
            // after. A product of cost and quantity with more decimals is rounded to 5 places on
            // assignment, and a result beyond 13 integer digits raises an arithmetic overflow that
            // reaches C# as a SqlException and makes the method return false.
            execution.Append("DECLARE @cost_price decimal(18, 5);\n");
            execution.Append("DECLARE @inventory decimal(18, 5);\n");
            execution.Append("DECLARE @delivered decimal(18, 5);\n");
            execution.Append("DECLARE @received decimal(18, 5);\n");
            execution.Append("DECLARE @sales_line decimal(18, 5);\n");
            execution.Append("DECLARE @purch_line decimal(18, 5);\n");
            execution.Append("DECLARE @reserved decimal(18, 5);\n");
            execution.Append("DECLARE @ordered decimal(18, 5);\n");
            execution.Append("DECLARE @sales_work_line decimal(18, 5);\n");
            execution.Append("DECLARE @sales_project_line decimal(18, 5);\n");
            execution.Append("DECLARE @inventory_value decimal(18, 5);\n");
            execution.Append("DECLARE @delivered_value decimal(18, 5);\n");
            execution.Append("DECLARE @received_value decimal(18, 5);\n");
            // The *_total variables accumulate across locations, while the variables above are
            // refilled for each location.
            execution.Append("DECLARE @inventory_total decimal(18, 5);\n");
            execution.Append("DECLARE @delivered_total decimal(18, 5);\n");
            execution.Append("DECLARE @received_total decimal(18, 5);\n");
            execution.Append("DECLARE @sales_line_total decimal(18, 5);\n");
            execution.Append("DECLARE @purch_line_total decimal(18, 5);\n");
            execution.Append("DECLARE @reserved_total decimal(18, 5);\n");
            execution.Append("DECLARE @ordered_total decimal(18, 5);\n");
            execution.Append("DECLARE @sales_work_line_total decimal(18, 5);\n");
            execution.Append("DECLARE @sales_project_line_total decimal(18, 5);\n");
            execution.Append("DECLARE @inventory_value_total decimal(18, 5);\n");
            execution.Append("DECLARE @delivered_value_total decimal(18, 5);\n");
            execution.Append("DECLARE @received_value_total decimal(18, 5);\n");
            // BEGIN only groups the statements; it does not start a transaction. Without
            // GlobalVar.Transaction each UPDATE commits on its own, so a failure partway through
            // can leave earlier locations rebuilt while Vare is not yet updated.
            execution.Append("BEGIN\n");
            // The cost price is read once per item and used for every location. If the Vare row is
            // missing or StdKost is null, it falls back to 0, so every value column becomes 0
            // while the quantities are still filled in.
            execution.Append("SET @cost_price = ISNULL((SELECT ISNULL([Vare].[StdKost], 0) FROM[Vare] WHERE[Vare].[Company] = @Company AND[Vare].[VareNr] = @item_number), 0);\n");
            // The cursor walks at most 1000 summary rows for the item. Locations past that are
            // neither updated nor included in the Vare totals.
            execution.Append("SET @MyCursor = CURSOR FOR SELECT TOP 1000 [location_id] from[InvenSum] WHERE[InvenSum].Company = @Company AND[InvenSum].item_number = @item_number\n");
            // The totals start at 0 so that an item with no summary rows still writes zeros to
            // Vare instead of NULL.
            execution.Append("SET @inventory_total = 0;\n");
            execution.Append("SET @delivered_total = 0;\n");
            execution.Append("SET @received_total = 0;\n");
            execution.Append("SET @sales_line_total = 0;\n");
            execution.Append("SET @purch_line_total = 0;\n");
            execution.Append("SET @reserved_total = 0;\n");
            execution.Append("SET @ordered_total = 0;\n");
            execution.Append("SET @sales_work_line_total = 0;\n");
            execution.Append("SET @sales_project_line_total = 0;\n");
            execution.Append("SET @inventory_value_total = 0;\n");
            execution.Append("SET @delivered_value_total = 0;\n");
            execution.Append("SET @received_value_total = 0;\n");
            // OPEN runs the cursor's SELECT, and the loop then walks the resulting location_id
            // values one at a time.
            execution.Append("OPEN @MyCursor\n");
            // The first FETCH happens before the loop so that @@FETCH_STATUS is already set when
            // WHILE tests it. When the item has no InvenSum rows the status is non-zero and the
            // loop body never runs.
            execution.Append("FETCH NEXT FROM @MyCursor INTO @MyField\n");
            execution.Append("WHILE @@FETCH_STATUS = 0\n");
            execution.Append("BEGIN\n");
            // The per-location figures are reset on each pass so that no value carries over from
            // the previous location.
            execution.Append("SET @inventory = 0;\n");
            execution.Append("SET @delivered = 0;\n");
            execution.Append("SET @received = 0;\n");
            execution.Append("SET @sales_line = 0;\n");
            execution.Append("SET @purch_line = 0;\n");
            execution.Append("SET @reserved = 0;\n");
            execution.Append("SET @ordered = 0;\n");
            execution.Append("SET @sales_work_line=0;\n");
            execution.Append("SET @sales_project_line = 0;\n");
            execution.Append("SET @inventory_value = 0;\n");
            execution.Append("SET @delivered_value = 0;\n");
            execution.Append("SET @received_value = 0;\n");
            // Each quantity column is the sum of quantity over the transactions with one
            // line_status: 0 is inventory, 1 delivered, 2 received, 3 sales_line, 4 purch_line, 5
            // reserved, 6 ordered, 7 sales_work_line, 8 sales_project_line. ISNULL gives 0 when a
            // location has no rows for a status.
            execution.Append("SET @inventory = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 0);\n");
            // Each of the nine sums reads InvenTransactions once per location through the index
            // hint idx_inven_sum_update. If that index does not exist on the table, SQL Server
            // rejects the batch and the method returns false. For example, quantities 10 and -3
            // with line_status 1 at one location give delivered = 7.
            execution.Append("SET @delivered = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 1);\n");
            execution.Append("SET @received = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 2);\n");
            execution.Append("SET @sales_line = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 3);\n");
            execution.Append("SET @purch_line = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 4);\n");
            execution.Append("SET @reserved = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 5);\n");
            execution.Append("SET @ordered = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 6);\n");
            execution.Append("SET @sales_work_line = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 7);\n");
            // line_status 8 feeds sales_project_line. Transactions with any other status value are
            // not summed into any column.
            execution.Append("SET @sales_project_line = (SELECT ISNULL(SUM([quantity]), 0) FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) WHERE [InvenTransactions].[Company] = @Company AND[InvenTransactions].[item_number] = @item_number AND[InvenTransactions].[location_id] = @MyField AND[InvenTransactions].[line_status] = 8);\n");
            // The values are cost price times quantity at the current StdKost, not the historic
            // transaction prices. For example, a cost of 12.5 and an inventory of 4 gives an
            // inventory_value of 50.
            execution.Append("SET @inventory_value = ((SELECT @cost_price)*(SELECT @inventory));\n");
            // Only inventory, delivered and received get a value column; the order-line quantities
            // have no value counterpart.
            execution.Append("SET @delivered_value = ((SELECT @cost_price)*(SELECT @delivered));\n");
            execution.Append("SET @received_value = ((SELECT @cost_price)*(SELECT @received));\n");
            // Only the quantity and value columns are rewritten. Coverage, period, minimum,
            // maximum and the audit columns keep their stored values.
            execution.Append("UPDATE[dbo].[InvenSum]\n");
            execution.Append("SET [inventory] = (SELECT @inventory),\n");
            execution.Append("[delivered]=(SELECT @delivered),\n");
            execution.Append("[received]=(SELECT @received),\n");
            execution.Append("[sales_line]=(SELECT @sales_line),\n");
            execution.Append("[purch_line]=(SELECT @purch_line),\n");
            execution.Append("[reserved]=(SELECT @reserved),\n");
            execution.Append("[ordered]=(SELECT @ordered),\n");
            execution.Append("[sales_work_line]=(SELECT @sales_work_line),\n");
            execution.Append("[sales_project_line]=(SELECT @sales_project_line),\n");
            execution.Append("[inventory_value] = (SELECT @inventory_value),\n");
            execution.Append("[delivered_value] = (SELECT @delivered_value),\n");
            execution.Append("[received_value] = (SELECT @received_value)\n");
            // @MyField comes from the cursor, so only locations that already have an InvenSum row
            // are rebuilt. Transactions at a location without a summary row are counted nowhere,
            // neither in InvenSum nor in the Vare totals.
            execution.Append("WHERE[dbo].[InvenSum].Company=@Company AND[dbo].[InvenSum].item_number=@item_number AND[dbo].[InvenSum].location_id=@MyField;\n");
            // The running totals add up each location's figures so that Vare ends up with the sum
            // over all processed locations. For example, 4 at one location and 6 at another gives
            // an inventory of 10.
            execution.Append("SET @inventory_total+=@inventory;\n");
            execution.Append("SET @delivered_total+=@delivered;\n");
            execution.Append("SET @received_total+=@received;\n");
            execution.Append("SET @sales_line_total+=@sales_line;\n");
            execution.Append("SET @purch_line_total+=@purch_line;\n");
            execution.Append("SET @reserved_total+=@reserved;\n");
            execution.Append("SET @ordered_total+=@ordered;\n");
            execution.Append("SET @sales_work_line_total+=@sales_work_line;\n");
            execution.Append("SET @sales_project_line_total+=@sales_project_line;\n");
            execution.Append("SET @inventory_value_total+=@inventory_value;\n");
            execution.Append("SET @delivered_value_total+=@delivered_value;\n");
            execution.Append("SET @received_value_total+=@received_value;\n");
            // The next FETCH sits at the end of the body, so @@FETCH_STATUS is refreshed just
            // before the WHILE test.
            execution.Append("FETCH NEXT FROM @MyCursor\n");
            execution.Append("INTO @MyField\n");
            execution.Append("END;\n");
            // The cursor is closed and deallocated before the Vare update so that the batch
            // releases it even when there were no rows to fetch.
            execution.Append("CLOSE @MyCursor;\n");
            execution.Append("DEALLOCATE @MyCursor;\n");
            // Vare is matched on Company and VareNr, which is the same key used to read the cost
            // price, so the totals land on the row the price came from.
            execution.Append("UPDATE[dbo].[Vare]\n");
            // Vare receives the totals from the locations the cursor visited. When there were
            // none, every column listed here is set to 0.
            execution.Append("SET [inventory]=(SELECT @inventory_total),\n");
            execution.Append("[delivered]=(SELECT @delivered_total),\n");
            execution.Append("[received]=(SELECT @received_total),\n");
            execution.Append("[sales_line]=(SELECT @sales_line_total),\n");
            execution.Append("[purch_line]=(SELECT @purch_line_total),\n");
            execution.Append("[reserved]=(SELECT @reserved_total),\n");
            execution.Append("[ordered]=(SELECT @ordered_total),\n");
            execution.Append("[sales_work_line]=(SELECT @sales_work_line_total),\n");
            execution.Append("[sales_project_line]=(SELECT @sales_project_line_total),\n");
            execution.Append("[inventory_value] = (SELECT @inventory_value_total),\n");
            execution.Append("[delivered_value] = (SELECT @delivered_value_total),\n");
            execution.Append("[received_value] = (SELECT @received_value_total)\n");
            // If no Vare row has this company and item number, the update affects nothing and the
            // method still returns true. Unlike update_pruduct_inventory, this update leaves
            // Vare's m_date and m_by as they were.
            execution.Append("WHERE[dbo].[Vare].[Company]=@Company AND[dbo].[Vare].[VareNr]=@item_number;\n");
            execution.Append("END;\n");

            // When GlobalVar.Transaction is null, the command runs without a transaction and each
            // statement in the batch commits as it completes.
            SqlCommand _sqlcmd = new SqlCommand(execution.ToString(), GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            // The company always comes from GlobalVar.ActiveId; this method has no overload that
            // takes an explicit company.
            _sqlcmd.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            _sqlcmd.Parameters["@Company"].Value = GlobalVar.ActiveId;
            _sqlcmd.Parameters.Add("@item_number", SqlDbType.VarChar).Direction = ParameterDirection.Input;
            // A null _item_number leaves the parameter unsupplied, which SQL Server rejects, so
            // the call returns false.
            _sqlcmd.Parameters["@item_number"].Value = _item_number;

            try
            {
                _sqlcmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Returns false only on a SqlException, after logging and mailing it. Any other
                // exception propagates to the caller.
                _sqlcmd.ExecuteNonQuery();
                // true means the whole batch ran. How many locations or rows it touched is not
                // reported.
                return true;
            }
            catch (SqlException err)
            {
                // Unlike the other writers, this label names db_inven_sum_func.cs, the file the
                // method actually lives in.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs update_inven_sum() (#update_inven_sum)", err, "");
                return false;
            }
        }

        /// <summary>
        /// Count query for one location. This overload takes no company argument.
        /// </summary>
        public static DataTable get_inven_sum_count(SqlDataAdapter da, int _location_id)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // No company argument is passed, so any company filtering happens inside
                    // db_inven_sum and not here.
                    dtable = _instance.get_inven_sum_count(da, _location_id);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum_count (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Reads all summaries for the given company id.
        /// </summary>
        public static DataTable get_inven_sum(SqlDataAdapter da, int _company_id)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // This adapter-first form calls a different db_inven_sum overload from
                    // get_inven_sum(int, SqlDataAdapter), even though both take a single company
                    // id; the two are separate queries in db_inven_sum.
                    dtable = _instance.get_inven_sum(da, _company_id);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// List query without filters. Errors return an empty table, as in the other reads.
        /// </summary>
        public static DataTable get_inven_sum_list(SqlDataAdapter da)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // No company is passed from here, not even GlobalVar.ActiveId, so the rows
                    // returned are whatever db_inven_sum selects for an unfiltered list.
                    dtable = _instance.get_inven_sum_list(da);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum_list (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// List query narrowed to one item number.
        /// </summary>
        public static DataTable get_inven_sum_list(SqlDataAdapter da, string _item_number)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // The item number is forwarded as given, without trimming or a null check.
                    dtable = _instance.get_inven_sum_list(da, _item_number);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum_list (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// List query narrowed to one item number and one location.
        /// </summary>
        public static DataTable get_inven_sum_list(SqlDataAdapter da, string _item_number, int _location_id)
        {
            DataTable dtable = new DataTable();
            // dispose when done
            using (db_inven_sum _instance = new db_inven_sum())
            {
                try
                {
                    // Both filters are forwarded unchanged, and a failure is logged under the same
                    // get_inven_sum_list label as the other list overloads.
                    dtable = _instance.get_inven_sum_list(da, _item_number, _location_id);
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs get_inven_sum_list (#db_inven_sum_func)", err, "");
                }
            }
            return dtable;
        }
        /// <summary>
        /// Stock totals per item and location of the company's transactions before _to_date, one
        /// column per line_status as get_inven_sum_to_update counts them (0 inventory, 1 delivered,
        /// 2 received, 5 reserved, 6 ordered), the order lines (3 sales, 4 purchase, 7 work order)
        /// split by the stage in order_status. Errors return an empty table, as in the other reads.
        /// </summary>
        public static DataTable GetInventorySumOnStatus_Small(int company, SqlDataAdapter da, DateTime _to_date)
        {
            // Fill adds the columns from the result set, so the table's columns are exactly the
            // aliases built below. The name InventorySumOnStatus only sets TableName.
            DataTable dtable = new DataTable("InventorySumOnStatus");
            // Each name's position in the array is the order_status value it stands for: index 0
            // is SalesLinesCreated and index 4 is SalesLinesInvoice. The loop below writes that
            // index into the CASE.
            string[] sales = { "SalesLinesCreated", "SalesLinesOffer", "SalesLinesOrder", "SalesLinesDeliveryNote", "SalesLinesInvoice" };
            // Purchase lines follow the same index-to-order_status rule, with five stages numbered
            // 0 to 4.
            string[] purch = { "PurchaseOrderCreated", "PurchaseOrderRequest", "PurchaseOrderRequisition", "PurchaseOrderDeliveryNote", "PurchaseOrderInvoice" };
            // Work-order lines have six stages, numbered 0 to 5.
            string[] work = { "WorkOrderLinesCreated", "WorkOrderLinesPlanned", "WorkOrderLinesInProgress", "WorkOrderLinesAwaiting", "WorkOrderLinesPostponed", "WorkOrderLinesDone" };
            // Each CASE has no ELSE, so rows with another status give NULL, SUM skips the NULLs,
            // and ISNULL turns a group with no matching rows into 0. For example, rows (status 0,
            // quantity 5) and (status 1, quantity 2) in one group give Inventory 5, Delivered 2
            // and Received 0.
            string SQL = "SELECT [item_number], [location_id], " +
                "ISNULL(SUM(CASE WHEN [line_status]=0 THEN [quantity] END), 0) AS Inventory, " +
                "ISNULL(SUM(CASE WHEN [line_status]=1 THEN [quantity] END), 0) AS Delivered, " +
                "ISNULL(SUM(CASE WHEN [line_status]=2 THEN [quantity] END), 0) AS Received, " +
                "ISNULL(SUM(CASE WHEN [line_status]=5 THEN [quantity] END), 0) AS Reserved, " +
                "ISNULL(SUM(CASE WHEN [line_status]=6 THEN [quantity] END), 0) AS Ordered";
            // The loop index is appended as an integer literal, so the stage number is part of the
            // SQL text rather than a parameter. For example, i = 2 produces [order_status]=2 with
            // the alias SalesLinesOrder.
            for (int i = 0; i < sales.Length; i++)
                SQL += ", ISNULL(SUM(CASE WHEN [line_status]=3 AND [order_status]=" + i + " THEN [quantity] END), 0) AS " + sales[i];
            // Same pattern for line_status 4, producing the five purchase-stage columns.
            for (int i = 0; i < purch.Length; i++)
                SQL += ", ISNULL(SUM(CASE WHEN [line_status]=4 AND [order_status]=" + i + " THEN [quantity] END), 0) AS " + purch[i];
            // Same pattern for line_status 7 with six stages. After all three loops the query
            // returns 2 key columns plus 5 + 5 + 5 + 6 = 21 figure columns.
            for (int i = 0; i < work.Length; i++)
                SQL += ", ISNULL(SUM(CASE WHEN [line_status]=7 AND [order_status]=" + i + " THEN [quantity] END), 0) AS " + work[i];
            // The cutoff is strict, so a transaction stamped exactly at _to_date is left out. Only
            // item-location pairs with at least one earlier transaction appear, with no zero rows
            // for the others, and rows with line_status 8 or an order_status outside the listed
            // stages count toward a group but add to no column.
            SQL += " FROM [InvenTransactions] WHERE [Company]=@Company AND [trans_date]<@to_date " +
                "GROUP BY [item_number], [location_id] ORDER BY [item_number], [location_id]";
            try
            {
                // This rewrites the caller's adapter: its SelectCommand parameters are cleared,
                // its command text is replaced, and it keeps this query after the call. A null
                // SelectCommand throws here and ends in the catch.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = company;
                // _to_date is bound as DateTime, so the SQL datetime range applies. A default
                // DateTime falls outside that range and makes the fill fail.
                da.SelectCommand.Parameters.Add("@to_date", SqlDbType.DateTime).Value = _to_date;
                // CommandType is forced to Text, so an adapter previously set up for a stored
                // procedure runs this SQL as plain text.
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = SQL;
                // Fill opens the adapter's connection if it is closed and closes it again
                // afterwards, while a connection that was already open stays open.
                da.Fill(dtable);
            }
            catch (Exception err)
            {
                // The error is logged and mailed, and whatever dtable holds at that point is still
                // returned to the caller.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_sum_func.cs GetInventorySumOnStatus_Small (#db_inven_sum_func)", err, "");
            }
            return dtable;
        }
    }
}
