/*
 * Builds a FastReport label for one work-order document: header and line tables are loaded for the
 * given number, together with active employees and a status lookup, and then the layout is
 * generated. Company info and these tables are registered under the names the layout binds to, and
 * the result is sent to the globally chosen output. Any error is shown to the user, logged, and
 * turned into false.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using FastReport;
using FastReport.Design.StandardDesigner;
using System;
using System.Collections.Generic;
using System.Data;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        /// <summary>
        /// Prints the label of one work order (number _bilagsnr), from the finished or the open
        /// tables.
        /// </summary>
        public bool PrintArbejdsOrdreLabel(ReportDetailData RepDetail, int _bilagsnr, int numberofcopies, string _shortlang, bool _finishTask)
        {
            try
            {
                Report report = new Report();
                DesignerControl DC = new DesignerControl();
                // The output target is read once from the global setting, so changing it later
                // does not affect this call.
                RepOutputType OutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                // The same flag selects both queries, so header and lines always come from one
                // table set.
                DataTable _dtOpgHoved = _finishTask
                    ? DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish((int)OpgaveType.Arbejdsordre, _bilagsnr)
                    : DBOpgavebilagFunc.GetAllOpgavebilagHovederByType((int)OpgaveType.Arbejdsordre, _bilagsnr);
                DataTable _dtOpgLinjer = _finishTask
                    ? DBOpgavebilagFunc.GetAllOpgavebilagLinierByTypeFinish((int)OpgaveType.Arbejdsordre, _bilagsnr)
                    : DBOpgavebilagFunc.GetAllOpgavebilagLinierByType((int)OpgaveType.Arbejdsordre, _bilagsnr);
                DataTable _dtMedarbejder = DBMedarbejderFunc.GetMedarbejdere(active_status.Aktiv);
                // The enum becomes a table, letting the layout map status numbers to names.
                DataTable _dtOpgStatusTypes = SystemEnums.EnumToDataTable(typeof(OpgaveStatusTypes));

                // The layout is loaded first because parameters, data sources and layout refresh
                // all act on the loaded report.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref DC, RepDetail.OtherLayoutToPDF, false);

                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                List<Landaro.Utilities.EF.FIRMINFO> _firmaOplysninger = new List<Landaro.Utilities.EF.FIRMINFO> { InMemoryLists.CompanyInfo() };
                report.RegisterData(ListConverter.ListConverter_ToDataTable(_firmaOplysninger), "Firmaoplysninger");
                report.RegisterData(_dtOpgHoved, "Opgaver");
                report.RegisterData(_dtOpgLinjer, "OpgaveLinjer");
                report.RegisterData(_dtMedarbejder, "Medarbejder");
                report.RegisterData(_dtOpgStatusTypes, "OpgaveStatus");
                // Each source is enabled after registering so the engine binds to it; names must
                // match the layout.
                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Opgaver").Enabled = true;
                report.GetDataSource("OpgaveLinjer").Enabled = true;
                report.GetDataSource("Medarbejder").Enabled = true;
                report.GetDataSource("OpgaveStatus").Enabled = true;

                DC.RefreshLayout();
                // The copy count is set just before output so printing uses it.
                report.PrintSettings.Copies = numberofcopies;
                ReportFunctions.OutPutReport_Mdi(report, OutputType, RepDetail);
                return true;
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportsWorkOrder.cs PrintArbejdsOrdreLabel", ex, "");
                // False tells the caller the label was not produced.
                return false;
            }
        }
    }
}
