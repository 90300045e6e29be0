/*
 * Six print methods on the report editor form each fill the shared FastReport report ReportSYS
 * with data for one layout and pass it to OutPutReport. Each method follows the same path: it
 * reads the output target and document type, shows a small wait form, loads DataTables, calls
 * GenerateReport to load the layout, sets parameters, registers and enables named data sources,
 * sets the copy count, refreshes designerControl1 and outputs. The methods share the form fields
 * ReportSYS, designerControl1, _reporttype and _runWaitForm. PrintProjectOversigt also adds cost,
 * invoice and margin columns to its head rows before registering them. Each method returns true
 * once output is called; any exception closes the wait form, shows the message, logs it and
 * returns false.
 */
using System;
using System.Data;
using FastReport;
using FastReport.Export.Pdf;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using FastReport.Design.StandardDesigner;
using FastReport.Data;

using System.Windows.Forms;
using Landaro.Utilities;
using FastReport.Export;
using System.Timers;
using Infragistics.Shared;
using GlobalFormLib.Other;
using Landaro.BusinessLogic;
using System.Diagnostics.Eventing.Reader;
using Landaro.Functions.BLL;

namespace Landaro.Reports
{
    public partial class ReportEditor: System.Windows.Forms.Form
    {
        /// <summary>
        /// Prints work-order lines dated between _dateStart and _dateEnd, combined from the
        /// Get_OPGLIN and Get_OPGLIN_TMP queries, together with firm info and product groups.
        /// </summary>
        public bool Print_ArOrdre_varegrupper_liste(ReportDetail RepDetail, int numberofcopies, string _shortlang, int _finishTasks, DateTime _dateStart, DateTime _dateEnd)
        {
            try
            {
                // The global output setting is cast to RepOutputType and handed to OutPutReport at
                // the end, so it decides where the finished report goes.
                RepOutputType _utFormat = (RepOutputType)GlobalVar.PrintOutputTo;
                ReportDocTyper _docType = (ReportDocTyper)ReportDocTyper.ArbejdsOrdreLabel;
                // The document type comes from parsing the string form of RepDetail.DocumentType,
                // which replaces the value set on the line above; a non-numeric value throws
                // FormatException and ends in the catch block with false. The type is used here
                // only for its description in the wait text.
                _docType = (ReportDocTyper)Int32.Parse(RepDetail.DocumentType.ToString());
                string _typename = SystemEnums.GetDescription(_docType);

                // _runWaitForm is a form field, so each call replaces the previous wait form; the
                // catch block closes and disposes this same instance.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _typename + " UDSKRIFT.", 200);

                DataTable _drFirmInfo = new DataTable("FIRMINFO");
                DataTable _drVaregrupper = new DataTable("VARGRP");

                DataTable _drOPGLIN = new DataTable("OPGLIN");
                DataTable _drOPGLIN_TMP = new DataTable("OPGLIN_TMP");
                DataTable _drOPGLIN_MERGE = new DataTable("_work_order_merge");

                // Moves the end date to 23:59:59 of its day, so an end date given at midnight
                // still includes every line from that whole day in the two range queries.
                _dateEnd = _dateEnd.AddHours(23);
                _dateEnd = _dateEnd.AddMinutes(59);
                _dateEnd = _dateEnd.AddSeconds(59);

                // All four tables are read through the data adapter of one db_conn, which is
                // disposed at the end of the using block; the tables stay usable afterwards.
                using (db_conn _db = new db_conn())
                {

                    _drFirmInfo = db_firminfo_func.GetFirmInfo(_db.da);
                    _drVaregrupper = db_product_group_func.get_product_groups(_db.da);

                    _drOPGLIN = db_work_order_func.Get_OPGLIN(_dateStart, _dateEnd, _db.da);
                    _drOPGLIN_TMP = db_work_order_func.Get_OPGLIN_TMP(_dateStart, _dateEnd, _db.da);

                }
                // This copies a reference, not a table: the merge target is the Get_OPGLIN table
                // itself, and the empty table created for the merge is dropped. DataTable.Merge
                // matches rows by primary key when the tables have one and appends them otherwise.
                _drOPGLIN_MERGE = _drOPGLIN;
                _drOPGLIN_MERGE.Merge(_drOPGLIN_TMP);

                // GenerateReport loads the layout named in RepDetail into ReportSYS and
                // designerControl1; the data sources below are registered on the report that this
                // call sets up.
                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StartDato", _dateStart.ToShortDateString());
                // ToShortDateString drops the 23:59:59 added above, so the report shows only the
                // end day.
                ReportSYS.SetParameterValue("SlutDato", _dateEnd.ToShortDateString());
                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                // The names given here are the ones the layout refers to, and they must match the
                // names passed to GetDataSource below exactly.
                ReportSYS.RegisterData(_drFirmInfo, "Firmaoplysninger");
                ReportSYS.RegisterData(_drVaregrupper, "Varegrupper");
                ReportSYS.RegisterData(_drOPGLIN_MERGE, "Arbejdsordre_linjer");

                // Registered sources are switched on explicitly so the layout's bands can read
                // them.
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Varegrupper").Enabled = true;
                ReportSYS.GetDataSource("Arbejdsordre_linjer").Enabled = true;

                // The wait form is closed before the designer refresh and the output, which may
                // open a preview or print dialog.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                designerControl1.RefreshLayout();
                ReportSYS.PrintSettings.Copies = numberofcopies;
                OutPutReport(ReportSYS, _utFormat, RepDetail);

                return true;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + ex.Message);
                // The timestamp has its slashes replaced and its spaces and colons removed, so it
                // contains none of those characters.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_ArOrdre_varegrupper_liste (#Print_ArOrdre_varegrupper_liste)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Prints a project overview: head rows and line rows selected by _finishTasks, with five
        /// computed columns per head, plus firm info, employees and the task status values.
        /// </summary>
        public bool PrintProjectOversigt(ReportDetail RepDetail, int numberofcopies, string _shortlang, int _finishTasks)
        {
            RepOutputType _utFormat;
            ReportDocTyper _docType;
            string _typename;
            DataTable _drFirmInfo;
            DataTable _drProjHoved;
            DataTable _drProjLinier;


            try
            {
                _utFormat = (RepOutputType)GlobalVar.PrintOutputTo;
                _docType = (ReportDocTyper)ReportDocTyper.ArbejdsOrdreLabel;
                _docType = (ReportDocTyper)Int32.Parse(RepDetail.DocumentType.ToString());
                _typename = SystemEnums.GetDescription(_docType);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _typename + " UDSKRIFT.", 200);

                _drFirmInfo = new DataTable("FIRMINFO");
                _drFirmInfo = DBFirminfoFunc.GetFirmInfo();

                _drProjHoved = new DataTable();               
                _drProjLinier = new DataTable();

                // The modes are 0 (TMP tables), 1 (the finished tables) and 2 (both). Any other
                // value leaves both tables empty with no columns, and the report is produced with
                // no project rows.
                if (_finishTasks == 0) //show unfinished tasks
                {
                    _drProjHoved = DBProjbilagFunc.GetAll_ProjHVD_TMP();
                    _drProjLinier = DBProjbilagFunc.GetAll_ProjLIN_TMP();
                }
                else if (_finishTasks == 1) // show only finished tasks
                {
                    _drProjHoved = DBProjbilagFunc.GetAll_ProjHVD();
                    _drProjLinier = DBProjbilagFunc.GetAll_ProjLIN();
                }
                else if (_finishTasks == 2) // all
                {
                    // Mode 2 starts from the TMP tables and appends the finished rows to them, so
                    // the merged tables take the TMP tables' columns.
                    _drProjHoved = DBProjbilagFunc.GetAll_ProjHVD_TMP();
                    _drProjLinier = DBProjbilagFunc.GetAll_ProjLIN_TMP();

                    //Merge tables
                    DataTable _dtHead = DBProjbilagFunc.GetAll_ProjHVD();
                    DataTable _dtLines = DBProjbilagFunc.GetAll_ProjLIN();
                    // A failure while importing is only logged; the method goes on with whatever
                    // rows were imported up to that point.
                    try
                    {
                        foreach (DataRow drSourceRow in _dtHead.Rows) // _dtHead rows are merged into _drProjHoved
                        {
                            _drProjHoved.ImportRow(drSourceRow);

                        }
                        // AcceptChanges marks the imported rows as unchanged, so the merged table
                        // holds no pending additions.
                        _drProjHoved.AcceptChanges();

                        foreach (DataRow drSourceRow in _dtLines.Rows) // _dtLines rows are merged into _drProjLinier
                        {
                            _drProjLinier.ImportRow(drSourceRow);

                        }
                        _drProjLinier.AcceptChanges();

                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintProjectOversigt (#_drTemp)", ex, "");
                    }

                }


                // Create calculated columns in the _drProjHoved dataTable
                //--------------------------------------
                DataColumn _dcProjCost = new DataColumn("LinjeKost");
                // Each computed column is decimal, non-null and defaults to 0, so rows that were
                // already loaded get 0 when the column is added. That 0 remains for every head
                // whose values are never computed below.
                _dcProjCost.DataType = typeof(decimal);
                _dcProjCost.AllowDBNull = false;
                _dcProjCost.DefaultValue = 0.00m;
                _drProjHoved.Columns.Add(_dcProjCost);


                _dcProjCost = new DataColumn("ProjektDB");
                _dcProjCost.DataType = typeof(decimal);
                _dcProjCost.AllowDBNull = false;
                _dcProjCost.DefaultValue = 0.00m;
                _drProjHoved.Columns.Add(_dcProjCost);

                _dcProjCost = new DataColumn("ProjektDG");
                _dcProjCost.DataType = typeof(decimal);
                _dcProjCost.AllowDBNull = false;
                _dcProjCost.DefaultValue = 0.00m;
                _drProjHoved.Columns.Add(_dcProjCost);

                _dcProjCost = new DataColumn("FakturaOk");
                _dcProjCost.DataType = typeof(decimal);
                _dcProjCost.AllowDBNull = false;
                _dcProjCost.DefaultValue = 0.00m;
                _drProjHoved.Columns.Add(_dcProjCost);

                _dcProjCost = new DataColumn("ProjektProcent");
                _dcProjCost.DataType = typeof(decimal);
                _dcProjCost.AllowDBNull = false;
                _dcProjCost.DefaultValue = 0.00m;
                _drProjHoved.Columns.Add(_dcProjCost);

                //Save changes
                _drProjHoved.AcceptChanges();

                // Each head row is filled in place: LinjeKost from its lines, FakturaOk from its
                // invoices, and then ProjektProcent, ProjektDB and ProjektDG from those two sums
                // and ProjPlanAmount.
                foreach (DataRow dr in _drProjHoved.Rows)
                {
                    int _templateId = 0;
                    // The id is read through ToString and TryParse, so a null or non-numeric id
                    // gives 0, and that row keeps all five computed columns at 0.
                    int.TryParse(dr["id"].ToString(), out _templateId); // projHVD id

                    decimal _ProjPlanAmount = 0.00m;
                    // A missing or unparsable plan amount becomes 0, which later skips the
                    // ProjektProcent calculation.
                    decimal.TryParse(dr["ProjPlanAmount"].ToString(), out _ProjPlanAmount);

                    // Only heads with a positive id are calculated, because the id is used both in
                    // the line filter and in the invoice query.
                    if (_templateId > 0)
                    { 
                        // The head's lines are taken from the lines read for the same mode, so
                        // finished heads get the cost of their finished lines.
                        DataRow[] _drProjLIN = _drProjLinier.Select("Hvd_id = " + _templateId);
                        decimal _ProjekCost = 0.00m; //Projektkost
                        // LinjeKost is the sum of Antal times VareKøbsPris. For example, lines of
                        // 2 × 50 and 3 × 10 give 100 + 30 = 130. A null value becomes an empty
                        // string, fails TryParse and counts as 0.
                        foreach (DataRow drProjLIN in _drProjLIN)
                        {
                            decimal _LineAmount = 0.00m;
                            decimal.TryParse(drProjLIN["Antal"].ToString(), out _LineAmount);

                            decimal _LinePriceSale = 0.00m;
                            decimal.TryParse(drProjLIN["VareKøbsPris"].ToString(), out _LinePriceSale);

                            // Lines with a zero quantity or price would add nothing, so skipping
                            // them leaves the sum unchanged.
                            if (_LineAmount != 0.00m && _LinePriceSale != 0.00m)
                            {
                                _ProjekCost = _ProjekCost + (_LineAmount * _LinePriceSale);
                            }
                        }
                        dr["LinjeKost"] = _ProjekCost;

                        // One invoice query runs per head row, so the number of database calls
                        // grows with the number of heads.
                        DataTable _drProjHVD_Inv = DBProjbilagFunc.Get_ProjInvoice_ByHvdId(_templateId);
                        decimal _SalesSubTotal = 0.00m; //Fakturasubtotal - Salg
                        foreach (DataRow drProjInv in _drProjHVD_Inv.Rows)
                        {
                            decimal _invSubtotal = 0.00m;
                            decimal.TryParse(drProjInv["invSubtotal"].ToString(), out _invSubtotal);

                            if (_invSubtotal != 0.00m)
                            {
                                _SalesSubTotal = _SalesSubTotal + _invSubtotal;
                            }
                        }

                        dr["FakturaOk"] = _SalesSubTotal;
                        // Both values must be non-zero so the division cannot be by zero. For
                        // example, 750 invoiced against a plan of 1000 gives (750 / 1000) * 100 =
                        // 75. Otherwise ProjektProcent stays 0.
                        if (_SalesSubTotal != 0.00m && _ProjPlanAmount != 0.00m)
                        {
                            dr["ProjektProcent"] = (_SalesSubTotal / _ProjPlanAmount) * 100;
                        }

                        //Beregn DB
                        decimal _DB = 0.00m; // Dækningsbidrag
                        decimal _DG = 0.00m; // Dækningsgrad

                        // When nothing has been invoiced, ProjektDB and ProjektDG both stay 0,
                        // even if the lines carry a cost.
                        if (_SalesSubTotal != 0.00m)
                        {
                            _DB = _SalesSubTotal - _ProjekCost;
                            dr["ProjektDB"] = _DB;

                            // ProjektDG is ProjektDB as a percentage of the invoiced amount,
                            // passed through ToString and TryParse. For example, sales of 750 and
                            // a cost of 130 give ProjektDB 620 and ProjektDG 62000 / 750 ≈ 82.67.
                            decimal.TryParse(((_DB * 100) / _SalesSubTotal).ToString(), out _DG);
                            dr["ProjektDG"] = _DG;
                        }
                    }
                }

                //Save changes
                _drProjHoved.AcceptChanges();
                //--------------------------------------


                DataTable _drMEDUDV = DBMedarbejderFunc.GetMedarbejdere();

                // Only the enum's type is used: EnumToDataTable turns every OpgaveStatusTypes
                // value into rows, and the layout reads them as OpgaveStatus.
                OpgaveStatusTypes _opgStatus = OpgaveStatusTypes.Planlagt;
                DataTable _drOpgaveStatus = SystemEnums.EnumToDataTable(_opgStatus.GetType());


                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // This report has no date inputs, so the period shown runs from today to one month
                // ahead.
                ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);


                // Here the wait form closes before GenerateReport, so the layout loading happens
                // with no wait form shown.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);
                

                ReportSYS.RegisterData(_drFirmInfo, "Firmaoplysninger");
                // The head and line tables are registered as Opgaver and OpgaveLinjer, the same
                // names that PrintArbejdsOrdreLabel uses for its tables.
                ReportSYS.RegisterData(_drProjHoved, "Opgaver");
                ReportSYS.RegisterData(_drProjLinier, "OpgaveLinjer");

                ReportSYS.RegisterData(_drMEDUDV, "Medarbejder");
                ReportSYS.RegisterData(_drOpgaveStatus, "OpgaveStatus");

                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Opgaver").Enabled = true;
                ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;

                ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;

                designerControl1.RefreshLayout();
                ReportSYS.PrintSettings.Copies = numberofcopies;
                OutPutReport(ReportSYS, _utFormat, RepDetail);

                return true;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintProjectOversigt (#ProjectOversigt)", ex, "");
                return false;
            }
        }


        /// <summary>
        /// Prints the work order with document number _bilagsnr. The "finish" queries are used when
        /// _finishTask is true and the plain queries otherwise, and both are limited to
        /// OpgaveType.Arbejdsordre.
        /// </summary>
        public bool PrintArbejdsOrdreLabel(ReportDetail RepDetail, int _bilagsnr, int numberofcopies, string _shortlang, bool _finishTask)
        {
            RepOutputType _utFormat;
            ReportDocTyper _docType;
            string _typename;
            DataTable _drFirmInfo;
            DataTable _drHoved;
            DataTable _drLinier;

            try
            {
                _utFormat = (RepOutputType)GlobalVar.PrintOutputTo;
                _docType = (ReportDocTyper)ReportDocTyper.ArbejdsOrdreLabel;
                _docType = (ReportDocTyper)Int32.Parse(RepDetail.DocumentType.ToString());
                _typename = SystemEnums.GetDescription(_docType);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _typename + " UDSKRIFT.", 200);

                _drFirmInfo = new DataTable("FIRMINFO");
                _drFirmInfo = DBFirminfoFunc.GetFirmInfo();

                _drHoved = new DataTable();
                _drLinier = new DataTable();

                // The two branches cover both values of the bool, so the empty tables created
                // above are always replaced.
                if (_finishTask)
                {
                    _drHoved = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish((int)OpgaveType.Arbejdsordre, _bilagsnr);
                    _drLinier = DBOpgavebilagFunc.GetAllOpgavebilagLinierByTypeFinish((int)OpgaveType.Arbejdsordre, _bilagsnr);
                }
                else if (!_finishTask)
                {
                    _drHoved = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType((int)OpgaveType.Arbejdsordre, _bilagsnr);
                    _drLinier = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType((int)OpgaveType.Arbejdsordre, _bilagsnr);
                }

                DataTable _drMEDUDV = DBMedarbejderFunc.GetMedarbejdere();

                OpgaveStatusTypes _opgStatus = OpgaveStatusTypes.Planlagt;
                DataTable _drOpgaveStatus = SystemEnums.EnumToDataTable(_opgStatus.GetType());

                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);


                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

                ReportSYS.RegisterData(_drFirmInfo, "Firmaoplysninger");
                ReportSYS.RegisterData(_drHoved, "Opgaver");
                ReportSYS.RegisterData(_drLinier, "OpgaveLinjer");

                ReportSYS.RegisterData(_drMEDUDV, "Medarbejder");
                ReportSYS.RegisterData(_drOpgaveStatus, "OpgaveStatus");

                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Opgaver").Enabled = true;
                ReportSYS.GetDataSource("OpgaveLinjer").Enabled = true;

                ReportSYS.GetDataSource("Medarbejder").Enabled = true;
                ReportSYS.GetDataSource("OpgaveStatus").Enabled = true;

                // Prepare builds the report pages from the registered data before the designer is
                // refreshed and the output runs.
                ReportSYS.Prepare();

                designerControl1.RefreshLayout();


                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The copy count is set after Prepare but before OutPutReport, which receives the
                // prepared report.
                ReportSYS.PrintSettings.Copies = numberofcopies;

                OutPutReport(ReportSYS, _utFormat, RepDetail);

                return true;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintArbejdsOrdreLabel (#ArbejdsOrdreLabel)", ex, "");
                return false;
            }
        }


