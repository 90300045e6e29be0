/*
 * Builds and prints work order reports with FastReport: a cost overview per work order over a
 * period, a report built by report_classes.build_AO_realiseret for selected statuses and
 * dimensions, and a plain list of work orders with their lines. Each print method shows a wait
 * form held in the shared static _runWaitForm. It then loads employees, status types and
 * dimensions, and gets order headers and lines as DataTables. These are registered under fixed
 * data source names the layout reads, period, user and dimension parameters are set, and
 * ReportFunctions.OutPutReport_Mdi outputs the report. The cost overview gets its tables from
 * build_AO_cost_prices_overview, which merges two header and line sources and adds cost sums per
 * order.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using FastReport;
using FastReport.Design.StandardDesigner;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        #region --- Fields ---

        /// <summary>
        /// Static, so it is shared by every instance and by the static build method; each print
        /// method replaces it with a new form, and the catch blocks close whichever form it holds
        /// at that moment.
        /// </summary>
        public static WaitFormSmall _runWaitForm = null;

        /// <summary>
        /// The descriptions of the line types and product types, in which the work order line
        /// gathering looks up each line's type texts.
        /// </summary>
        private List<EnumValueClass> LineTypesList = SystemEnums.EnumToList(typeof(SalesLineTypes));
        private List<EnumValueClass> ProductTypesList = SystemEnums.EnumToList(typeof(LagerVareTyper));

        #endregion --- Fields ---

        #region --- Constructors ---

        /// <summary>
        /// Nothing from RepDetail is kept; every print method takes its own ReportDetailData.
        /// </summary>
        public ReportsWorkOrder(ReportDetailData RepDetail)
        {
        }

        #endregion --- Constructors ---

        #region --- Methods ---      

        /// <summary>
        /// print_AO_cost_prices_overview metode til udskrivning af Kostpris oversigt ligesom Materialeanalyse
        /// </summary>
        /// <param name="RepDetail"></param>
        /// <param name="start_date"></param>
        /// <param name="end_date"></param>
        /// <param name="numberofcopies"></param>
        /// <returns></returns>
        public bool print_AO_cost_prices_overview(ReportDetailData RepDetail, DateTime start_date, DateTime end_date, int numberofcopies, string _shortlang, int _finishTasks)
        {
            // Any exception below, including one raised inside the build call's own handling, ends
            // in the catch, which closes the wait form if it is still open, shows and logs the
            // error and returns false.
            try
            {
                Report report = new Report();
                DesignerControl DC = new DesignerControl();
                // The output target is read from GlobalVar.PrintOutputTo once per call, at the
                // start, and used when the report is output at the end.
                RepOutputType OutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                ReportDocTyper repTyper = 0;
                // DocumentType is turned into text and parsed as an int; a value that is not a
                // whole number throws FormatException here, before the wait form exists, and the
                // catch returns false.
                repTyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string repTyperName = SystemEnums.GetDescription(repTyper);

                // A new form replaces whatever _runWaitForm held, so the static field always
                // refers to the form of the latest print call.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver AO oversigt.");

                // The build call below opens its own db_conn as well, inside this scope.
                using (new db_conn())
                {
                    // Only active employees are loaded; they become the "Medarbejder" source.
                    DataTable _dtMedarbejder = DBMedarbejderFunc.GetMedarbejdere(active_status.Aktiv);

                    OpgaveStatusTypes statusType = new OpgaveStatusTypes();
                    // The status enum is turned into a table and registered as "OpgaveStatus"
                    // without any filtering in this report.
                    DataTable _dtOpgStatusTypes = SystemEnums.EnumToDataTable(statusType.GetType());
                    DataTable _dtOpgaceStatistik = _dtOpgStatusTypes.Copy();

                    DataTable _dtOpgHoved = new DataTable();
                    DataTable _dtOpgLinjer = new DataTable();

                    // The dimension rows both decide the Lic_Dimension parameter and become the
                    // "Dimension" source.
                    DataTable _dtDimensioner = DBDimensionerFunc.GetDimensioner();

                    // get complet prices after period
                    if (build_AO_cost_prices_overview(start_date, end_date, _finishTasks, ref _dtOpgHoved, ref _dtOpgLinjer, null))
                    {
                        // Data fundet - fortsæt med udskrivning
                        ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref DC, RepDetail.OtherLayoutToPDF, false);

                        // StartDato and SlutDato get the same period that selected the data; the
                        // parameter names must match those in the report layout.
                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        report.SetParameterValue("StartDato", start_date);
                        report.SetParameterValue("SlutDato", end_date);
                        report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                        // The company information is wrapped in a one-item list so ListConverter
                        // can turn it into a one-row table for the "Firmaoplysninger" source.
                        List<Landaro.Utilities.EF.FIRMINFO> _firmaOplysninger = new List<Landaro.Utilities.EF.FIRMINFO>();
                        _firmaOplysninger.Add(InMemoryLists.CompanyInfo());
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(_firmaOplysninger), "Firmaoplysninger");
                        // The tables the build call filled by reference become the Opgaver and
                        // OpgaveLinjer sources.
                        report.RegisterData(_dtOpgHoved, "Opgaver");
                        report.RegisterData(_dtOpgLinjer, "OpgaveLinjer");
                        report.RegisterData(_dtMedarbejder, "Medarbejder");
                        report.RegisterData(_dtOpgStatusTypes, "OpgaveStatus");

                        // Each registered source is enabled by the same name passed to
                        // RegisterData, since GetDataSource looks it up by name.
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Opgaver").Enabled = true;
                        report.GetDataSource("OpgaveLinjer").Enabled = true;
                        report.GetDataSource("Medarbejder").Enabled = true;
                        report.GetDataSource("OpgaveStatus").Enabled = true;

                        // Lic_Dimension is true only when at least one dimension row exists and
                        // LicenseUtils.Dimensions is true; with no dimension rows it is false
                        // whatever the licence flag says.
                        if (_dtDimensioner.Rows.Count != 0)
                            report.SetParameterValue("Lic_Dimension", LicenseUtils.Dimensions); else
                            report.SetParameterValue("Lic_Dimension", false);

                        report.RegisterData(_dtDimensioner, "Dimension");
                        report.GetDataSource("Dimension").Enabled = true;

                        // The wait form is closed and disposed before the report is output; the
                        // catch tests IsDisposed so a failure after this point does not close it a
                        // second time.
                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();
                        // The designer layout is refreshed only after every source and parameter
                        // is in place.
                        DC.RefreshLayout();

                        // The copy count is set just before output, so it applies to whatever
                        // target OutputType selects.
                        report.PrintSettings.Copies = numberofcopies;

                        if (report != null)
                        {
                            // True means the report was handed to OutPutReport_Mdi; false comes
                            // from a failed build or from the catch.
                            ReportFunctions.OutPutReport_Mdi(report, OutputType, RepDetail);
                            return true;
                        }
                        else
                            return false;

                    } else // no data found
                        return false;

                }

            }
            catch (Exception ex)
            {
                // The form is closed only when it exists and is not yet disposed; an exception before
                // the wait form was created may leave the field holding an earlier form or null.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                }

                // The user sees the exception message; the log tag below is the current time with
                // "/" and spaces turned into "_" and ":" removed, so a time of 10:15:30 becomes
                // 101530.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // log error
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs print_AO_realiseret (#AO_realiseret)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// print_AO_realiseret: realized cost, sales and margin per work order for the period, on the
        /// orders of the selected statuses and dimensions that report_classes.build_AO_realiseret builds.
        /// </summary>
        public bool print_AO_realiseret(ReportDetailData RepDetail, DateTime start_date, DateTime end_date, List<int> ListSelStatus, List<int> ListSelDim, bool WithNullDim, int numberofcopies, string _shortlang, int _finishTasks)
        {
            try
            {
                // A fresh report and designer control are made per call; GenerateReport fills both
                // by reference further down.
                Report report = new Report();
                DesignerControl DC = new DesignerControl();
                RepOutputType OutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                // The form is shown before the employee, status and dimension lookups, so it
                // covers all data loading.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver AO oversigt.");
                report_classes._runWaitForm = new SplashScreen.CWaitFormSmall(); // build_AO_realiseret reports its progress on it

                // These lookups run before the build, so they are done even when the build then
                // returns false.
                DataTable _dtMedarbejder = DBMedarbejderFunc.GetMedarbejdere(active_status.Aktiv);
                OpgaveStatusTypes statusType = new OpgaveStatusTypes();
                DataTable _dtOpgStatusTypes = SystemEnums.EnumToDataTable(statusType.GetType());
                DataTable _dtOpgHoved = new DataTable();
                DataTable _dtOpgLinjer = new DataTable();
                DataTable _dtDimensioner = DBDimensionerFunc.GetDimensioner();

                // When the build returns false, the wait form is closed and the method returns
                // false without generating any report.
                if (!report_classes.build_AO_realiseret(start_date, end_date, _finishTasks, ListSelStatus, ListSelDim, WithNullDim, ref _dtOpgHoved, ref _dtOpgLinjer))
                {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                    return false;
                }

                // GenerateReport fills report and DC from the RepDetail layout settings and
                // _shortlang; data and parameters are set only after this call.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref DC, RepDetail.OtherLayoutToPDF, false);
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StartDato", start_date);
                report.SetParameterValue("SlutDato", end_date);
                report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                List<Landaro.Utilities.EF.FIRMINFO> _firmaOplysninger = new List<Landaro.Utilities.EF.FIRMINFO>();
                _firmaOplysninger.Add(InMemoryLists.CompanyInfo());
                report.RegisterData(ListConverter.ListConverter_ToDataTable(_firmaOplysninger), "Firmaoplysninger");
                report.RegisterData(_dtOpgHoved, "Opgaver");
                report.RegisterData(_dtOpgLinjer, "OpgaveLinjer");
                report.RegisterData(_dtMedarbejder, "Medarbejder");
                report.RegisterData(_dtOpgStatusTypes, "OpgaveStatus");
                report.RegisterData(_dtDimensioner, "Dimension");
                // One loop enables the same six sources registered just above, looked up by name.
                foreach (string source in new[] { "Firmaoplysninger", "Opgaver", "OpgaveLinjer", "Medarbejder", "OpgaveStatus", "Dimension" })
                    report.GetDataSource(source).Enabled = true;
                // Same rule as the cost overview, as one expression: 3 dimension rows and a
                // licence flag of true give true, 3 rows and false give false, and 0 rows give
                // false.
                report.SetParameterValue("Lic_Dimension", _dtDimensioner.Rows.Count != 0 && LicenseUtils.Dimensions);

                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                // The form on report_classes is disposed here, after the build that uses it has
                // finished.
                report_classes._runWaitForm.Dispose();
                DC.RefreshLayout();
                report.PrintSettings.Copies = numberofcopies;
                ReportFunctions.OutPutReport_Mdi(report, OutputType, RepDetail);
                return true;
            }
            catch (Exception ex)
            {
                // On any exception the wait form is closed, the message shown, the error logged
                // under the print_AO_realiseret tag and false returned.
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportsWorkOrder.cs print_AO_realiseret (#AO_realiseret)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// build_AO_cost_prices_overview: used for costprice overview report and feeds datatables for report
        /// build from v1 - original in v1 is called Build_KreKontoudtog() method - refactored version both main- and lines use other cast off
        /// since the seperation of service/hours usage in lin elevel.
        /// </summary>
        /// <param name="start_date"></param>
        /// <param name="end_date"></param>
        /// <param name="_finishTasks">0 = udskriv kun aktive opgaver, 1 = udskriv kun afsluttede opgaver</param>
        /// /// <param name="_dtOpgHoved">bliver ændret til hoved datasource</param>
        /// /// <param name="_dtOpgLinjer">bliver ændret til opg linjer datasource</param>
        /// <param name="SQL_TOP_select">reducerer hoved til næste top x beløb - resultet sort efter opgave nr her desc</param>
        /// <returns>returns hoved and lines</returns>
        public static bool build_AO_cost_prices_overview(DateTime start_date, DateTime end_date, int _finishTasks, ref DataTable _dtOpgHoved, ref DataTable _dtOpgLinjer, int? SQL_TOP_select)
        {
            // The outer try shows and logs any failure itself and returns false, so callers only
            // see the bool; the ref tables may then be partly filled.
            try
            {
                // conn.da is passed to every query below, so all reads in this method go through
                // this one connection object.
                using (db_conn conn = new db_conn())
                {
                    // Only _finishTasks 2 fills the tables; for 0, 1 or any other value the ref
                    // tables stay as the caller passed them and the method still returns true.
                    if (_finishTasks == 2)  // Begge typer. henter også valgt DB conn!
                    {
                        // The _tmp header query gives the base table; SQL_TOP_select is passed
                        // through unchanged, and print_AO_cost_prices_overview passes null.
                        _dtOpgHoved = db_work_order_func.get_opghvd_tmp_with_lines_in_period(start_date, end_date, SQL_TOP_select, conn.da);
                        // The five columns are added before the other headers are imported, so
                        // imported rows carry them too, empty until the loop below fills them.
                        _dtOpgHoved.Columns.Add("cost_r_service", typeof(decimal));
                        _dtOpgHoved.Columns.Add("cost_r_hours", typeof(decimal));
                        _dtOpgHoved.Columns.Add("cost_r_material", typeof(decimal));
                        _dtOpgHoved.Columns.Add("cost_r_total", typeof(decimal));
                        _dtOpgHoved.Columns.Add("dim_int", typeof(int));

                        _dtOpgLinjer = db_work_order_func.get_opgline_tmp_in_period(start_date, end_date, conn.da);

                        // The second header and line source covers the same period and the same
                        // SQL_TOP_select, and is appended to the first.
                        DataTable _dtOpgHoveder_tmp = db_work_order_func.get_opghvd_with_lines_in_period(start_date, end_date, SQL_TOP_select, conn.da);
                        DataTable _dtOpgLinjer_tmp = db_work_order_func.get_opgline_in_period(start_date, end_date, conn.da);

                        try
                        {
                            foreach (DataRow _dr in _dtOpgHoveder_tmp.Rows)
                            {
                                // ImportRow copies values by column name and keeps the row state;
                                // the AcceptChanges calls then mark every row unchanged.
                                _dtOpgHoved.ImportRow(_dr);
                            }
                            
                            _dtOpgHoved.AcceptChanges();

                            foreach (DataRow _dr in _dtOpgLinjer_tmp.Rows)
                            {
                                _dtOpgLinjer.ImportRow(_dr);
                            }

                            _dtOpgLinjer.AcceptChanges();

                            // Each header gets its dim_int and its four cost sums, computed from
                            // that header's own lines.
                            foreach (DataRow _dr in _dtOpgHoved.Rows)
                            {
                                object _dim = _dr["dim"];
                                int _dimensionNo;
                                // TryParse leaves 0 when dim is DBNull, empty or not a whole
                                // number: "12" gives 12, while "A1" or DBNull gives 0.
                                int.TryParse(Convert.ToString(_dim), out _dimensionNo);
                                _dr["dim_int"] = _dimensionNo;

                                // The document type, number, id and status also fall back to 0
                                // when missing or not numeric; BilagsType and BilagsNr select this
                                // header's lines.
                                int BilagsType = 0;
                                int.TryParse(_dr["BilagsType"].ToString(), out BilagsType);
                                int BilagsNr = 0;
                                int.TryParse(_dr["BilagsNr"].ToString(), out BilagsNr);
                                int opgave_nr = 0;
                                int.TryParse(_dr["id"].ToString(), out opgave_nr);
                                int OpgStatus = 0;
                                int.TryParse(_dr["OpgStatus"].ToString(), out OpgStatus);
                                DataTable _dt = new DataTable();

                                // check status to local or global db
                                if (OpgStatus != Convert.ToInt32(OpgaveStatusTypes.arkiveret))
                                     _dt = db_work_order_func.get_opglin_tmp_in_period(start_date, end_date, BilagsType, BilagsNr, conn.da); // normal
                                else
                                     _dt = db_work_order_func.get_opglin_in_period(start_date, end_date, BilagsType, BilagsNr, conn.da); // global                                                                       
   
                                // add_columns and then SumCostPrise, with
                                // CostPriceFrom.Costprices, run on this header's line table before
                                // the sums below read its line_cost_amount column.
                                Landaro.Functions.realized_values_AO.add_columns(_dt);

                                decimal _total = new decimal(000.00);                                
                                decimal total_service = new decimal(000.00);
                                decimal total_hours = new decimal(000.00);
                                decimal total_material = new decimal(000.00);
                                Landaro.Functions.realized_values_AO.SumCostPrise(_dt, CostPriceFrom.Costprices, false, false);

                                // The total covers every line and the three filters split it by
                                // Varetype and is_hours. Lines of 100 with Varetype 2, 50 with
                                // Varetype 1 and is_hours 0, and 30 with Varetype 1 and is_hours 1
                                // give material 100, service 50, hours 30 and total 180. The parts
                                // add up to the total only when every Varetype-1 line has is_hours
                                // 0 or 1.
                                _total = datatable_tools.SumCollunmInDataTable("line_cost_amount", _dt);
                                total_material = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dt, "Varetype<>'1'");
                                total_service = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dt, "Varetype='1' AND is_hours = 0");
                                total_hours = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _dt, "Varetype='1' AND is_hours = 1");

                                // Each sum is formatted with digit grouping and two decimals in
                                // the current culture, so 1234.5 becomes 1,234.50 where the comma
                                // groups thousands, and that text is written to the row's cost
                                // columns.
                                string total_service_s = "";
                                string total_hours_s = "";
                                string total_material_s = "";
                                string total_s = "";

                                // format decimal decimal
                                total_service_s = total_service.ToString("#,##0.00");
                                total_hours_s = total_hours.ToString("#,##0.00");
                                total_material_s = total_material.ToString("#,##0.00");
                                total_s = _total.ToString("#,##0.00");

                                _dr["cost_r_service"] = total_service_s;
                                _dr["cost_r_hours"] = total_hours_s;
                                _dr["cost_r_material"] = total_material_s;
                                _dr["cost_r_total"] = total_s;
                            }

                            // Marks the cost values just written as unchanged.
                            _dtOpgHoved.AcceptChanges();



                            // hvis ønsket kan der godt leder til sort på dato, kunde næste type osv, se hvordan
                            // nævn desc eller asc det her vil begrænse rapportenes sort rækkefølge!
                            DataView dv = _dtOpgHoved.DefaultView;
                            // The sorted view is copied into a new table that replaces
                            // _dtOpgHoved, so the caller receives headers ordered by BilagsNr with
                            // the highest number first.
                            dv.Sort = "BilagsNr DESC";
                            _dtOpgHoved = dv.ToTable();
                        }
                        catch (Exception _drTemp)
                        {
                            // log error
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs print_AO_cost_prices_overview_dk (#_drTemp)", _drTemp, "");
                            // The inner catch logs under its own tag and rethrows, so the outer
                            // catch then shows the message, logs a second time and returns false.
                            throw;
                        }

                    }
                }

                // Reached both after a full build and when _finishTasks is not 2.
                return true;
            }
            catch (Exception ex)
            {
                // _runWaitForm is created by a print method; when this method is called on its own,
                // the static field may be null or disposed, so it is closed only when still open.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                }

                // The message is shown from inside the build, so a caller that checks only the
                // bool does not need to show it again.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // log error
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_KreKontoudtog (#KreKontoudtog)", ex, "");
                return false;
            }
        }


        /// <summary>
        /// PrintArbejdsOrdreOversigt metode til udskrivning af Kostpris oversigt ligesom Materialeanalyse
        /// </summary>
        /// <param name="RepDetail"></param>
        /// <param name="numberofcopies"></param>
        /// <returns></returns>
        public bool PrintArbejdsOrdreOversigt(ReportDetailData RepDetail, int numberofcopies, string _shortlang, int _finishTasks)
        {
            // The orders are read by document type, not by date; the period parameters are derived
            // from today further down.
            try
            {
                // A fresh report and designer control are made per call; GenerateReport fills both
                // by reference.
                Report report = new Report();
                DesignerControl DC = new DesignerControl();
                RepOutputType OutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                DataTable _dt_Dimensioner = null;

                ReportDocTyper repTyper = 0;
                // Parsed as in print_AO_cost_prices_overview; the enum description names the
                // report in the wait text.
                repTyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string repTyperName = SystemEnums.GetDescription(repTyper);

                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + repTyperName + " UDSKRIFT.");

                DataTable _dtMedarbejder = DBMedarbejderFunc.GetMedarbejdere(active_status.Aktiv);

                OpgaveStatusTypes statusType = new OpgaveStatusTypes();
                DataTable _dtOpgStatusTypes = SystemEnums.EnumToDataTable(statusType.GetType());
                // The copy keeps the full status list, because the branches below clear
                // _dtOpgStatusTypes and import back only the statuses they keep.
                DataTable _dtOpgaceStatistik = _dtOpgStatusTypes.Copy();

                DataTable _dtOpgHoved = new DataTable();
                DataTable _dtOpgLinjer = new DataTable();

                // 0 reads by type and keeps every status but arkiveret, 1 reads finished orders
                // and keeps only arkiveret, and 2 combines both reads and keeps all statuses; any
                // other value leaves both order tables empty.
                if (_finishTasks == 0) // Kun aktive opgaver
                {
                    // sorter kun aktive opgaver fra ud
                    int _rc = _dtOpgStatusTypes.Rows.Count;
                    // Only documents of type Opgave are read, headers and lines by the same type.
                    _dtOpgHoved = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(Convert.ToInt32(BilagsTyper.Opgave));
                    _dtOpgLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(Convert.ToInt32(BilagsTyper.Opgave));

                    _dtOpgStatusTypes.Rows.Clear();

                    foreach (DataRow _r in _dtOpgaceStatistik.Rows)
                    {
                        int _rr = -1;
                        int.TryParse(_r["ID"].ToString(), out _rr);
                        // TryParse writes 0, not the initial -1, when an ID does not parse, so
                        // such a row is compared as 0.
                        if (_rr != Convert.ToInt32(OpgaveStatusTypes.arkiveret))
                            _dtOpgStatusTypes.ImportRow(_r);
                    }
                    _dtOpgStatusTypes.AcceptChanges();
                }
                else if (_finishTasks == 1) // Kun afsluttede opgaver
                {
                    // sorter kun afsluttede opgaver fra ud
                    int _rc = _dtOpgStatusTypes.Rows.Count;
                    _dtOpgHoved = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(Convert.ToInt32(BilagsTyper.Opgave));
                    _dtOpgLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByTypeFinish(Convert.ToInt32(BilagsTyper.Opgave));
                    _dtOpgStatusTypes.Rows.Clear();

                    foreach (DataRow _r in _dtOpgaceStatistik.Rows)
                    {
                        int _rr = -1;
                        int.TryParse(_r["ID"].ToString(), out _rr);
                        // The mirror of the 0 branch: only the row whose ID equals arkiveret is
                        // imported back.
                        if (_rr == Convert.ToInt32(OpgaveStatusTypes.arkiveret))
                            _dtOpgStatusTypes.ImportRow(_r);
                    }
                    _dtOpgStatusTypes.AcceptChanges();
                }
                else if (_finishTasks == 2)  // Begge typer
                {
                    // Finished headers and lines are appended to those read by type, so the report
                    // receives both sets in one table each.
                    _dtOpgHoved = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(Convert.ToInt32(BilagsTyper.Opgave));
                    _dtOpgLinjer = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(Convert.ToInt32(BilagsTyper.Opgave));
                    DataTable _dtOpgHoveder_tmp_local = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(Convert.ToInt32(BilagsTyper.Opgave));
                    DataTable _dtOpgLinjer_tmp_local = DBOpgavebilagFunc.GetAllOpgavebilagLinierByTypeFinish(Convert.ToInt32(BilagsTyper.Opgave));

                    try
                    {
                        foreach (DataRow _dr in _dtOpgHoveder_tmp_local.Rows)
                        {
                            // ImportRow copies values by column name into the first read's table
                            // and keeps each row's state until AcceptChanges.
                            _dtOpgHoved.ImportRow(_dr);
                        }
                        _dtOpgHoved.AcceptChanges();

                        foreach (DataRow _dr in _dtOpgLinjer_tmp_local.Rows)
                        {
                            _dtOpgLinjer.ImportRow(_dr);
                        }
                        _dtOpgLinjer.AcceptChanges();
                    }
                    catch (Exception _drTemp)
                    {
                        // log error
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintArbejdsOrdreOversigt (#_drTemp)", _drTemp, "");
                        // Rethrown after logging, so the outer catch closes the form, shows the
                        // message, logs again and returns false.
                        throw;
                    }
                }

                // dim_int is added after whichever branch loaded the headers, so it exists in
                // every case; the parse falls back to 0 as in the build method.
                _dtOpgHoved.Columns.Add("dim_int", typeof(int));
                foreach (DataRow _dr in _dtOpgHoved.Rows)
                {
                    object _dim = _dr["dim"];
                    int _dimensionNo;
                    int.TryParse(Convert.ToString(_dim), out _dimensionNo);
                    _dr["dim_int"] = _dimensionNo;
                }

                // Here the form closes before GenerateReport, so layout loading and output run
                // without it; the catch tests IsDisposed so it is not closed twice.
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();

                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref DC, RepDetail.OtherLayoutToPDF, false);

                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // StartDato and SlutDato are text in the current culture's short date format,
                // today and one month later; AddMonths clamps to the last day of a shorter month,
                // so the 31st moving into a 30-day month gives the 30th.
                report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                List<Landaro.Utilities.EF.FIRMINFO> _firmaOplysninger = new List<Landaro.Utilities.EF.FIRMINFO>();
                _firmaOplysninger.Add(InMemoryLists.CompanyInfo());
                report.RegisterData(ListConverter.ListConverter_ToDataTable(_firmaOplysninger), "Firmaoplysninger");
                report.RegisterData(_dtOpgHoved, "Opgaver");
                report.RegisterData(_dtOpgLinjer, "OpgaveLinjer");
                report.RegisterData(_dtMedarbejder, "Medarbejder");
                report.RegisterData(_dtOpgStatusTypes, "OpgaveStatus");

                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Opgaver").Enabled = true;
                report.GetDataSource("OpgaveLinjer").Enabled = true;
                report.GetDataSource("Medarbejder").Enabled = true;
                report.GetDataSource("OpgaveStatus").Enabled = true;

                // Dimensions are loaded after the order data and follow the same Lic_Dimension
                // rule as the other reports.
                _dt_Dimensioner = DBDimensionerFunc.GetDimensioner();

                if (_dt_Dimensioner.Rows.Count != 0)
                    report.SetParameterValue("Lic_Dimension", LicenseUtils.Dimensions);
                else
                    report.SetParameterValue("Lic_Dimension", false);

                report.RegisterData(_dt_Dimensioner, "Dimension");
                report.GetDataSource("Dimension").Enabled = true;

                // The designer layout is refreshed after every source and parameter is set.
                DC.RefreshLayout();

                report.PrintSettings.Copies = numberofcopies;

                // True means the report was handed to OutPutReport_Mdi with the copy count set
                // just above.
                if (report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report, OutputType, RepDetail);
                    return true;
                }
                else
                    return false;

            }
            catch (Exception ex)
            {
                // The check also covers the case where the form was already closed after data
                // loading and the failure came later.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                }

                // The message is shown and the error logged under this method's tag before false
                // is returned.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // log error
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintArbejdsOrdreOversigt (#ArbejdsOrdreOversigt)", ex, "");
                return false;
            }
        }
        #endregion --- Methods ---

    }
}
