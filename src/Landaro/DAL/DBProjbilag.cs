/*
 * Reads and deletes rows for the company in GlobalVar.ActiveId across several tables: project
 * headers and lines, budgets, invoices, work orders, employees, kinds and task types. It also
 * copies one header and its lines from the _TMP tables into PROJHVD and PROJLIN. Every method
 * shares the one SqlDataAdapter that the constructor opens, clearing its select parameters,
 * replacing the command text and filling a new DataTable. Calls on one instance must therefore run
 * one after another, since each one overwrites the command of the last. The archive move builds
 * new rows in DataTables read from the archive tables and hands each row to
 * ToolLib.DbFunctionsAll.DoInsert. Dispose releases the adapter and closes the connection.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities.Database;
using Landaro.DAL;

namespace Landaro.DAL
{
    /// <summary>
    /// Constructing an instance opens a database connection, so each instance should be disposed,
    /// for example through a using block, when the caller is done.
    /// </summary>
    public class DBProjbilag : IDisposable
    {
        /// <summary>
        /// Connection set by DB_ToolBox.Open_DBConnection in the constructor and closed in
        /// Dispose(true).
        /// </summary>
        private SqlConnection cn;
        /// <summary>
        /// Single adapter whose SelectCommand is rewritten by every query method, including the
        /// DELETE helpers, so its text after a call is whatever that call last set.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Created with the application's base directory on every construction of this class.
        /// </summary>
        Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);

        Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();

        Landaro.Utilities.clsSingleQuote objSQ = new Landaro.Utilities.clsSingleQuote();

        /// <summary>
        /// Only the first command text given to Open_DBConnection; every method below replaces it
        /// before filling.
        /// </summary>
        private string defaultSQL = "SELECT * FROM PROJHVD_TMP";
        public DBProjbilag()
        {
            // cn and da are passed by ref so the helper can assign them; the trailing string names
            // this class and its constructor.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBProjbilag.cs DBProjbilag");
        }
      
        /// <summary>
        /// Archives a BilagsType 0 document: returns true only when exactly one header row matches
        /// _bilagsnr and no exception is thrown while copying and inserting. With zero or several
        /// headers nothing is written and the result is false. The values returned by DoInsert are
        /// not inspected, so only an exception turns the result to false.
        /// </summary>
        public bool MoveToFinishToArcive(int _bilagsnr)
        {

            bool methodsuccessfull = false;
            // proj_id here carries a BilagsNr, so the source header and lines are matched by
            // document number and type 0.
            DataTable dtH = GetAllProjbilagHovederByType(0, _bilagsnr);
            DataTable dtL = GetAllProjbilagLinierByType(0, _bilagsnr);
            // The archive tables are read with BilagsNr 0; the new rows are built in these
            // DataTables and take their columns.
            DataTable myArkiveProjHvd = GetAllProjArkivbilagHovederByType(0, 0);
            DataTable myArkiveProjLin = GetAllProjArkivbilagLinierByType(0, 0);
            if (dtH.Rows.Count == 1)
            {
                try
                {
                    // Columns are copied by name from the _TMP header, so each column of
                    // PROJHVD_TMP must also exist in PROJHVD. A missing one makes the row indexer
                    // throw, and the catch then returns false.
                    DataRow dr = myArkiveProjHvd.NewRow();
                    foreach (DataColumn clmn in dtH.Columns)
                    {
                        // Locked and LockedBy are reset rather than copied, so the archived header
                        // never carries the lock state of the working copy.
                        if (clmn.ColumnName == "Locked")
                        {
                            dr[clmn.ColumnName] = false;
                        }
                        else if (clmn.ColumnName == "LockedBy")
                        {
                            dr[clmn.ColumnName] = "";
                        }
                        else
                        {
                            dr[clmn.ColumnName] = dtH.Rows[0][clmn.ColumnName];
                        }
                    }
                    // AcceptChanges marks the added row Unchanged; the insert itself is done by
                    // DoInsert with an explicit row index, not by an adapter Update.
                    myArkiveProjHvd.Rows.Add(dr);
                    myArkiveProjHvd.AcceptChanges();
                    // Row index 0 is the header just added only when the BilagsNr 0 read returned
                    // no rows. For example, an empty read plus one added row gives Rows.Count 1,
                    // and index 0 is the new header.
                    int intReturn = ToolLib.DbFunctionsAll.DoInsert(myArkiveProjHvd, 0, 0, false);//0,0 is for table ProjHvd
                    if (dtL.Rows.Count > 0)
                    {
                        foreach (DataRow dr1 in dtL.Rows)
                        {
                            DataRow dr2 = myArkiveProjLin.NewRow();
                            foreach (DataColumn clmn in dtL.Columns)
                            {
                                // Id is left unset on each archive line, so the source line's Id
                                // is not carried into PROJLIN.
                                if (clmn.ColumnName != "Id")
                                {
                                    dr2[clmn.ColumnName] = dr1[clmn.ColumnName];
                                }
                            }
                            myArkiveProjLin.Rows.Add(dr2);
                            myArkiveProjLin.AcceptChanges();
                            // With an empty archive read, the third source line leaves Rows.Count
                            // at 3, and index 2 selects that line for the insert.
                            int intReturn1 = ToolLib.DbFunctionsAll.DoInsert(myArkiveProjLin, myArkiveProjLin.Rows.Count - 1, 1, true);//1 =ProjLin, myArkiveProjLin.Rows.Count - 1,is the last rows added
                        }
                    }
                    methodsuccessfull = true;
                }
                catch
                {
                    // Any exception is swallowed. Header or line rows already inserted by DoInsert
                    // before the failure are not removed, so a partial archive can remain while
                    // the method returns false.
                    methodsuccessfull = false;
                }
            }
            return methodsuccessfull;

        }

        /// <summary>
        /// Same copy as the single-argument overload, but for the caller's BilagsType, with the
        /// header inserted with the last DoInsert argument true instead of false. Both overloads
        /// read the archive tables with BilagsNr 0 of that type.
        /// </summary>
        public bool MoveToFinishToArcive(int _bilagsnr, int _bilagsType)
        {

            bool methodsuccessfull = false;
            DataTable dtH = GetAllProjbilagHovederByType(_bilagsType, _bilagsnr);
            DataTable dtL = GetAllProjbilagLinierByType(_bilagsType, _bilagsnr);
            DataTable myArkiveProjHvd = GetAllProjArkivbilagHovederByType(_bilagsType, 0);
            DataTable myArkiveProjLin = GetAllProjArkivbilagLinierByType(_bilagsType, 0);
            if (dtH.Rows.Count == 1)
            {
                try
                {
                    DataRow dr = myArkiveProjHvd.NewRow();
                    foreach (DataColumn clmn in dtH.Columns)
                    {
                        if (clmn.ColumnName == "Locked")
                        {
                            dr[clmn.ColumnName] = false;
                        }
                        else if (clmn.ColumnName == "LockedBy")
                        {
                            dr[clmn.ColumnName] = "";
                        }
                        else
                        {
                            // Every column other than the two lock columns takes the value of the
                            // single source header row.
                            dr[clmn.ColumnName] = dtH.Rows[0][clmn.ColumnName];
                        }
                    }
                    myArkiveProjHvd.Rows.Add(dr);
                    myArkiveProjHvd.AcceptChanges();
                    int intReturn = ToolLib.DbFunctionsAll.DoInsert(myArkiveProjHvd, 0, 0, true);//0,0 is for table ProjHvd
                    if (dtL.Rows.Count > 0)
                    {
                        foreach (DataRow dr1 in dtL.Rows)
                        {
                            DataRow dr2 = myArkiveProjLin.NewRow();
                            foreach (DataColumn clmn in dtL.Columns)
                            {
                                if (clmn.ColumnName != "Id")
                                {
                                    // Lines keep their LinieNr, BilagsNr and every other column
                                    // except Id, so line order in the archive follows the source.
                                    dr2[clmn.ColumnName] = dr1[clmn.ColumnName];
                                }
                            }
                            myArkiveProjLin.Rows.Add(dr2);
                            myArkiveProjLin.AcceptChanges();
                            int intReturn1 = ToolLib.DbFunctionsAll.DoInsert(myArkiveProjLin, myArkiveProjLin.Rows.Count - 1, 1, true);//1 =ProjLin, myArkiveProjLin.Rows.Count - 1,is the last rows added
                        }
                    }
                    methodsuccessfull = true;
                }
                catch
                {
                    // As in the other overload, rows inserted before the exception stay in the
                    // archive tables.
                    methodsuccessfull = false;
                }
            }
            return methodsuccessfull;

        }

        //method to return ProjHvd_TMP having a particular companyid ProjNr=0 and BilagsType=7
        public DataTable GetAll_ProjHVD_TMP()
        {
            DataTable dt = new DataTable("ProjHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The company filter comes from GlobalVar.ActiveId on each call, so a change of active
            // company between calls changes which rows are returned.
            da.SelectCommand.CommandText = "SELECT * FROM ProjHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND ProjNr = 0 AND BilagsType = 7 ORDER BY ProjPlanStartDate, BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        //method to return ProjHvd having a particular companyid ProjNr=0 and BilagsType=7
        public DataTable GetAll_ProjHVD()
        {
            DataTable dt = new DataTable("ProjHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ProjHVD WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND ProjNr = 0 AND BilagsType = 7 ORDER BY ProjPlanStartDate, BilagsNr ";
            da.Fill(dt);
            return dt;
        }
        //for projtask
        //method to return ProjHvd_TMP having a particular companyid BilagsType=8 which is task
        public DataTable GetAll_TaskHVD_TMP()
        {
            DataTable dt = new DataTable("ProjHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Unlike the type 7 queries, there is no ProjNr filter here, so tasks under every
            // project of the company are returned.
            da.SelectCommand.CommandText = "SELECT * FROM ProjHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = 8 ORDER BY ProjPlanStartDate, BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAll_proj_TaskHVD_TMP(int proj_id)
        {
            DataTable dt = new DataTable("ProjHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Narrows the type 8 rows to those whose ProjNr equals proj_id, in planned start
            // order.
            da.SelectCommand.CommandText = "SELECT * FROM ProjHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND ProjNr = " + proj_id + " AND BilagsType = 8 ORDER BY ProjPlanStartDate, BilagsNr ";
            da.Fill(dt);
            return dt;
        }


        public DataTable Get_ProjHvd_Tmp_ById(int proj_id)
        {
            DataTable dt = new DataTable("ProjHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Matches on the id column, so at most one header is expected, although the result is
            // still a table.
            da.SelectCommand.CommandText = "SELECT * FROM ProjHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND id = " + proj_id + " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        public DataTable Get_ProjHvd_Tmp_ByBilagsNr(int proj_BilagsNr)
        {
            DataTable dt = new DataTable("ProjHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // There is no BilagsType filter, so headers of different types that share the same
            // BilagsNr all come back together.
            da.SelectCommand.CommandText = "SELECT * FROM ProjHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsNr = " + proj_BilagsNr + " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }


        public DataTable GetAll_ProjHoveder_By_Debitor(string _debNr, int _notBilagsNr)
        {
            DataTable dt = new DataTable("PROJHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns the customer's other type 7 headers: FakKundeNr must equal _debNr and
            // BilagsNr must differ from _notBilagsNr. For example, _debNr "100" with _notBilagsNr
            // 5 lists customer 100's headers except document 5.
            da.SelectCommand.CommandText = "SELECT * FROM PROJHVD_TMP WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND FakKundeNr=@debNr AND BilagsNr <> '" + _notBilagsNr.ToString() + "' AND BilagsType = 7 ORDER BY ProjPlanStartDate, BilagsNr ";
            // A null _debNr is sent as an empty string, because AddWithValue with null would leave
            // the parameter without a value and the query would fail.
            da.SelectCommand.Parameters.AddWithValue("@debNr", (object)_debNr ?? "");
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAll_TaskHoveder_By_Debitor(string _debNr, int _notBilagsNr)
        {
            DataTable dt = new DataTable("PROJHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same filter as the project version above, but for type 8 headers.
            da.SelectCommand.CommandText = "SELECT * FROM PROJHVD_TMP WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND FakKundeNr=@debNr AND BilagsNr <> '" + _notBilagsNr.ToString() + "' AND BilagsType = 8 ORDER BY ProjPlanStartDate, BilagsNr ";
            da.SelectCommand.Parameters.AddWithValue("@debNr", (object)_debNr ?? "");
            da.Fill(dt);
            return dt;
        }






        public DataTable GetAllProjbilagHovederByType(int bilagstype, int proj_id)
        {
            DataTable dt = new DataTable("PROJHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Both type and BilagsNr are matched, so for the working header table this returns
            // zero or one row per document. MoveToFinishToArcive depends on exactly one.
            da.SelectCommand.CommandText = "SELECT * FROM PROJHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND BilagsNr = " + proj_id + " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /*note in our temp tables projnr is the bilagnr*/
        public DataTable GetAllProjArkivbilagHovederByType(int bilagstype, int proj_id)
        {
            DataTable dt = new DataTable("PROJHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Archive counterpart of the query above. MoveToFinishToArcive calls it with proj_id 0
            // to get the table its new header row is added to.
            da.SelectCommand.CommandText = "SELECT * FROM PROJHVD WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND BilagsNr = " + proj_id + " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAll_ProjLIN_TMP()
        {
            DataTable dt = new DataTable("ProjLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns every line of the company across all documents, grouped by BilagsNr and then
            // in line order.
            da.SelectCommand.CommandText = "SELECT * FROM ProjLIN_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + "ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAll_ProjLIN()
        {
            DataTable dt = new DataTable("ProjLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same listing as GetAll_ProjLIN_TMP, but from the archive line table.
            da.SelectCommand.CommandText = "SELECT * FROM ProjLIN WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + "ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }


        public DataTable GetAll_proj_ProjBudget(int proj_id)
        {
            DataTable dt = new DataTable("ProjBudget");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Budget rows are linked by proj_id here, while Get_ProjBudget_ByHvdId links them by
            // Hvd_id.
            da.SelectCommand.CommandText = "SELECT * FROM ProjBudget WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND proj_id = " + proj_id + " ORDER BY text";
            da.Fill(dt);
            return dt;
        }
        public DataTable GetAll_proj_ProjBudget()
        {
            DataTable dt = new DataTable("ProjBudget");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The overload without an argument returns the company's whole budget table in id
            // order.
            da.SelectCommand.CommandText = "SELECT * FROM ProjBudget WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " ORDER BY id";
            da.Fill(dt);
            return dt;
        }

        public DataTable Get_ProjBudget_ByHvdId(int _projHvd_id)
        {
            DataTable dt = new DataTable("ProjBudget");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Budget rows for one header, found through its Hvd_id and sorted by text.
            da.SelectCommand.CommandText = "SELECT * FROM ProjBudget WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND Hvd_id = " + _projHvd_id + " ORDER BY text";
            da.Fill(dt);
            return dt;
        }

        public DataTable Get_ProjBudgetInvoice_ByHvdId(int _projHvd_id)
        {
            DataTable dt = new DataTable("ProjBudgetInvoice");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same Hvd_id link as the budget query, read from ProjBudgetInvoice.
            da.SelectCommand.CommandText = "SELECT * FROM ProjBudgetInvoice WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND Hvd_id = " + _projHvd_id + " ORDER BY text";
            da.Fill(dt);
            return dt;
        }


        public DataTable Get_ProjInvoice_ByHvdId(int _projHvd_id)
        {
            DataTable dt = new DataTable("ProjInvoice");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Invoices for one header, with the latest invDate first.
            da.SelectCommand.CommandText = "SELECT * FROM ProjInvoice WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND Hvd_id = " + _projHvd_id + " ORDER BY invDate DESC";
            da.Fill(dt);
            return dt;
        }
        public DataTable Get_ProjWorkOrder_ByHvdId(int _projHvd_id)
        {
            DataTable dt = new DataTable("OPGHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Work orders point back to the project header through proj_hvd_id and are listed with
            // the highest BilagsNr first.
            da.SelectCommand.CommandText = "SELECT * FROM OPGHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND proj_hvd_id = " + _projHvd_id + " ORDER BY BilagsNr DESC";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllProjbilagLinierByType(int bilagstype, int proj_id)
        {
            DataTable dt = new DataTable("PROJLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Source of the lines that MoveToFinishToArcive copies; rows come sorted by LinieNr,
            // so inserts follow line order.
            da.SelectCommand.CommandText = "SELECT * FROM PROJLIN_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND  BilagsNr = " + proj_id + " ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }

        public DataTable Get_Projlin_Tmp_ById(int _projHvd_id)
        {
            DataTable dt = new DataTable("ProjLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Lines are found through the header id Hvd_id rather than by type and number.
            da.SelectCommand.CommandText = "SELECT * FROM ProjLIN_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND Hvd_id = " + _projHvd_id.ToString() + " ORDER BY LinieNr";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllProjArkivbilagLinierByType(int bilagstype, int proj_id)
        {
            DataTable dt = new DataTable("PROJLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Archive counterpart of GetAllProjbilagLinierByType; read with BilagsNr 0, it gives
            // the table new archive lines are added to.
            da.SelectCommand.CommandText = "SELECT * FROM PROJLIN WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND  BilagsNr = " + proj_id + " ORDER BY BilagsNr, LinieNr";
            da.Fill(dt);
            return dt;
        }
        //ProjMedarbejder
        public DataTable GetAllProjMedarbejderByProjId(int proj_id)
        {
            DataTable dt = new DataTable("PROJMedarbejder");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Employees on a project, found through ProjId and ordered by MedarbejderId.
            da.SelectCommand.CommandText = "SELECT * FROM PROJMedarbejder WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND ProjId = " + proj_id + " ORDER BY MedarbejderId";
            da.Fill(dt);
            return dt;
        }
        /*
         * TMP TABLE FUNCTION
         * */
        public DataTable GetProjbilagHoved(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("PROJHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Runs the same filter as GetAllProjbilagHovederByType, with bilagsnr passed through
            // ToString.
            da.SelectCommand.CommandText = "SELECT * FROM PROJHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() + " ORDER BY BilagsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Runs a DELETE through the adapter's Fill, which executes the command. A DELETE returns
        /// no result set, so the returned table is always empty.
        /// </summary>
        private DataTable SletTmpSalgsbilagLinierProj(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("PROJLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM PROJLIN_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() + " ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Header counterpart of the line delete, with the same company, type and number filter.
        /// </summary>
        private DataTable SletTmpSalgsbilagHovedProj(int bilagstype, int bilagsnr)
        {
            DataTable dt = new DataTable("PROJHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM PROJHVD_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() + " ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Deletes the lines first and then the header. The result is true only if neither delete
        /// throws. The two statements are not in one transaction, so a failing header delete leaves
        /// the lines already gone.
        /// </summary>
        public bool SletTempBilagProj(int bilagstype, int bilagsnr)
        {
            bool success = false;
            try
            {
                System.Data.DataTable dtAktiv = SletTmpSalgsbilagLinierProj(bilagstype, bilagsnr);

                System.Data.DataTable dtAktiv2 = SletTmpSalgsbilagHovedProj(bilagstype, bilagsnr);

                success = true;
            }
            catch
            {
                // A failure in either delete lands here and returns false; the exception itself is
                // discarded.
                return success;
            }
            return success;
        }
        /// <summary>
        /// Next line number is MAX(LinieNr) + 1 for the document. With no lines MAX is NULL, the
        /// check skips it, and the result is 1; with a maximum of 4 it is 5. The value is only
        /// computed, and nothing is reserved in the table.
        /// </summary>
        public short GetNextLinieNrProj(int bilagstype, int bilagsnr)
        {
            short linjenr = 0;
            DataTable dt = new DataTable("PROJLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT Max(LinieNr) as Lnr FROM PROJLIN_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() + " ";
            da.Fill(dt);
            if (dt.Rows.Count > 0 && dt.Rows[0]["Lnr"] != DBNull.Value)
            {
                // Convert.ToInt16 throws OverflowException if the stored maximum exceeds 32767.
                linjenr = Convert.ToInt16(dt.Rows[0]["Lnr"]);
            }
            // In an unchecked context, a maximum of exactly 32767 wraps to -32768 here.
            linjenr = (short)(linjenr + 1);
            return linjenr;
        }
        public decimal GetTotalProj(int bilagstype, int bilagsnr, string Field)
        {
            decimal total = 0.00M;
            DataTable dt = new DataTable("PROJLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Field is placed inside SUM(...) as SQL text, so it must be a column name of
            // PROJLIN_TMP, or an expression over its columns.
            da.SelectCommand.CommandText = "SELECT SUM(" + Field + ") as Total FROM PROJLIN_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType = " + bilagstype.ToString() + " AND BilagsNr = " + bilagsnr.ToString() + " ";
            da.Fill(dt);

            // A document with no lines gives a NULL sum. That fails TryParse, which leaves total
            // at 0.
            if (dt.Rows.Count > 0)
                decimal.TryParse(dt.Rows[0]["Total"].ToString(), out total);
            return total;
        }
        public decimal GetMomspligtigTotalProj(int bilagstype, int bilagsnr, string Field)
        {
            decimal total = 0.00M;
            DataTable dt = new DataTable("PROJLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Adds only lines whose Moms is non-zero. For example, lines of 100 with Moms 25 and
            // 50 with Moms 0 give 100.
            da.SelectCommand.CommandText = "SELECT SUM(" + Field + ") as Total FROM PROJLIN_TMP WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND BilagsType=" + bilagstype.ToString() + " AND BilagsNr=" + bilagsnr.ToString() + " AND Moms <> 0.00";
            da.Fill(dt);

            // A NULL sum fails the parse and leaves total at 0, as in GetTotalProj.
            if (dt.Rows.Count > 0)
                decimal.TryParse(dt.Rows[0]["Total"].ToString(), out total);
            return total;
        }


        public DataTable GetAll_Arter()
        {
            DataTable dt = new DataTable("ProjArter");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Every kind for the company, unfiltered by type.
            da.SelectCommand.CommandText = "SELECT * FROM ProjArter WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " ORDER BY art_id";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAll_ArterUse()
        {
            DataTable dt = new DataTable("ProjArter");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Keeps kinds with type 0 or 1 (or lower); GetAll_ArterInvoice takes the rest from
            // type 2 up, so the two lists do not overlap.
            da.SelectCommand.CommandText = "SELECT * FROM ProjArter WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND type<=1" + "ORDER BY art_id";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAll_ArterInvoice()
        {
            DataTable dt = new DataTable("ProjArter");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Kinds with type 2 or higher, the complement of GetAll_ArterUse.
            da.SelectCommand.CommandText = "SELECT * FROM ProjArter WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + "  AND type>=2"+"ORDER BY art_id";
            da.Fill(dt);
            return dt;
        }

        public int get_next_art_id()
        {
            int nextartnr = 1;
            DataTable dt = new DataTable("ProjArter");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Next kind id is MAX(art_id) + 1 within the company, or 1 when the company has none.
            // For example, a maximum of 12 gives 13.
            da.SelectCommand.CommandText = "SELECT MAX(art_id) AS Max FROM ProjArter WHERE (Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + ")";
            da.Fill(dt);
            if (dt.Rows.Count != 0 && dt.Rows[0]["Max"] != DBNull.Value)
                nextartnr = (int)dt.Rows[0]["Max"] + 1;
            return nextartnr;
        }
        //ProjType and ProjTask
        public DataTable GetAll_ProjTaskType()
        {
            DataTable dt = new DataTable("ProjTaskTypes");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // All task types of the company, including every type value.
            da.SelectCommand.CommandText = "SELECT * FROM ProjTaskTypes WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " ORDER BY type_id";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAll_ProjTypes()
        {
            DataTable dt = new DataTable("ProjTaskTypes");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Type 2 rows appear both here and in GetAll_TaskTypes; type 1 rows appear only there.
            da.SelectCommand.CommandText = "SELECT * FROM ProjTaskTypes WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND (type = 0 OR type = 2) ORDER BY type_id";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAll_TaskTypes()
        {
            DataTable dt = new DataTable("ProjTaskTypes");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Type 1 and type 2 rows; type 0 rows are only in GetAll_ProjTypes.
            da.SelectCommand.CommandText = "SELECT * FROM ProjTaskTypes WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND (type = 1 OR type = 2) ORDER BY type_id";
            da.Fill(dt);
            return dt;
        }

        public int get_next_type_id()
        {
            int nexttaskid = 1;
            DataTable dt = new DataTable("ProjTaskTypes");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same MAX + 1 scheme as get_next_art_id, within ProjTaskTypes. With no rows the
            // result stays 1.
            da.SelectCommand.CommandText = "SELECT MAX(type_id) AS Max FROM ProjTaskTypes WHERE (Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + ")";
            da.Fill(dt);
            if (dt.Rows.Count != 0 && dt.Rows[0]["Max"] != DBNull.Value)
                nexttaskid = (int)dt.Rows[0]["Max"] + 1;
            return nexttaskid;
        }
        //DISPOSE
        protected void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the adapter and closes the connection; the
            // finalizer path does nothing, since managed objects may already be finalized then.
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }

        public void Dispose()
        {
            // SuppressFinalize stops the finalizer from running once the object has been disposed
            // explicitly.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DBProjbilag()
        {
            // Passes false, so finalization touches neither cn nor da.
            Dispose(false);
        }
    }
}
