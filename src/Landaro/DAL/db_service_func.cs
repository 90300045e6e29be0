/*
 * Static data access for service agreements and their invoice lines. Each method delegates to
 * db_service and turns any exception into a logged error plus an empty DataTable. The overloads
 * that take an active_status and a debtor number first fetch the unfiltered invoice lines through
 * the matching overload, then narrow them in memory with select_service_lines. That filter reuses
 * the same adapter for one more query against ServiceKartotek, so the adapter's SelectCommand is
 * overwritten twice per call. The filter also runs outside any try block, so its errors reach the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_service_func
    {
        public static System.Data.DataTable get_all_service_kart(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_service db = new db_service())
            {

                try
                {
                    dt = db.get_all_service_kart(da);

                }
                catch (Exception ex)
                {
                    // Logs with this method's tag and leaves dt as the empty table, so the caller
                    // sees no rows rather than an exception.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_all_service_kart (#db_service)", ex, "");
                }

            }

            return dt;
        }

        /// <summary>
        /// Same contract as get_all_service_kart: a failure yields an empty table, not an
        /// exception.
        /// </summary>
        /// <summary>
        /// The agreements by status; same contract: a failure yields an empty table.
        /// </summary>
        public static System.Data.DataTable get_all_service_kart(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_service db = new db_service())
            {
                // status and OrderBY go to db_service unchanged; this layer passes them on without
                // inspecting them.
                try { dt = db.get_all_service_kart(status, OrderBY, da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_all_service_kart (#db_service)", ex, ""); }
            }
            return dt;
        }

        public static System.Data.DataTable get_all_service_kart_by_debitor_no(active_status status, string OrderBY, string _debitor_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_service db = new db_service())
            {
                // Same pattern as the status overload, with the debtor number passed through as
                // given.
                try { dt = db.get_all_service_kart_by_debitor_no(status, OrderBY, _debitor_no, da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_all_service_kart_by_debitor_no (#db_service)", ex, ""); }
            }
            return dt;
        }

        /// <summary>
        /// The agreements marked as templates; a failure yields an empty table.
        /// </summary>
        public static System.Data.DataTable get_all_service_templates(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_service db = new db_service())
            {
                try { dt = db.get_all_service_templates(status, OrderBY, da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_all_service_templates (#db_service)", ex, ""); }
            }
            return dt;
        }

        /// <summary>
        /// An overload without status. Any filtering by debtor is done by the inner method, and a
        /// failure gives an empty table.
        /// </summary>
        public static System.Data.DataTable get_all_service_kart_by_debitor_no(string _debitor_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_service db = new db_service())
            {

                try
                {
                    dt = db.get_all_service_kart_by_debitor_no(_debitor_no, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_all_service_kart_by_debitor_no (#db_service)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_service_by_service_no(string _serviceNr, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_service db = new db_service())
            {

                try
                {
                    // An unknown service number and a failed query both give an empty table.
                    dt = db.get_service_by_service_no(_serviceNr, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.cs get_service_by_service_no (#db_service)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_service_product_lines(string _serviceNo, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_service db = new db_service())
            {

                try
                {
                    // Fetches the product lines of one service number; a failure leaves the empty
                    // table.
                    dt = db.get_service_product_lines(_serviceNo, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_service_product_lines (#db_service)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_service_lines_to_invoice(DateTime _FromDate, DateTime _ToDate, bool _medtagTidligere, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_service db = new db_service())
            {

                try
                {
                    // Forwards the date range and the flag exactly as received.
                    dt = db.get_service_lines_to_invoice(_FromDate, _ToDate, _medtagTidligere, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_service_lines_to_invoice (#db_service)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_service_lines_to_invoice(DateTime _FromDate, DateTime _ToDate, bool _medtagTidligere, string _type, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_service db = new db_service())
            {

                try
                {
                    // Same as the overload above, with _type passed on as well.
                    dt = db.get_service_lines_to_invoice(_FromDate, _ToDate, _medtagTidligere, _type, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_service_lines_to_invoice (#db_service)", ex, "");
                }

            }

            return dt;
        }

        /// <summary>
        /// The lines to invoice as above, of one debtor when _debitorNo is given, and of the active
        /// (is_active 1) or inactive service cards only unless _status is both.
        /// </summary>
        public static System.Data.DataTable get_service_lines_to_invoice(active_status _status, string _debitorNo, DateTime _FromDate, DateTime _ToDate, bool _medtagTidligere, SqlDataAdapter da)
        {
            // Composes the unfiltered overload with select_service_lines. If the fetch failed, the
            // empty table from that overload is what goes into the filter.
            return select_service_lines(get_service_lines_to_invoice(_FromDate, _ToDate, _medtagTidligere, da), _status, _debitorNo, da);
        }

        public static System.Data.DataTable get_service_lines_to_invoice(active_status _status, string _debitorNo, DateTime _FromDate, DateTime _ToDate, bool _medtagTidligere, string _type, SqlDataAdapter da)
        {
            return select_service_lines(get_service_lines_to_invoice(_FromDate, _ToDate, _medtagTidligere, _type, da), _status, _debitorNo, da);
        }

        /// <summary>
        /// Filters dt in place and returns the same instance. For the debtor filter, rows whose
        /// DebitorNo differs from _debitorNo are removed, with quotes doubled for the filter
        /// expression, e.g. ab'c becomes 'ab''c'; a null _debitorNo keeps all debtors. For the
        /// status filter, unless status is both, the Ids of service cards with the wanted is_active
        /// value are loaded and rows whose Id is not among them are removed.
        /// </summary>
        private static System.Data.DataTable select_service_lines(DataTable dt, active_status _status, string _debitorNo, SqlDataAdapter da)
        {
            // Select returns an array, so rows can be removed from dt while that array is being
            // iterated.
            if (_debitorNo != null)
                foreach (DataRow row in dt.Select("DebitorNo <> '" + _debitorNo.Replace("'", "''") + "'"))
                    dt.Rows.Remove(row);
            // The second query is skipped when no rows are left, which avoids a round trip for an
            // empty result.
            if (_status != active_status.both && dt.Rows.Count > 0)
            {
                DataTable ids = new DataTable();
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                // ISNULL maps a NULL is_active to 0, so cards without a value count as inactive.
                da.SelectCommand.CommandText = "SELECT Id FROM ServiceKartotek WHERE Company = @Company AND ISNULL(is_active, 0) = @Active";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                // active asks for 1 and inactive for 0; status both never reaches this point.
                da.SelectCommand.Parameters.AddWithValue("@Active", _status == active_status.active ? 1 : 0);
                da.Fill(ids);
                var keep = new System.Collections.Generic.HashSet<string>();
                // Ids are compared by their string form, so the Id values of the lines and of
                // ServiceKartotek only need to render the same text.
                foreach (DataRow id in ids.Rows) keep.Add(id["Id"].ToString());
                // dt.Select() takes a snapshot of the current rows, so removing rows inside the
                // loop does not disturb the enumeration.
                foreach (DataRow row in dt.Select())
                    if (!keep.Contains(row["Id"].ToString())) dt.Rows.Remove(row);
            }
            // AcceptChanges leaves every remaining row in the Unchanged state before the table is
            // handed back.
            dt.AcceptChanges();
            return dt;
        }

        public static System.Data.DataTable get_all_service_types(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_service db = new db_service())
            {

                try
                {
                    // Returns all service types under the same contract: failures are logged and
                    // an empty table is returned.
                    dt = db.get_all_service_types(da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_service_func.css get_all_service_types (#db_service)", ex, "");
                }

            }

            return dt;
        }

    }
}
