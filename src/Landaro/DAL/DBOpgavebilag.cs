/*
 * Reads, totals, copies and deletes work-order heads and lines in two pairs of tables: OPGHVD_TMP
 * with OPGLIN_TMP, and OPGHVD with OPGLIN. The copy methods load one head and its lines, build new
 * rows column by column, and pass each row to ToolLib.DbFunctionsAll.DoInsert. The value returned
 * for the head is written into each copied line's wo_head_id. Every method runs through the single
 * adapter opened in the constructor: it clears the parameters, replaces CommandText and fills a
 * fresh DataTable, so calls on one instance must not overlap. Most filters also add Company =
 * GlobalVar.ActiveId, and Dispose releases the adapter and closes the connection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.DAL
{
    /// <summary>
    /// One instance holds one open connection and one adapter for its whole life, so it should be
    /// disposed (for example in a using block) once the caller is done with it.
    /// </summary>
    public class DBOpgavebilag : IDisposable
    {
        #region | Private variables (members)

        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        private clsConnectSqlServer sqlconnect =
            new clsConnectSqlServer();
        /// <summary>
        /// Set by DB_ToolBox.Open_DBConnection through a ref argument in the constructor, and
        /// closed in Dispose(true).
        /// </summary>
        private System.Data.SqlClient.SqlConnection cn;
        /// <summary>
        /// The shared adapter; every method changes its SelectCommand in place, even for DELETE
        /// statements, so the command's state at any moment is whatever the last call left.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter da;
        private clsSingleQuote objSQ = new clsSingleQuote();

        /// <summary>
        /// Only the starting command text handed to Open_DBConnection; every public method replaces
        /// it before filling.
        /// </summary>
        private string defaultSQL = "SELECT * FROM OPGHVD_TMP";

        #endregion

        #region | Constructor

        public DBOpgavebilag()
        {
            // Both cn and da come back through ref, so the rest of the class relies on this call
            // having set them; the last argument is a text naming this file and constructor.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da,
                "DBOpgavebilag.cs DBOpgavebilag");
        }
        #endregion

        #region | Public procedures

        /// <summary>
        /// Returns every line of one document in OPGLIN_TMP for the active company, in LinieNr
        /// order.
        /// </summary>
        public DataTable GetWorkTaskLines_OPGLIN_TMP_By_Type_No(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            // Clearing is needed because an earlier call on the shared command may have left
            // parameters such as @debNr or @start_datetime attached.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId + 
                " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + bilagsnr.ToString() +" "+
                "ORDER BY LinieNr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Copies the head whose id is wo_head_id (with BilagsType 0) from OPGHVD_TMP into OPGHVD,
        /// and its lines from OPGLIN_TMP into OPGLIN; the source rows are left in place. Returns
        /// true only when exactly one head was found and no exception was thrown.
        /// </summary>
        public bool MoveToFinishToArcive(int wo_head_id, bool lines_as_endt_to_invoice)
        {
            bool move_ok = false;
            DataTable dt_active_head = get_all_OPGHVD_TMP_by_type_and_id(0, wo_head_id);
            DataTable dt_active_lines = get_all_OPGLIN_TMP_by_type_and_id(0, wo_head_id);

            // Asking for BilagsNr 0 yields a table with the OPGHVD column layout to build the new
            // row in; the head is later inserted by row index 0, so this relies on the query
            // returning no rows.
            DataTable dt_archive_head = GetAllOpgaveArkivbilagHovederByType(GlobalVar.ActiveId, 0, 0);
            DataTable dt_archive_lines = GetAllOpgaveArkivbilagLinierByType(0, 0);

            if (dt_active_head.Rows.Count == 1)
            {
                try
                {
                    DataRow drow = dt_archive_head.NewRow();
                    // Columns are taken from the source table and written by name into the target
                    // row, so any source column missing from OPGHVD throws, and the catch turns
                    // that into a false result.
                    foreach (DataColumn column in dt_active_head.Columns)
                    {
                        if (column.ColumnName == "Locked")
                            drow[column.ColumnName] = false;
                        else if (column.ColumnName == "LockedBy")
                            drow[column.ColumnName] = "";
                        else
                            drow[column.ColumnName] = dt_active_head.Rows[0][column.ColumnName];
                    }
                    dt_archive_head.Rows.Add(drow);
                    // The new row is marked Unchanged before it is handed to DoInsert by index.
                    dt_archive_head.AcceptChanges();
                    // This return value becomes the wo_head_id of every copied line, linking the
                    // lines to the new head.
                    int new_wo_head_id = ToolLib.DbFunctionsAll.DoInsert(dt_archive_head, 0, 1, true);
                    if (dt_active_lines.Rows.Count > 0)
                    {
                        foreach (DataRow quel in dt_active_lines.Rows)
                        {
                            DataRow drl = dt_archive_lines.NewRow();
                            foreach (DataColumn column in dt_active_lines.Columns)
                            {
                                // When lines_as_endt_to_invoice is false, is_sendt_to_invoice
                                // falls through to the last branch and keeps the source value.
                                if (column.ColumnName == "is_sendt_to_invoice" & lines_as_endt_to_invoice)
                                {
                                    drl[column.ColumnName] = 1;
                                }
                                else if (column.ColumnName == "identification_id")
                                {
                                    // identification_id is reset to 0 on each copy instead of
                                    // carrying over the source value.
                                    drl[column.ColumnName] = 0;
                                }
                                else if (column.ColumnName == "wo_head_id")
                                {
                                    drl[column.ColumnName] = new_wo_head_id;
                                }
                                else if (column.ColumnName == "came_from")
                                {
                                    // A NULL or empty came_from becomes "AO"; an existing value
                                    // "X" becomes "X|AO", so each move appends one marker.
                                    if (string.IsNullOrEmpty(quel[column.ColumnName].ToString()))
                                        drl[column.ColumnName] = "AO";
                                    else
                                        drl[column.ColumnName] = quel[column.ColumnName] + "|AO";
                                }
                                else if (column.ColumnName == "LeveringsDato")
                                {
                                    object val_date = quel[column.ColumnName];
                                    DateTime val2;
                                    // A failed parse leaves val2 at DateTime.MinValue, which is
                                    // below 1753-01-01, the lowest SQL Server datetime; so a NULL,
                                    // empty or unparsable delivery date becomes today's date.
                                    DateTime.TryParse(Convert.ToString(val_date), out val2);
                                    drl[column.ColumnName] = val2 >= new DateTime(1753, 01, 01) ? val2 : DateTime.Now.Date;
                                    
                                }
                                else if (column.ColumnName != "Id")
                                {
                                    // Id is never copied, so the new line keeps whatever default
                                    // the target table gives that column.
                                    drl[column.ColumnName] = quel[column.ColumnName];
                                }
                            }
                            dt_archive_lines.Rows.Add(drl);
                            dt_archive_lines.AcceptChanges();

                            // Rows.Count - 1 is the index of the line just added, so each line is
                            // inserted on its own as the loop runs.
                            int tal = ToolLib.DbFunctionsAll.DoInsert(dt_archive_lines, dt_archive_lines.Rows.Count - 1, 1, true);
                        }
                    }
                    move_ok = true;
                }
                catch {
                    move_ok = false;
                }
            }
            return move_ok;
        }

        /// <summary>
        /// Copies a head from OPGHVD back into OPGHVD_TMP with its OPGLIN lines, for the active
        /// company and BilagsType 0. Unlike the forward move, the head and lines are looked up by
        /// BilagsNr, not by id.
        /// </summary>
        public bool Move_archive_to_active(int wo_head_id)
        {
            bool move_ok = false;
            DataTable dt_active_head = GetAllOpgaveArkivbilagHovederByType(GlobalVar.ActiveId, 0, wo_head_id);
            DataTable dt_active_lines = GetAllOpgaveArkivbilagLinierByType(0, wo_head_id);
            // Passing id 0 only gives the OPGHVD_TMP column layout; the head insert at index 0
            // relies on this returning no rows.
            DataTable dt_archive_head = get_all_OPGHVD_TMP_by_type_and_id(0, 0);
            DataTable dt_archive_lines = get_all_OPGLIN_TMP_by_type_and_id(0, 0);

            if (dt_active_head.Rows.Count == 1)
            {
                try
                {
                    DataRow drow = dt_archive_head.NewRow();
                    foreach (DataColumn column in dt_active_head.Columns)
                    {
                        // On the copied head the lock is cleared and OpgStatus is forced to "5";
                        // every other column, including Id, is copied from the source head.
                        if (column.ColumnName == "Locked")
                            drow[column.ColumnName] = false;
                        else if (column.ColumnName == "LockedBy")
                            drow[column.ColumnName] = "";
                        else if (column.ColumnName == "OpgStatus")
                            drow[column.ColumnName] = "5";
                        else
                            drow[column.ColumnName] = dt_active_head.Rows[0][column.ColumnName];
                    }
                    dt_archive_head.Rows.Add(drow);
                    dt_archive_head.AcceptChanges();
                    int newHId = ToolLib.DbFunctionsAll.DoInsert(dt_archive_head, 0, 1, true);
                    if (dt_active_lines.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt_active_lines.Rows)
                        {
                            DataRow odr = dt_archive_lines.NewRow();
                            foreach (DataColumn column in dt_active_lines.Columns)
                            {
                                // Only wo_head_id is rewritten, to the value DoInsert returned for
                                // the new head; is_sendt_to_invoice, came_from and delivery dates
                                // are copied as they are.
                                if (column.ColumnName == "wo_head_id")
                                {
                                    odr[column.ColumnName] = newHId;
                                }
                                else if (column.ColumnName != "Id")
                                {
                                    odr[column.ColumnName] = dr[column.ColumnName];
                                }
                            }
                            dt_archive_lines.Rows.Add(odr);
                            dt_archive_lines.AcceptChanges();
                            // Each line is inserted by the index of the row just added, one line
                            // per loop pass.
                            int tal = ToolLib.DbFunctionsAll.DoInsert(dt_archive_lines, dt_archive_lines.Rows.Count - 1, 1, true); ;
                        }
                    }
                    move_ok = true;
                }
                catch
                {
                    move_ok = false;
                }
            }
            return move_ok;
        }

        /// <summary>
        /// Copies one OPGHVD_TMP head (by id, BilagsType 0) and its lines into the same tables
        /// under new_company, using a number drawn from that company's number series. to_wo_no is
        /// set as soon as the number is drawn, so a caller may see a new value even when the method
        /// returns false.
        /// </summary>
        public bool CopyToAnotherCompany(int wo_head_id, int new_company, ref int to_wo_no)
        {
            bool done_copy = false;
            DataTable dt_active_head = get_all_OPGHVD_TMP_by_type_and_id(0, wo_head_id);
            DataTable dt_active_lines = get_all_OPGLIN_TMP_by_type_and_id(0, wo_head_id);

            // Clone copies only the schema, so both target tables start empty and row 0 is the new
            // head.
            DataTable dt_archive_head = dt_active_head.Clone();
            DataTable dt_archive_lines = dt_active_lines.Clone();

            if (dt_active_head.Rows.Count == 1)
            {
                // A separate connection is opened only to draw the number and is disposed when the
                // block ends.
                using (db_conn conn = new db_conn())
                {
                    try
                    {
                        // The series is looked up by company and the two names "Opgave" and
                        // "Salg", through the adapter of the separate connection.
                        to_wo_no = db_no_serie_func.NummerSerie_Next_No(new_company, "Opgave", "Salg", conn.da);
                        DataRow drow = dt_archive_head.NewRow();
                        foreach (DataColumn column in dt_active_head.Columns)
                        {
                            // Company and BilagsNr are replaced with the target company and the
                            // new number, the lock is cleared, and every other column, including
                            // Id, is copied.
                            if (column.ColumnName == "Company")
                            {
                                drow[column.ColumnName] = new_company;
                            }
                            else if (column.ColumnName == "BilagsNr")
                            {
                                drow[column.ColumnName] = to_wo_no;
                            }
                            else if (column.ColumnName == "Locked")
                            {
                                drow[column.ColumnName] = false;
                            }
                            else if (column.ColumnName == "LockedBy")
                            {
                                drow[column.ColumnName] = "";
                            }
                            else
                            {
                                drow[column.ColumnName] = dt_active_head.Rows[0][column.ColumnName];
                            }
                        }
                        dt_archive_head.Rows.Add(drow);
                        dt_archive_head.AcceptChanges();
                        int new_id = ToolLib.DbFunctionsAll.DoInsert(dt_archive_head, 0, 1, true);
                        if (dt_active_lines.Rows.Count > 0)
                        {
                            foreach (DataRow quel in dt_active_lines.Rows)
                            {
                                DataRow drl = dt_archive_lines.NewRow();
                                foreach (DataColumn column in dt_active_lines.Columns)
                                {
                                    var val = quel[column.ColumnName].ToString();
                                    // Each line gets the target company, the new number and the
                                    // new head id from DoInsert, and identification_id is reset to
                                    // 0; Id is left out.
                                    if (column.ColumnName == "Company")
                                    {
                                        drl[column.ColumnName] = new_company;
                                    }
                                    else if (column.ColumnName == "BilagsNr")
                                    {
                                        drl[column.ColumnName] = to_wo_no;
                                    }
                                    else if (column.ColumnName == "identification_id")
                                    {
                                        drl[column.ColumnName] = 0;
                                    }
                                    else if (column.ColumnName == "wo_head_id")
                                    {
                                        drl[column.ColumnName] = new_id;
                                    }
                                    else if (column.ColumnName != "Id")
                                    {
                                        drl[column.ColumnName] = quel[column.ColumnName];
                                    }
                                }
                                dt_archive_lines.Rows.Add(drl);
                                dt_archive_lines.AcceptChanges();
                                var to_company = dt_archive_lines.Rows[0]["Company"].ToString();
                                int tal = ToolLib.DbFunctionsAll.DoInsert(dt_archive_lines, dt_archive_lines.Rows.Count - 1, 1, true);
                            }
                        }
                        done_copy = true;
                    }
                    catch
                    {
                        done_copy = false;
                    }
                }
            }
            return done_copy;
        }
 
        /// <summary>
        /// Returns the OPGHVD heads of one type for the active company, latest planned start first
        /// and then by number.
        /// </summary>
        public DataTable GetAllOpgavebilagHovederByTypeFinish(int bilagstype)
        {
            DataTable dt = new DataTable("OPGHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD WHERE Company = " +
                GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " ORDER BY OpgPlanStartDate DESC, BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same table and company as the one-argument overload, narrowed to the BilagsNr given as
        /// opgaveId.
        /// </summary>
        public DataTable GetAllOpgavebilagHovederByTypeFinish(int bilagstype, int opgaveId)
        {
            DataTable dt = new DataTable("OPGHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD WHERE Company = " +
                GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " AND BilagsNr = " + opgaveId +
                " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// The OPGHVD_TMP counterpart of GetAllOpgavebilagHovederByTypeFinish: one type, latest
        /// planned start first.
        /// </summary>
        public DataTable GetAllOpgavebilagHovederByType(int bilagstype)
        {
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD_TMP WHERE Company = " +
                GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " ORDER BY OpgPlanStartDate DESC, BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllOpgavebilagHovederByDebitor(string _debNr, int _notBilagsNr)
        {
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.AddWithValue("@debNr", _debNr ?? "");
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD_TMP " +
                "WHERE Company=" + GlobalVar.ActiveId + " " +
                "AND FakKundeNr=@debNr " +
                "AND BilagsNr <> '" + _notBilagsNr.ToString() + "' " +
                "ORDER BY OpgPlanStartDate, BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Takes the company as an argument instead of the active one; despite its name, wo_head_id
        /// is matched against BilagsNr.
        /// </summary>
        public DataTable GetAllOpgavebilagHovederByType(int company, int bilagstype, int wo_head_id)
        {
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD_TMP WHERE Company = " +
                company + " AND BilagsType = " +
                bilagstype.ToString() + " AND BilagsNr = " + wo_head_id +
                " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Matches on the id column, not BilagsNr. The move and copy methods call it with id 0 just
        /// to get an empty table with the OPGHVD_TMP layout.
        /// </summary>
        public DataTable get_all_OPGHVD_TMP_by_type_and_id(int bilagstype, int wo_head_id)
        {
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD_TMP WHERE Company = " +
                GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " AND id = " + wo_head_id +
                " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Looks up OPGHVD heads by a given company, type and BilagsNr. MoveToFinishToArcive calls
        /// it with number 0 to get the empty target table.
        /// </summary>
        public DataTable GetAllOpgaveArkivbilagHovederByType(int company, int bilagstype, int opgaveId)
        {
            DataTable dt = new DataTable("OPGHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD WHERE Company = " +
                company + " AND BilagsType = " +
                bilagstype.ToString() + " AND BilagsNr = " + opgaveId +
                " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns all OPGLIN lines of one type for the active company, grouped by document and
        /// then in line order.
        /// </summary>
        public DataTable GetAllOpgavebilagLinierByTypeFinish(int bilagstype)
        {
            DataTable dt = new DataTable("OPGLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN" +
                " WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " + bilagstype.ToString() +
                " ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same as the one-argument overload, limited to a single BilagsNr.
        /// </summary>
        public DataTable GetAllOpgavebilagLinierByTypeFinish(int bilagstype, int opgaveId)
        {
            DataTable dt = new DataTable("OPGLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN" +
                " WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " + bilagstype.ToString() +
                " AND  BilagsNr = " + opgaveId +
                " ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// The OPGLIN_TMP counterpart: every line of one type for the active company, by document
        /// and line number.
        /// </summary>
        public DataTable GetAllOpgavebilagLinierByType(int bilagstype)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN_TMP" +
                " WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " + bilagstype.ToString() +
                " ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Selects lines through their wo_head_id link to a head's id; with 0 it serves as the
        /// empty target table in the copy methods.
        /// </summary>
        public DataTable get_all_OPGLIN_TMP_by_type_and_id(int bilagstype, int wo_head_id)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN_TMP" +
                " WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " + bilagstype.ToString() +
                " AND wo_head_id = " + wo_head_id + " ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// Lines of one document in OPGLIN_TMP, found by BilagsNr rather than by wo_head_id.
        /// </summary>
        public DataTable GetAllOpgavebilagLinierByType(int bilagstype, int opgaveId)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN_TMP" +
                " WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + opgaveId +
                " ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Merges the not-yet-invoiced lines of one head (matched on wo_head_id) into one row per
        /// distinct item, text, price, discount, location, dim, VAT code, VAT rate and EkspNr.
        /// Amounts and quantities are summed, and cost and list price become quantity-weighted
        /// averages rounded to GlobalVar.round_decimals_to decimals. Example: quantity 3 at cost 10
        /// and quantity 1 at cost 14 give (30 + 14) / 4 = 11. A zero total quantity yields 0
        /// instead of dividing by zero, and a NULL is_sendt_to_invoice counts as not sent.
        /// </summary>
        public DataTable Task_assembly_lines(int bilagstype, int opgaveId)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The CONVERT of Betegnelse in the SELECT must match the one in GROUP BY exactly, or
            // SQL Server rejects the column. ProductionLine is 1 when EkspNr contains "P|". ORDER
            // BY MIN(LinieNr) lists each group at the position of its first line.
            var Qry = "SELECT  VareNr, CONVERT(nvarchar(MAX), Betegnelse) AS Betegnelse, Pris, RabatPct, Lokation, Dim, " +
                "SUM(Ialt) AS ialt, SUM(Antal) AS Antal, SUM(Moms) AS Moms, COUNT(*) AS count, " +
                " CAST(CASE WHEN SUM(Antal) = 0 THEN 0 ELSE SUM(VareKøbsPris * Antal) / SUM(Antal) END AS decimal(18," + GlobalVar.round_decimals_to + ")) AS VareKøbsPris, " +
                "CAST(CASE WHEN SUM(Antal) = 0 THEN 0 ELSE SUM(list_price * Antal) / SUM(Antal) END AS decimal(18," + GlobalVar.round_decimals_to + ")) AS list_price, " +
                "CAST(CASE WHEN EkspNr Like '%P|%' THEN 1 ELSE 0 END " +
                "AS bit) AS ProductionLine, VareMomsKode, MomsPct, " +
                "CAST(CASE WHEN EkspNr Like '%P|%' THEN 1 ELSE 0 END AS bit) AS ProductionLine, EkspNr " +
                "FROM OPGLIN_TMP WHERE (Company = " + GlobalVar.ActiveId + ") AND (BilagsType = " + bilagstype + ") AND " +
                "(wo_head_id = " + opgaveId + ") AND (is_sendt_to_invoice = 0 OR is_sendt_to_invoice IS NULL) GROUP BY VareNr, " +
                "CONVERT(nvarchar(MAX), Betegnelse), Pris, RabatPct, Lokation, Dim, VareMomsKode, MomsPct, EkspNr ORDER BY MIN(LinieNr), VareNr";
            da.SelectCommand.CommandText = Qry;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Merges uninvoiced service lines (VareType = 1) of one document, matched on BilagsNr.
        /// Grouping is only by price, discount, dim and VAT, so different items that share these
        /// values end up in one row. Averages follow the same weighted, zero-safe and rounded rule
        /// as Task_assembly_lines.
        /// </summary>
        public DataTable Task_assembly_service_lines(int bilagstype, int opgaveId)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            var Qry = "SELECT Pris, RabatPct, " +
                "Dim, SUM(Ialt) AS ialt, SUM(Antal) AS Antal, SUM(Moms) AS Moms, COUNT(*) AS count, " +
                "CAST(CASE WHEN SUM(Antal) = 0 THEN 0 ELSE SUM(VareKøbsPris * Antal) / SUM(Antal) END AS decimal(18," + GlobalVar.round_decimals_to + ")) AS VareKøbsPris, " +
                "CAST(CASE WHEN SUM(Antal) = 0 THEN 0 ELSE SUM(list_price * Antal) / SUM(Antal) END AS decimal(18," + GlobalVar.round_decimals_to + ")) AS list_price, " +
                "VareMomsKode, MomsPct " +
                "FROM OPGLIN_TMP WHERE (Company = " + GlobalVar.ActiveId + ") AND (BilagsType = " + bilagstype + ") AND (VareType = 1) AND (BilagsNr = " + opgaveId + ") " +
                "AND (is_sendt_to_invoice = 0 OR is_sendt_to_invoice IS NULL) " +
                "GROUP BY Pris, RabatPct, Dim, VareMomsKode, MomsPct ORDER BY MIN(LinieNr)";

            da.SelectCommand.CommandText = Qry;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Here a zero total quantity yields 0 for the weighted averages. Lines are not
        /// filtered on invoice state.
        /// </summary>
        public DataTable Task_assembly_lines_project(int bilagstype, int opgaveId)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Unlike the other two grouping queries, this one also groups by art_id, ignores
            // location and EkspNr, and does not round the averages.
            var Qry = "SELECT  VareNr, CONVERT(nvarchar(MAX), Betegnelse) AS Betegnelse, Pris, RabatPct, " +
                "SUM(Ialt) AS ialt, SUM(Antal) AS Antal, SUM(Moms) AS Moms, COUNT(*) AS count, " +
                "CASE WHEN SUM(Antal) = 0 THEN 0 ELSE SUM(VareKøbsPris * Antal) / SUM(Antal) END AS VareKøbsPris, CASE WHEN SUM(Antal) = 0 THEN 0 ELSE SUM(list_price * Antal) / SUM(Antal) END AS list_price, " +
                "VareMomsKode, MomsPct, art_id " +
                "FROM OPGLIN_TMP WHERE (Company = " + GlobalVar.ActiveId + ") AND (BilagsType = " + bilagstype + ") AND " +
                "(BilagsNr = " + opgaveId + ") GROUP BY VareNr, CONVERT(nvarchar(MAX), Betegnelse), Pris, RabatPct, VareMomsKode, MomsPct, art_id ORDER BY MIN(LinieNr), VareNr";
            da.SelectCommand.CommandText = Qry;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// OPGLIN lines of one document for the active company. Move_archive_to_active reads with
        /// it, and MoveToFinishToArcive calls it with number 0 for the empty target table.
        /// </summary>
        public DataTable GetAllOpgaveArkivbilagLinierByType(int bilagstype, int opgaveId)
        {
            DataTable dt = new DataTable("OPGLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN" +
                " WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " + bilagstype.ToString() +
                " AND  BilagsNr = " + opgaveId +
                " ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the OPGMedarbejder rows linked to one task id for the active company, ordered by
        /// MedarbejderId.
        /// </summary>
        public DataTable GetAllOpgaveMedarbejderByOpgaveId(int _opgaveId)
        {
            DataTable dt = new DataTable("OPGMedarbejder");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGMedarbejder " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND OpgaveId = " + _opgaveId.ToString() +
                " ORDER BY MedarbejderId";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// The head of one document in OPGHVD_TMP for the active company, matched on type and
        /// BilagsNr.
        /// </summary>
        public DataTable GetOpgavebilagHoved(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() +
                " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same query as GetWorkTaskLines_OPGLIN_TMP_By_Type_No: one document's OPGLIN_TMP lines in
        /// LinieNr order.
        /// </summary>
        public DataTable get_opglin_tmp_type_no(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() +
                " ORDER BY LinieNr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// One document's head from OPGHVD for the active company.
        /// </summary>
        public DataTable get_opghvd_type_no(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("OPGHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " AND BilagsNr = " + bilagsnr +
                " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// One document's lines from OPGLIN for the active company, in LinieNr order.
        /// </summary>
        public DataTable get_opglin_type_no(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("OPGLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() +
                " ORDER BY LinieNr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Deletes the component lines (Varetype 10) that belong to the given main item number on
        /// one document. The DELETE is run through Fill, which executes the statement and leaves
        /// the table empty. The result is true whenever no exception occurs, even if no rows
        /// matched.
        /// </summary>
        public bool SletSamleVareLinjerOpgave(int bilagstype, int bilagsnr, string samlevarenr)
        {
            bool lReturn = false;
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            // A null item number is sent as an empty string, so it matches only lines whose
            // HovedVareNr is empty.
            da.SelectCommand.Parameters.AddWithValue("@samlevarenr", samlevarenr ?? "");
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM OPGLIN_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " +
                bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() +
                " AND HovedVareNr = @samlevarenr AND Varetype = 10 ";
            try
            {
                da.Fill(dt);
                lReturn = true;
            }
            catch
            {
                lReturn = false;
            }
            return lReturn;
        }

        /// <summary>
        /// Removes every OPGLIN_TMP line linked to the head id for the active company, across all
        /// types.
        /// </summary>
        private DataTable SletTmpSalgsbilagLinierOpgave(int wo_head_id)
        {
            DataTable dt = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM OPGLIN_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND wo_head_id = " + wo_head_id + " ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Removes the OPGHVD_TMP head by its id; it does not touch lines.
        /// </summary>
        private DataTable SletTmpSalgsbilagHovedOpgave(int wo_head_id)
        {
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM OPGHVD_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND id = " + wo_head_id + " ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Removes the OPGLIN lines of one document by type and number for the active company.
        /// </summary>
        private DataTable SletArkivSalgsbilagLinierOpgave(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("OPGLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM OPGLIN " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " + bilagstype.ToString()
                + " AND BilagsNr = " + bilagsnr + " ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Removes the OPGHVD head of one document by type and number for the active company.
        /// </summary>
        private DataTable SletArkivSalgsbilagHovedOpgave(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("OPGHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM OPGHVD " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND BilagsType = " + bilagstype.ToString()
                + " AND BilagsNr = " + bilagsnr + " ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Lines are deleted before the head. If the line delete throws, the head is never tried;
        /// if the head delete throws, the lines are already gone. Both cases return false.
        /// </summary>
        public bool SletArkivBilagOpgave(int bilagstype, int bilagsnr)
        {
            bool lReturn = false;
            try
            {
                DataTable dt1 = SletArkivSalgsbilagLinierOpgave(bilagstype, bilagsnr);
                DataTable dt2 = SletArkivSalgsbilagHovedOpgave(bilagstype, bilagsnr);
                lReturn = true;
            }
            catch
            {
                return lReturn;
            }
            return lReturn;
        }

        /// <summary>
        /// Same order for the temporary tables: lines by wo_head_id first, then the head by id,
        /// with false on any exception.
        /// </summary>
        public bool SletTempBilagOpgave(int wo_head_id)
        {
            bool lReturn = false;
            try
            {
                DataTable dt1 = SletTmpSalgsbilagLinierOpgave(wo_head_id);
                DataTable dt2 = SletTmpSalgsbilagHovedOpgave(wo_head_id);
                lReturn = true;
            }
            catch { return lReturn; }
            return lReturn;
        }

        public short GetNextLinieNrOpgave(int bilagstype, int bilagsnr)
        {
            short rValue = 0;
            DataTable dtLnr = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT Max(LinieNr) as Lnr " +
                "FROM OPGLIN_TMP WHERE Company = " + GlobalVar.ActiveId + " " +
                "AND BilagsType = " + bilagstype.ToString()
                + " AND BilagsNr = " + bilagsnr.ToString() + " ";
            da.Fill(dtLnr);
            if (dtLnr.Rows.Count > 0 && dtLnr.Rows[0]["Lnr"] != DBNull.Value)
            {
                rValue = (Int16)dtLnr.Rows[0]["Lnr"];
            }
            rValue++;
            return rValue;
        }

        /// <summary>
        /// Sums the column named in Field over one document's OPGLIN_TMP lines. Field goes into the
        /// SQL as it stands, so it must be a column name or expression. With no lines SUM is NULL,
        /// the string is empty, TryParse fails, and the result is 0.
        /// </summary>
        public decimal GetTotalOpgave(int bilagstype, int bilagsnr, string Field)
        {
            decimal tot = 0.00M;
            DataTable dtLnr = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT SUM(" + Field + ") as Total FROM OPGLIN_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId + " " +
                "AND BilagsType = " + bilagstype.ToString() + " " +
                "AND BilagsNr = " + bilagsnr.ToString() + " ";
            da.Fill(dtLnr);
            if (dtLnr.Rows.Count > 0) Decimal.TryParse(dtLnr.Rows[0]["Total"].ToString(), out tot);
            return tot;
        }

        /// <summary>
        /// Same as GetTotalOpgave, but only counts lines whose Moms is not zero.
        /// </summary>
        public decimal GetMomspligtigTotalOpgave(int bilagstype, int bilagsnr, string Field)
        {
            decimal tot = 0.00M;
            DataTable dtLnr = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT SUM(" + Field + ") as Total " +
                "FROM OPGLIN_TMP WHERE Company = " + GlobalVar.ActiveId + " " +
                "AND BilagsType = " + bilagstype.ToString()
                + " AND BilagsNr = " + bilagsnr.ToString() + " AND Moms <> 0.00";
            da.Fill(dtLnr);
            if (dtLnr.Rows.Count > 0) Decimal.TryParse(dtLnr.Rows[0]["Total"].ToString(), out tot);
            return tot;
        }

        /// <summary>
        /// Returns active-company OPGHVD_TMP heads dated in the range, optionally narrowed by
        /// status and project type. Style 102 reads the yyyyMMdd strings as dates. The upper bound
        /// is midnight at the start of the day after to_date, and because it is compared with
        /// &lt;=, that midnight itself still matches.
        /// </summary>
        public DataTable get_work_order_head_tmp(DateTime from_date, DateTime to_date, List<int> status_list, List<int> type_list)
        {
            string val1 = from_date.ToString("yyyyMMdd");
            string val2 = to_date.AddDays(1).ToString("yyyyMMdd");
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string Qry = "SELECT * FROM OPGHVD_TMP WHERE (Company = " + GlobalVar.ActiveId + ") AND (BilagsDato >= CONVERT(DATETIME, '" + val1 + "', 102)) AND (BilagsDato <= CONVERT(DATETIME, '" + val2 + "', 102)) ";
            // Each status is joined with OR inside one bracket, and -1 stands for NULL. Example:
            // {-1, 3} adds "AND (OpgStatus IS NULL OR OpgStatus = 3 ) ". An empty list adds no
            // status filter.
            if (status_list.Count != 0)
            {
                Qry += "AND (";
                bool first = true;
                foreach (int m in status_list)
                {
                    if (!first) Qry += "OR ";
                    else first = false;
                    if (m == -1)
                        Qry += "OpgStatus IS NULL ";
                    else
                        Qry += "OpgStatus = " + m + " ";
                }
                Qry += ") ";
            }
            // Project types follow the same OR pattern, with -1 meaning ProjType IS NULL; an empty
            // list leaves the type open.
            if (type_list.Count != 0)
            {
                Qry += "AND (";
                bool first = true;
                foreach (int m in type_list)
                {
                    if (!first) Qry += "OR ";
                    else first = false;
                    if (m == -1)
                        Qry += "ProjType IS NULL ";
                    else
                        Qry += "ProjType = " + m + " ";
                }
                Qry += ")";
            }
            da.SelectCommand.CommandText = Qry;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// The OPGHVD counterpart of get_work_order_head_tmp: same date bounds and project-type
        /// filter, but no status filter.
        /// </summary>
        public DataTable get_work_order_head(DateTime from_date, DateTime to_date, List<int> type_list)
        {
            string val1 = from_date.ToString("yyyyMMdd");
            string val2 = to_date.AddDays(1).ToString("yyyyMMdd");
            DataTable dt = new DataTable("OPGHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string Qry = "SELECT * FROM OPGHVD WHERE (Company = " + GlobalVar.ActiveId + ") AND (BilagsDato >= CONVERT(DATETIME, '" + val1 + "', 102)) AND (BilagsDato <= CONVERT(DATETIME, '" + val2 + "', 102)) ";
            if (type_list.Count != 0)
            {
                Qry += "AND (";
                bool first = true;
                foreach (int m in type_list)
                {
                    if (!first) Qry += "OR ";
                    else first = false;
                    if (m == -1)
                        Qry += "ProjType IS NULL ";
                    else
                        Qry += "ProjType = " + m + " ";
                }
                Qry += ")";
            }
            da.SelectCommand.CommandText = Qry;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Lists active orders that have invoice-type-2 time lines in the period. For each order,
        /// the matching line ids are joined into a comma list through FOR XML PATH, and STUFF
        /// removes the leading comma. An empty companies list gets the active company added, which
        /// changes the caller's list. The dates go as varchar yyyyMMdd, and lines from the day
        /// after Date_End on are left out.
        /// </summary>
        public DataTable get_OPGHVD_TMP_joinby_Work_task_lines_Temp(int bilagstype, DateTime Date_Start, DateTime Date_End, List<int> list_employees_ids, List<int> companies)
        {
            if (companies.Count == 0) companies.Add(GlobalVar.ActiveId);
            string val1 = Date_Start.ToString("yyyyMMdd");
            string val2 = Date_End.AddDays(1).ToString("yyyyMMdd");
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.Parameters.Clear();
            // Both bounds go in as varchar yyyyMMdd, and SQL Server converts them when comparing
            // with start_datetime. The end bound is exclusive here, so lines from the day after
            // Date_End are left out.
            da.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter()
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@start_datetime",
                Value = val1,
                SqlDbType = SqlDbType.VarChar
            });
            da.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter()
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@end_datetime",
                Value = val2,
                SqlDbType = SqlDbType.VarChar
            });
            string Qry = "Select DISTINCT OPGHVD_TMP.id, OPGHVD_TMP.BilagsNr, OPGHVD_TMP.FakKundeNr," +
              "OPGHVD_TMP.FakKundeNavn, Cast(OPGHVD_TMP.OpgTitle as NVarchar(Max)) as OpgTitle, " +
              "Cast(OPGHVD_TMP.OpgBeskrivelse as NVarchar(Max)) as OpgBeskrivelse, " +
              "Work_task_lines_Temp.work_order_id, Work_task_lines_Temp_id = STUFF((SELECT DISTINCT ',' + CONVERT(varchar(10), Work_task_lines_Temp.id) " +
              "FROM Work_task_lines_Temp WHERE Work_task_lines_Temp.work_order_id = OPGHVD_TMP.BilagsNr AND Work_task_lines_Temp.hvd_company = OPGHVD_TMP.Company AND (Work_task_lines_Temp.line_invoiceType = 2) " +
              "AND (Work_task_lines_Temp.start_datetime >= @start_datetime AND Work_task_lines_Temp.start_datetime < @end_datetime) ";

            // The employee and company filters are added both inside the id subquery and in the
            // outer WHERE, so the listed ids match the rows that qualify a head. Inside, the
            // company filter is on the line's company column; outside, it is on the head's
            // Company.
            if (list_employees_ids.Count() != 0) Qry += "AND (Work_task_lines_Temp.employee_id IN(" + string.Join(", ", list_employees_ids.ToArray()) + ")) ";
            if (companies.Count() != 0) Qry += "AND (Work_task_lines_Temp.company IN(" + string.Join(", ", companies.ToArray()) + ")) ";
            // This closes the STUFF call: start at position 1, remove 1 character, and insert
            // nothing.
            Qry += "FOR XML PATH('')), 1, 1, '') FROM OPGHVD_TMP " +
              "INNER JOIN Work_task_lines_Temp ON OPGHVD_TMP.Company = Work_task_lines_Temp.hvd_company AND OPGHVD_TMP.BilagsNr = Work_task_lines_Temp.work_order_id " +
              "WHERE (OPGHVD_TMP.BilagsType = " + bilagstype + ") AND (Work_task_lines_Temp.line_invoiceType = 2) ";

            if (companies.Count() != 0) Qry += "AND (OPGHVD_TMP.Company IN(" + string.Join(", ", companies.ToArray()) + ")) ";
            if (list_employees_ids.Count() != 0) Qry += "AND (Work_task_lines_Temp.employee_id IN(" + string.Join(", ", list_employees_ids.ToArray()) + ")) ";

            Qry += "AND (Work_task_lines_Temp.start_datetime >= @start_datetime AND Work_task_lines_Temp.start_datetime < @end_datetime) ORDER BY Work_task_lines_Temp.work_order_id";
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = Qry;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same query as get_OPGHVD_TMP_joinby_Work_task_lines_Temp, run against OPGHVD. An empty
        /// companies list again gets the active company added to the caller's own list.
        /// </summary>
        public DataTable get_OPGHVD_joinby_Work_task_lines_Temp(int bilagstype, DateTime Date_Start, DateTime Date_End, List<int> list_employees_ids, List<int> companies)
        {
            if (companies.Count == 0) companies.Add(GlobalVar.ActiveId);
            string val1 = Date_Start.ToString("yyyyMMdd");
            string val2 = Date_End.AddDays(1).ToString("yyyyMMdd");
            DataTable dt = new DataTable("OPGHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter()
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@start_datetime",
                Value = val1,
                SqlDbType = SqlDbType.VarChar
            });
            da.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter()
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@end_datetime",
                Value = val2,
                SqlDbType = SqlDbType.VarChar
            });
            // Same shape as the OPGHVD_TMP version: distinct head columns, with text cast to
            // nvarchar(MAX), plus a comma list of matching line ids built by STUFF and FOR XML
            // PATH.
            string Qry = "Select DISTINCT OPGHVD.id, OPGHVD.BilagsNr, OPGHVD.FakKundeNr," +
              "OPGHVD.FakKundeNavn, Cast(OPGHVD.OpgTitle as NVarchar(Max)) as OpgTitle, " +
              "Cast(OPGHVD.OpgBeskrivelse as NVarchar(Max)) as OpgBeskrivelse, " +
              "Work_task_lines_Temp.work_order_id, Work_task_lines_Temp_id = STUFF((SELECT DISTINCT ',' + CONVERT(varchar(10), Work_task_lines_Temp.id) " +
              "FROM Work_task_lines_Temp WHERE Work_task_lines_Temp.work_order_id = OPGHVD.BilagsNr AND Work_task_lines_Temp.hvd_company = OPGHVD.Company AND (Work_task_lines_Temp.line_invoiceType = 2) " +
              "AND (Work_task_lines_Temp.start_datetime >= @start_datetime AND Work_task_lines_Temp.start_datetime < @end_datetime) ";

            // The employee and company filters appear inside the subquery and again in the outer
            // WHERE, so the id list and the head rows are filtered alike.
            if (list_employees_ids.Count() != 0) Qry += "AND (Work_task_lines_Temp.employee_id IN(" + string.Join(", ", list_employees_ids.ToArray()) + ")) ";
            if (companies.Count() != 0) Qry += "AND (Work_task_lines_Temp.company IN(" + string.Join(", ", companies.ToArray()) + ")) ";
            Qry += "FOR XML PATH('')), 1, 1, '') FROM OPGHVD " +
              "INNER JOIN Work_task_lines_Temp ON OPGHVD.Company = Work_task_lines_Temp.hvd_company AND OPGHVD.BilagsNr = Work_task_lines_Temp.work_order_id " +
              "WHERE (OPGHVD.BilagsType = " + bilagstype + ") AND (Work_task_lines_Temp.line_invoiceType = 2) ";

            if (companies.Count() != 0) Qry += "AND (OPGHVD.Company IN(" + string.Join(", ", companies.ToArray()) + ")) ";
            if (list_employees_ids.Count() != 0) Qry += "AND (Work_task_lines_Temp.employee_id IN(" + string.Join(", ", list_employees_ids.ToArray()) + ")) ";

            Qry += "AND (Work_task_lines_Temp.start_datetime >= @start_datetime AND Work_task_lines_Temp.start_datetime < @end_datetime) ORDER BY Work_task_lines_Temp.work_order_id";
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = Qry;
            da.Fill(dt);
            return dt;
        }

        #endregion

        #region | IDispose

        /// <summary>
        /// Resources are released only when disposing is true; the finalizer path does nothing
        /// here. The connection is closed without a null check, so it relies on the constructor
        /// having set cn.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null) da.Dispose();
                cn.Close();
            }
        }

        /// <summary>
        /// Disposes the adapter and closes the connection, then skips the finalizer, since nothing
        /// is left for it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Calls Dispose(false), which does nothing.
        /// </summary>
        ~DBOpgavebilag()
        {
            Dispose(false);
        }

        #endregion

    }
}