        /// <summary>
        /// Prints a DB list that the caller has already built and passes in as dt_DB_list, together
        /// with firm info and the dimensions table.
        /// </summary>
        public bool Print_DB_list(ReportDetail RepDetail, int numberofcopies, string _shortlang, DataTable dt_DB_list)
        {
            RepOutputType _utFormat;
            ReportDocTyper _docType;
            string _typename;
            DataTable _drFirmInfo;

            DataTable _drDimensioner;

            try
            {
                _utFormat = (RepOutputType)GlobalVar.PrintOutputTo;
                _docType = (ReportDocTyper)ReportDocTyper.ArbejdsOrdreLabel;
                _docType = (ReportDocTyper)Int32.Parse(RepDetail.DocumentType.ToString());
                _typename = SystemEnums.GetDescription(_docType);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _typename + " UDSKRIFT.", 200);

                _drFirmInfo = new DataTable("FIRMINFO");
                _drFirmInfo = DBFirminfoFunc.GetFirmInfo();

                // The dimensions are read while the wait form is still shown; the caller's table
                // needs no loading.
                _drDimensioner = DBDimensionerFunc.GetDimensioner();

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);


                ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                ReportSYS.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                ReportSYS.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                ReportSYS.RegisterData(_drFirmInfo, "Firmaoplysninger");
                // The caller's table is registered as it is, so its columns must be the ones the
                // layout expects under DB_list.
                ReportSYS.RegisterData(dt_DB_list, "DB_list");


                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("DB_list").Enabled = true;

