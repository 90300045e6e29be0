/*
 * Static front over DBOpgavebilag for work order documents. Each method creates a DBOpgavebilag
 * inside using, forwards its arguments to the matching method and returns the result once the
 * instance is disposed. Error handling differs per method: some rethrow, one shows a message box,
 * and the rest swallow the exception and return the starting value (an empty DataTable, false or
 * 0). Some overloads pass GlobalVar.ActiveId as the company themselves; others leave that to
 * DBOpgavebilag. The two ref overloads of the move methods run the plain move and then look up the
 * newest header Id with a MAX(Id) query over a db_conn connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBOpgavebilagFunc
    {
        /// <summary>
        /// Metoden henter bilagslinjer i OPGLIN_TMP for bilagstype og bilagsnr
        /// </summary>
        /// <param name="bilagstype">Bilagstype</param>
        /// <param name="bilagsnr">Bilagsnr</param>
        /// <returns>Datasæt</returns>
        public static DataTable GetWorkTaskLines_OPGLIN_TMP_By_Type_No(int bilagstype, int bilagsnr)
        {
            // Starts as an empty table; a failed query is passed on to the caller rather than
            // returned as no rows.
            DataTable dt = new DataTable();
            // One DBOpgavebilag is created per call and is disposed on leaving the using block,
            // also when the exception is rethrown.
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetWorkTaskLines_OPGLIN_TMP_By_Type_No(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    // Nothing is logged or shown here; the exception is passed on to the caller.
                    string x = ex.Message;
                    // throw; rethrows the caught exception with its original stack trace.
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns header rows for the debtor _debNr, with _notBilagsNr forwarded unchanged. On
        /// failure the user sees a box starting with "HER: " and an empty table is returned.
        /// </summary>
        public static DataTable GetAllOpgavebilagHovederByDebitor(string _debNr, int _notBilagsNr)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagHovederByDebitor(_debNr, _notBilagsNr);
                }
                catch (Exception ex)
                {
                    // The message box is the only sign of the failure; execution goes on to return
                    // the empty table.
                    MessageBox.Show("HER: " + ex.Message);
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Leaves the company choice to DBOpgavebilag's one-argument overload. An exception yields
        /// an empty table with no columns.
        /// </summary>
        public static DataTable GetAllOpgavebilagHovederByType(int bilagstype)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagHovederByType(bilagstype);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// As GetAllOpgavebilagHovederByType(bilagstype), its rows in the order given (e.g. "BilagsNr DESC").
        /// </summary>
        public static DataTable GetAllOpgavebilagHovederByType(int bilagstype, string sort)
        {
            // Any failure inside the one-argument overload comes back as an empty table, which is
            // then sorted like any other.
            DataTable dt = GetAllOpgavebilagHovederByType(bilagstype);
            // Sort takes DataView syntax: column names with optional ASC or DESC, separated by
            // commas. An empty string keeps the loaded order.
            dt.DefaultView.Sort = sort;
            // ToTable copies the view's rows in sorted order into a new table, so the returned
            // table stands apart from dt and its view.
            return dt.DefaultView.ToTable();
        }
       
        /// <summary>
        /// Passes GlobalVar.ActiveId as the company. Unlike the three-argument overload, an
        /// exception here is swallowed and an empty table is returned.
        /// </summary>
        public static DataTable GetAllOpgavebilagHovederByType(int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagHovederByType(GlobalVar.ActiveId, bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Takes the company explicitly and rethrows any exception, so an empty table from here
        /// means there were no matching rows.
        /// </summary>
        public static DataTable GetAllOpgavebilagHovederByType(int company, int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagHovederByType(company, bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// Archive counterpart of GetAllOpgavebilagHovederByType, with the active company filled
        /// in; errors give an empty table.
        /// </summary>
        public static DataTable GetAllOpgaveArkivbilagHovederByType(int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgaveArkivbilagHovederByType(GlobalVar.ActiveId, bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Takes the company explicitly, yet errors are still swallowed here, unlike the header
        /// overload with a company.
        /// </summary>
        public static DataTable GetAllOpgaveArkivbilagHovederByType(int company, int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgaveArkivbilagHovederByType(company, bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns line rows by document type only; errors give an empty table.
        /// </summary>
        public static DataTable GetAllOpgavebilagLinierByType(int bilagstype)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagLinierByType(bilagstype);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns line rows for a document type and task id, both forwarded as given; errors give
        /// an empty table.
        /// </summary>
        public static DataTable GetAllOpgavebilagLinierByType(int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagLinierByType(bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Task_assembly_lines, Task_assembly_service_lines and Task_assembly_lines_project differ
        /// only in the DBOpgavebilag method they forward to. Each returns an empty table on error.
        /// </summary>
        public static DataTable Task_assembly_lines(int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.Task_assembly_lines(bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Forwards to DBOpgavebilag.Task_assembly_service_lines; errors give an empty table.
        /// </summary>
        public static DataTable Task_assembly_service_lines(int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.Task_assembly_service_lines(bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Forwards to DBOpgavebilag.Task_assembly_lines_project; errors give an empty table.
        /// </summary>
        public static DataTable Task_assembly_lines_project(int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.Task_assembly_lines_project(bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// The Finish variants forward to the matching DBOpgavebilag methods under the same error
        /// rule: an empty table on any exception.
        /// </summary>
        public static DataTable GetAllOpgavebilagHovederByTypeFinish(int bilagstype)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagHovederByTypeFinish(bilagstype);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Takes the task id in addition to the document type; errors give an empty table.
        /// </summary>
        public static DataTable GetAllOpgavebilagHovederByTypeFinish(int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagHovederByTypeFinish(bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Line counterpart of GetAllOpgavebilagHovederByTypeFinish; errors give an empty table.
        /// </summary>
        public static DataTable GetAllOpgavebilagLinierByTypeFinish(int bilagstype)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagLinierByTypeFinish(bilagstype);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Takes the task id in addition to the document type; errors give an empty table.
        /// </summary>
        public static DataTable GetAllOpgavebilagLinierByTypeFinish(int bilagstype, int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgavebilagLinierByTypeFinish(bilagstype, _opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Both lists and the date range are passed on unchanged; any exception gives an empty
        /// table.
        /// </summary>
        public static DataTable get_work_order_head_tmp(DateTime from_date, DateTime to_date, System.Collections.Generic.List<int> status_list, System.Collections.Generic.List<int> type_list)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.get_work_order_head_tmp(from_date, to_date, status_list, type_list);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Unlike get_work_order_head_tmp, this method takes no status list and rethrows errors to
        /// the caller.
        /// </summary>
        public static DataTable get_work_order_head(DateTime from_date, DateTime to_date, System.Collections.Generic.List<int> type_list)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.get_work_order_head(from_date, to_date, type_list);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                    throw;
                }
            }
            return dt;
        }


        /// <summary>
        /// Returns employee rows for one task id; errors give an empty table.
        /// </summary>
        public static DataTable GetAllOpgaveMedarbejderByOpgaveId(int _opgaveId)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetAllOpgaveMedarbejderByOpgaveId(_opgaveId);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }


        /// <summary>
        /// Returns header rows for a document type and number. Errors are rethrown, so the caller
        /// must handle them.
        /// </summary>
        public static DataTable GetOpgavebilagHoved(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.GetOpgavebilagHoved(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// Forwards to DBOpgavebilag.get_opglin_tmp_type_no, whose name orders the words
        /// differently from this wrapper's; errors give an empty table.
        /// </summary>
        public static DataTable get_opglin_type_tmp_no(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.get_opglin_tmp_type_no(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }


        /// <summary>
        /// Header counterpart of get_opglin_type_no; errors give an empty table.
        /// </summary>
        public static DataTable get_opghvd_type_no(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.get_opghvd_type_no(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns line rows for a document type and number; errors give an empty table.
        /// </summary>
        public static DataTable get_opglin_type_no(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.get_opglin_type_no(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes samlevarenr unchanged. A result of false means either that DBOpgavebilag returned
        /// false or that it threw.
        /// </summary>
        public static Boolean SletSamleVareLinjerOpgave(int bilagstype, int bilagsnr, String samlevarenr)
        {
            Boolean retur = false;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.SletSamleVareLinjerOpgave(bilagstype, bilagsnr, samlevarenr);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return retur;
        }

        /// <summary>
        /// Returns 0 when the call throws, a value the caller cannot tell apart from a real 0
        /// returned by DBOpgavebilag.
        /// </summary>
        public static short GetNextLinieNrOpgave(int bilagstype, int bilagsnr)
        {
            short retur = 0;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.GetNextLinieNrOpgave(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return retur;
        }

        /// <summary>
        /// Field is passed through unchanged; failures are rethrown, as in
        /// GetMomspligtigTotalOpgave below.
        /// </summary>
        public static Decimal GetTotalOpgave(int bilagstype, int bilagsnr, string Field)
        {
            // A failed sum is passed on to the caller, so 0.00 means a real total.
            decimal retur = 0.00M;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.GetTotalOpgave(bilagstype, bilagsnr, Field);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                    throw;
                }
            }
            return retur;
        }

        /// <summary>
        /// Follows the same pattern as GetTotalOpgave, forwarding to GetMomspligtigTotalOpgave and
        /// rethrowing any failure.
        /// </summary>
        public static Decimal GetMomspligtigTotalOpgave(int bilagstype, int bilagsnr, string Field)
        {
            decimal retur = 0.00M;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.GetMomspligtigTotalOpgave(bilagstype, bilagsnr, Field);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                    throw;
                }
            }
            return retur;
        }




        /// <summary>
        /// Returns DBOpgavebilag's result, or false when it throws. The return inside using still
        /// disposes dbfunction.
        /// </summary>
        public static Boolean MoveToFinishToArcive(int wo_head_id, Boolean lines_as_endt_to_invoice)
        {
            Boolean retur = false;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.MoveToFinishToArcive(wo_head_id, lines_as_endt_to_invoice);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    // retur is still false here, since the assignment in the try never completed.
                    return retur;
                }

                return retur;
            }
        }

        /// <summary>
        /// As MoveToFinishToArcive; new_wo_head_id is set to the Id of the archive header made from
        /// the order (0 when nothing was moved).
        /// </summary>
        public static Boolean MoveToFinishToArcive(int wo_head_id, Boolean lines_as_endt_to_invoice, ref int new_wo_head_id)
        {
            // Set first, so every false return leaves the caller with 0.
            new_wo_head_id = 0;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                // The header is read from the TMP table by its Id, with 0 as the first argument,
                // before the move runs. Its BilagsNr is then at hand for the lookup afterwards.
                DataTable dt_head = dbfunction.get_all_OPGHVD_TMP_by_type_and_id(0, wo_head_id);
                // The move runs first. If it succeeds but the header lookup did not give exactly
                // one row, the method still returns false and new_wo_head_id stays 0.
                if (!MoveToFinishToArcive(wo_head_id, lines_as_endt_to_invoice) || dt_head.Rows.Count != 1) return false;
                // A second connection is opened through db_conn while dbfunction is still open.
                using (db_conn conn = new db_conn("DBOpgavebilagFunc MoveToFinishToArcive"))
                {
                    // MAX(Id) picks the highest OPGHVD Id with that BilagsNr in the active
                    // company; for example, Ids 40 and 57 give 57.
                    SqlCommand cmd = new SqlCommand("SELECT MAX(Id) FROM OPGHVD WHERE Company = @Company AND BilagsNr = @BilagsNr", conn.cn);
                    cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    cmd.Parameters.AddWithValue("@BilagsNr", dt_head.Rows[0]["BilagsNr"]);
                    // When no row matches, MAX returns NULL and Convert.ToString gives an empty
                    // string, so TryParse fails and sets new_wo_head_id to 0. A result of "57"
                    // becomes 57.
                    int.TryParse(Convert.ToString(cmd.ExecuteScalar()), out new_wo_head_id);
                }
                // This overload has no try block, so exceptions from the header read or the MAX
                // query reach the caller.
                return true;
            }
        }

        /// <summary>
        /// Returns DBOpgavebilag's result, or false when it throws.
        /// </summary>
        public static Boolean Move_archive_to_active(int bilagsnr)
        {
            Boolean retur = false;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.Move_archive_to_active(bilagsnr);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    return retur;
                }

                return retur;
            }
        }

        /// <summary>
        /// As Move_archive_to_active; new_wo_head_id is set to the Id of the active header made
        /// from the archive (0 when nothing was moved).
        /// </summary>
        public static Boolean Move_archive_to_active(int bilagsnr, ref int new_wo_head_id)
        {
            // Reset up front, so a failed move leaves 0.
            new_wo_head_id = 0;
            // No header read is needed before the move, because the caller supplies BilagsNr
            // directly.
            if (!Move_archive_to_active(bilagsnr)) return false;
            using (db_conn conn = new db_conn("DBOpgavebilagFunc Move_archive_to_active"))
            {
                // Reads the highest OPGHVD_TMP Id with that BilagsNr in the active company.
                SqlCommand cmd = new SqlCommand("SELECT MAX(Id) FROM OPGHVD_TMP WHERE Company = @Company AND BilagsNr = @BilagsNr", conn.cn);
                cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                cmd.Parameters.AddWithValue("@BilagsNr", bilagsnr);
                // Handles NULL the same way as MoveToFinishToArcive: no match leaves 0.
                int.TryParse(Convert.ToString(cmd.ExecuteScalar()), out new_wo_head_id);
            }
            return true;
        }

        /// <summary>
        /// Returns false on either a false result or an exception.
        /// </summary>
        public static Boolean SletArkivBilagOpgave(int bilagstype, int bilagsnr)
        {
            Boolean retur = false;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.SletArkivBilagOpgave(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    return retur;
                }

                return retur;
            }
        }

        /// <summary>
        /// to_wo_no is passed by reference, so any value set before a failure stays with the
        /// caller. An exception gives false.
        /// </summary>
        public static Boolean CopyToAnotherCompany(int wo_head_id, int new_company, ref int to_wo_no)
        {
            Boolean retur = false;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.CopyToAnotherCompany(wo_head_id, new_company, ref to_wo_no);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    return retur;
                }

                return retur;
            }
        }


        /// <summary>
        /// Deletes by header Id. Returns false on either a false result or an exception.
        /// </summary>
        public static Boolean SletTempBilagOpgave(int wo_head_id)
        {
            Boolean retur = false;
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    retur = dbfunction.SletTempBilagOpgave(wo_head_id);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    return retur;
                }

                return retur;
            }
        }


        /// <summary>
        /// Employee and company lists go through unchanged; errors are rethrown.
        /// </summary>
        public static DataTable get_OPGHVD_TMP_joinby_Work_task_lines_Temp(int bilagstype, DateTime Date_Start, DateTime Date_End, System.Collections.Generic.List<int> list_employees_ids, System.Collections.Generic.List<int> companies)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.get_OPGHVD_TMP_joinby_Work_task_lines_Temp(bilagstype, Date_Start, Date_End, list_employees_ids, companies);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// Takes the same arguments as the TMP variant, but an exception here gives an empty table
        /// instead of reaching the caller.
        /// </summary>
        public static DataTable get_OPGHVD_joinby_Work_task_lines_Temp(int bilagstype, DateTime Date_Start, DateTime Date_End, System.Collections.Generic.List<int> list_employees_ids, System.Collections.Generic.List<int> companies)
        {
            DataTable dt = new DataTable();
            using (DBOpgavebilag dbfunction = new DBOpgavebilag())
            {
                try
                {
                    dt = dbfunction.get_OPGHVD_joinby_Work_task_lines_Temp(bilagstype, Date_Start, Date_End, list_employees_ids, companies);
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            return dt;
        }


    }
}
