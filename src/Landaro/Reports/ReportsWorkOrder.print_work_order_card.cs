/*
 * Builds FastReport documents for work orders and sends them to the configured output: one method
 * prints a work order card for a single voucher number, the other prints a product group list of
 * work order lines over a date range. Both follow the same path: show the class-level
 * _runWaitForm, load data, load the layout with ReportFunctions.GenerateReport, register data
 * tables under the names the layout uses, enable those sources, set parameters, and pass the
 * report to ReportFunctions.OutPutReport_Mdi. Each method creates and disposes _runWaitForm
 * itself, also in its catch block. Exceptions are shown to the user, logged through
 * Log_files.Error_log_email and returned as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using FastReport;
using static Landaro.Utilities.ReportOutputClass;
using ToolLib;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        #region OPDRAGSKORT

        /// <summary>
        /// Returns true once the card has been handed to output, and false when the layout does not
        /// exist, when no header matches _bilagsnr, or when an exception is caught.
        /// </summary>
        public static bool print_work_order_card(ReportDetailData RepDetail, int _bilagsnr, int numberofcopies, string _shortlang, bool _finishTask, bool ActiveLinesOnly, bool _show_message_box, SqlDataAdapter da)
        {
            //data
            bool ret = false;

            // The caller's da is used for the layout check and the employee list, while cs.da is
            // used only for the salesperson lookup; cs is disposed when the method returns.
            using (var cs = new Landaro.DAL.db_conn())
            {
                try
                {
                    //data
                    var outputTo = (RepOutputType)GlobalVar.PrintOutputTo;
                    ReportDocTyper rp = 0;
                    // DocumentType goes through ToString and int.Parse, so a non-numeric value
                    // throws a FormatException that the catch block turns into a false return.
                    rp = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                    string docType = SystemEnums.GetDescription(rp);

                    //frm
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere " + docType + " UDSKRIFT.", 200);
                    
                    //rp
                    FastReport.Report report = new FastReport.Report();
                    FastReport.Design.StandardDesigner.DesignerControl ctl = new FastReport.Design.StandardDesigner.DesignerControl();

                    // Arbejdsordre
                    var _mainList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
                    
                    var _unfilteredList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
                    // The full header list is copied into _unfilteredList, so the voucher filter
                    // and the parent lookups below all work on the same snapshot.
                    _mainList = Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList();
                    
                    _unfilteredList.AddRange(_mainList);

                    var _filteredList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
                    var _filteredList_SubItem = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
                    var _filteredList_SubSubItem = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
                    
                    if (_unfilteredList.Count != 0)
                    {
                        // Several headers can share one voucher number, and all of them are kept;
                        // an empty result leads to the false return further down.
                        _filteredList = _unfilteredList.Where(w => w.BilagsNr == _bilagsnr).ToList();

                        // When Setting05 is on, children are attached two levels deep by matching
                        // ParentId to Id. Example: header 5 with child 9, and child 9 with child
                        // 12, gives 5.SubItemList = [9] and 9.SubItemList = [12]; children of 12
                        // are not looked up. Each level scans the whole unfiltered list.
                        if (Landaro.Parameters.developer_settings.Setting05 == true)
                        {
                            foreach (var Item in _filteredList)
                            {
                                //sublist
                                var _subitems = _unfilteredList.Where(w => w.ParentId == Item.Id).ToList();
                                // SubItemList is assigned only when children exist, so headers
                                // without children keep whatever value they already had.
                                if (_subitems.Count != 0)
                                {
                                    Item.SubItemList = _subitems;
                                    foreach (var SubItem in _subitems)
                                    {
                                        // sub sublist
                                        var _sub_subitems = _unfilteredList.Where(w => w.ParentId == SubItem.Id).ToList();
                                        if (_sub_subitems.Count != 0)
                                            SubItem.SubItemList = _sub_subitems;
                                    }
                                }
                            }
                        }
                    }

                    //lines
                    var line_work_orders = new List<Landaro.Utilities.EF.OPGLIN_TMP>();
                    var line_work_orders_subItems = new List<Landaro.Utilities.EF.OPGLIN_TMP>();
                    var line_work_orders_subSubItems = new List<Landaro.Utilities.EF.OPGLIN_TMP>();
                    // The context is disposed when this block ends, so each query must be
                    // enumerated inside it; AddRange does that and runs one query per matching
                    // header.
                    using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities x = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        foreach (var Item in _filteredList)
                        {
                            // Lines are limited to the active company and to the Ids of the
                            // voucher's own headers, so lines of attached sub-items are not loaded
                            // here.
                            var linie = from w in x.OPGLIN_TMP
                                        where w.Company == GlobalVar.ActiveId &&
                                              w.wo_head_id == Item.Id
                                        select w;

                            line_work_orders.AddRange(linie);
                        }
                    }

                    //frm
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // When no layout matches the name, type and language, the method returns false
                    // without output and without a message of its own.
                    if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))
                    {
                        string _reportPath = ReportFunctions.get_report_path(
                            RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false);

                        ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref ctl, RepDetail.OtherLayoutToPDF, false);

                        // medarbejder
                        var _employees = Landaro.DAL.db_employees_func.get_all_employees(da);

                        // opgaver stats
                        var _wolineStatus = OpgaveStatusTypes.Ordreseddel_Oprettet;
                        // Only the type of _wolineStatus matters here; every value of the
                        // OpgaveStatusTypes enum becomes a row, so the layout can look up status
                        // text.
                        var _opgaveStatusTable = SystemEnums.EnumToDataTable(_wolineStatus.GetType());

                        // kunde
                        var _customer = _filteredList.FirstOrDefault();
                        if (_customer != null)
                        {
                            // måske null
                            var CustomerNo = _customer.FakKundeNr;
                            DataTable _customerInfo = new DataTable();
                            
                            // Customers come from the in-memory list, filtered on DebitorNr equal
                            // to FakKundeNr, so an unknown customer number gives an empty list to
                            // convert.
                            _customerInfo = ListConverter.ListConverter_ToDataTable(
                                Functions.InMemoryLists.Customers(false).Where(w => w.DebitorNr == CustomerNo).ToList(), "Debitor");
                            
                            //sælge info
                            int _saleID = 0;
                            // TryParse leaves _saleID at 0 when sales_person is null or not a
                            // whole number, and the lookup is then made with id 0.
                            int.TryParse(Convert.ToString(_customer.sales_person), out _saleID);

                            var _sale_people_infop_FAKTPER2 =
                                Landaro.DAL.db_employees_func.get_employee_by_id(_saleID, cs.da);

                            // firma oplysninger
                            var _companyInfo = new List<Landaro.Utilities.EF.FIRMINFO>();
                            _companyInfo.Add(Functions.InMemoryLists.CompanyInfo());
                            // Each name given to RegisterData is enabled again below through
                            // GetDataSource, so a name changed in one place must be changed in the
                            // other and in the layout.
                            report.RegisterData(ListConverter.ListConverter_ToDataTable(_companyInfo), "Firmaoplysninger");

                            report.RegisterData(_customerInfo, "Debitor");
                            report.RegisterData(_sale_people_infop_FAKTPER2, "Sælger");

                            //opgaver
                            report.RegisterData(ListConverter.ListConverter_ToDataTable(_filteredList, "OPGHVD_TMP"), "Opgaver");
                            report.RegisterData(ListConverter.ListConverter_ToDataTable(_filteredList_SubItem, "OPGHVD_TMP"), "Underopgaver");
                            report.RegisterData(ListConverter.ListConverter_ToDataTable(_filteredList_SubSubItem, "OPGHVD_TMP"), "UnderUnderopgaver");
                            
                            //lines
                            report.RegisterData(ListConverter.ListConverter_ToDataTable(line_work_orders, "OPGLIN_TMP"), "OpgaveLinjer");
                            report.RegisterData(ListConverter.ListConverter_ToDataTable(line_work_orders_subItems, "OPGLIN_TMP"), "UnderopgaveLinjer");
                            report.RegisterData(ListConverter.ListConverter_ToDataTable(line_work_orders_subSubItems, "OPGLIN_TMP"), "UnderUnderopgaveLinjer");

                            //other
                            report.RegisterData(_employees, "Medarbejder");
                            report.RegisterData(_opgaveStatusTable, "OpgaveStatus");

                            report.GetDataSource("Firmaoplysninger").Enabled = true;
                            report.GetDataSource("Debitor").Enabled = true;
                            report.GetDataSource("Sælger").Enabled = true;

                            report.GetDataSource("Opgaver").Enabled = true;
                            report.GetDataSource("Underopgaver").Enabled = true;
                            report.GetDataSource("UnderUnderopgaver").Enabled = true;

                            report.GetDataSource("OpgaveLinjer").Enabled = true;
                            report.GetDataSource("UnderopgaveLinjer").Enabled = true;
                            report.GetDataSource("UnderUnderopgaveLinjer").Enabled = true;

                            report.GetDataSource("Medarbejder").Enabled = true;
                            report.GetDataSource("OpgaveStatus").Enabled = true;

                            report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                            // StartDato is today and SlutDato is one month later, both as short
                            // date strings in the current culture.
                            report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                            report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                            report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                            // Kopi
                            string[] _copyFields = new string[3];
                            // The test lowercases the description, so any casing of the word
                            // matches. A zero total counts as an invoice here. Example: an
                            // invoice-type document with Ialt of -150 gets the names "KREDITNOTA"
                            // and "KREDITNOTA KOPI".
                            if (docType.ToLower() == "faktura")
                            {

                                if (_customer.Ialt >= 0)
                                {
                                    _copyFields[1] = (docType ?? "");
                                    _copyFields[2] = docType + " KOPI";
                                }
                                else
                                {
                                    _copyFields[1] = "KREDITNOTA";
                                    _copyFields[2] = "KREDITNOTA KOPI";

                                }
                            }
                            else if (docType.ToLower() == "kreditnota")
                            {
                                // For a credit note a total of zero or more switches the copy
                                // names to the invoice wording, so zero never keeps the credit
                                // note wording.
                                if (_customer.Ialt < 0)
                                {
                                    _copyFields[1] = (docType ?? "");
                                    _copyFields[2] = docType + " KOPI";
                                }
                                else
                                {
                                    _copyFields[1] = "FAKTURA";
                                    _copyFields[2] = "FAKTURA KOPI";
                                }
                            }

                            report.PrintSettings.CopyNames = _copyFields;
                            report.SetParameterValue("DocType", docType.FirstCharToUpper());
                            
                            //print
                            report.PrintSettings.Copies = numberofcopies;

                            //print
                            if (report != null)
                            {
                                // The voucher number becomes FileName_identification, tying any
                                // output file to this card.
                                var _outputClass = new Landaro.Utilities.ReportOutputClass.OutputSettings()
                                {
                                    ThisReport = report,
                                    OutputType = outputTo,
                                    ReportDetail = RepDetail,
                                    FileName_identification = _bilagsnr.ToString(),
                                    ShowMessageBox = _show_message_box
                                };

                                // ShowMessageBox follows _show_message_box, so the caller decides
                                // whether the output step shows its own confirmation message.
                                ReportFunctions.OutPutReport_Mdi(_outputClass);
                                ret = true;
                            }
                            else
                                ret = false;

                            ret = true;
                        }
                    }
                    else
                        ret = false;

                    return ret;
                }
                catch (Exception ex)
                {
                    //frm
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    // The second argument is a timestamp from DateTime.Now.ToString() with slashes
                    // and spaces turned into underscores and colons removed, which keeps it usable
                    // in a file name.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "report_print.cs print_work_order (#print_work_order)", ex, "");
                    ret = false;
                    return ret;
                }
            }
        }

        #endregion

        #region GRAPH OPGAVEOVERVIEW

        /// <summary>
        /// Instance method, unlike the static card method. Returns true once the report is handed
        /// to output and false on any caught exception; it has no layout existence check of its
        /// own.
        /// </summary>
        public bool Print_ArOrdre_varegrupper_liste(ReportDetailData RepDetail, int numberofcopies,
            string _shortlang, int _finishTasks, DateTime _dateStart, DateTime _dateEnd)
        {
            //report 
            try
            {
                //data
                FastReport.Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl ctl = new FastReport.Design.StandardDesigner.DesignerControl();
                var outputTo = (RepOutputType)GlobalVar.PrintOutputTo;
                ReportDocTyper rp = 0;
                rp = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                // The document type is parsed the same way as in the card method, and its
                // description is used only for the wait form text.
                string docType = SystemEnums.GetDescription(rp);

                //frm
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + docType, 200);

                //data
                DataTable _productGrpups = new DataTable("VARGRP");
                DataTable _opgaver_OPGLIN = new DataTable("OPGLIN");
                DataTable _opgaver_OPGLIN_TMP = new DataTable("OPGLIN_TMP");
                DataTable _arbejdsOrdre = new DataTable("_work_order_merge");

                //dates
                _dateEnd = _dateEnd.AddHours(23);
                _dateEnd = _dateEnd.AddMinutes(59);
                _dateEnd = _dateEnd.AddSeconds(59);

                // All three reads share one connection, which is closed before the report is
                // built.
                using (var cs = new Landaro.DAL.db_conn())
                {
                    _productGrpups = Landaro.DAL.db_product_group_func.get_product_groups(cs.da);
                    _opgaver_OPGLIN = Landaro.DAL.db_work_order_func.Get_OPGLIN(_dateStart, _dateEnd, cs.da);
                    _opgaver_OPGLIN_TMP = Landaro.DAL.db_work_order_func.Get_OPGLIN_TMP(_dateStart, _dateEnd, cs.da);
                }
                // _arbejdsOrdre refers to the same table as _opgaver_OPGLIN, and DataTable.Merge
                // adds the OPGLIN_TMP rows into it. Rows are matched by primary key when one is
                // defined and appended otherwise.
                _arbejdsOrdre = _opgaver_OPGLIN;
                _arbejdsOrdre.Merge(_opgaver_OPGLIN_TMP);

                //report
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse,
                    _shortlang, ref ctl, RepDetail.OtherLayoutToPDF, false);

                //basic
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                report.SetParameterValue("StartDato", _dateStart.ToShortDateString());
                // SlutDato shows only the date part, so the 23:59:59 added above does not appear
                // on the report.
                report.SetParameterValue("SlutDato", _dateEnd.ToShortDateString());
                report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                // firma oplysninger
                var _companyInfo = new List<Landaro.Utilities.EF.FIRMINFO>();
                _companyInfo.Add(Functions.InMemoryLists.CompanyInfo());
                report.RegisterData(ListConverter.ListConverter_ToDataTable(_companyInfo), "Firmaoplysninger");
                
                report.RegisterData(_productGrpups, "Varegrupper");

                report.RegisterData(_arbejdsOrdre, "Arbejdsordre_linjer");

                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Varegrupper").Enabled = true;

                report.GetDataSource("Arbejdsordre_linjer").Enabled = true;

                // The wait form is closed after the data is registered but before output, so it
                // does not stay open behind a preview or print dialog.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                ctl.RefreshLayout();

                //print
                report.PrintSettings.Copies = numberofcopies;

                //print
                if (report != null)
                {
                    // This overload takes only the report, output type and detail, with no file
                    // name identification or message box setting.
                    ReportFunctions.OutPutReport_Mdi(report, outputTo, RepDetail);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                //frm
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The same log call as in the card method, with this method's own tag.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "ReportEditor.cs Print_ArOrdre_varegrupper_liste (#Print_ArOrdre_varegrupper_liste)", ex, "");
                return false;
            }
        }

        #endregion
    }
}