                //Dimension license
                ReportSYS.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                // Lic_Dimension passes the license flag LicenseUtils.ModDim into the report. The
                // Dimension source is registered either way, so the layout can read both.
                ReportSYS.RegisterData(_drDimensioner, "Dimension");
                ReportSYS.GetDataSource("Dimension").Enabled = true;

                designerControl1.RefreshLayout();
                ReportSYS.PrintSettings.Copies = numberofcopies;
                OutPutReport(ReportSYS, _utFormat, RepDetail);

                return true;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_DB_list (#DB_list)", ex, "");
                return false;
            }
        }



        /// <summary>
        /// Prints the parts list for item _vare_nr: the item row as Vare and its component rows as
        /// VareSamle, with line totals for cost and sales.
        /// </summary>
        public bool PrintLagerStykliste(ReportDetail RepDetail, string _vare_nr, int numberofcopies, string _shortlang, bool _finishTask)
        {
            try
            {

                RepOutputType _utFormat = (RepOutputType)GlobalVar.PrintOutputTo;
                ReportDocTyper _docType = (ReportDocTyper)ReportDocTyper.ArbejdsOrdreLabel;
                _docType = (ReportDocTyper)Int32.Parse(RepDetail.DocumentType.ToString());
                string _typename = SystemEnums.GetDescription(_docType);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _typename + " UDSKRIFT.", 200);

                DataTable _drFirmInfo = new DataTable("FIRMINFO");
                _drFirmInfo = DBFirminfoFunc.GetFirmInfo();

                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);
                // These queries run after GenerateReport, so a failure here happens with the
                // layout already loaded into the designer.
                DataTable _drProducts = DBVareFunc.GetVareByVareNr(_vare_nr);
                DataTable _drStykliste = DBSamleVareFunc.GetAllSamleVare(_vare_nr);

