/*
 * Builds and outputs FastReport reports from a WinForms report editor. Each method shows a small
 * wait form, loads DataTables through the DAL, loads the layout with GenerateReport, sets report
 * parameters, and registers the tables under the names the layout uses. It then enables each data
 * source, refreshes designerControl1, sets the copy count and hands ReportSYS to OutPutReport with
 * the destination read from GlobalVar.PrintOutputTo. All of them share the ReportSYS,
 * _runWaitForm, _reporttype and designerControl1 members of the partial class. On any exception
 * they close the wait form, show the message, log it through Error_log_email and return false;
 * otherwise they return true.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using FastReport;

namespace Landaro.Reports
{
    public partial class ReportEditor : Form
    {
       #region PrintProjectBilag

       /// <summary>
       /// Prints the project document numbered _bilagsnr from project header, line, budget, type,
       /// employee and task-status tables together with the company info, using today as the start
       /// date and one month later as the end date.
       /// </summary>
       public bool PrintProjectBilag(ReportDetail RepDetail, int _bilagsnr, int numberofcopies, string _shortlang, bool _finishTask)
        {
            try
            {
                // The global output setting is cast to RepOutputType once and passed unchanged to
                // OutPutReport at the end.
                Landaro.Utilities.RepOutputType printto = (RepOutputType)GlobalVar.PrintOutputTo;
                Landaro.Utilities.ReportDocTyper _doctyper = Landaro.Utilities.ReportDocTyper.ProjektUdskrift;
                // The ProjektUdskrift default is always overwritten. DocumentType is turned into
                // text and parsed with int.Parse, so a non-numeric value throws FormatException
                // and ends in the catch block. The description only feeds the wait-form text.
                _doctyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string _doctypetxt = SystemEnums.GetDescription(_doctyper);
                // The wait form is kept in the shared _runWaitForm field so the catch block can
                // close and dispose it.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere " + _doctypetxt + " UDSKRIFT.", 200);
                DataTable rptMainDataTable = new DataTable("FIRMINFO");
                // The table named FIRMINFO created above is replaced by whatever GetFirmInfo
                // returns.
                rptMainDataTable = Landaro.DAL.DBFirminfoFunc.GetFirmInfo();

                DataTable rptProjdataTable = new DataTable();
                DataTable rptProjlindataTable = new DataTable();
                DataTable rptProjektArterdataTable = new DataTable();
                DataTable rptProjektBudgetdataTable = new DataTable();

                // Both branches call the same four DAL methods with _bilagsnr, so the loaded
                // tables are the same for either value of _finishTask.
                if (!_finishTask)
                {
                    rptProjektArterdataTable = Landaro.DAL.DBProjbilagFunc.GetAll_Arter();

                    rptProjdataTable = Landaro.DAL.DBProjbilagFunc.Get_ProjHvd_Tmp_ById(_bilagsnr);
                    rptProjlindataTable = Landaro.DAL.DBProjbilagFunc.Get_Projlin_Tmp_ById(_bilagsnr);
                    rptProjektBudgetdataTable = Landaro.DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(_bilagsnr);

                }
                else if (_finishTask)
                {
                    rptProjektArterdataTable = Landaro.DAL.DBProjbilagFunc.GetAll_Arter();

                    rptProjdataTable = Landaro.DAL.DBProjbilagFunc.Get_ProjHvd_Tmp_ById(_bilagsnr);
                    rptProjlindataTable = Landaro.DAL.DBProjbilagFunc.Get_Projlin_Tmp_ById(_bilagsnr);
                    rptProjektBudgetdataTable = Landaro.DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(_bilagsnr);
                }
                // Employees are loaded in full, not filtered by the document number.
                DataTable rptDataMedarbejder = Landaro.DAL.DBMedarbejderFunc.GetMedarbejdere();

                // Only the enum type matters here: EnumToDataTable receives
                // rptOpgaveStatus.GetType(), so the Ingen value itself has no effect on the table.
                var  rptOpgaveStatus = OpgaveStatusTypes.Ingen;
                DataTable rptOpgaveStatusdataTable = SystemEnums.EnumToDataTable(rptOpgaveStatus.GetType());

                //sæt parametre
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // StartDato is today and SlutDato is today plus one month, both as short date
                // strings in the current culture. For example, a start on the 31st gives an end on
                // the last day of a shorter next month, because AddMonths clamps the day.
                ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                // The wait form is closed before GenerateReport, so it is not visible while the
                // layout is loaded and output.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // In this method the parameters are set before GenerateReport, while the other
                // methods here set them after it; keep that order in mind when changing either
                // step.
                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

                //Register dataset
                ReportSYS.RegisterData(rptMainDataTable, "Firmaoplysninger");
                // These names are the data source names the layout refers to, and GetDataSource
                // below looks them up by the same strings. FastReport returns null for an unknown
                // name, so a mismatch makes the .Enabled assignment throw and the method return
                // false.
                ReportSYS.RegisterData(rptProjdataTable, "Opgaver");
                ReportSYS.RegisterData(rptProjlindataTable, "OpgaveLinjer");
                ReportSYS.RegisterData(rptDataMedarbejder, "Medarbejder");
                ReportSYS.RegisterData(rptOpgaveStatusdataTable, "OpgaveStatus");
                ReportSYS.RegisterData(rptProjektArterdataTable, "ProjektArter");
                ReportSYS.RegisterData(rptProjektBudgetdataTable, "ProjektBudget");

                // Every registered source is enabled explicitly so the layout can bind to it.
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Opgaver").Enabled = true;
                ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;
                ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;
                ReportSYS.GetDataSource("ProjektArter").Enabled = true;
                ReportSYS.GetDataSource("ProjektBudget").Enabled = true;
                // Refreshes the designer control after registration so it reflects the newly
                // registered data.
                designerControl1.RefreshLayout();

                //sæt printer indstilling
                ReportSYS.PrintSettings.Copies = numberofcopies;

                //til visning
                OutPutReport(ReportSYS, printto, RepDetail);

                // Reaching this point means OutPutReport returned without throwing; that is all
                // true reports.
                return true;
            }
            catch (Exception e)
            {
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
                // The user sees only the exception message; the full exception goes to the log
                // call below.
                MessageBox.Show("Fejl: " + e.Message);
                string _logString = "TryCatch";
                // The timestamp argument is DateTime.Now.ToString() with "/" and spaces turned
                // into "_" and ":" removed, so a time part "13:45:10" becomes "134510". The third
                // argument names the calling method for the log.
                Landaro.Utilities.Log_files.Error_log_email(_logString, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintProjectBilag (#ProjectBilag)", e, "");
                return false;
            }
        }
       #endregion

       #region PrintSalgsOrdreOversigt

       /// <summary>
       /// Prints the sales order overview from the temporary invoice header and line tables held by
       /// DBSalgsbilagFunc, plus company info, an order-status enum table and dimensions. It takes
       /// no date range or filter argument.
       /// </summary>
       public bool PrintSalgsOrdreOversigt(ReportDetail RepDetail, int numberofcopies, string _shortlang)
       {
           try
           {
               Landaro.Utilities.RepOutputType printto = (RepOutputType)GlobalVar.PrintOutputTo;
               Landaro.Utilities.ReportDocTyper _doctyper = Landaro.Utilities.ReportDocTyper.ProjektUdskrift;
               _doctyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
               string _doctypetxt = SystemEnums.GetDescription(_doctyper);
               _runWaitForm = new SplashScreen.CWaitFormSmall();
               _runWaitForm.Show();
               _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
               _runWaitForm.settext1("Udskriver Salgsordreoversigt UDSKRIFT.", 200);
               DataTable rptMainDataTable = new DataTable("FIRMINFO");
               rptMainDataTable = Landaro.DAL.DBFirminfoFunc.GetFirmInfo();

               var  rptOrdreStatus = OrdreStatus.Ingen;
               // As in the other methods, only the enum type of rptOrdreStatus is used to build
               // the status table.
               DataTable rptOrdreStatusdataTable = SystemEnums.EnumToDataTable(rptOrdreStatus.GetType());

               DataTable rptSalgsOrdredataTable = new DataTable("FAKHVD_TMP");
               DataTable rptSalgsOrdrelinindataTable = new DataTable("FAKLIN_TMP");
               // The header and line tables are read from members of DBSalgsbilagFunc instead of
               // being queried here. Their content is whatever those members hold when the method
               // runs, and the tables created just above are replaced.
               rptSalgsOrdredataTable = Landaro.DAL.DBSalgsbilagFunc.all_fakhvd_tmp;
               rptSalgsOrdrelinindataTable = Landaro.DAL.DBSalgsbilagFunc.all_faklin_tmp;
               // Adds an Int32 column so the layout has an integer copy of the dim value for each
               // header row.
               rptSalgsOrdredataTable.Columns.Add("dim_int", typeof(Int32));
               foreach (DataRow dr in rptSalgsOrdredataTable.Rows)
               {
                   object _object = dr["dim"];
                   Int32 _outResult = 0;
                   // Example: a dim of "12" gives 12, while "A1" or a DBNull (which
                   // Convert.ToString turns into "") fails TryParse and leaves 0.
                   Int32.TryParse(Convert.ToString(_object), out _outResult);
                   dr["dim_int"] = _outResult;
               }

               _runWaitForm.CloseWaitForm(200);
               _runWaitForm.Dispose();

               // Parameters are set after GenerateReport in this method.
               GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

               //sæt parametre
               ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
               ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
               ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
               ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

               //Register dataset
               ReportSYS.RegisterData(rptMainDataTable, "Firmaoplysninger");
               ReportSYS.RegisterData(rptSalgsOrdredataTable, "Ordre");
               ReportSYS.RegisterData(rptSalgsOrdrelinindataTable, "OrdreLinjer");
               ReportSYS.RegisterData(rptOrdreStatusdataTable, "OrdreStatus");

               ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
               ReportSYS.GetDataSource("Ordre").Enabled = true;
               ReportSYS.GetDataSource("OrdreLinjer").Enabled = true;
               ReportSYS.GetDataSource("OrdreStatus").Enabled = true;


               // Dimensions are loaded after the other sources are registered and feed both a data
               // source and the Lic_Dimension parameter.
               DataTable rptDimensionerdataTable = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
               bool _Lic_Dimension = LicenseUtils.ModDim;
               // Lic_Dimension is true only when the ModDim licence flag is set and at least one
               // dimension row exists. An empty dimension table forces false even with the
               // licence.
               if (rptDimensionerdataTable.Rows.Count == 0)
                   _Lic_Dimension = false;

               ReportSYS.SetParameterValue("Lic_Dimension", _Lic_Dimension);
               ReportSYS.RegisterData(rptDimensionerdataTable, "Dimension");
               ReportSYS.GetDataSource("Dimension").Enabled = true;

               // Layout refresh and copy count follow the last registration, so the designer sees
               // the Dimension source too.
               designerControl1.RefreshLayout();
               ReportSYS.PrintSettings.Copies = numberofcopies;

               OutPutReport(ReportSYS, printto, RepDetail);

               return true;
           }
           catch (Exception exeption)
           {
               this._runWaitForm.CloseWaitForm(200);
               this._runWaitForm.Dispose();
               MessageBox.Show("Fejl: " + exeption.Message);
               string _logString = "TryCatch";
               Landaro.Utilities.Log_files.Error_log_email(_logString, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintSalgsOrdreOversigt (#SalgsOrdreOversigt)", exeption, "");
               return false;
           }
       }
       #endregion

        #region PrintMedarbejderOversigt

        /// <summary>
        /// Prints the employee overview for the range _dateStart to _dateEnd. It loads company
        /// info, work task lines, employees and active internal types over one db_conn, and builds
        /// two enum tables for line types.
        /// </summary>
        public bool PrintMedarbejderOversigt(ReportDetail RepDetail, int numberofcopies, string _shortlang, int _finishTasks, DateTime _dateStart, DateTime _dateEnd)
        {
            try
            {
                Landaro.Utilities.RepOutputType printto = (RepOutputType)GlobalVar.PrintOutputTo;
                Landaro.Utilities.ReportDocTyper _doctyper = Landaro.Utilities.ReportDocTyper.ProjektUdskrift;
                _doctyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string _doctypetxt = SystemEnums.GetDescription(_doctyper);
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _doctypetxt + " UDSKRIFT.", 200);

                // wrapper types for enumeration values
                var medarbejderLineTypes = MedarbejderLineTypes.Tid;
                // Both variables only supply their enum types to EnumToDataTable; their values are
                // not used otherwise.
                var medarbejderFaktLinetypes = MedarbejderInvoceLineTypes.Ingen;
                
                // datatables
                DataTable dtFirmInfo = new DataTable("FIRMINFO");
                // The four tables created here that are loaded inside the using block are replaced
                // by the DAL results; only their initial names differ.
                DataTable dtWorkTaskLines = new DataTable("Work_task_lines_Temp");
                DataTable dtMedarbejderInvoceLineTypes = new DataTable("MedarbejderInvoceLineTypes");
                DataTable dtMedarbejderLineTypes = new DataTable("MedarbejderLineTypes");
                DataTable dtMedarbejder = new DataTable("Medarbejder");
                DataTable dtMedarbInternType = new DataTable("MedarbInternType");

                // fill datatables
                dtMedarbejderInvoceLineTypes = SystemEnums.EnumToDataTable(medarbejderFaktLinetypes.GetType());
                // The table from EnumToDataTable is renamed to match the name it is registered
                // under. AcceptChanges then marks all its rows Unchanged.
                dtMedarbejderInvoceLineTypes.TableName = "MedarbejderInvoceLineTypes";
                dtMedarbejderInvoceLineTypes.AcceptChanges();
                dtMedarbejderLineTypes = SystemEnums.EnumToDataTable(medarbejderLineTypes.GetType());
                dtMedarbejderLineTypes.TableName = "MedarbejderLineTypes";
                dtMedarbejderLineTypes.AcceptChanges();

                // Set correct end parameter time
                _dateEnd = _dateEnd.AddHours(23.0d);
                // Together with the 23 hours added above, this moves an end date at midnight to
                // 23:59:59 on the same day, so lines started at any time that day fall inside the
                // range. An end value that already has a time, such as 08:00, is moved to 07:59:59
                // on the next day.
                _dateEnd = _dateEnd.AddMinutes(59);
                _dateEnd = _dateEnd.AddSeconds(59);

                // All report data is read inside this block. The connection is disposed when the
                // block ends, before GenerateReport runs.
                using (Landaro.DAL.db_conn con = new Landaro.DAL.db_conn())
                {
                    // load data
                    dtFirmInfo = Landaro.DAL.db_firminfo_func.GetFirmInfo(con.da);
                    dtWorkTaskLines = Landaro.DAL.db_work_order_func.Get_Work_task_lines_Temp(_dateStart, _dateEnd, true, con.da);
                    dtMedarbejder = Landaro.DAL.db_employees_func.get_all_employees(con.da);
                    dtMedarbInternType = Landaro.DAL.db_work_order_func.GetMedarbInternTypeActive(con.da);
                }         

                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

                // Report parameters
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StartDato", _dateStart.ToShortDateString());
                // SlutDato uses the adjusted _dateEnd, but ToShortDateString drops the time, so
                // midnight input prints the chosen end date.
                ReportSYS.SetParameterValue("SlutDato", _dateEnd.ToShortDateString() );
                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                // Register dataset
                ReportSYS.RegisterData(dtFirmInfo, "Firmaoplysninger");
                ReportSYS.RegisterData(dtWorkTaskLines, "Work_task_lines_Temp");
                ReportSYS.RegisterData(dtMedarbejderInvoceLineTypes, "MedarbejderInvoceLineTypes");
                ReportSYS.RegisterData(dtMedarbejderLineTypes, "MedarbejderLineTypes");
                ReportSYS.RegisterData(dtMedarbejder, "Medarbejder");
                ReportSYS.RegisterData(dtMedarbInternType, "MedarbInternType");                

                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Work_task_lines_Temp").Enabled = true;
                ReportSYS.GetDataSource("MedarbejderInvoceLineTypes").Enabled = true;
                ReportSYS.GetDataSource("MedarbejderLineTypes").Enabled = true;
                ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                ReportSYS.GetDataSource("MedarbInternType").Enabled = true;                

                // Here the wait form stays open through GenerateReport, parameter setup and
                // registration, and closes just before layout refresh and output.
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                // Refreshing layout, set up printer and print
                designerControl1.RefreshLayout();
                ReportSYS.PrintSettings.Copies = numberofcopies;

                OutPutReport(ReportSYS, printto, RepDetail);
                
                return true;
            }
            catch (Exception e)
            {
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + e.Message);
                string _logString = "TryCatch";
                Landaro.Utilities.Log_files.Error_log_email(_logString, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintMedarbejderOversigt (#PrintMedarbejderOversigt)", e, "");
                return false;
            }
        }

        #endregion

         #region PrintMedarbejderOversigt

        /// <summary>
        /// Works like PrintMedarbejderOversigt, but builds the work task line query itself. It
        /// filters by company and start time range, and optionally by the employee ids in
        /// list_employees_ids and by the line ids carried in list_items.
        /// </summary>
        public bool PrintMedarbejderOversigt_new_First(ReportDetail RepDetail, int numberofcopies, string _shortlang, int _finishTasks, DateTime _dateStart, DateTime _dateEnd, List<int> list_employees_ids, List<Landaro.Function.List_of_selected_items> list_items)
        {
            try
            {
                Landaro.Utilities.RepOutputType printto = (RepOutputType)GlobalVar.PrintOutputTo;
                Landaro.Utilities.ReportDocTyper _doctyper = Landaro.Utilities.ReportDocTyper.ProjektUdskrift;
                _doctyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string _doctypetxt = SystemEnums.GetDescription(_doctyper);
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _doctypetxt + " UDSKRIFT.", 200);

                // wrapper types for enumeration values
                var medarbejderLineTypes = MedarbejderLineTypes.Tid;
                var medarbejderFaktLinetypes = MedarbejderInvoceLineTypes.Ingen;
                
                // datatables
                DataTable dtFirmInfo = new DataTable("FIRMINFO");
                DataTable dtWorkTaskLines = new DataTable("Work_task_lines_Temp");
                DataTable dtMedarbejderInvoceLineTypes = new DataTable("MedarbejderInvoceLineTypes");
                DataTable dtMedarbejderLineTypes = new DataTable("MedarbejderLineTypes");
                DataTable dtMedarbejder = new DataTable("Medarbejder");
                DataTable dtMedarbInternType = new DataTable("MedarbInternType");

                // fill datatables
                dtMedarbejderInvoceLineTypes = SystemEnums.EnumToDataTable(medarbejderFaktLinetypes.GetType());
                dtMedarbejderInvoceLineTypes.TableName = "MedarbejderInvoceLineTypes";
                dtMedarbejderInvoceLineTypes.AcceptChanges();
                dtMedarbejderLineTypes = SystemEnums.EnumToDataTable(medarbejderLineTypes.GetType());
                dtMedarbejderLineTypes.TableName = "MedarbejderLineTypes";
                dtMedarbejderLineTypes.AcceptChanges();

                // Set correct end parameter time
                _dateEnd = _dateEnd.AddHours(23.0d);
                // The same end-of-day adjustment as above: a midnight end becomes 23:59:59 of that
                // day.
                _dateEnd = _dateEnd.AddMinutes(59);
                _dateEnd = _dateEnd.AddSeconds(59);

                using (Landaro.DAL.db_conn con = new Landaro.DAL.db_conn())
                {
                    // load data
                    dtFirmInfo = Landaro.DAL.db_firminfo_func.GetFirmInfo(con.da);                   
             
                    // sp get_Work_task_lines_Temp                        
                    con.da.SelectCommand.Parameters.Clear();
                    // The shared SelectCommand's parameters are cleared first, so only these three
                    // parameters are bound when the text query runs.
                    con.da.SelectCommand.Parameters.Add(new SqlParameter { Direction = ParameterDirection.Input, ParameterName = "@start_datetime", Value = _dateStart, SqlDbType = SqlDbType.DateTime });
                    con.da.SelectCommand.Parameters.Add(new SqlParameter { Direction = ParameterDirection.Input, ParameterName = "@end_datetime", Value = _dateEnd, SqlDbType = SqlDbType.DateTime });
                    // @company is ActiveId converted to a string. No SqlDbType is set, so the type
                    // is inferred from that value.
                    con.da.SelectCommand.Parameters.Add(new SqlParameter { Direction = ParameterDirection.Input, ParameterName = "@company", Value = (object)Convert.ToString(Landaro.Utilities.GlobalVar.ActiveId) ?? DBNull.Value });
                    con.da.SelectCommand.CommandType = CommandType.Text;
                    // BETWEEN includes both ends, so with the adjusted end a line starting exactly
                    // at 23:59:59 on the end date is still included.
                    string q1 = "SELECT * FROM Work_task_lines_Temp WHERE Company=@company AND (start_datetime Between @start_datetime AND @end_datetime) ";
                    //// and employee id
                    if (list_employees_ids.Count != 0)
                    {
                        // Example: ids [3, 7] append "AND (employee_id = 3 OR employee_id = 7 ) ".
                        // An empty list adds no employee condition, so all employees of the
                        // company are included. The ids are integers written into the text rather
                        // than bound as parameters.
                        q1 += "AND (";
                        bool first = true;
                        foreach (int employee in list_employees_ids)
                        {
                            if (!first)
                                q1 += "OR ";
                            else
                                first = false;
                            q1 += "employee_id = " + employee + " ";
                        }
                        q1 += ") ";
                    }
                    //// and id
                    string clause = "";
                    // Each item holds a comma-separated id string. For items "5,8,x" and "8, 9"
                    // plus one with a null string, the null becomes "", "x" and "" fail to parse
                    // and are dropped, " 9" parses and is rewritten as "9", and Distinct leaves
                    // ["5","8","9"].
                    List<string> list_id = list_items
                        .SelectMany(r => (r.Work_task_lines_Temp_id ?? "").Split(','))
                        .Select(s => { int n; return int.TryParse(s, out n) ? n.ToString() : null; })
                        .Where(s => s != null)
                        .Distinct().ToList();
                    // There are three cases. Empty list_items adds no id filter. Items with usable
                    // ids add " (id IN(5, 8, 9)) ". Items with no usable id add " (1 = 0) ", which
                    // matches no rows, so such a selection gives an empty report rather than every
                    // line.
                    if (list_items.Count() != 0)
                        clause += list_id.Count != 0 ? " (id IN(" + string.Join(", ", list_id.ToArray()) + ")) " : " (1 = 0) ";
                    if (!string.IsNullOrEmpty(clause))
                        q1 += "AND (" + clause + ")";

                    // Lines are sorted by line_type descending, and within each type the newest
                    // start_datetime comes first.
                    q1 += "ORDER BY line_type DESC, start_datetime DESC";

                    // The finished query text replaces whatever text the adapter's SelectCommand
                    // held, and the command type was set to Text above.
                    con.da.SelectCommand.CommandText = q1;

                    // DataTable.Load copies the rows from the reader into dtWorkTaskLines, with
                    // columns taken from the SELECT * result.
                    dtWorkTaskLines.Load(con.da.SelectCommand.ExecuteReader());

                    // These two loads run on the same adapter after its SelectCommand was given
                    // the text, type and parameters above.
                    dtMedarbejder = Landaro.DAL.db_employees_func.get_all_employees(con.da);
                    dtMedarbInternType = Landaro.DAL.db_work_order_func.GetMedarbInternTypeActive(con.da);
                }         

                // Generation follows the using block, so the connection is already disposed at
                // this point.
                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

                // Report parameters
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StartDato", _dateStart.ToShortDateString());
                ReportSYS.SetParameterValue("SlutDato", _dateEnd.ToShortDateString() );
                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                // Register dataset
                ReportSYS.RegisterData(dtFirmInfo, "Firmaoplysninger");
                ReportSYS.RegisterData(dtWorkTaskLines, "Work_task_lines_Temp");
                ReportSYS.RegisterData(dtMedarbejderInvoceLineTypes, "MedarbejderInvoceLineTypes");
                ReportSYS.RegisterData(dtMedarbejderLineTypes, "MedarbejderLineTypes");
                ReportSYS.RegisterData(dtMedarbejder, "Medarbejder");
                ReportSYS.RegisterData(dtMedarbInternType, "MedarbInternType");                

                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Work_task_lines_Temp").Enabled = true;
                ReportSYS.GetDataSource("MedarbejderInvoceLineTypes").Enabled = true;
                ReportSYS.GetDataSource("MedarbejderLineTypes").Enabled = true;
                ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                ReportSYS.GetDataSource("MedarbInternType").Enabled = true;                

                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                // Refreshing layout, set up printer and print
                designerControl1.RefreshLayout();
                ReportSYS.PrintSettings.Copies = numberofcopies;

                // Output uses the same destination and copy settings as the other methods.
                OutPutReport(ReportSYS, printto, RepDetail);
                
                return true;
            }
            catch (Exception e)
            {
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + e.Message);
                string _logString = "TryCatch";
                // The log tag is the same text used by PrintMedarbejderOversigt, so entries from
                // both methods carry one tag.
                Landaro.Utilities.Log_files.Error_log_email(_logString, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintMedarbejderOversigt (#PrintMedarbejderOversigt)", e, "");
                return false;
            }
        }

        #endregion

        #region PrintMedarbejderOversigt_new

        /// <summary>
        /// Works like PrintMedarbejderOversigt_new_First, but collects the selected line ids into a
        /// list of ints. The employee ids and that list are passed to an overload of
        /// Get_Work_task_lines_Temp instead of building the SQL here.
        /// </summary>
        public bool PrintMedarbejderOversigt_new(ReportDetail RepDetail, int numberofcopies, string _shortlang, int _finishTasks, DateTime _dateStart, DateTime _dateEnd, List<int> list_employees_ids, List<Landaro.Function.List_of_selected_items> list_items)
        {
            try
            {
                Landaro.Utilities.RepOutputType printto = (RepOutputType)GlobalVar.PrintOutputTo;
                Landaro.Utilities.ReportDocTyper _doctyper = Landaro.Utilities.ReportDocTyper.ProjektUdskrift;
                _doctyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string _doctypetxt = SystemEnums.GetDescription(_doctyper);
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _doctypetxt + " UDSKRIFT.", 200);

                // wrapper types for enumeration values
                var medarbejderLineTypes = MedarbejderLineTypes.Tid;
                var medarbejderFaktLinetypes = MedarbejderInvoceLineTypes.Ingen;
                
                // datatables
                DataTable dtFirmInfo = new DataTable("FIRMINFO");
                DataTable dtWorkTaskLines = new DataTable("Work_task_lines_Temp");
                DataTable dtMedarbejderInvoceLineTypes = new DataTable("MedarbejderInvoceLineTypes");
                DataTable dtMedarbejderLineTypes = new DataTable("MedarbejderLineTypes");
                DataTable dtMedarbejder = new DataTable("Medarbejder");
                DataTable dtMedarbInternType = new DataTable("MedarbInternType");

                // fill datatables
                dtMedarbejderInvoceLineTypes = SystemEnums.EnumToDataTable(medarbejderFaktLinetypes.GetType());
                dtMedarbejderInvoceLineTypes.TableName = "MedarbejderInvoceLineTypes";
                dtMedarbejderInvoceLineTypes.AcceptChanges();
                dtMedarbejderLineTypes = SystemEnums.EnumToDataTable(medarbejderLineTypes.GetType());
                dtMedarbejderLineTypes.TableName = "MedarbejderLineTypes";
                dtMedarbejderLineTypes.AcceptChanges();

                // Set correct end parameter time
                _dateEnd = _dateEnd.AddHours(23.0d);
                _dateEnd = _dateEnd.AddMinutes(59);
                // The same end-of-day adjustment: a midnight end becomes 23:59:59 of that day.
                _dateEnd = _dateEnd.AddSeconds(59);;

                using (Landaro.DAL.db_conn con = new Landaro.DAL.db_conn())
                {
                    // load data
                    dtFirmInfo = Landaro.DAL.db_firminfo_func.GetFirmInfo(con.da);

                    // Collects distinct ids in first-seen order. For example, items "5,8" and
                    // "8,x" give [5, 8]. Empty list_items and items with no usable ids both leave
                    // this list empty, so the two cases reach the DAL call in the same form.
                    List<int> list_id_unik = new List<int>();
                    foreach (Landaro.Function.List_of_selected_items item in list_items)
                    {
                        // Each item's id string is split on commas with no trimming; int.TryParse
                        // still accepts entries with surrounding spaces.
                        List<string> list_id = item.Work_task_lines_Temp_id.Split(',').ToList();
                        foreach (string id in list_id)
                        {
                            int _id = -1;
                            // The -1 start value is overwritten by TryParse. Entries that fail to
                            // parse are skipped.
                            if (int.TryParse(id, out _id))
                            {
                                // Contains keeps each id once, so an id listed by several items is
                                // passed only once.
                                if (!list_id_unik.Contains(_id))
                                    list_id_unik.Add(_id);
                            }
                        }
                    }
                    // Med liste af medarbejdere og dato intervaller
                    dtWorkTaskLines = Landaro.DAL.db_work_order_func.Get_Work_task_lines_Temp(_dateStart, _dateEnd, list_employees_ids, list_id_unik,"", con.da);
                    
                    // Employees and internal types load after the work task lines, on the same
                    // connection, before it is disposed.
                    dtMedarbejder = Landaro.DAL.db_employees_func.get_all_employees(con.da);
                    dtMedarbInternType = Landaro.DAL.db_work_order_func.GetMedarbInternTypeActive(con.da);
                }         

                // Generation and parameter setup follow the same order as in
                // PrintMedarbejderOversigt.
                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

                // Report parameters
                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StartDato", _dateStart.ToShortDateString());
                // SlutDato prints the date part of the adjusted end, the same as in the other
                // employee overview methods.
                ReportSYS.SetParameterValue("SlutDato", _dateEnd.ToShortDateString() );
                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                // Register dataset
                ReportSYS.RegisterData(dtFirmInfo, "Firmaoplysninger");
                ReportSYS.RegisterData(dtWorkTaskLines, "Work_task_lines_Temp");
                ReportSYS.RegisterData(dtMedarbejderInvoceLineTypes, "MedarbejderInvoceLineTypes");
                ReportSYS.RegisterData(dtMedarbejderLineTypes, "MedarbejderLineTypes");
                ReportSYS.RegisterData(dtMedarbejder, "Medarbejder");
                ReportSYS.RegisterData(dtMedarbInternType, "MedarbInternType");                

                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Work_task_lines_Temp").Enabled = true;
                ReportSYS.GetDataSource("MedarbejderInvoceLineTypes").Enabled = true;
                ReportSYS.GetDataSource("MedarbejderLineTypes").Enabled = true;
                ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                ReportSYS.GetDataSource("MedarbInternType").Enabled = true;                

                // The wait form closes after registration and before layout refresh and output.
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                // Refreshing layout, set up printer and print
                designerControl1.RefreshLayout();
                ReportSYS.PrintSettings.Copies = numberofcopies;

                // The destination comes from the printto value read at the start of the method.
                OutPutReport(ReportSYS, printto, RepDetail);
                
                return true;
            }
            catch (Exception e)
            {
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + e.Message);
                string _logString = "TryCatch";
                // This method logs under the same tag as PrintMedarbejderOversigt, so its failures
                // cannot be told apart from that method's by the tag alone.
                Landaro.Utilities.Log_files.Error_log_email(_logString, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintMedarbejderOversigt (#PrintMedarbejderOversigt)", e, "");
                return false;
            }
        }

        #endregion
    }
}
