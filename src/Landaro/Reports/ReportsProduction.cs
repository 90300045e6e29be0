/*
 * Builds production order (MPS) reports with FastReport from tables read through the caller's
 * SqlDataAdapter. Both static methods follow the same order. They show a wait form kept in the
 * static _runWaitForm field and load the tables. Then they set the report parameters and close the
 * wait form. Only if a layout exists do they load it, register the tables under fixed data source
 * names and pass the report to ReportFunctions.OutPutReport_Mdi. print_mps_list covers a set of
 * orders picked by status in a dialog. print_mps_print covers one order with its lines, stock
 * position names, serial numbers and an optional company watermark.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using FastReport;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;


namespace Landaro.Reports
{
    public class ReportsProduction
    {
        /// <summary>
        /// Both methods share this one static wait form. Each sets it back to null right after
        /// disposing it, so a catch block only closes a form that is still open.
        /// </summary>
        public static Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        public ReportsProduction(ReportDetailData RepDetail)
        {            
            try
            {
            }
            catch (Exception ex)
            {
                // The timestamp passed to the logger is DateTime.Now as text, with slashes and
                // spaces turned into underscores and colons removed, so it has no characters that
                // are awkward in a file name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportsProduction.cs (#ReportsProduction)", ex, "");
            }
        }

        /// <summary>
        /// Prints the production order list. The user picks open, finished or all orders in a
        /// dialog. Returns true when the report was output, and false when no report layout exists
        /// or an exception is thrown.
        /// </summary>
        public static bool print_mps_list(ReportDetailData RepDetail, int numberofcopies, string _shortlang, bool _show_message_box, SqlDataAdapter da)
        {
            bool t = false;

            try
            {
                FastReport.Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl newDesignerForm = new FastReport.Design.StandardDesigner.DesignerControl();

                // The global PrintOutputTo setting is cast to RepOutputType here and passed
                // unchanged to the output settings at the end.
                RepOutputType reportOutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                ReportDocTyper objReportType = (ReportDocTyper)0;
                // DocumentType goes through its string form and int.Parse. If that text is not an
                // integer, a FormatException is thrown, which ends in the catch block with a false
                // result. The enum description becomes part of the wait form text.
                objReportType = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string reportTypeName = SystemEnums.GetDescription(objReportType);

                // The wait form is shown before any query runs, so it stays up while the dialog
                // and the data loading take place.
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Generere " + reportTypeName + " UDSKRIFT.", 200);

                DataTable _tmpM = new DataTable();
                DataTable _tmpA = new DataTable();
                DataTable _medarbejder = new DataTable();
                DataTable _xxxstatus = new DataTable();
                
                // The custom captions relabel the three buttons: Yes is open orders, No is
                // finished orders and Cancel is all orders. These captions only apply because
                // use_MessageBoxButtonYes_caption is set.
                MessageBoxButton_caption_Landaro _messageBoxButton = new MessageBoxButton_caption_Landaro();
                _messageBoxButton.use_MessageBoxButtonYes_caption = true;
                _messageBoxButton.MessageBoxButtonYes_caption = "Åbne";
                _messageBoxButton.MessageBoxButtonNo_caption = "Afsluttede";
                _messageBoxButton.MessageBoxButtonCancel_caption = "Alle";

                System.Windows.Forms.DialogResult _userResult = MessageBoxLandaroUtil.Show_caption("Udskrift!", "Vælg MPS status for denne udskrift?", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, _messageBoxButton);

                // No reads get_mps_table and Yes reads get_mps_table_tmp. Cancel reads both. Any
                // other dialog result leaves _tmpM as the empty table created above, so the report
                // gets no production rows.
                if (_userResult == System.Windows.Forms.DialogResult.No)
	            {
                    _tmpM = db_mps_func.get_mps_table(da);
                }
                else if (_userResult == System.Windows.Forms.DialogResult.Yes)
                {
                    _tmpM = db_mps_func.get_mps_table_tmp(da);
                }
                else if (_userResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    _tmpM = db_mps_func.get_mps_table_tmp(da);
                    _tmpA = db_mps_func.get_mps_table(da);
                    // The merge is skipped when the finished table has no rows, so for All the
                    // Produktion data is then just the open orders table.
                    if (_tmpA.Rows.Count > 0) ToolLib.DbFunctionsAll.DataTableMergeRows(_tmpA, _tmpM);
                }

                // The flag was set to true above, so this condition always holds and
                // nulstil_caption runs after every dialog.
                if (_messageBoxButton.use_MessageBoxButtonYes_caption) MessageBoxLandaroUtil.nulstil_caption();

                _medarbejder = db_employees_func.get_all_employees(da);

                // The (mps_status)0 value is only used for its type. EnumToDataTable turns the
                // whole mps_status enum into the table registered as MpsStatus.
                mps_status objStatus = (mps_status)0;
                _xxxstatus = SystemEnums.EnumToDataTable(objStatus.GetType());

                // SlutDato is one month after StartDato, and both use the current culture's short
                // date format. AddMonths clamps to the last valid day, so on the 31st of a month
                // followed by a 30-day month, SlutDato falls on the 30th.
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());                
                report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                // The wait form is closed before the layout check and output, and is set to null
                // so the catch block does not dispose it a second time.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _runWaitForm = null;

                // When the layout is missing, every data step above has still run, but nothing is
                // shown and the method returns false.
                if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))
                {
                    // The report and designer objects are passed by ref, so GenerateReport can
                    // replace them. The code below works on whatever report object it leaves
                    // behind.
                    ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref newDesignerForm, RepDetail.OtherLayoutToPDF, false);

                    // The single company record is wrapped in a list so it can go through
                    // ListConverter_ToDataTable.
                    List<FIRMINFO> _dbInfo = new List<FIRMINFO>();
                    _dbInfo.Add(InMemoryLists.CompanyInfo());

                    report.RegisterData(ListConverter.ListConverter_ToDataTable(_dbInfo), "Firmaoplysninger");
                    // These names must match the data source names in the layout. If the layout
                    // lacks one of them, GetDataSource returns null and the Enabled assignment
                    // throws, which leads to the catch block and a false result.
                    report.RegisterData(_tmpM, "Produktion");
                    report.RegisterData(_medarbejder, "Medarbejder");
                    report.RegisterData(_xxxstatus, "MpsStatus");

                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("Produktion").Enabled = true;
                    report.GetDataSource("Medarbejder").Enabled = true;
                    report.GetDataSource("MpsStatus").Enabled = true;
                    // The copy count is set on the report object itself, so every output type that
                    // honours PrintSettings receives it.
                    report.PrintSettings.Copies = numberofcopies;

                    if (report != null)
                    {
                        // FileName_identification is empty here because a list report has no
                        // single order id, unlike print_mps_print, which passes the order id.
                        var _outPutSettings = new ReportOutputClass.OutputSettings()
                        {
                            ThisReport = report,
                            OutputType = reportOutputType,
                            ReportDetail = RepDetail,
                            FileName_identification = "",
                            ShowMessageBox = _show_message_box
                        };
                        ReportFunctions.OutPutReport_Mdi(_outPutSettings);

                        t = true;
                    }
                    else
                        t = false;
                }
                // t is true only when a layout existed and OutPutReport_Mdi was called without
                // throwing.
                return t;
            }

            catch (Exception ex)
            {
                // _runWaitForm is null when the exception was thrown before it was created or
                // after it was disposed, so it is only closed while it is set.
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;
                }

                // The user sees the exception message before it is logged, and the method then
                // reports failure with false instead of rethrowing.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_print.cs print_work_order (#print_work_order)", ex, "");

                t = false;
                return t;
            }
        }


        /// <summary>
        /// Prints one production order identified by _hvd_id. The header table gets one
        /// InvenPosition_text column, each line row gets its item's stock position name, and the
        /// serial numbers are split into their own table. The company watermark is set on the first
        /// page when one exists. Returns true when the report was output, and false when no layout
        /// exists or an exception is thrown.
        /// </summary>
        public static bool print_mps_print(ReportDetailData RepDetail, int _hvd_id, int numberofcopies, string _shortlang, bool _finishTask, bool _show_message_box, SqlDataAdapter da)
        {
            bool t = false;

            try
            {
                FastReport.Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl newDesignerForm = new FastReport.Design.StandardDesigner.DesignerControl();

                RepOutputType reportOutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                ReportDocTyper objReportType = (ReportDocTyper)0;
                objReportType = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string reportTypeName = SystemEnums.GetDescription(objReportType);

                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Generere " + reportTypeName + " UDSKRIFT.", 200);
                
                DataTable _tmpM = new DataTable();
                DataTable _tmpT = new DataTable();
                DataTable _medarbejder = new DataTable();
                DataTable _xxxstatus = new DataTable();
                DataTable _items_serial_numbers = new DataTable();

                List<Landaro.Utilities.Enities.inven_class.InvenPositionClass> _invenPositions = new List<Landaro.Utilities.Enities.inven_class.InvenPositionClass>();
                string _inven_pos_text = "";

                DataTable _tmpTemp = new DataTable();
                // All stock positions are loaded once into a list, which is then searched by id
                // for the header item and for every line item.
                _tmpTemp = db_inven_locations_func.get_all_inven_positions(da);
                _invenPositions = Landaro.Utilities.list_converter.inven_position_list_from_table(_tmpTemp);

                // When _finishTask is false, the _tmp variants are read, the same source
                // print_mps_list uses for open orders. When it is true, the tables without that
                // suffix are read.
                if (!_finishTask)
                {
                    _tmpM = db_mps_func.get_mps_table_tmp(_hvd_id, da);
                    _tmpT = db_mps_func.get_mps_line_tmp(_hvd_id, da);
                }
                else if (_finishTask)
                {
                    _tmpM = db_mps_func.get_mps_table(_hvd_id, da);
                    _tmpT = db_mps_func.get_mps_line(_hvd_id, da);
                }

                _medarbejder = db_employees_func.get_all_employees(da);

                // The extra column is added before the lookup so the header row can receive the
                // stock position text below.
                _tmpM.Columns.Add("InvenPosition_text", typeof(string));
                _tmpM.AcceptChanges();

                _inven_pos_text = "";
                // Only the first header row is used. If _hvd_id has no header row, Rows[0] throws,
                // which ends in the catch block with a false result.
                string item_id = (_tmpM.Rows[0]["item_number"] != DBNull.Value) ? _tmpM.Rows[0]["item_number"].ToString() : "";
                if (item_id != "")
                {
                    string _itemNr = item_id;

                    // If no product is found for the item number, _inven_pos_text stays empty.
                    var _sv = ProductTools.GetStaticProduct(_itemNr);
                    if (_sv != null)
                    {
                        int _inven_position_int = -1;
                        // The position id goes through its string form. A null id leaves -1, and a
                        // failed TryParse sets 0, so both count as no position and give an empty
                        // text.
                        if (_sv.InvenPosition_id.HasValue) int.TryParse(Convert.ToString(_sv.InvenPosition_id), out _inven_position_int);
                        // Only positive ids are looked up. When the position list is empty, the
                        // text is "findes ikke!". When the list is not empty but has no matching
                        // id, the text is empty. For example, id 7 with a list that contains id 7
                        // gives that entry's name.
                        if (_inven_position_int > 0)
                        {
                            if (_invenPositions.Count() > 0)
                            {
                                var _findM = _invenPositions.Where(x => x.id == _inven_position_int).FirstOrDefault();
                                _inven_pos_text = (_findM != null) ? _findM.name : "";
                            }
                            else
                                _inven_pos_text = "findes ikke!";
                        }
                        else
                            _inven_pos_text = "";
                    }
                }
                else
                    _inven_pos_text = "";


                // The text is written into the first row only. This matches the lookup above,
                // which read only that row's item_number.
                _tmpM.Rows[0]["InvenPosition_text"] = _inven_pos_text;
                _tmpM.AcceptChanges();



                _tmpT.Columns.Add("InvenPosition_text", typeof(string));
                _tmpT.AcceptChanges();

                // Each line row follows the same decision chain as the header, so each row needs
                // an item_number column. Every row ends up with either a position name, "findes
                // ikke!" or an empty string.
                foreach (DataRow r in _tmpT.Rows)
                {
                    _inven_pos_text = "";
                    string item_idL = (r["item_number"] != DBNull.Value) ? r["item_number"].ToString() : "";
                    if (item_idL != "")
                    {
                        string _itemNr = item_idL;

                        var _sv = ProductTools.GetStaticProduct(_itemNr);
                        if (_sv != null)
                        {
                            int _inven_position_int = -1;
                            if (_sv.InvenPosition_id.HasValue) int.TryParse(Convert.ToString(_sv.InvenPosition_id), out _inven_position_int);
                            if (_inven_position_int > 0)
                            {

                                if (_invenPositions.Count() > 0)
                                {
                                    var _find = _invenPositions.Where(x => x.id == _inven_position_int).FirstOrDefault();
                                    if(_find != null)
                                       _inven_pos_text =_find.name;
                                    else
	                                  _inven_pos_text =  "";
                                }
                                else
                                    _inven_pos_text = "findes ikke!";
                            }
                            else
                                _inven_pos_text = "";
                        }
                    }
                    else
                        _inven_pos_text = "";

                    r["InvenPosition_text"] = _inven_pos_text;
                    _tmpT.AcceptChanges();
                }

                _tmpT.AcceptChanges();


               

                mps_status objStatus = (mps_status)0;
                _xxxstatus = SystemEnums.EnumToDataTable(objStatus.GetType());



                //serial numbers

                DataTable _tbSerial = new DataTable();
                // The table name Serienummer matches the name it is registered under later. Its
                // single Serienr column rejects DBNull.
                _tbSerial.Clear();                
                _tbSerial.TableName = "Serienummer";
                DataColumn _ColSerial;

                _ColSerial = new DataColumn("Serienr");
                _ColSerial.DataType = typeof(System.String);
                _ColSerial.AllowDBNull = false;
                _tbSerial.Columns.Add(_ColSerial);
                _tbSerial.AcceptChanges();              
                

                // Serial numbers are split out only when exactly one header row was loaded. A null
                // or empty serial_number leaves the table empty, but it is still registered.
                if (_tmpM.Rows.Count == 1)
                {                    
                    if(_tmpM.Rows[0]["serial_number"] != DBNull.Value)                    
                    {
                        if (_tmpM.Rows[0]["serial_number"].ToString() != "")
                        {
                            string _lineSerial = _tmpM.Rows[0]["serial_number"].ToString();
                            char[] charSeparators = new char[] { '|' };
                            // Splitting on '|' gives one row per piece. For example, "A1|A2|A3"
                            // gives three rows, and "A1||A2" also gives three, with an empty
                            // string in the middle. That empty string is accepted because it is
                            // not DBNull.
                            string[] _splitLines = _lineSerial.Split(charSeparators);

                            foreach (string _splitLine in _splitLines)
                            {                                                        
                                    DataRow dr;
                                    dr = _tbSerial.NewRow();
                                    dr["Serienr"] = _splitLine;
                                   
                                    _tbSerial.Rows.Add(dr);
                                    _tbSerial.AcceptChanges();
                                                                
                            }
                        }
                    }
                }





                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _runWaitForm = null;

                // As in print_mps_list, when the layout is missing, all data work above has still
                // run, and the method returns false without output.
                if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))
                {
                    ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref newDesignerForm, RepDetail.OtherLayoutToPDF, false);

                    List<FIRMINFO> _dbInfo = new List<FIRMINFO>();
                    _dbInfo.Add(InMemoryLists.CompanyInfo());

                    report.RegisterData(ListConverter.ListConverter_ToDataTable(_dbInfo), "Firmaoplysninger");
                    report.RegisterData(_tmpM, "Produktion");
                    report.RegisterData(_tmpT, "Linjer");
                    report.RegisterData(_medarbejder, "Medarbejder");
                    report.RegisterData(_xxxstatus, "MpsStatus");
                    report.RegisterData(_tbSerial, "Serienummer");
                    
                    

                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("Produktion").Enabled = true;
                    report.GetDataSource("Linjer").Enabled = true;
                    report.GetDataSource("Medarbejder").Enabled = true;
                    report.GetDataSource("MpsStatus").Enabled = true;
                    report.GetDataSource("Serienummer").Enabled = true;
                    report.PrintSettings.Copies = numberofcopies;

                    // First() throws if the loaded layout has no ReportPage. Only that first page
                    // receives the watermark.
                    if (report.Pages.OfType<FastReport.ReportPage>().First() != null)
                    {
                        if (InMemoryLists.CompanyInfo() != null)
                        {
                            if (InMemoryLists.CompanyInfo().watermark != null)
                            {
                                // The bytes are decoded from a stream, then copied into a new
                                // Bitmap. The copy no longer depends on the stream, so the decoded
                                // image and the stream can be disposed at once while the watermark
                                // keeps a working image.
                                MemoryStream ms = new MemoryStream(InMemoryLists.CompanyInfo().watermark);
                                System.Drawing.Image jpeg = System.Drawing.Image.FromStream(ms);
                                
                                var reportPGhd = new FastReport.Watermark();
                                reportPGhd.Enabled = true;
                                reportPGhd.Image = new System.Drawing.Bitmap(jpeg);
                                jpeg.Dispose();
                                ms.Dispose();

                                report.Pages.OfType<FastReport.ReportPage>().First().Watermark = reportPGhd;
                            }
                        }
                    }


                    if (report != null)
                    {
                        var _outPutSettings = new ReportOutputClass.OutputSettings()
                        {
                            ThisReport = report,
                            OutputType = reportOutputType,
                            ReportDetail = RepDetail,
                            FileName_identification = Convert.ToString(_hvd_id),
                            ShowMessageBox = _show_message_box
                        };
                        ReportFunctions.OutPutReport_Mdi(_outPutSettings);
                        
                        t = true;
                    }
                    else
                        t = false;

                }
                return t;
            }

            catch (Exception ex)
            {
                // The wait form is closed here only if it was still open when the exception
                // occurred, since it is set to null after its normal disposal.
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;
                }

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_print.cs print_work_order (#print_work_order)", ex, "");

                t = false;
                return t;
            }
        }

    }
}