                // The two total columns are added with no default, so they stay null until the
                // loop below fills them.
                _drStykliste.Columns.Add("StdKost_Total", typeof(decimal));
                _drStykliste.Columns.Add("StdSalg_Total", typeof(decimal));

                foreach (DataRow dr in _drStykliste.Rows)
                {
                    // Antal, StdKost and StdSalg are unboxed directly as decimal, so a null value
                    // or another column type throws InvalidCastException and the method returns
                    // false. Rounding is to 2 decimals, away from zero: 3 × 1.235 = 3.705 becomes
                    // 3.71 rather than the banker's 3.70.
                    dr["StdKost_Total"] = Math.Round(((decimal)dr["Antal"] * (decimal)dr["StdKost"]), 2, MidpointRounding.AwayFromZero);
                    dr["StdSalg_Total"] = Math.Round(((decimal)dr["Antal"] * (decimal)dr["StdSalg"]), 2, MidpointRounding.AwayFromZero);
                }


                ReportSYS.RegisterData(_drFirmInfo, "Firmaoplysninger");
                ReportSYS.RegisterData(_drProducts, "Vare");
                ReportSYS.RegisterData(_drStykliste, "VareSamle");

                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Vare").Enabled = true;
                ReportSYS.GetDataSource("VareSamle").Enabled = true;

