/*
 * Builds and prints sales reports with FastReport: a sales order overview, a sales journal, and a
 * per-customer twelve-month sales report. Each print method loads or generates a report layout,
 * registers DataTables and company info as named data sources, and sets report parameters. It then
 * passes the report to ReportFunctions.OutPutReport_Mdi, using the output type held in
 * GlobalVar.PrintOutputTo. Print_Sales_Journal and Print_Debs_monthly_sales first show a
 * PromptPrint dialog that sets PrintOutputTo and PrintCopies, then call a static build method that
 * fills the data and returns false to stop printing. The wait form lives in the shared
 * _runWaitForm field, so a method that opens it has to close and dispose it on both the success
 * and error paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Reports;
using Landaro.DAL;
using Landaro.Functions;
using FastReport;
using FastReport.Export.Pdf;
using Landaro.Utilities;
using Landaro.Parameters.Segmenter;
using Landaro.Parameters.SeqSplit;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;

using Landaro.Parameters;
using Landaro.Utilities.Loader;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// Prints the sales order overview from the temporary header and line tables, using the
        /// output type already stored in GlobalVar.PrintOutputTo; this method shows no print
        /// dialog. It returns true once the report has been handed to output, and false after any
        /// exception, which is shown to the user and logged.
        /// </summary>
        public bool PrintSalgsOrdreOversigt(ReportDetailData RepDetail, int numberofcopies, string _shortlang)
        {
            Report fastReport = new Report();
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();
            try
            {
                // The stored integer is cast straight to RepOutputType, so the value written by
                // the print dialog must match the enum's numbering.
                RepOutputType _RepOutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                Landaro.Utilities.ReportDocTyper _reportDocTyper = ReportDocTyper.Undefined;
                // DocumentType goes through its string form and int.Parse, so a value whose text
                // is not an integer throws here and ends in the catch block, which returns false.
                _reportDocTyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string repDesc = SystemEnums.GetDescription(_reportDocTyper);

                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver Salgsordreoversigt", 200);

                // An OrdreStatus instance is created only to get its type, which EnumToDataTable
                // turns into a lookup table that the report can join order status values against.
                OrdreStatus TestOrdreEnum = new OrdreStatus();
                var dtOrdreStatus = SystemEnums.EnumToDataTable(TestOrdreEnum.GetType());
                System.Data.DataTable DatTabSalesHeadTMP = new System.Data.DataTable("FAKHVD_TMP");
                System.Data.DataTable DatTabSalesLinesTMP = new System.Data.DataTable("FAKLIN_TMP");
                // The connection is used only while the two temporary tables are fetched, and it
                // is disposed before the report is built.
                using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn())
                {
                    DatTabSalesHeadTMP = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp(null, db.da);
                    DatTabSalesLinesTMP = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp(db.da);
                }

                // dim_int holds an integer copy of the dim column so the report can compare or
                // sort dimensions as numbers.
                DatTabSalesHeadTMP.Columns.Add("dim_int", typeof(int));
                foreach(System.Data.DataRow row in DatTabSalesHeadTMP.Rows)
                {
                    var dim = row["dim"];
                    int temp_dim;
                    // TryParse leaves temp_dim at 0 whenever parsing fails, so "12" gives 12,
                    // while "A1", an empty string or DBNull (which Convert.ToString turns into an
                    // empty string) all give 0.
                    int.TryParse(Convert.ToString(dim), out temp_dim);
                    row["dim_int"] = temp_dim;
                }
                // The wait form is closed as soon as the data is loaded, before the layout is
                // generated and the report is output.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                ReportFunctions.GenerateReport(ref fastReport, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);
                fastReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // The default date range runs from today to the same day next month. AddMonths
                // clamps to the last day of a shorter month, so the 31st becomes the 30th or the
                // end of February.
                fastReport.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                fastReport.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                fastReport.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                // The report expects company info as a table, so the single CompanyInfo record is
                // wrapped in a list and converted.
                List<FIRMINFO> fi_records = new List<FIRMINFO>();

                fi_records.Add(InMemoryLists.CompanyInfo());
                fastReport.RegisterData(ListConverter.ListConverter_ToDataTable(fi_records), "Firmaoplysninger");
                fastReport.RegisterData(DatTabSalesHeadTMP, "Ordre");
                fastReport.RegisterData(DatTabSalesLinesTMP, "OrdreLinjer");
                fastReport.RegisterData(dtOrdreStatus, "OrdreStatus");


                // Each registered source is enabled explicitly so that it is available to the
                // report by its registered name.
                fastReport.GetDataSource("Firmaoplysninger").Enabled = true;
                fastReport.GetDataSource("Ordre").Enabled = true;
                fastReport.GetDataSource("OrdreLinjer").Enabled = true;
                fastReport.GetDataSource("OrdreStatus").Enabled = true;

                System.Data.DataTable dimtable = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
                // Lic_Dimension is true only when the license allows dimensions and at least one
                // dimension row exists; an empty dimension table forces it to false.
                bool hasdims = LicenseUtils.Dimensions;
                if (dimtable.Rows.Count == 0) hasdims = false;
                fastReport.SetParameterValue("Lic_Dimension", hasdims);
                fastReport.RegisterData(dimtable, "Dimension");
                fastReport.GetDataSource("Dimension").Enabled = true;

                designer.RefreshLayout();
                // The copy count comes from the numberofcopies argument, not from
                // GlobalVar.PrintCopies.
                fastReport.PrintSettings.Copies = numberofcopies;
            
                if (fastReport != null)
                {
                    ReportFunctions.OutPutReport_Mdi(fastReport, _RepOutputType, RepDetail);

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Fejl: " + ex.Message);

                // The timestamp for the log is DateTime.Now as text with slashes and spaces turned
                // into underscores and colons removed, so its exact form depends on the current
                // culture's date format.
                string _time = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                Log_files.Error_log_email("TryCatch", _time, "ReportEditor.cs PrintSalgsOrdreOversigt (#SalgsOrdreOversigt)", ex, "");

                return false;
            }
        }

        /// <summary>
        /// Asks for output settings, then fills the sales journal for the date range and prints it.
        /// When dt_head is null, the build step loads the journal itself, ordered by FakKundeNr and
        /// limited by SQL_TOP_select. It returns false on cancel, when the build finds no rows, or
        /// after an error.
        /// </summary>
        public bool Print_Sales_Journal(DateTime _startDate, DateTime _endDate, System.Data.DataTable dt_head, ReportDetailData RepDetail, int? SQL_TOP_select)
        {
            // This connection stays open for the whole method, although the journal data itself is
            // read through the build step's own connection.
            using (Landaro.DAL.db_conn _db = new Landaro.DAL.db_conn())
            {
                Report fast_report = new Report();
                FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();
                try
                {
                    Landaro.DAL.DBReports dB_Reports = new Landaro.DAL.DBReports();
                    System.Data.DataTable dt_fast_report_table = new System.Data.DataTable();

                    PromptPrint _prompt_print = new PromptPrint();

                    // These three output types are passed to the dialog as RemoveFromList.
                    List<Landaro.Utilities.RepOutputType> rr = new List<RepOutputType>();
                    rr.Add(RepOutputType.MdiView);
                    rr.Add(RepOutputType.MailAsPDF);
                    rr.Add(RepOutputType.FastReportView);

                    _prompt_print.RemoveFromList = rr;
                    _prompt_print.tbNumberOfCopies.Value = RepDetail.NumCopies;

                    // OK stores the chosen output index and copy count, and Cancel stores -1 for
                    // both. Any other dialog result falls back to output index 0 with one copy, so
                    // only Cancel stops printing at the check that follows.
                    DialogResult _drs = _prompt_print.ShowDialog();
                    if (_drs == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = _prompt_print.cbPrintTypeOutput.SelectedIndex;

                        GlobalVar.PrintCopies = (int)_prompt_print.tbNumberOfCopies.Value;
                    }
                    else if (_drs == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    _prompt_print.Dispose();
                    
                    if(GlobalVar.PrintOutputTo > -1)
                    {
                        RepOutputType _RepOutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                        fast_report.Load(RepDetail.FilePath);
                        designer.Report = fast_report;

                        // dt_head is passed by ref, so a table loaded inside the build step
                        // replaces the caller's null reference and is the one registered below as
                        // Sales_Journal.
                        if (build_Sales_Journal_data(_startDate, _endDate, ref dt_head, "FakKundeNr", SQL_TOP_select))
                        {
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            // The from and to parameters receive the DateTime values unchanged, so
                            // any date formatting is left to the report layout.
                            fast_report.SetParameterValue("from", _startDate);
                            fast_report.SetParameterValue("to", _endDate);

                            List<FIRMINFO> fi_records = new List<FIRMINFO>();

                            fi_records.Add(InMemoryLists.CompanyInfo());
                            fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(fi_records), "Firmaoplysninger");

                            fast_report.RegisterData(dt_head, "Sales_Journal");
                            fast_report.GetDataSource("Sales_Journal").Enabled = true;
                            fast_report.GetDataSource("Firmaoplysninger").Enabled = true;

                            System.Data.DataTable dimtable = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
                            // Same rule as the order overview: Lic_Dimension follows the license
                            // only when dimension rows exist, otherwise it is false.
                            if (dimtable.Rows.Count != 0)
                                fast_report.SetParameterValue("Lic_Dimension", LicenseUtils.Dimensions);
                            else fast_report.SetParameterValue("Lic_Dimension", false);
                            fast_report.RegisterData(dimtable, "Dimension");
                            fast_report.GetDataSource("Dimension").Enabled = true;

                            designer.RefreshLayout();

                            if (fast_report != null)
                            {
                                ReportFunctions.OutPutReport_Mdi(fast_report, _RepOutputType, RepDetail);
                                return true;
                            }
                            return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    // Only the report is disposed here. The build step closes its own wait form
                    // when it fails.
                    fast_report.Dispose();
                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs Print_Sales_Journal (#Sales_Journal)", ex, "");

                    return false;
                }
            }
        }

        /// <summary>
        /// Adds calculated columns to each invoice header row. These are sales and contribution
        /// percentage for services and for goods, the total cost, contribution and its percentage, the customer
        /// group name and dim_int. Returns false when there are no rows or when any step throws.
        /// The columns are always added, so a table that already has them throws a duplicate-column
        /// error and the method returns false.
        /// </summary>
        public static bool build_Sales_Journal_data(DateTime _startDate, DateTime _endDate, ref System.Data.DataTable dt_head, string Order_by, int? SQL_TOP_select)
        {
            // _selector counts processed header rows for the progress text, starting at 0.
            int _selector = 0;
            // Records whether this call opened the wait form, so the catch block disposes only a
            // form it created itself.
            bool _wait_form_shown = false;
            using (Landaro.DAL.db_conn _db = new Landaro.DAL.db_conn())
            {
                try
                {
                    RepOutputType _RepOutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                    // A caller may pass an already filled header table. Only a null table triggers
                    // a database load with the given order and row limit.
                    if (dt_head == null)
                    {
                        DBSale dB_sales = new DBSale();
                        dt_head = dB_sales.get_sales_journal(_startDate, _endDate, Order_by, SQL_TOP_select);
                    }

                    DataColumn _dc_amount_pr_head = new DataColumn();


                    _dc_amount_pr_head = new DataColumn("sale_services");
                    _dc_amount_pr_head.DataType = typeof(decimal);
                    _dc_amount_pr_head.AllowDBNull = true;
                    _dc_amount_pr_head.DefaultValue = 0.00M;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    // AcceptChanges after each column is added commits any pending row edits, so
                    // every row is left in the Unchanged state.
                    dt_head.AcceptChanges();

                    _dc_amount_pr_head = new DataColumn("DG_services");
                    _dc_amount_pr_head.DataType = typeof(decimal);
                    _dc_amount_pr_head.AllowDBNull = true;
                    _dc_amount_pr_head.DefaultValue = 0.00M;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    dt_head.AcceptChanges();

                    _dc_amount_pr_head = new DataColumn("sale_products");
                    _dc_amount_pr_head.DataType = typeof(decimal);
                    _dc_amount_pr_head.AllowDBNull = true;
                    _dc_amount_pr_head.DefaultValue = 0.00M;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    dt_head.AcceptChanges();

                    _dc_amount_pr_head = new DataColumn("DG_products");
                    _dc_amount_pr_head.DataType = typeof(decimal);
                    _dc_amount_pr_head.AllowDBNull = true;
                    _dc_amount_pr_head.DefaultValue = 0.00M;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    dt_head.AcceptChanges();

                    _dc_amount_pr_head = new DataColumn("DB_total");
                    _dc_amount_pr_head.DataType = typeof(decimal);
                    _dc_amount_pr_head.AllowDBNull = true;
                    _dc_amount_pr_head.DefaultValue = 0.00M;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    dt_head.AcceptChanges();

                    _dc_amount_pr_head = new DataColumn("DG_total");
                    _dc_amount_pr_head.DataType = typeof(decimal);
                    _dc_amount_pr_head.AllowDBNull = true;
                    _dc_amount_pr_head.DefaultValue = 0.00M;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    dt_head.AcceptChanges();

                    _dc_amount_pr_head = new DataColumn("cost_total");
                    _dc_amount_pr_head.DataType = typeof(decimal);
                    _dc_amount_pr_head.AllowDBNull = true;
                    _dc_amount_pr_head.DefaultValue = 0.00M;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    dt_head.AcceptChanges();

                    _dc_amount_pr_head = new DataColumn("FakKundeGruppe_name");
                    _dc_amount_pr_head.DataType = typeof(string);
                    _dc_amount_pr_head.AllowDBNull = true;
                    _dc_amount_pr_head.DefaultValue = 0.00M;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    dt_head.AcceptChanges();

                    // dim_int does not allow nulls and defaults to 0, so rows whose dim cannot be
                    // parsed still hold a valid integer.
                    _dc_amount_pr_head = new DataColumn("dim_int");
                    _dc_amount_pr_head.DataType = typeof(int);
                    _dc_amount_pr_head.AllowDBNull = false;
                    _dc_amount_pr_head.DefaultValue = 0;
                    dt_head.Columns.Add(_dc_amount_pr_head);
                    dt_head.AcceptChanges();



                    // With no header rows, the method returns false before opening the wait form.
                    // The added columns stay on dt_head, and because the table is passed by ref
                    // the caller sees them too.
                    if (dt_head.Rows.Count != 0)
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _wait_form_shown = true;
                        _runWaitForm.SetLoaderText("Generere salgsjournal UDSKRIFT.", 200);

                        decimal sale_amount = 0;
                        decimal sale_total_amount = 0;
                        decimal _salespris_med_kulance = 0;
                        _selector = 0;

                        foreach (DataRow dr in dt_head.Rows)
                        {
                            // The counter is passed before it is incremented, so the first row
                            // shows 0 of the row count.
                            wait_form.set_counter(_selector++, dt_head.Rows.Count, ref _runWaitForm, "Udregner DB: (", ")");
                            int _salebill_id = 0;
                            // An id that cannot be parsed becomes 0, and the lines are then
                            // fetched for id 0.
                            int.TryParse(dr["id"].ToString(), out _salebill_id);

                            object input_dim = dr["dim"];
                            int tmp_dim;
                            int.TryParse(Convert.ToString(input_dim), out tmp_dim);
                            dr["dim_int"] = tmp_dim;

                            // Each header row triggers its own query for its invoice lines on the
                            // shared connection, so the number of queries grows with the number of
                            // headers.
                            System.Data.DataTable _salebil_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_by_FakHvd_id(_salebill_id, _db.da);


                            // The line columns must exist before SumCostPrise and the sums
                            // below, which read line_cost_amount.
                            DataColumn dc_costprice = new DataColumn("line_cost_amount");
                            dc_costprice.DataType = typeof(decimal);
                            dc_costprice.AllowDBNull = true;
                            dc_costprice.DefaultValue = 0.00M;
                            _salebil_lines.Columns.Add(dc_costprice);
                            _salebil_lines.AcceptChanges();

                            dc_costprice = new DataColumn("line_DB_amount");
                            dc_costprice.DataType = typeof(decimal);
                            dc_costprice.AllowDBNull = true;
                            dc_costprice.DefaultValue = 0.00M;
                            _salebil_lines.Columns.Add(dc_costprice);
                            _salebil_lines.AcceptChanges();

                            dc_costprice = new DataColumn("line_DG_amount");
                            dc_costprice.DataType = typeof(decimal);
                            dc_costprice.AllowDBNull = true;
                            dc_costprice.DefaultValue = 0.00M;
                            _salebil_lines.Columns.Add(dc_costprice);
                            _salebil_lines.AcceptChanges();

                            // is_hours is added alongside the cost columns and defaults to false.
                            dc_costprice = new DataColumn("is_hours");
                            dc_costprice.DataType = typeof(bool);
                            dc_costprice.AllowDBNull = true;
                            dc_costprice.DefaultValue = false;
                            _salebil_lines.Columns.Add(dc_costprice);
                            _salebil_lines.AcceptChanges();


                            decimal _varer_sum = 0.00M;
                            decimal _varer_omkostning = 0.00M;
                            decimal _services_sum = 0.00M;
                            decimal _services_omkostning = 0.00M;

                            // SumCostPrise fills the line cost column that the filtered sums below
                            // read.
                            Landaro.Functions.realized_values_AO.SumCostPrise(_salebil_lines, CostPriceFrom.Kadaver, false, false);
                            // Lines with Varetype '1' count as services and all other lines count
                            // as goods; cost and sales are summed separately for each group.
                            _varer_omkostning = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _salebil_lines, "Varetype<>'1'");
                            _varer_sum = datatable_tools.SumCollunmInDataTableWhere("Ialt", _salebil_lines, "Varetype<>'1'");
                            _services_omkostning = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", _salebil_lines, "Varetype='1'");
                            _services_sum = datatable_tools.SumCollunmInDataTableWhere("Ialt", _salebil_lines, "Varetype='1'");

                            dr["sale_services"] = _services_sum.ToString("#,##0.00");
                            // DG_services and DG_products hold the margin as a percent of sales. Example:
                            // services 1,000.00 with cost 600.00 give 40.00.
                            dr["DG_services"] = (_services_sum != 0 ? (_services_sum - _services_omkostning) / _services_sum * 100 : 0).ToString("#,##0.00");

                            // DG_products uses the same percent formula as DG_services, with goods
                            // figures, and gives 0 when goods sales are zero.
                            dr["sale_products"] = _varer_sum.ToString("#,##0.00");
                            dr["DG_products"] = (_varer_sum != 0 ? (_varer_sum - _varer_omkostning) / _varer_sum * 100 : 0).ToString("#,##0.00");


                            decimal cost_total = 0.00M;
                            decimal DB_total = 0.00M;
                            decimal total_amount = 0;

                            // cost_total and DB_total are built a second way, from quantity times
                            // the absolute VareKøbsPris of every line, regardless of Varetype.
                            // Example: Antal 3, Ialt 300.00 and VareKøbsPris -40.00 add 120.00 to
                            // cost and 180.00 to the contribution.
                            foreach (DataRow _dr_sal_bil_line in _salebil_lines.Rows)
                            {
                                 sale_amount = 0;
                                 // A quantity, total or cost price that fails to parse counts as
                                 // 0, so that line adds nothing to cost and adds only its parsed
                                 // Ialt to the contribution.
                                 decimal.TryParse(_dr_sal_bil_line["Antal"].ToString(), out sale_amount);
                                 decimal _internal_amount = 0;
                                 decimal.TryParse(_dr_sal_bil_line["Ialt"].ToString(), out _internal_amount);
                                 total_amount += _internal_amount;

                                 _salespris_med_kulance = 0;
                                 decimal.TryParse(_dr_sal_bil_line["VareKøbsPris"].ToString(), out _salespris_med_kulance);
                                 // The sign of the purchase price is dropped, so a negative price
                                 // still counts as a positive cost.
                                 _salespris_med_kulance = Math.Abs(_salespris_med_kulance);
                                 sale_total_amount += _salespris_med_kulance;

                                 cost_total = cost_total + sale_amount * _salespris_med_kulance;
                                 DB_total = DB_total + (_internal_amount - (sale_amount * _salespris_med_kulance));
                            }
                            dr["cost_total"] = cost_total;
                            dr["DB_total"] = DB_total;

                            decimal sale_total_db_Procent = 0;

                            // DG_total is the contribution as a percent of the summed line totals.
                            // Continuing the example, 180.00 / 300.00 * 100 gives 60. An invoice
                            // whose lines sum to 0 gets 0 instead of a division error.
                            if (total_amount != 0)
                                sale_total_db_Procent = DB_total / total_amount * 100;
                            else
                                sale_total_db_Procent = 0;

                            dr["DG_total"] = sale_total_db_Procent;

                            //Udregner debitorgruppe
                            int _debitor_group = 0;
                            // The customer group id is parsed from the header and looked up. When
                            // no group row is found, FakKundeGruppe_name keeps its column default.
                            int.TryParse(dr["FakKundeGruppe"].ToString(), out _debitor_group);
                            System.Data.DataTable dt_debitor_group = Landaro.DAL.db_debitor_func.get_debitor_group(_debitor_group, _db.da);
                            if(dt_debitor_group.Rows.Count != 0)
                                dr["FakKundeGruppe_name"] = dt_debitor_group.Rows[0]["Navn"].ToString();

                        }

                        // On success the wait form is closed here, inside the build step, before
                        // control returns to the print method.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    if (_wait_form_shown)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    string _time = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    Log_files.Error_log_email("TryCatch", _time, "report_classes.cs build_Sales_Journal_data (#Sales_Journal)", ex, "");
                    return false;
                }
            }
        }



        /// <summary>
        /// Asks for output settings, loads the monthly sales layout for the given language, fills
        /// it for the chosen customers and period, and prints it. It returns false on cancel, when
        /// no rows are found, or after an error.
        /// </summary>
        public bool Print_Debs_monthly_sales(ReportDetailData RepDetail, List<string> debitor_list, DateTime from_date, DateTime to_date, bool print_dialog, string report_lang, string OrderBy, bool DebShowAddress, bool DebShowAll)
        {

            Report fast_report = new Report();
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();
            
            try
            {
                Landaro.DAL.DBReports dB_Reports = new Landaro.DAL.DBReports();
                System.Data.DataTable dt_fast_report_table = new System.Data.DataTable();

                // A null language falls back to "dk" before the layout is checked and its path is
                // resolved.
                if (report_lang == null) report_lang = "dk";
                // ReportExist is called before GetReportPath with the same report name, type,
                // file, language and layout flag. The two calls differ only in their last
                // argument.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                string rapport_path = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);


                PromptPrint _prompt_print = new PromptPrint();

                List<Landaro.Utilities.RepOutputType> rr = new List<RepOutputType>();
                rr.Add(RepOutputType.MdiView);
                rr.Add(RepOutputType.MailAsPDF);
                rr.Add(RepOutputType.FastReportView);

                _prompt_print.RemoveFromList = rr;
                _prompt_print.tbNumberOfCopies.Value = RepDetail.NumCopies;

                DialogResult _drs = _prompt_print.ShowDialog();
                if (_drs == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = _prompt_print.cbPrintTypeOutput.SelectedIndex;

                    GlobalVar.PrintCopies = (int)_prompt_print.tbNumberOfCopies.Value;
                }
                else if (_drs == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                _prompt_print.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    // The layout is loaded only after the dialog, so a cancel never reads the
                    // report file.
                    fast_report.Load(rapport_path);
                    designer.Report = fast_report;

                    // The build step fills fast_report directly by ref. When it returns false, the
                    // report is disposed here and nothing is output.
                    if (Build_Debs_monthly_sales(debitor_list, from_date, to_date, print_dialog, report_lang, ref fast_report, OrderBy, DebShowAddress, DebShowAll))
                    {
                        designer.RefreshLayout();
                        // The output type is read from GlobalVar.PrintOutputTo as set by the
                        // dialog above, so a non-OK, non-Cancel result prints to output 0.
                        RepOutputType _RepOutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                        if (fast_report != null)
                        {
                            ReportFunctions.OutPutReport_Mdi(fast_report, _RepOutputType, RepDetail);
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        fast_report.Dispose();
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_deb_sales_specifics (#Print_deb_sales_specifics)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Loads the monthly sales rows for the customer list and sets the report's parameters and
        /// data sources. It returns false and shows a message when no rows are found, leaving
        /// fast_report without data. Exceptions are not caught here and reach the caller's catch
        /// block.
        /// </summary>
        public static bool Build_Debs_monthly_sales(List<string> debitor_list, DateTime from_date, DateTime to_date, bool print_dialog, string report_lang, ref Report fast_report, string OrderBy, bool DebShowAddress, bool DebShowAll)
        {
            bool _flag = true;
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

            using (Landaro.DAL.db_conn _db = new Landaro.DAL.db_conn())
            {
                System.Data.DataTable dt_fast_report_table = new System.Data.DataTable();

                // The customer list, date range, ordering and DebShowAll flag are all passed to
                // the query, which decides which customers and rows are returned.
                dt_fast_report_table = Landaro.DAL.db_debitor_func.get_debs_monthly_sales(debitor_list, from_date, to_date, OrderBy, DebShowAll, _db.da);

                if (dt_fast_report_table.Rows.Count != 0)
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere UDSKRIFT.", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    // The twelve month labels start at from_date's month and wrap into the next
                    // year. A start in month 11 gives months 11, 12, 1, 2 and so on up to 10.
                    Months mdm_1 = (Months)from_date.Month;
                    // Casting a month number to Months and calling ToString gives the name of the
                    // member with that value, or the number itself when no member has that value.
                    Months mdm_2 = (Months)(from_date.AddMonths(1).Month);
                    Months mdm_3 = (Months)(from_date.AddMonths(2).Month);
                    Months mdm_4 = (Months)(from_date.AddMonths(3).Month);
                    Months mdm_5 = (Months)(from_date.AddMonths(4).Month);
                    Months mdm_6 = (Months)(from_date.AddMonths(5).Month);
                    Months mdm_7 = (Months)(from_date.AddMonths(6).Month);
                    Months mdm_8 = (Months)(from_date.AddMonths(7).Month);
                    Months mdm_9 = (Months)(from_date.AddMonths(8).Month);
                    Months mdm_10 = (Months)(from_date.AddMonths(9).Month);
                    Months mdm_11 = (Months)(from_date.AddMonths(10).Month);
                    Months mdm_12 = (Months)(from_date.AddMonths(11).Month);


                    // ShowAddress passes the DebShowAddress choice through to the layout.
                    fast_report.SetParameterValue("ShowAddress", DebShowAddress);
                    fast_report.SetParameterValue("month_1", mdm_1.ToString());
                    fast_report.SetParameterValue("month_2", mdm_2.ToString());
                    fast_report.SetParameterValue("month_3", mdm_3.ToString());
                    fast_report.SetParameterValue("month_4", mdm_4.ToString());
                    fast_report.SetParameterValue("month_5", mdm_5.ToString());
                    fast_report.SetParameterValue("month_6", mdm_6.ToString());
                    fast_report.SetParameterValue("month_7", mdm_7.ToString());
                    fast_report.SetParameterValue("month_8", mdm_8.ToString());
                    fast_report.SetParameterValue("month_9", mdm_9.ToString());
                    fast_report.SetParameterValue("month_10", mdm_10.ToString());
                    fast_report.SetParameterValue("month_11", mdm_11.ToString());
                    fast_report.SetParameterValue("month_12", mdm_12.ToString());
                    fast_report.SetParameterValue("month_total", mdm_12.ToString());

                    // The raw dates are passed so the layout can show the selected period.
                    fast_report.SetParameterValue("from_date", from_date);
                    fast_report.SetParameterValue("to_date", to_date);

                    List<FIRMINFO> fi_records = new List<FIRMINFO>();
                    fi_records.Add(InMemoryLists.CompanyInfo());

                    fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(fi_records), "Firmaoplysninger");
                    // The monthly rows are registered as Debtor. Their column names must match
                    // what the layout expects for each month.
                    fast_report.RegisterData(dt_fast_report_table, "Debtor");
                    fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    fast_report.GetDataSource("Debtor").Enabled = true;
                }
                else
                {
                    // No rows sets the result to false after telling the user that no records were
                    // found, so the caller disposes the report.
                    _flag = false;
                    LandaroMessageBox.Show("Poster", "Der blev ikke fundet nogen poster", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                return _flag;
            }
        }
    }
}
