/*
 * Prints a monthly-sales report for a list of debtors and label sheets for debtors and creditors
 * through FastReport, and also binds one debtor's sales headers and lines to a report. Each Print
 * method resolves the layout path, asks the user for an output target and copy count, and stores
 * the answer in GlobalVar.PrintOutputTo and GlobalVar.PrintCopies. It then loads the layout, calls
 * its matching Build method to set parameters and register data tables on that same Report, and
 * hands the result to OutPutReport. Each Build method returns false when its data is empty, and
 * the Print method then returns false without producing output. The static _runWaitForm field is
 * shared: the Build methods assign it, and the Print methods' catch blocks close it if it is set.
 */
using FastReport;
using FastReport.Design.StandardDesigner;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ToolLib;
using SplashScreen;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;

namespace Landaro.Reports
{
  public partial class report_classes
    {
        #region report_settings_params
        private int _reporttype = 0;

        #endregion report_settings_params

        #region Build Deb sales specifics

        /// <summary>
        /// Fills the report for one debtor over a date range, using a header table and a line table
        /// that both come from the same connection's data adapter. The report is only changed when
        /// both tables have rows; otherwise it returns false without showing a message. fast_report
        /// is passed by ref but is only modified, never replaced.
        /// </summary>
        public static bool Build_deb_sales_specifics(string debtor_no, DateTime from_date, DateTime to_date, bool print_dialog, string report_lang, ref Report fast_report)
        {
            // Only the two empty-table branches below set this to false.
            bool retVal = true; // Vi starter med at succes
            DesignerControl designerControl1 = new DesignerControl();

            // The return sits inside the using block, so the connection is disposed after the
            // tables are fetched on every path.
            using (db_conn cnn = new db_conn())
            {
                System.Data.DataTable DT_firm_info = new System.Data.DataTable("FIRMINFO");
                // The table created above is replaced by the one GetFirmInfo returns. The report
                // refers to it by the name given in RegisterData, not by the table's own name.
                DT_firm_info = DBFirminfoFunc.GetFirmInfo();

                System.Data.DataTable DT_headers = new System.Data.DataTable();
                System.Data.DataTable DT_lines = new System.Data.DataTable();

                // Both queries get the same debtor number, date range and adapter, so headers and
                // lines describe the same selection.
                DT_headers = db_debitor_func.get_deb_sales_specifics_headers(debtor_no, from_date, to_date, cnn.da);
                DT_lines = db_debitor_func.get_deb_sales_specifics_lines(debtor_no, from_date, to_date, cnn.da);

                // The header table is checked first because the debtor name below is read from
                // Rows[0]. An empty header table would make that read fail.
                if (DT_headers.Rows.Count > 0)
                {
                    if (DT_lines.Rows.Count > 0)
                    {
                        // The wait form is created, shown and closed within these lines, before
                        // any data is bound. The object stays in the shared _runWaitForm field.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Generere UDSKRIFT.", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // These parameter names must match parameters defined in the loaded
                        // layout. The debtor name comes from the first header row only.
                        fast_report.SetParameterValue("Debtor_no", debtor_no);
                        fast_report.SetParameterValue("Debtor_name", DT_headers.Rows[0]["debtor_name"].ToString());
                        fast_report.SetParameterValue("from_date", from_date);
                        fast_report.SetParameterValue("to_date", to_date);
                        fast_report.RegisterData(DT_firm_info, "Firmaoplysninger");
                        fast_report.RegisterData(DT_headers, "headers");
                        fast_report.RegisterData(DT_lines, "lines");
                        // Each registered source is switched on explicitly so the layout's bands
                        // can read from it under the names given above.
                        fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                        fast_report.GetDataSource("headers").Enabled = true;
                        fast_report.GetDataSource("lines").Enabled = true;
                    }
                    else
                    {
                        retVal = false;
                    }
                }
                else
                {
                    retVal = false;
                }
                return retVal;
            }
        }

        #endregion Build Deb sales specifics

