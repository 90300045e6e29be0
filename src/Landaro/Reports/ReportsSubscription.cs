/*
 * Prints a report of the subscription lines due for charging in a date range. It loads a
 * FastReport layout from the report detail's file path and fetches the lines through db_abb_func.
 * It registers those lines and the company info as data sources, sets the date and user
 * parameters, and passes the report to ReportFunctions.OutPutReport_Mdi. A static wait form is
 * shown while the data loads and is closed whether lines are found, none are found, or an
 * exception occurs.
 */
using Landaro.DAL;
using Landaro.Utilities;
using FastReport;
using FastReport.Data;
using FastReport.Preview;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using Landaro.Utilities.EF;

namespace Landaro.Reports
{
    public class ReportsSubscription
    {
        /// <summary>
        /// Shared across all calls and replaced on each print; it can still hold a disposed form
        /// from an earlier call, which is why the catch block checks it before closing.
        /// </summary>
        public static WaitFormSmall _runWaitForm;

        public ReportsSubscription(Utilities.ReportDetailData RepDetail, bool edit, bool create)
        {
            try
            {
            }
            
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs report_classes 01 (#InitializeComponent)", ex, "");
            }
        }

        /// <summary>
        /// Returns true only when at least one line was found and the report was passed to output;
        /// returns false when there are no lines or an exception was caught.
        /// </summary>
        public bool PrintSubscriptionLines(Utilities.ReportDetailData RepDetail, int id, string DebitorNr, DateTime _startDate, DateTime _endDate, bool _medtagTidligere, string report_lang)
        {
            Report report = new Report();
            FastReport.Design.StandardDesigner.DesignerControl DesignerControl = new FastReport.Design.StandardDesigner.DesignerControl();
            try
            {
                using (db_conn db_conn = new db_conn())
                {
                    // The global output setting is read once, at the start, and cast to the output
                    // type used later by OutPutReport_Mdi.
                    RepOutputType printOutputTo = (RepOutputType)GlobalVar.PrintOutputTo;
                    DBReports dBReports = new DBReports();
                    DataTable dataTable = new DataTable();
                    ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                    ReportsSubscription._runWaitForm = new WaitFormSmall();
                    ReportsSubscription._runWaitForm.Show();
                    ReportsSubscription._runWaitForm.SetLoaderText("Generere Opkrævningslinje udskrift.", 200);
                    report.Load(RepDetail.FilePath);
                    DesignerControl.Report = report;
                    DataTable dataTable2 = new DataTable();
                    // Both dates are cut to midnight with .Date, so any time of day in the
                    // arguments does not reach the query.
                    dataTable2 = db_abb_func.get_abb_lines_to_invoice(_startDate.Date, _endDate.Date, _medtagTidligere, null, db_conn.da);
                    // When no lines come back, no report is produced: the wait form is closed and
                    // the method returns false.
                    if (dataTable2.Rows.Count > 0)
                    {
                        // Company info is a single record, so it is wrapped in a one-item list to
                        // be converted to a DataTable for RegisterData.
                        List<Utilities.EF.FIRMINFO> list = new List<Utilities.EF.FIRMINFO>();
                        list.Add(InMemoryLists.CompanyInfo());
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(list), "Firmaoplysninger");
                        report.RegisterData(dataTable2, "AbbLinesChage");
                        // These names must match the ones passed to RegisterData above, since the
                        // sources are looked up by name.
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("AbbLinesChage").Enabled = true;
                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        // Dates go to the report as short-date strings, formatted with the current
                        // culture.
                        report.SetParameterValue("StartDato", _startDate.ToShortDateString());
                        report.SetParameterValue("SlutDato", _endDate.ToShortDateString());
                        report.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                        // Double pass makes FastReport prepare the report twice, so totals such as
                        // the page count are known on the first page.
                        report.DoublePass = true;
                        DesignerControl.RefreshLayout();
                        // The wait form is closed and disposed before output starts.
                        ReportsSubscription._runWaitForm.CloseWaitForm(200);
                        ReportsSubscription._runWaitForm.Dispose();
                        if (report != null)
                        {
                            ReportFunctions.OutPutReport_Mdi(report, printOutputTo, RepDetail);
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        ReportsSubscription._runWaitForm.CloseWaitForm(200);
                        ReportsSubscription._runWaitForm.Dispose();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The shared wait form is closed here too, unless it is missing or already
                // disposed.
                if (ReportsSubscription._runWaitForm != null && !ReportsSubscription._runWaitForm.IsDisposed)
                {
                    ReportsSubscription._runWaitForm.CloseWaitForm(200);
                    ReportsSubscription._runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The log name is the current timestamp with slashes and spaces turned into
                // underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportsSubscription.cs PrintSubscriptionLines (#AbbLines)", ex, "");
                return false;
            }
        }
    }
}