                ReportSYS.Prepare();

                designerControl1.RefreshLayout();

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                ReportSYS.PrintSettings.Copies = numberofcopies;
                OutPutReport(ReportSYS, _utFormat, RepDetail);

                return true;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagerStykliste (#LagerStykliste)", ex, "");
                return false;
            }
        }



        /// <summary>
        /// Works like PrintLagerStykliste, but it reads the item and its components through db_conn
        /// queries and rounds the totals to the configured number of decimals.
        /// </summary>
        public bool Print_inven_parts_level(ReportDetail RepDetail, string _vare_nr, int numberofcopies, string _shortlang, bool _finishTask)
        {
            try
            {

                RepOutputType _utFormat = (RepOutputType)GlobalVar.PrintOutputTo;
                ReportDocTyper _docType = (ReportDocTyper)ReportDocTyper.ArbejdsOrdreLabel;
                _docType = (ReportDocTyper)Int32.Parse(RepDetail.DocumentType.ToString());
                string _typename = SystemEnums.GetDescription(_docType);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _typename + " UDSKRIFT.", 200);

                DataTable _drFirmInfo = new DataTable("FIRMINFO");
                _drFirmInfo = DBFirminfoFunc.GetFirmInfo();


                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);
                
                DataTable _drProducts = new DataTable();
                DataTable _drStykliste = new DataTable();

                // Both queries share one db_conn data adapter, which is disposed before the totals
                // are calculated; the returned tables remain usable.
                using (db_conn _db = new db_conn())
                {
                    _drProducts = db_products_func.get_product_by_product_no(_vare_nr, true, _db.da);
                    _drStykliste = db_assemble_product_func.get_assemble_by_item_no(_vare_nr, _db.da);
                }

                _drStykliste.Columns.Add("StdKost_Total", typeof(decimal));
                _drStykliste.Columns.Add("StdSalg_Total", typeof(decimal));

                foreach (DataRow dr in _drStykliste.Rows)
                {
                    // The number of decimals comes from GlobalVar.round_decimals_to. Math.Round
                    // accepts only 0 to 28 decimals, and any other value throws
                    // ArgumentOutOfRangeException, which ends in the catch block.
                    dr["StdKost_Total"] = Math.Round(((decimal)dr["Antal"] * (decimal)dr["StdKost"]), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                    dr["StdSalg_Total"] = Math.Round(((decimal)dr["Antal"] * (decimal)dr["StdSalg"]), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                }


                ReportSYS.RegisterData(_drFirmInfo, "Firmaoplysninger");
                ReportSYS.RegisterData(_drProducts, "Vare");
                ReportSYS.RegisterData(_drStykliste, "VareSamle");

                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("Vare").Enabled = true;
                ReportSYS.GetDataSource("VareSamle").Enabled = true;

                // Prepare builds the pages from the totals calculated above, so every row must be
                // filled before this call.
                ReportSYS.Prepare();

                designerControl1.RefreshLayout();

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                ReportSYS.PrintSettings.Copies = numberofcopies;
                OutPutReport(ReportSYS, _utFormat, RepDetail);

                return true;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintLagerStykliste (#LagerStykliste)", ex, "");
                return false;
            }
        }
    }




}