        #region Print Deb sales specifics
        /// <summary>
        /// Prints monthly sales for every debtor in debitor_list. It returns true only after
        /// OutPutReport has run. It returns false when the user cancels, when the query finds no
        /// rows, or when any exception is caught. print_dialog and report_lang are passed on to the
        /// Build method unchanged, apart from the null-language default.
        /// </summary>
        public bool Print_Debs_monthly_sales(ReportDetail RepDetail, List<string> debitor_list, DateTime from_date, DateTime to_date, bool print_dialog, string report_lang)
        {
            Report fo_report = new Report();
            DesignerControl designerControl1 = new DesignerControl();

            try
            {
                DBReports dbreports = new DBReports();
                System.Data.DataTable DT_MyReports = new System.Data.DataTable();

                // Vi tildeler rapportfil/sti variablerne.
                if (report_lang == null) report_lang = "dk";
                // A null language falls back to "dk" before the path lookup. The result of
                // ReportExist is not used. The path comes from GetReportPath, called with the same
                // arguments except the final flag.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                string report_path = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                // Vi viser printer dialog i forhold time vi returnere print_to
                PromptPrint prompt = new PromptPrint(false) { tbNumberOfCopies = { Value = RepDetail.NumCopies } };
                // The prompt opens with the copy count preset from RepDetail.NumCopies.
                DialogResult dr = prompt.ShowDialog();
                // Only Cancel aborts: it sets both globals to -1. Any result other than OK or
                // Cancel falls through to output target 0 with one copy.
                if (dr == DialogResult.OK)
                {
                    // If no output type is selected, SelectedIndex is -1 and the check below skips
                    // printing just as it does for Cancel.
                    GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
                }
                else if (dr == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                // The prompt is disposed before the layout loads, whichever branch ran.
                prompt.Dispose();
                // Any target of 0 or more continues to printing. Otherwise the report is disposed
                // and false is returned.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    // The layout is loaded before Build runs, so the parameters and data sources
                    // that Build sets apply to this loaded layout.
                    fo_report.Load(report_path);
                    // The designer control wraps the report so RefreshLayout can run once the data
                    // is bound. The finally block disposes the control.
                    designerControl1.Report = fo_report;

                    // fo_report goes in by ref. On a false result nothing is printed and the
                    // report is disposed.
                    if (Build_Debs_monthly_sales(debitor_list, from_date, to_date, print_dialog, report_lang, ref fo_report))
                    {
                        designerControl1.RefreshLayout();

                        if (fo_report != null)
                        {
                            // The prompt's combo index is cast straight to RepOutputType, so the
                            // combo's item order must match the enum's numeric values. For
                            // example, index 2 becomes the enum value 2.
                            RepOutputType repType = (RepOutputType)GlobalVar.PrintOutputTo;
                            OutPutReport(fo_report, repType, RepDetail);
                            // The report is disposed on each exit path: here after output, in the
                            // failure branches, and in the catch block.
                            fo_report.Dispose();

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        fo_report.Dispose();
                        return false;
                    }
                }
                else
                {
                    fo_report.Dispose();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception from the path lookup, dialog, load, query or output ends up here
                // and always returns false.
                fo_report.Dispose();
                // A Build method may have assigned the shared wait form before the failure, so it
                // is closed here if the field is set.
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                MessageBox.Show("Fejl: " + e.Message);
                // The second argument is the current time as text with '/' and spaces turned into
                // '_' and colons removed, so it contains none of those characters.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_deb_sales_specifics (#Print_deb_sales_specifics)", e, "");
                return false;
            }
            finally
            {
                // Runs on every return path as well as after the catch, so the designer control is
                // always released.
                designerControl1.Dispose();
            }
        }
        #endregion Print Deb sales specifics

        #region Build Deb sales print layout
        /// <summary>
        /// Fills the monthly-sales layout from one query covering all debtors in debitor_list
        /// between the two dates. Unlike the single-debtor build, an empty result shows an
        /// information message before returning false.
        /// </summary>
        public static bool Build_Debs_monthly_sales(List<string> debitor_list, DateTime from_date, DateTime to_date, bool print_dialog, string report_lang, ref Report fast_report)
        {
            bool retVal = true; // Vi starter med at succes
            DesignerControl designerControl1 = new DesignerControl();

            using (db_conn cnn = new db_conn())
            {
                System.Data.DataTable DT_firm_info = new System.Data.DataTable("FIRMINFO");
                DT_firm_info = DBFirminfoFunc.GetFirmInfo();

                System.Data.DataTable DT_debitor = new System.Data.DataTable();

                DT_debitor = db_debitor_func.get_debs_monthly_sales(debitor_list, from_date, to_date, cnn.da);

                if (DT_debitor.Rows.Count > 0)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Generere UDSKRIFT.", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The twelve column labels always start at from_date's month and run for
                    // twelve months, whatever to_date is. AddMonths carries into the next year, so
                    // a from_date in November gives the values 11, 12, 1, 2 and so on. Each label
                    // is the Months member name for that value, which assumes the enum numbers its
                    // members 1 to 12.
                    Months month_1 = (Months)from_date.Month;
                    Months month_2 = (Months)from_date.AddMonths(1).Month;
                    Months month_3 = (Months)from_date.AddMonths(2).Month;
                    Months month_4 = (Months)from_date.AddMonths(3).Month;
                    Months month_5 = (Months)from_date.AddMonths(4).Month;
                    Months month_6 = (Months)from_date.AddMonths(5).Month;
                    Months month_7 = (Months)from_date.AddMonths(6).Month;
                    Months month_8 = (Months)from_date.AddMonths(7).Month;
                    Months month_9 = (Months)from_date.AddMonths(8).Month;
                    Months month_10 = (Months)from_date.AddMonths(9).Month;
                    Months month_11 = (Months)from_date.AddMonths(10).Month;
                    Months month_12 = (Months)from_date.AddMonths(11).Month;

                    // The parameter names month_1 to month_12 must match the layout's parameters,
                    // in the same order as the values computed above.
                    fast_report.SetParameterValue("month_1", month_1.ToString());
                    fast_report.SetParameterValue("month_2", month_2.ToString());
                    fast_report.SetParameterValue("month_3", month_3.ToString());
                    fast_report.SetParameterValue("month_4", month_4.ToString());
                    fast_report.SetParameterValue("month_5", month_5.ToString());
                    fast_report.SetParameterValue("month_6", month_6.ToString());
                    fast_report.SetParameterValue("month_7", month_7.ToString());
                    fast_report.SetParameterValue("month_8", month_8.ToString());
                    fast_report.SetParameterValue("month_9", month_9.ToString());
                    fast_report.SetParameterValue("month_10", month_10.ToString());
                    fast_report.SetParameterValue("month_11", month_11.ToString());
                    fast_report.SetParameterValue("month_12", month_12.ToString());
                    fast_report.SetParameterValue("month_total", month_12.ToString());
                    // The dates are passed as DateTime values, so any formatting is left to the
                    // layout.
                    fast_report.SetParameterValue("from_date", from_date);
                    fast_report.SetParameterValue("to_date", to_date);
                    fast_report.RegisterData(DT_firm_info, "Firmaoplysninger");
                    // The query result is exposed to the layout under the name "Debtor". The label
                    // layout uses the same name for its own table.
                    fast_report.RegisterData(DT_debitor, "Debtor");
                    fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    fast_report.GetDataSource("Debtor").Enabled = true;
                }
                else
                {
                    retVal = false;
                    // The caller sees only false, so this message is the user's only sign that the
                    // selection was empty.
                    MessageBoxLandaro.Show("Poster", "Der blev ikke fundet nogen poster", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return retVal;
            }
        }
        #endregion BuildDeb sales print layout

        #region Print Deb sales printlayout
        /// <summary>
        /// Prints labels for debtors that the caller has already selected into a DataTable. The
        /// flow matches the monthly-sales print: resolve the path, prompt, load, build, output.
        /// Only the Build call and the log tag differ.
        /// </summary>
        public bool Print_Deb_labels(ReportDetail RepDetail, System.Data.DataTable debitor_list, bool print_dialog, string report_lang)
        {
            Report fo_report = new Report();
            DesignerControl designerControl1 = new DesignerControl();
            try
            {
                DBReports dbreports = new DBReports();
                System.Data.DataTable DT_MyReports = new System.Data.DataTable();

                // Vi tildeler rapportfil/sti variablerne.
                if (report_lang == null) report_lang = "dk";
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                string report_path = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                PromptPrint prompt = new PromptPrint(false) { tbNumberOfCopies = { Value = RepDetail.NumCopies } };
                // Dialog handling is the same as in the monthly-sales print: only Cancel aborts,
                // and unexpected results default to target 0 with one copy.
                DialogResult dr = prompt.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
                }
                else if (dr == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                prompt.Dispose();
                // A negative target, from Cancel or an unselected output type, skips loading and
                // returns false.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    fo_report.Load(report_path);
                    designerControl1.Report = fo_report;

                    // No database is queried here: the caller's table is bound as it is.
                    if (Build_Deb_labels(debitor_list, print_dialog, report_lang, ref fo_report))
                    {
                        designerControl1.RefreshLayout();

                        if (fo_report != null)
                        {
                            // The same cast as above ties the prompt's combo order to the
                            // RepOutputType values.
                            RepOutputType repType = (RepOutputType)GlobalVar.PrintOutputTo;
                            OutPutReport(fo_report, repType, RepDetail);
                            fo_report.Dispose();

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        fo_report.Dispose();
                        return false;
                    }
                }
                else
                {
                    fo_report.Dispose();
                    return false;
                }
            }
            catch (Exception e)
            {
                // The catch block mirrors the monthly-sales print. It disposes the report, closes
                // any wait form, shows the message and logs under this method's tag.
                fo_report.Dispose();
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                MessageBox.Show("Fejl: " + e.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Deb_labels (#Print_Deb_labels)", e, "");
                return false;
            }
            finally
            {
                designerControl1.Dispose();
            }
        }
        #endregion Print Deb sales labels

        #region Build Deb sales print layout
        /// <summary>
        /// Binds the caller's debtor table to the label layout under the name "Debtor". It opens no
        /// connection and does no filtering. debitor_list must not be null, because its Rows are
        /// read at once.
        /// </summary>
        public static bool Build_Deb_labels(System.Data.DataTable debitor_list, bool print_dialog, string report_lang, ref Report fast_report)
        {
            bool retVal = true; // Vi starter med at succes
            DesignerControl designerControl1 = new DesignerControl();

            System.Data.DataTable DT_firm_info = new System.Data.DataTable("FIRMINFO");
            DT_firm_info = DBFirminfoFunc.GetFirmInfo();

            // Any row at all is enough to continue. An empty table shows an information message
            // and returns false, so nothing is printed.
            if (debitor_list.Rows.Count > 0)
            {
                // Here the wait form stays open while the data sources are registered and closes
                // only afterwards.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere UDSKRIFT.", 200);

                // The firm info and the label rows become the two sources the layout can read.
                fast_report.RegisterData(DT_firm_info, "Firmaoplysninger");
                fast_report.RegisterData(debitor_list, "Debtor");
                fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                fast_report.GetDataSource("Debtor").Enabled = true;

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            else
            {
                retVal = false;
                MessageBoxLandaro.Show("Debitorer", "Der blev ikke fundet nogen debitorer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return retVal;
        }
        #endregion Build Deb sales print layout

        /// <summary>
        /// Prints labels for creditors the caller has already selected, following the same prompt,
        /// load, build and output sequence as the debtor labels.
        /// </summary>
        public bool Print_Creditor_labels(ReportDetail RepDetail, System.Data.DataTable creditor_list, bool print_dialog, string report_lang)
        {
            Report fo_report = new Report();
            DesignerControl designerControl1 = new DesignerControl();
            try
            {
                DBReports dbreports = new DBReports();
                System.Data.DataTable DT_MyReports = new System.Data.DataTable();

                // Vi tildeler rapportfil/sti variablerne.
                if (report_lang == null) report_lang = "dk";
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                string report_path = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                PromptPrint prompt = new PromptPrint(false) { tbNumberOfCopies = { Value = RepDetail.NumCopies } };
                // Only Cancel aborts. OK takes the selected target and copies, and any other
                // result defaults to target 0 with one copy.
                DialogResult dr = prompt.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
                }
                else if (dr == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                prompt.Dispose();
                if (GlobalVar.PrintOutputTo > -1)
                {
                    fo_report.Load(report_path);
                    designerControl1.Report = fo_report;

                    // The creditor table from the caller is bound without any further query.
                    if (Build_Creditor_labels(creditor_list, print_dialog, report_lang, ref fo_report))
                    {
                        designerControl1.RefreshLayout();

                        if (fo_report != null)
                        {
                            // The output type comes from the prompt index stored in
                            // GlobalVar.PrintOutputTo earlier in this call.
                            RepOutputType repType = (RepOutputType)GlobalVar.PrintOutputTo;
                            OutPutReport(fo_report, repType, RepDetail);
                            fo_report.Dispose();

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        fo_report.Dispose();
                        return false;
                    }
                }
                else
                {
                    fo_report.Dispose();
                    return false;
                }
            }
            catch (Exception e)
            {
                fo_report.Dispose();
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                MessageBox.Show("Fejl: " + e.Message);
                // The log call here passes the same tag text as the debtor-label print.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Deb_labels (#Print_Deb_labels)", e, "");
                return false;
            }
            finally
            {
                designerControl1.Dispose();
            }
        }

        /// <summary>
        /// Binds the caller's creditor table to the label layout under the name "Kreditor". The
        /// layout must read from that name rather than "Debtor". creditor_list must not be null.
        /// </summary>
        public static bool Build_Creditor_labels(System.Data.DataTable creditor_list, bool print_dialog, string report_lang, ref Report fast_report)
        {
            bool retVal = true; // Vi starter med at succes
            DesignerControl designerControl1 = new DesignerControl();

            System.Data.DataTable DT_firm_info = new System.Data.DataTable("FIRMINFO");
            DT_firm_info = DBFirminfoFunc.GetFirmInfo();

            // An empty table shows an information message and returns false instead of producing a
            // blank label sheet.
            if (creditor_list.Rows.Count > 0)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere UDSKRIFT.", 200);

                fast_report.RegisterData(DT_firm_info, "Firmaoplysninger");
                // Registered alongside the firm info, and both sources are then enabled for the
                // layout's bands.
                fast_report.RegisterData(creditor_list, "Kreditor");
                fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                fast_report.GetDataSource("Kreditor").Enabled = true;

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            else
            {
                retVal = false;
                MessageBoxLandaro.Show("Kreditorer", "Der blev ikke fundet nogen kreditorer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return retVal;
        }
    }
}
