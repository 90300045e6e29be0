/*
 * Prints the service lines due for charging in a date range, using the report layout found under
 * the fixed name "ServiceLinesToCharging" in Danish. PrintServiceLines first resolves that layout
 * and shows a wait form kept in the static field. It then loads the layout file and queries the
 * lines on its own db_conn. Only when rows come back does it register them with the company info
 * and hand the report to ReportFunctions.OutPutReport_Mdi. An empty result gives false without
 * output, and an exception gives a message, a log entry and false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Landaro.Functions;
using Landaro.Functions.ProductModule;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using FastReport;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using Landaro.DAL;

namespace Landaro.Reports
{
   public class ReportsService
    {
       public static Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;



       public ReportsService(ReportDetailData RepDetail)
        {
           
            try
            {
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs report_classes 01 (#InitializeComponent)", ex, "");
            }
        }

        /// <summary>
        /// The layout comes from the fixed lookup below, not from RepDetail. RepDetail is only
        /// passed on to the output routine at the end.
        /// </summary>
        public bool PrintServiceLines(ReportDetailData RepDetail, int id, string DebitorNr, DateTime _startDate, DateTime _endDate, bool _medtagTidligere, string _type)
        {
            try
            {
                FastReport.Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl newDesignerForm = new FastReport.Design.StandardDesigner.DesignerControl();

                RepOutputType reportOutputType = (RepOutputType)GlobalVar.PrintOutputTo;
                DBReports _dbReport = new DBReports();

                DataTable _lines = new DataTable();


                string _lang = "dk";
                ReportDetailData _rdagdel = ReportDetail.GetReportDetail(null, "ServiceLinesToCharging", null, null, null, _lang);
                ReportDetail.ReportExist(_rdagdel.ReportName, _rdagdel.ReportType, _rdagdel.FileInUse, "dk", _rdagdel.OtherLayoutToPDF, false);

                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Generere Opkrævningslinje udskrift.", 200);


                // The layout is loaded directly from the resolved FilePath, and the designer
                // control is bound to the same report.
                report.Load(_rdagdel.FilePath);
                newDesignerForm.Report = report;

                DataTable _tmp = new DataTable();
                int _intChargeType_int = 0;
                // When _type is not an integer or parses to 0, the overload without a charge type
                // is used. Otherwise, the parsed number is passed back as text, so "03" becomes
                // "3".
                int.TryParse(_type, out _intChargeType_int);
                // The connection lives only for the query. Its adapter is disposed with it before
                // the report is built.
                using (Landaro.DAL.db_conn _db = new Landaro.DAL.db_conn())
                {
                    if (_intChargeType_int == 0)
                    {
                        _tmp = Landaro.DAL.db_service_func.get_service_lines_to_invoice(Landaro.Utilities.active_status.all, null, _startDate.Date, _endDate.Date, _medtagTidligere, _db.da);
                    }
                    else
                    {
                        _tmp = Landaro.DAL.db_service_func.get_service_lines_to_invoice(Landaro.Utilities.active_status.all, null, _startDate.Date, _endDate.Date, _medtagTidligere, _intChargeType_int.ToString(), _db.da);
                    }
                }
                // With no rows, the wait form is closed and the method falls through to return
                // false, so nothing is output.
                if (_tmp.Rows.Count > 0)
                {
                    List<FIRMINFO> _dbInfo = new List<FIRMINFO>();
                    _dbInfo.Add(InMemoryLists.CompanyInfo());

                    report.RegisterData(ListConverter.ListConverter_ToDataTable(_dbInfo), "Firmaoplysninger");
                    report.RegisterData(_tmp, "AbbLinesChage");

                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("AbbLinesChage").Enabled = true;

                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    report.SetParameterValue("StartDato", _startDate.ToShortDateString());
                    report.SetParameterValue("SlutDato", _endDate.ToShortDateString());
                    
                    report.SetParameterValue("ByUser", GlobalVar._CurrentUser);


                    // DoublePass lets the layout use values known only after a first pass, such as
                    // the total page count.
                    report.DoublePass = true;

                    newDesignerForm.RefreshLayout();

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    if (report != null)
                    {
                        // This overload takes the report, output type and detail directly, without
                        // an OutputSettings object.
                        ReportFunctions.OutPutReport_Mdi(report, reportOutputType, RepDetail);

                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                return false;
            }
            catch (Exception ex)
            {
               
                _runWaitForm?.CloseWaitForm(200);
                _runWaitForm?.Dispose();

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintServiceLines (#ServiceLines)", ex, "");

                return false;
            }
        }
    }
}
