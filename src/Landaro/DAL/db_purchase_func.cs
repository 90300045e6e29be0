/*
 * Static helpers over purchase data. Most methods create a db_purchase instance in a using block
 * and forward the caller's adapter, plus the connection for the FikId update. On any exception
 * they log it with a timestamp and a label and return a default, either an empty DataTable or
 * false, so callers cannot tell a failure from an absence of data. Several methods build on those
 * wrappers and filter the returned table in memory by FakKundeNr or KreBilagsNr.
 * CreditorHasPurchaseList queries PurchTable directly and lets errors propagate.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using Landaro.Utilities;


namespace Landaro.DAL
{
    #region db_purchase_func
    public partial class db_purchase_func
    {
        /// <summary>
        /// The creditor numbers that have purchase orders.
        /// </summary>
        public static System.Collections.Generic.List<string> CreditorHasPurchaseList(SqlDataAdapter da)
        {
            // Runs on the caller's adapter and clears its parameters first so that leftovers from
            // earlier commands are not sent. There is no try block, so database errors reach the
            // caller.
            var list = new System.Collections.Generic.List<string>();
            DataTable dt = new DataTable("PurchTable");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // DISTINCT yields each creditor number once, limited to the active company, which is
            // passed as a parameter.
            da.SelectCommand.CommandText = "SELECT DISTINCT FakKundeNr FROM PurchTable WHERE Company = @Company";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);
            foreach (DataRow dr in dt.Rows)
                list.Add(Convert.ToString(dr["FakKundeNr"]));
            return list;
        }

        /// <summary>
        /// Every db_purchase wrapper below follows this pattern: a new db_purchase per call,
        /// disposed by the using block, with the empty table kept as the result if the call throws.
        /// </summary>
        public static DataTable get_PurchTable_TMP(SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_TMP(da);
                }
                catch (Exception ex)
                {
                    // The log entry is keyed by the current time in the machine's culture, with
                    // slashes and spaces replaced by underscores and colons removed. The label
                    // names this file and method.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_TMP() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }

        /// <summary>
        /// Returns all temporary purchases of one creditor;
        /// get_PurchTable_TMP_on_supplier_invoice_number starts from this table and filters it.
        /// </summary>
        public static DataTable get_PurchTable_TMP_by_kreditor_no(string _kreditor_no, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_TMP_by_kreditor_no(_kreditor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_TMP_by_kreditor_no() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_PurchTable_by_kreditor_no(string _kreditor_no, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_by_kreditor_no(_kreditor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_by_kreditor_no() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_PurchTable_TMP_by_kreditor_bilag_no(string _kreditor_no, int _bilag_no, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_TMP_by_kreditor_bilag_no(_kreditor_no, _bilag_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_TMP_by_kreditor_bilag_no() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_PurchTable_by_kreditor_bilag_no(string _kreditor_no, int _bilag_no, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_by_kreditor_bilag_no(_kreditor_no, _bilag_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_TMP_by_kreditor_bilag_no() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_PurchTable_TMP_on_id(int id, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_TMP_on_id(id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_TMP_on_id() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        /// <summary>
        /// On failure this returns a new table with no columns and no rows, which callers must
        /// accept in place of a real result.
        /// </summary>
        public static DataTable get_PurchTable_on_id(int id, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_on_id(id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_on_id() (#get_PurchTable_on_id)", ex, "");
                }
            }
            return ret_dataTable;
        }
        /// <summary>
        /// Integer lookup behind the string overload below. On failure its column-less empty table
        /// leaves that overload's filter loop with nothing to visit.
        /// </summary>
        public static DataTable get_PurchTable_TMP_on_requisition_number(int requisition_number, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_TMP_on_requisition_number(requisition_number, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_TMP_on_requisition_number() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        /// <summary>
        /// As above, keeping only the temporary purchases of the supplier.
        /// </summary>
        public static DataTable get_PurchTable_TMP_on_requisition_number(string requisition_number, string FakKundeNr, SqlDataAdapter da)
        {
            // A requisition number that is not a valid integer, including null or empty, parses as
            // 0, so the search then runs for requisition number 0 instead of failing; for example,
            // "12a" gives 0.
            int _requisition_number = 0;
            int.TryParse(requisition_number, out _requisition_number);
            DataTable ret_dataTable = get_PurchTable_TMP_on_requisition_number(_requisition_number, da);
            // Select() returns a separate array of the rows, so rows can be removed from the table
            // inside the loop, whereas enumerating Rows directly while removing would throw.
            // Removed rows leave the table entirely rather than being marked deleted.
            foreach (DataRow dr in ret_dataTable.Select())
                if (Convert.ToString(dr["FakKundeNr"]) != (FakKundeNr ?? "")) ret_dataTable.Rows.Remove(dr);
            return ret_dataTable;
        }

        /// <summary>
        /// As above, in the purchases that are not temporary.
        /// </summary>
        public static DataTable get_PurchTable_on_requisition_number(string requisition_number, string FakKundeNr, SqlDataAdapter da)
        {
            int _requisition_number = 0;
            int.TryParse(requisition_number, out _requisition_number);
            // Same parse-then-filter steps as the overload above, applied to the result of the
            // integer get_PurchTable_on_requisition_number.
            DataTable ret_dataTable = get_PurchTable_on_requisition_number(_requisition_number, da);
            foreach (DataRow dr in ret_dataTable.Select())
                if (Convert.ToString(dr["FakKundeNr"]) != (FakKundeNr ?? "")) ret_dataTable.Rows.Remove(dr);
            return ret_dataTable;
        }

        /// <summary>
        /// The temporary purchases of the supplier that carry its invoice number (KreBilagsNr).
        /// </summary>
        public static DataTable get_PurchTable_TMP_on_supplier_invoice_number(string supplier_invoice_number, string FakKundeNr, SqlDataAdapter da)
        {
            // Fetches every temporary purchase of the creditor and keeps those whose KreBilagsNr
            // equals supplier_invoice_number exactly. A null number keeps rows with an empty or
            // NULL KreBilagsNr. If the creditor lookup fails, the empty table passes through
            // unchanged.
            DataTable ret_dataTable = get_PurchTable_TMP_by_kreditor_no(FakKundeNr, da);
            foreach (DataRow dr in ret_dataTable.Select())
                if (Convert.ToString(dr["KreBilagsNr"]) != (supplier_invoice_number ?? "")) ret_dataTable.Rows.Remove(dr);
            return ret_dataTable;
        }

        /// <summary>
        /// As above, in the purchases that are not temporary.
        /// </summary>
        public static DataTable get_PurchTable_on_supplier_invoice_number(string supplier_invoice_number, string FakKundeNr, SqlDataAdapter da)
        {
            // Same in-memory filter as above, applied to get_PurchTable_by_kreditor_no.
            DataTable ret_dataTable = get_PurchTable_by_kreditor_no(FakKundeNr, da);
            foreach (DataRow dr in ret_dataTable.Select())
                if (Convert.ToString(dr["KreBilagsNr"]) != (supplier_invoice_number ?? "")) ret_dataTable.Rows.Remove(dr);
            return ret_dataTable;
        }
        /// <summary>
        /// Integer lookup used by the string overload above; its empty result on failure makes the
        /// filter loop there a no-op.
        /// </summary>
        public static DataTable get_PurchTable_on_requisition_number(int requisition_number, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchTable_on_requisition_number(requisition_number, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchTable_TMP_on_requisition_number() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        /// <summary>
        /// Returns false both when nothing exists and when the check throws, so false alone does
        /// not prove absence.
        /// </summary>
        public static bool PurchTable_TMP_exist_on_requisition_number(int requisition_number, SqlDataAdapter da)
        {
            bool exist = false;
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    exist = obj_db_purchase.PurchTable_TMP_exist_on_requisition_number(requisition_number, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs PurchTable_TMP_exist_on_requisition_number() (#db_call)", ex, "");
                }
            }
            return exist;
        }
        /// <summary>
        /// Lines of one temporary purchase head, keyed by head_id. A failure yields an empty table
        /// that looks the same as a head without lines.
        /// </summary>
        public static DataTable get_PurchLine_TMP_on_head_id(int head_id, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchLine_TMP_on_head_id(head_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchLine_TMP_on_head_id() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_PurchLine_on_head_id(int head_id, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    ret_dataTable = obj_db_purchase.get_PurchLine_on_head_id(head_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs get_PurchLine_on_head_id() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }

        /// <summary>
        /// Returns false when the creditor has no temporary purchases and also when the check
        /// fails; only the failure is logged.
        /// </summary>
        public static bool creditor_has_purch_tmp(string _creditor_no, SqlDataAdapter da)
        {
            bool em_exist = false;
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    em_exist = obj_db_purchase.creditor_has_purch_tmp(_creditor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs creditor_has_purch_tmp (#creditor_has_purch_tmp)", ex, "");
                }
            }
            return em_exist;

        }
        public static bool creditor_has_purch(string _creditor_no, SqlDataAdapter da)
        {
            bool creditor_has_purch = false;
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    creditor_has_purch = obj_db_purchase.creditor_has_purch(_creditor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs creditor_has_purch (#creditor_has_purch)", ex, "");
                }
            }
            return creditor_has_purch;

        }
        /// <summary>
        /// The update is delegated with the caller's adapter and connection. A thrown error is
        /// logged and reported as false, the same value as a false result from db_purchase.
        /// </summary>
        public static bool upd_FikId(int HeadId, string FikId, SqlDataAdapter da, SqlConnection cn)
        {
            bool exist = false;
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    exist = obj_db_purchase.upd_FikId(HeadId, FikId, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs upd_FikId() (#db_call)", ex, "");
                }
            }
            return exist;
        }
        /// <summary>
        /// As with the other existence checks, a failure is logged and returns false.
        /// </summary>
        public static bool mobil_purch_exist(string mobil_id, SqlDataAdapter da)
        {
            bool em_exist = false;
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    em_exist = obj_db_purchase.mobil_purch_exist(mobil_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs mobil_project_exist (#db_call)", ex, "");
                }
            }
            return em_exist;

        }
        public static bool mobil_purch_tmp_exist(string mobil_id, SqlDataAdapter da)
        {
            bool em_exist = false;
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    em_exist = obj_db_purchase.mobil_purch_tmp_exist(mobil_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs mobil_work_order_tmp_exist (#db_call)", ex, "");
                }
            }
            return em_exist;

        }
        public static bool mobil_purch_line_exist(string mobil_id, SqlDataAdapter da)
        {
            bool em_exist = false;
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    em_exist = obj_db_purchase.mobil_purch_line_exist(mobil_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_purchase_func.cs mobil_project_exist (#db_call)", ex, "");
                }
            }
            return em_exist;

        }

        /// <summary>
        /// Unlike the other wrappers, an exception here is not passed to Log_files; the caller
        /// simply gets the empty table.
        /// </summary>
        public static DataTable GetAllFakturaFAQ(string _searchText, string _fromTable, SqlDataAdapter da)
        {
            DataTable r_return = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    r_return = obj_db_purchase.GetAllFakturaFAQ(_searchText, _fromTable, da);
                }
                catch (Exception ex)
                {
                    string _text = ex.Message;

                }
            }
            return r_return;
        }
        /// <summary>
        /// Searches lines in the same way, with an extra join-table argument, and falls back to an
        /// empty table without logging.
        /// </summary>
        public static DataTable GetAllFakturaLinesFAQ(string _searchText, string _fromTable, string _fromTableJoin, SqlDataAdapter da)
        {
            DataTable r_return = new DataTable();
            using (db_purchase obj_db_purchase = new db_purchase())
            {
                try
                {
                    r_return = obj_db_purchase.GetAllFakturaLinesFAQ(_searchText, _fromTable, _fromTableJoin, da);
                }
                catch (Exception ex)
                {
                    string _text = ex.Message;

                }
            }
            return r_return;
        }
    }
    #endregion /db_purchase_func
}
