/*
 * Shows the print prompt and stores the chosen output target and copy count in the shared
 * GlobalVar fields. It then binds company info, the invoice headers and their finance entries to a
 * FastReport layout and passes the layout to the MDI output routine. Cancelling the prompt or
 * passing an empty header table ends the method before any layout is loaded. Errors while loading
 * or outputting are shown, logged and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FastReport;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// Asks for an output target and outputs the sales journal of the given invoices with
        /// their finance entries (data sources FAKHVD and Finansposter). Cancelling returns false.
        /// </summary>
        public bool Print_Sales_Journal_with_transAkt(ReportDetailData RepDetail, DataTable _fakHvd, DataTable _finPoster, string _lang)
        {
            PromptPrint _prompt_print = new PromptPrint();
            _prompt_print.tbNumberOfCopies.Value = RepDetail.NumCopies;
            DialogResult _drs = _prompt_print.ShowDialog();
            // A non-OK result stores -1 in both fields, and the check below reads that value in
            // PrintOutputTo as a cancel.
            GlobalVar.PrintOutputTo = _drs == DialogResult.OK ? _prompt_print.cbPrintTypeOutput.SelectedIndex : -1;
            GlobalVar.PrintCopies = _drs == DialogResult.OK ? (int)_prompt_print.tbNumberOfCopies.Value : -1;
            _prompt_print.Dispose();
            // Only an empty header table stops the output; an empty finance-entry table is still
            // registered and printed.
            if (GlobalVar.PrintOutputTo < 0 || _fakHvd.Rows.Count == 0)
                return false;

            Report fast_report = new Report();
            try
            {
                fast_report.Load(RepDetail.FilePath);
                List<FIRMINFO> fi_records = new List<FIRMINFO> { InMemoryLists.CompanyInfo() };
                fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(fi_records), "Firmaoplysninger");
                fast_report.RegisterData(_fakHvd, "FAKHVD");
                fast_report.RegisterData(_finPoster, "Finansposter");
                fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                fast_report.GetDataSource("FAKHVD").Enabled = true;
                fast_report.GetDataSource("Finansposter").Enabled = true;
                // The stored list index is cast straight to RepOutputType, so the order of the
                // prompt's output choices has to line up with that enum's values.
                ReportFunctions.OutPutReport_Mdi(fast_report, (RepOutputType)GlobalVar.PrintOutputTo, RepDetail);
                return true;
            }
            catch (Exception ex)
            {
                fast_report.Dispose();
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The log key is the current time text with slashes and spaces turned into
                // underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportsSales.cs Print_Sales_Journal_with_transAkt (#Sales_Journal)", ex, "");
                return false;
            }
        }
    }
}
