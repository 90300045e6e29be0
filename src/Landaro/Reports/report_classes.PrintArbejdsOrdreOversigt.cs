/*
 * Builds and outputs FastReport work-order reports: an overview of work orders, a realised sales
 * and cost report for a date range, a cost-price breakdown for a date range, and a debtor sales
 * report. Each print method shows the shared static wait form, loads company, employee,
 * task-status and dimension tables, gets the task header and line tables, registers all of them
 * under fixed data source names, sets parameters and copies, and hands the report to OutPutReport.
 * The realised and cost methods get their tables from a static build method that fills two tables
 * passed by reference and returns false on failure. The build methods expect the shared wait form
 * to exist already. The output target is read from GlobalVar.PrintOutputTo, which
 * Print_deb_sales_specifics sets from its own print dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using FastReport;
using FastReport.Export.Pdf;
using SplashScreen;
using ToolLib;

using Landaro.DAL;

namespace Landaro.Reports
{
    public partial class report_classes
    {
        /// <summary>
        /// Prints the work-order overview, and _finishTasks picks the data: 0 for open tasks, 1 for
        /// finished and invoiced tasks, 2 for both. Returns true once the report is handed to
        /// OutPutReport. Any exception closes the wait form, shows the message, is logged and gives
        /// false.
        /// </summary>
        public bool PrintArbejdsOrdreOversigt(ReportDetail RepDetail, int numberofcopies, string _shortlang, int _finishTasks)
        {
            try
            {
                #region Declarations
                // The designer control is created only so RefreshLayout can run once the data is
                // registered.
                FastReport.Report NewReport = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();

                // The output target (for example printer or PDF) comes from shared global state,
                // not from a parameter.
                Landaro.Utilities.RepOutputType _repoutput = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                Landaro.Utilities.ReportDocTyper _reportype = (Landaro.Utilities.ReportDocTyper)(0);
                // DocumentType is turned into a string and parsed as an int, so a value that is
                // not numeric throws and ends in the catch below.
                _reportype = (Landaro.Utilities.ReportDocTyper)(int.Parse(RepDetail.DocumentType.ToString()));
                string _texttouser = Landaro.Utilities.SystemEnums.GetDescription(_reportype);
                #endregion
                // The wait form is a shared static field, so the catch blocks and the static build
                // methods close the same instance.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _texttouser + " UDSKRIFT.", 200);

                DataTable _dtFirmInfo = new DataTable("FIRMINFO");
                // The new DataTable is replaced straight away by the table GetFirmInfo returns.
                _dtFirmInfo = DBFirminfoFunc.GetFirmInfo();

                DataTable dtMedarb = DBMedarbejderFunc.GetMedarbejdere();

                //Preparar copy of OpgaveStatus
                Landaro.Utilities.OpgaveStatusTypes _opgstatustype = 0;
                // Turns the OpgaveStatusTypes enum into a table of rows keyed by an ID column, and
                // the report uses it as its status lookup.
                DataTable _OpgStatusData = Landaro.Utilities.SystemEnums.EnumToDataTable(_opgstatustype.GetType());
                // The untouched copy is the source for filtering, because the original table is
                // cleared and then refilled from it.
                DataTable dtHovedTemp = _OpgStatusData.Copy();


                DataTable _dtOpgHoved = new DataTable();
                DataTable _dtOpgLinjer = new DataTable();
                // Any _finishTasks value other than 0, 1 or 2 leaves both task tables empty and
                // the status table complete.
                if (_finishTasks == 0)
                {
                    int _nStatusRowCountOrg = _OpgStatusData.Rows.Count;

                    _dtOpgHoved = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                    _dtOpgLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(0);

                    //Fjerner afsluttede opgaver
                    _OpgStatusData.Rows.Clear();
                    // Refills the status table with every status except AfsluttetFaktureret, so
                    // the open-task overview shows no finished status.
                    foreach (DataRow _dr in dtHovedTemp.Rows)
                    {
                        int nStatusNo = -1;
                        // A missing or non-numeric ID stays at -1 and so is always imported.
                        int.TryParse(_dr["ID"].ToString(), out nStatusNo);
                        if (nStatusNo == (int)Landaro.Utilities.OpgaveStatusTypes.AfsluttetFaktureret)
                        {
                            //Do not import
                        }
                        else _OpgStatusData.ImportRow(_dr);
                    }
                    // AcceptChanges marks the imported rows as unchanged before the table is given
                    // to the report.
                    _OpgStatusData.AcceptChanges();
                }
                else if (_finishTasks == 1)
                {
                    int _nStatusRowCountOrg = _OpgStatusData.Rows.Count;

                    _dtOpgHoved = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);
                    _dtOpgLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByTypeFinish(0);

                    _OpgStatusData.Rows.Clear();

                    // The reverse of mode 0: only the AfsluttetFaktureret row is kept, which
                    // matches the finished-task data loaded above.
                    foreach (DataRow _dr in dtHovedTemp.Rows)
                    {
                        int nStatusNo = -1;
                        int.TryParse(_dr["ID"].ToString(), out nStatusNo);
                        if (nStatusNo == (int)Landaro.Utilities.OpgaveStatusTypes.AfsluttetFaktureret)
                        {
                            _OpgStatusData.ImportRow(_dr);
                        }
                    }
                    _OpgStatusData.AcceptChanges();
                }
                else if (_finishTasks == 2)
                {
                    // Mode 2 starts with the open tasks and appends the finished ones, and the
                    // status table keeps all statuses.
                    _dtOpgHoved = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                    _dtOpgLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(0);

                    DataTable _drTemp = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);
                    DataTable _dlTemp = DBOpgavebilagFunc.GetAllOpgavebilagLinierByTypeFinish(0);
                    // ImportRow copies values only into columns with matching names in the target
                    // table, so finished rows fit the schema of the open-task table.
                    try
                    {
                        foreach (DataRow _drSept in _drTemp.Rows)
                        {
                            _dtOpgHoved.ImportRow(_drSept);
                        }
                        _dtOpgHoved.AcceptChanges();

                        foreach (DataRow _dlSept in _dlTemp.Rows)
                        {
                            _dtOpgLinjer.ImportRow(_dlSept);
                        }
                        _dtOpgLinjer.AcceptChanges();
                    }
                    catch (System.Exception exp)
                    {
                        // An error while merging is only logged, and the report is still printed
                        // with whatever rows were imported before it.
                        string _TT = "TryCatch";
                        Landaro.Utilities.Log_files.Error_log_email(_TT, DateTime.Now.ToString().Replace("/", "_").
                            Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs PrintArbejdsOrdreOversigt (#_drTemp)", exp, "");
                    }
                }

                //Tilføjer dim_int til _dtOpgHoved
                _dtOpgHoved.Columns.Add("dim_int", typeof(int));
                // Adds an integer copy of the dim column so the report can match tasks against
                // dimensions by number.
                foreach (DataRow dr in _dtOpgHoved.Rows)
                {
                    object o_temp = dr["dim"];
                    int parsed_int_temp;
                    // If dim is empty, null or not numeric, TryParse fails and dim_int becomes 0.
                    // For example "12" gives 12 and "" gives 0.
                    int.TryParse(Convert.ToString(o_temp), out parsed_int_temp);
                    dr["dim_int"] = parsed_int_temp;
                }

                // The wait form is closed before the report is built, so it is gone when
                // OutPutReport shows a preview or dialog.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();


                #region do everything before use of FasReport
                // The report and designer are passed by reference, so parameters and data are set
                // only on the report GenerateReport leaves in NewReport.
                GenerateReport(ref NewReport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designerControl1, RepDetail.OtherLayoutToPDF);
                NewReport.SetParameterValue("DataConnection", Landaro.Utilities.GlobalVar.ConnectionString);
                // The overview has no date input. The period runs from today to one month ahead
                // and is sent as short date strings in the current culture.
                NewReport.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                NewReport.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                NewReport.SetParameterValue("ByUser", Landaro.Utilities.GlobalVar._CurrentUser);

                // The names given here are the data source names the report layout uses, so
                // renaming one breaks the layout's bindings.
                NewReport.RegisterData(_dtFirmInfo, "Firmaoplysninger");
                NewReport.RegisterData(_dtOpgHoved, "Opgaver");
                NewReport.RegisterData(_dtOpgLinjer, "OpgaveLinjer");
                NewReport.RegisterData(dtMedarb, "Medarbejder");
                NewReport.RegisterData(_OpgStatusData, "OpgaveStatus");

                // Each registered source is enabled explicitly so the report can use it.
                NewReport.GetDataSource("Firmaoplysninger").Enabled = true;
                NewReport.GetDataSource("Opgaver").Enabled = true;
                NewReport.GetDataSource("OpgaveLinjer").Enabled = true;
                NewReport.GetDataSource("Medarbejder").Enabled = true;
                NewReport.GetDataSource("OpgaveStatus").Enabled = true;

                DataTable _dtDimensioner = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
                // Here Lic_Dimension is the license flag alone, even when the dimension table is
                // empty.
                NewReport.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                NewReport.RegisterData(_dtDimensioner, "Dimension");
                NewReport.GetDataSource("Dimension").Enabled = true;

                designerControl1.RefreshLayout();
                // Sets the copy count on the report's print settings before output.
                NewReport.PrintSettings.Copies = numberofcopies;
                #endregion

                // Where the report goes depends on the output type read at the start.
                OutPutReport(NewReport, _repoutput, RepDetail);


                return true;
            }
            catch (Exception exp)
            {
                // Closes the wait form if it is still open. The same field may already have been
                // closed at the step before GenerateReport.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + exp.Message);
                string _TT = "TryCatch";
                Landaro.Utilities.Log_files.Error_log_email(_TT, DateTime.Now.ToString().Replace("/", "_").
                    Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs PrintArbejdsOrdreOversigt (#ArbejdsOrdreOversigt)", exp, "");
                return false;
            }
        }//end PrintArbejdsOrdreOversigt

        /// <summary>
        /// Prints the realised work-order report for a date range, filtered by the selected
        /// statuses and dimensions, with WithNullDim for tasks that have no dimension. The data and
        /// computed totals come from build_AO_realiseret. Returns false when the build fails or an
        /// exception is caught. When the build fails, the build method has already closed the wait
        /// form.
        /// </summary>
        public bool print_AO_realiseret(ReportDetail RepDetail, DateTime start_date, DateTime end_date, List<int> ListSelStatus, List<int> ListSelDim, bool WithNullDim, int numberofcopies, string _shortlang, int _finishTasks)
        {
            bool ret = false;
            try
            {
                #region Declarations
                FastReport.Report NewReport = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();

                // The output target again comes from GlobalVar.PrintOutputTo.
                Landaro.Utilities.RepOutputType _repoutput = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                Landaro.Utilities.ReportDocTyper _reportype = (Landaro.Utilities.ReportDocTyper)(0);
                _reportype = (Landaro.Utilities.ReportDocTyper)(int.Parse(RepDetail.DocumentType.ToString()));
                string _texttouser = Landaro.Utilities.SystemEnums.GetDescription(_reportype);
                #endregion
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver AO oversigt.", 200);
                // The connection is disposed when the block ends, and build_AO_realiseret opens
                // its own connection.
                using (db_conn conn = new db_conn())
                {
                    DataTable _dtFirmInfo = new DataTable("FIRMINFO");
                    _dtFirmInfo = DBFirminfoFunc.GetFirmInfo();

                    DataTable dtMedarb = DBMedarbejderFunc.GetMedarbejdere();

                    //Preparar copy of OpgaveStatus
                    Landaro.Utilities.OpgaveStatusTypes _opgstatustype = 0;
                    // Unlike PrintArbejdsOrdreOversigt, the status table is registered unfiltered
                    // whatever _finishTasks is.
                    DataTable _OpgStatusData = Landaro.Utilities.SystemEnums.EnumToDataTable(_opgstatustype.GetType());
                    DataTable dtHovedTemp = _OpgStatusData.Copy();


                    DataTable _dtOpgHoved = new DataTable();
                    DataTable _dtOpgLinjer = new DataTable();

                    // The dimension table is read before the build so its row count can decide
                    // Lic_Dimension below.
                    DataTable _dtDimensioner = Landaro.DAL.DBDimensionerFunc.GetDimensioner();


                    // The build fills both task tables by reference. If it fails, nothing is
                    // registered or printed.
                    if (build_AO_realiseret(start_date, end_date, _finishTasks, ListSelStatus, ListSelDim, WithNullDim, ref _dtOpgHoved, ref _dtOpgLinjer))
                    {
                        #region do everything before use of FasReport
                        // GenerateReport gets the report by reference, so parameters and data are
                        // set only after it returns.
                        GenerateReport(ref NewReport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designerControl1, RepDetail.OtherLayoutToPDF);
                        NewReport.SetParameterValue("DataConnection", Landaro.Utilities.GlobalVar.ConnectionString);
                        // The chosen dates go in as DateTime values, unlike the date strings of
                        // the overview.
                        NewReport.SetParameterValue("StartDato", start_date);
                        NewReport.SetParameterValue("SlutDato", end_date);
                        NewReport.SetParameterValue("ByUser", Landaro.Utilities.GlobalVar._CurrentUser);

                        NewReport.RegisterData(_dtFirmInfo, "Firmaoplysninger");
                        NewReport.RegisterData(_dtOpgHoved, "Opgaver");
                        NewReport.RegisterData(_dtOpgLinjer, "OpgaveLinjer");
                        NewReport.RegisterData(dtMedarb, "Medarbejder");
                        NewReport.RegisterData(_OpgStatusData, "OpgaveStatus");

                        NewReport.GetDataSource("Firmaoplysninger").Enabled = true;
                        NewReport.GetDataSource("Opgaver").Enabled = true;
                        NewReport.GetDataSource("OpgaveLinjer").Enabled = true;
                        NewReport.GetDataSource("Medarbejder").Enabled = true;
                        NewReport.GetDataSource("OpgaveStatus").Enabled = true;

                        bool _withDimension = false;
                        // Dimensions count as on only when at least one dimension exists and the
                        // license flag is set. With no rows, Lic_Dimension is false.
                        if (_dtDimensioner.Rows.Count > 0) _withDimension = LicenseUtils.ModDim;
                        NewReport.SetParameterValue("Lic_Dimension", _withDimension);
                        NewReport.RegisterData(_dtDimensioner, "Dimension");
                        NewReport.GetDataSource("Dimension").Enabled = true;

                        // The wait form stays open through the build, where it shows the row
                        // counter, and closes just before layout and output.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        designerControl1.RefreshLayout();
                        NewReport.PrintSettings.Copies = numberofcopies;
                        #endregion

                        // ret becomes true only after OutPutReport returns without throwing.
                        OutPutReport(NewReport, _repoutput, RepDetail);
                        ret = true;
                    }
                    else ret = false;

                }
            }
            catch (Exception exp)
            {
                // The logged context text is the same one the build method's outer catch uses.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + exp.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").
                    Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs Build_KreKontoudtog (#KreKontoudtog)", exp, "");
                ret = false;
            }
            return ret;
        }//end print_AO_realiseret

        /// <summary>
        /// Loads work-order headers and lines for the period and computes realised and open cost,
        /// sale and margin totals for each header. Only _finishTasks 2 does any work. For any other
        /// value, both tables are left as passed in and the method returns true. SQL_TOP_select is
        /// passed only to the header queries. The method expects report_classes._runWaitForm to be
        /// shown already, because it writes progress to it and closes it on failure.
        /// </summary>
        public static bool build_AO_realiseret(DateTime start_date, DateTime end_date, int _finishTasks, List<int> ListSelStatus, List<int> ListSelDim, bool WithNullDim, ref DataTable _dtOpgHoved, ref DataTable _dtOpgLinjer, int? SQL_TOP_select = null)
        {
            try
            {
                // One connection is shared by all the queries below through conn.da.
                using (db_conn conn = new db_conn())
                {
                    if (_finishTasks == 2)
                    {
                        _runWaitForm.settext1("Henter data.");
                        // The header query gets the date range, row limit, status list, dimension
                        // list and null-dimension flag, and its result replaces the table the
                        // caller passed in.
                        _dtOpgHoved = db_work_order_func.get_opghvd_tmp_with_lines_and_invoice_in_period(start_date, end_date, SQL_TOP_select, ListSelStatus, ListSelDim, WithNullDim, conn.da);
                        // Adds the computed columns before the finished rows are imported, so
                        // imported rows get DBNull there until the loop below fills them.
                        _dtOpgHoved.Columns.Add("cost_total_closed", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("cost_total_open", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("cost_total", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("sale_total_realized", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("sale_total_open", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("sale_total", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("DB_total_expected", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("DG_total_expected", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("DB_total_realized", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("DG_total_realized", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("sale_total_SO_open", typeof(Decimal));

                        //Tilføjer dim_int til _dtOpgHoved
                        _dtOpgHoved.Columns.Add("dim_int", typeof(int));


                        // Gets the open-task lines for the period. The header queries take the
                        // filter lists, but the line queries take only the date range.
                        _dtOpgLinjer = db_work_order_func.get_opgline_tmp_in_period(start_date, end_date, conn.da);

                        // The finished-task headers and lines use the same filters and are
                        // appended to the open-task tables.
                        DataTable _drTemp = db_work_order_func.get_opghvd_with_lines_and_invoice_in_period(start_date, end_date, SQL_TOP_select, ListSelStatus, ListSelDim, WithNullDim, conn.da);
                        DataTable _dlTemp = db_work_order_func.get_opgline_in_period(start_date, end_date, conn.da);
                        try
                        {
                            // ImportRow copies values by column name, so the computed columns stay
                            // empty until the loop below.
                            foreach (DataRow _drSept in _drTemp.Rows)
                            {
                                _dtOpgHoved.ImportRow(_drSept);
                            }
                            _dtOpgHoved.AcceptChanges();

                            foreach (DataRow _dlSept in _dlTemp.Rows)
                            {
                                _dtOpgLinjer.ImportRow(_dlSept);
                            }
                            _dtOpgLinjer.AcceptChanges();

                            // The counter runs from 1 to the row count and drives the progress
                            // text on the shared wait form.
                            int cnt = 0;
                            foreach (DataRow dr in _dtOpgHoved.Rows)
                            {
                                Landaro.Utilities.wait_form.set_counter(++cnt, _dtOpgHoved.Rows.Count, ref  report_classes._runWaitForm, "Beregner linjer til udskriften (", ")");

                                // A dim value that is not numeric is stored as 0, as in the
                                // overview report.
                                object o_temp = dr["dim"];
                                int parsed_int_temp;
                                int.TryParse(Convert.ToString(o_temp), out parsed_int_temp);
                                dr["dim_int"] = parsed_int_temp;

                                // BilagsType and BilagsNr identify the task's lines. A value that
                                // cannot be parsed stays 0 and is still passed to the line
                                // queries.
                                int bilagtype = 0;
                                int.TryParse(dr["BilagsType"].ToString(), out bilagtype);

                                int annexno = 0;
                                int.TryParse(dr["BilagsNr"].ToString(), out annexno);
                                try
                                {
                                    // The status decides the line source: finished and invoiced
                                    // tasks read the finished-line query, and every other status
                                    // reads the open-line query.
                                    int opgstatus = 0;
                                    int.TryParse(dr["OpgStatus"].ToString(), out opgstatus);
                                    DataTable dt_for_cal = new DataTable();
                                    if (opgstatus != (int)OpgaveStatusTypes.AfsluttetFaktureret)
                                        dt_for_cal = db_work_order_func.get_opglin_tmp_in_period(start_date, end_date, bilagtype, annexno, conn.da);
                                    else
                                        dt_for_cal = db_work_order_func.get_opglin_in_period(start_date, end_date, bilagtype, annexno, conn.da);

                                    // realized_values_AO computes the totals from this task's
                                    // lines for the period. The values copied below come from its
                                    // fields.
                                    Landaro.Functions.realized_values_AO rv_AO = new Landaro.Functions.realized_values_AO(dt_for_cal, annexno, CostPriceFrom.NoCostPrices, false, false, start_date, end_date);
                                    dr["cost_total_closed"] = rv_AO.cost_total_closed;
                                    dr["cost_total_open"] = rv_AO.cost_total_open;
                                    dr["cost_total"] = rv_AO.cost_total;
                                    dr["sale_total_realized"] = rv_AO.sale_realized_total;
                                    // The open sales-order amount and the open amount are added
                                    // together here. For example, with realised 100, SO open 30
                                    // and open 20, sale_total_SO_open is 50.
                                    dr["sale_total_SO_open"] = rv_AO.sale_SO_open_total + rv_AO.sale_total_open;
                                    dr["sale_total_open"] = rv_AO.sale_total_open;
                                    // The total sale adds all three parts. With the numbers above
                                    // it is 100 + 30 + 20 = 150.
                                    dr["sale_total"] = rv_AO.sale_realized_total + rv_AO.sale_SO_open_total + rv_AO.sale_total_open;
                                    dr["DB_total_realized"] = rv_AO.DB_total_realized;
                                    dr["DG_total_realized"] = rv_AO.DG_total_realized;
                                    dr["DB_total_expected"] = rv_AO.DB_total_expected;
                                    dr["DG_total_expected"] = rv_AO.DG_total_expected;
                                }
                                catch (Exception exp)
                                {
                                    // The annex number goes into the log so the failing task can
                                    // be found. One failing row makes the whole build return
                                    // false.
                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").
                                  Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs print_AO_realiseret (#Calc Loop)", exp, "annex_no: " + annexno);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    return false;
                                }
                            }
                            //Sort _dtOpgHoved
                            _dtOpgHoved.AcceptChanges();
                            // Sorting through the DefaultView and ToTable gives a new table
                            // ordered by BilagsNr, highest first. It replaces the caller's
                            // reference, so the caller registers the sorted table.
                            DataView TmpData = _dtOpgHoved.DefaultView;
                            TmpData.Sort = "BilagsNr DESC";
                            _dtOpgHoved = TmpData.ToTable();
                        }
                        catch (System.Exception exp)
                        {
                            // An error while merging, computing or sorting is logged and closes
                            // the wait form, and false makes the caller skip printing.
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").
                                Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs print_AO_realiseret (#_drTemp)", exp, "");
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            return false;
                        }
                    }
                }
                // Reached after a successful mode 2 build and for every other _finishTasks value.
                return true;
            }
            catch (Exception exp)
            {
                // Exceptions from the queries or from adding columns land here. They are shown to
                // the user as well as logged.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + exp.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").
                    Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs Build_KreKontoudtog (#KreKontoudtog)", exp, "");
                return false;
            }
        }

        /// <summary>
        /// Prints the cost-price breakdown per work order for a date range. The data comes from
        /// build_AO_cost_prices_overview. The setup, registration and failure handling follow
        /// print_AO_realiseret.
        /// </summary>
        public bool print_AO_cost_prices_overview(ReportDetail RepDetail, DateTime start_date, DateTime end_date, int numberofcopies, string _shortlang, int _finishTasks)
        {
            bool ret = false;
            try
            {
                #region Declarations
                FastReport.Report NewReport = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();

                Landaro.Utilities.RepOutputType _repoutput = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                Landaro.Utilities.ReportDocTyper _reportype = (Landaro.Utilities.ReportDocTyper)(0);
                _reportype = (Landaro.Utilities.ReportDocTyper)(int.Parse(RepDetail.DocumentType.ToString()));
                string _texttouser = Landaro.Utilities.SystemEnums.GetDescription(_reportype);
                #endregion
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver AO oversigt.", 200);
                using (db_conn conn = new db_conn())
                {
                    DataTable _dtFirmInfo = new DataTable("FIRMINFO");
                    _dtFirmInfo = DBFirminfoFunc.GetFirmInfo();

                    DataTable dtMedarb = DBMedarbejderFunc.GetMedarbejdere();

                    //Preparar copy of OpgaveStatus
                    Landaro.Utilities.OpgaveStatusTypes _opgstatustype = 0;
                    // The status table is registered with every status.
                    DataTable _OpgStatusData = Landaro.Utilities.SystemEnums.EnumToDataTable(_opgstatustype.GetType());
                    DataTable dtHovedTemp = _OpgStatusData.Copy();


                    DataTable _dtOpgHoved = new DataTable();
                    DataTable _dtOpgLinjer = new DataTable();

                    DataTable _dtDimensioner = Landaro.DAL.DBDimensionerFunc.GetDimensioner();


                    // Failure skips all report setup and returns false. The build has already
                    // closed the wait form.
                    if (build_AO_cost_prices_overview(start_date, end_date, _finishTasks, ref _dtOpgHoved, ref _dtOpgLinjer))
                    {
                        #region do everything before use of FasReport
                        GenerateReport(ref NewReport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designerControl1, RepDetail.OtherLayoutToPDF);
                        NewReport.SetParameterValue("DataConnection", Landaro.Utilities.GlobalVar.ConnectionString);
                        NewReport.SetParameterValue("StartDato", start_date);
                        NewReport.SetParameterValue("SlutDato", end_date);
                        NewReport.SetParameterValue("ByUser", Landaro.Utilities.GlobalVar._CurrentUser);

                        NewReport.RegisterData(_dtFirmInfo, "Firmaoplysninger");
                        NewReport.RegisterData(_dtOpgHoved, "Opgaver");
                        NewReport.RegisterData(_dtOpgLinjer, "OpgaveLinjer");
                        NewReport.RegisterData(dtMedarb, "Medarbejder");
                        NewReport.RegisterData(_OpgStatusData, "OpgaveStatus");

                        NewReport.GetDataSource("Firmaoplysninger").Enabled = true;
                        NewReport.GetDataSource("Opgaver").Enabled = true;
                        NewReport.GetDataSource("OpgaveLinjer").Enabled = true;
                        NewReport.GetDataSource("Medarbejder").Enabled = true;
                        NewReport.GetDataSource("OpgaveStatus").Enabled = true;

                        // Here Lic_Dimension is the license flag alone, without the row-count
                        // check of print_AO_realiseret.
                        NewReport.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                        NewReport.RegisterData(_dtDimensioner, "Dimension");
                        NewReport.GetDataSource("Dimension").Enabled = true;

                        // The wait form closes only after all data is registered, just before
                        // layout and output.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        designerControl1.RefreshLayout();
                        NewReport.PrintSettings.Copies = numberofcopies;

                        #endregion

                        OutPutReport(NewReport, _repoutput, RepDetail);
                        ret = true;
                    }
                    else ret = false;

                }
            }
            catch (Exception exp)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + exp.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").
                    Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs print_AO_realiseret (#AO_realiseret)", exp, "");
                ret = false;
            }
            return ret;
        }//end print_AO_cost_prices_overview

        /// <summary>
        /// Fills the headers and lines for the period and splits each header's line cost into
        /// service, hours and material. Only _finishTasks 2 loads data. For any other value the
        /// tables stay as passed in and true is returned. Unlike build_AO_realiseret, it takes no
        /// status or dimension filters and writes no progress counter.
        /// </summary>
        public static bool build_AO_cost_prices_overview(DateTime start_date, DateTime end_date, int _finishTasks, ref DataTable _dtOpgHoved, ref DataTable _dtOpgLinjer, int? SQL_TOP_select = null)
        {
            try
            {
                using (db_conn conn = new db_conn())
                {
                    // For any other _finishTasks value the tables stay as passed in and true is
                    // returned.
                    if (_finishTasks == 2)
                    {
                        // The open-task headers for the period replace the caller's table. The row
                        // limit applies to headers only.
                        _dtOpgHoved = db_work_order_func.get_opghvd_tmp_with_lines_in_period(start_date, end_date, SQL_TOP_select, conn.da);
                        // The cost columns are added before the finished rows are imported, so
                        // every row gets them.
                        _dtOpgHoved.Columns.Add("cost_r_service", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("cost_r_hours", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("cost_r_material", typeof(Decimal));
                        _dtOpgHoved.Columns.Add("cost_r_total", typeof(Decimal));


                        //Tilføjer dim_int til _dtOpgHoved
                        _dtOpgHoved.Columns.Add("dim_int", typeof(int));


                        // Gets the open-task lines for the period.
                        _dtOpgLinjer = db_work_order_func.get_opgline_tmp_in_period(start_date, end_date, conn.da);

                        // The finished-task headers and lines are then appended to the same
                        // tables.
                        DataTable _drTemp = db_work_order_func.get_opghvd_with_lines_in_period(start_date, end_date, SQL_TOP_select, conn.da);
                        DataTable _dlTemp = db_work_order_func.get_opgline_in_period(start_date, end_date, conn.da);
                        // Errors inside this block are logged, and the method returns false.
                        // The caller then prints nothing.
                        try
                        {
                            // ImportRow fills only columns whose names match, so the cost columns
                            // stay DBNull until the loop below.
                            foreach (DataRow _drSept in _drTemp.Rows)
                            {
                                _dtOpgHoved.ImportRow(_drSept);
                            }
                            _dtOpgHoved.AcceptChanges();

                            foreach (DataRow _dlSept in _dlTemp.Rows)
                            {
                                _dtOpgLinjer.ImportRow(_dlSept);
                            }
                            _dtOpgLinjer.AcceptChanges();

                            // For each header, reads its identifiers, picks its lines and writes
                            // the four cost sums.
                            foreach (DataRow dr in _dtOpgHoved.Rows)
                            {
                                object o_temp = dr["dim"];
                                int parsed_int_temp;
                                int.TryParse(Convert.ToString(o_temp), out parsed_int_temp);
                                dr["dim_int"] = parsed_int_temp;

                                int bilagtype = 0;
                                int.TryParse(dr["BilagsType"].ToString(), out bilagtype);

                                int annexno = 0;
                                int.TryParse(dr["BilagsNr"].ToString(), out annexno);

                                int id = 0;
                                int.TryParse(dr["id"].ToString(), out id);

                                // A finished and invoiced task reads finished lines, and any other
                                // status reads open lines.
                                int opgstatus = 0;
                                int.TryParse(dr["OpgStatus"].ToString(), out opgstatus);
                                DataTable dt_for_cal = new DataTable();
                                if (opgstatus != (int)OpgaveStatusTypes.AfsluttetFaktureret)
                                    dt_for_cal = db_work_order_func.get_opglin_tmp_in_period(start_date, end_date, bilagtype, annexno, conn.da);
                                else
                                    dt_for_cal = db_work_order_func.get_opglin_in_period(start_date, end_date, bilagtype, annexno, conn.da);

                                // The static columns field is set to the current task's lines
                                // before SumCostPrise runs, and it is replaced again for every
                                // header.
                                Landaro.Functions.realized_values_AO.columns = dt_for_cal;



                                decimal cost_total = 0.00M;
                                decimal cost_service = 0.00M;
                                decimal cost_hours = 0.00M;
                                decimal cost_material = 0.00M;
                                // SumCostPrise runs on dt_for_cal before its line_cost_amount
                                // column is summed. Its return value is not stored.
                                Landaro.Functions.realized_values_AO.SumCostPrise(dt_for_cal, CostPriceFrom.NoCostPrices, false, false);


                                // The total covers every line. The three sums below split it by
                                // Varetype and is_hours.
                                cost_total = Landaro.Utilities.datatable_tools.SumCollunmInDataTable("line_cost_amount", dt_for_cal);
                                // Lines with any Varetype other than '1' count as material.
                                // Varetype '1' lines count as hours when is_hours is 1 and as
                                // service when it is 0. For example, lines of 100 (Varetype 2), 50
                                // (Varetype 1, is_hours 0) and 30 (Varetype 1, is_hours 1) give
                                // material 100, service 50, hours 30 and total 180.
                                cost_material = Landaro.Utilities.datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", dt_for_cal, "Varetype<>'1'");
                                cost_service = Landaro.Utilities.datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", dt_for_cal, "Varetype='1' AND is_hours = 0");
                                cost_hours = Landaro.Utilities.datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", dt_for_cal, "Varetype='1' AND is_hours = 1");



                                string cost_total_s = "";
                                string cost_service_s = "";
                                string cost_material_s = "";
                                string cost_hours_s = "";

                                // Each sum is formatted with two decimals and a group separator.
                                // The string is then stored in a Decimal column, so the DataRow
                                // converts it back to a decimal.
                                cost_service_s = cost_service.ToString("#,##0.00");
                                cost_hours_s = cost_hours.ToString("#,##0.00");
                                cost_material_s = cost_material.ToString("#,##0.00");
                                cost_total_s = cost_total.ToString("#,##0.00");


                                dr["cost_r_service"] = cost_service_s;
                                dr["cost_r_hours"] = cost_hours_s;
                                dr["cost_r_material"] = cost_material_s;
                                dr["cost_r_total"] = cost_total_s;

                            }

                            _dtOpgHoved.AcceptChanges();
                            //Sort _dtOpgHoved
                            DataView TmpData = _dtOpgHoved.DefaultView;
                            // The finished table is ordered by BilagsNr descending, and ToTable
                            // hands the caller a new sorted table.
                            TmpData.Sort = "BilagsNr DESC";
                            _dtOpgHoved = TmpData.ToTable();
                        }
                        catch (System.Exception exp)
                        {
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").
                                Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs print_AO_cost_prices_overview_dk (#_drTemp)", exp, "");
                            // Any error in the merge or the loop is logged, closes the shared wait
                            // form, and makes the caller skip printing.
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            return false;
                        }
                    }
                }
                // Reached after a successful mode 2 build and for every other _finishTasks value.
                return true;
            }
            catch (Exception exp)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + exp.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").
                    Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs Build_KreKontoudtog (#KreKontoudtog)", exp, "");
                return false;
            }
        }

        /// <summary>
        /// Prints debtor sales for one debtor and date range after asking the user for the output
        /// target and copy count. The choice is written to GlobalVar.PrintOutputTo and
        /// GlobalVar.PrintCopies, so later reports use it too. The report file is loaded here, and
        /// Build_deb_sales_specifics fills the report through its ref parameter. Returns true only
        /// when that build succeeds and the report is output.
        /// </summary>
        public bool Print_deb_sales_specifics(ReportDetail RepDetail, string debtor_no, DateTime from_date, DateTime to_date, bool print_dialog, string report_lang)
        {
            FastReport.Report NewReport = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();
            try
            {
                Landaro.DAL.DBReports _DBReport = new Landaro.DAL.DBReports();
                DataTable dtTemp = new DataTable();

                // A null language falls back to "dk", which then selects the report file.
                if (report_lang == null) report_lang = "dk";

                // The result of ReportExist is not checked, and the path is resolved from the same
                // arguments.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF);
                string filename = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF);

                // The dialog starts with the report's own copy count.
                Landaro.Functions.PromptPrint frm = new Landaro.Functions.PromptPrint();
                frm.tbNumberOfCopies.Value = RepDetail.NumCopies;
                DialogResult _resultat = frm.ShowDialog();
                // OK stores the chosen output index and copy count in the globals.
                if (_resultat == DialogResult.OK)
                {
                    Landaro.Utilities.GlobalVar.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                    Landaro.Utilities.GlobalVar.PrintCopies = (int)frm.tbNumberOfCopies.Value;
                }
                else if (_resultat == DialogResult.Cancel)
                {
                    // Cancel stores -1 in both globals, and the check below stops printing on -1.
                    Landaro.Utilities.GlobalVar.PrintOutputTo = -1; //Ingen print
                    Landaro.Utilities.GlobalVar.PrintCopies = -1; //Ingen print
                }
                else
                {
                    // Any other dialog result sets output type 0 with one copy.
                    Landaro.Utilities.GlobalVar.PrintOutputTo = 0; //i fald anden fejl print til pdf.
                    Landaro.Utilities.GlobalVar.PrintCopies = 1;
                }


                // The dialog is disposed only after its values have been read into the globals.
                frm.Dispose();


                // Only -1 stops here, so any output index of 0 or more goes on to load and print.
                if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1) //-1 er cancel
                {


                    // The layout file is loaded directly instead of through GenerateReport, and
                    // the designer is tied to this report for the later RefreshLayout.
                    NewReport.Load(filename);
                    designerControl1.Report = NewReport;

                    // The build gets the report by reference, so NewReport may be a different
                    // instance or null when it returns, which the null check below handles.
                    if (Build_deb_sales_specifics(debtor_no, from_date, to_date, print_dialog, report_lang, ref NewReport))
                    {
                        designerControl1.RefreshLayout();
                        // The output type is read back from the global the dialog just set.
                        if (NewReport != null)
                        {
                            Landaro.Utilities.RepOutputType _outtype = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                            OutPutReport(NewReport, _outtype, RepDetail);
                            // The report is disposed after output on both the success and the
                            // build-failure paths.
                            NewReport.Dispose();


                            return true;
                        }
                        else return false;
                    }
                    else
                    {
                        // A failed build disposes the loaded report and prints nothing.
                        NewReport.Dispose();
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception exp)
            {
                // The catch closes and disposes the shared wait form field, although this method
                // never shows it.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + exp.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").
                    Replace(" ", "_").Replace(":", "").ToString(), "ReportEditor.cs Print_deb_sales_specifics (#Print_deb_sales_specifics)", exp, "");
                return false;
            }
        }

    }
}
