/*
 * Builds a finance balance or income-statement printout for a date range, optionally limited to
 * one dimension and to a list of finance groups. Print_balance first checks that the range lies
 * inside one stored finance year, then copies rows from DBFinansKontiFunc.GetBalance into a local
 * "BalancePrint" table. For GlobalVar.PrintOutputTo 0 or 1 it loads a FastReport layout, registers
 * that table and the company info, sets parameters and hands the prepared report to
 * ReportFunctions.OutPutReport_Mdi. For 4 it shows the table in a grid_to_excel MDI child instead.
 * The static wait form is shown at the start and closed on every path that reaches the data load
 * or an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using System.Data;
using Landaro.Utilities.Loader;
using Landaro.Parameters;
using FastReport;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using FastReport.Data;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;

namespace Landaro.Reports
{
    public partial class ReportsFinance
    {
        /// <summary>
        /// Shared by every call; each Print_balance call replaces it with a new form, and the
        /// method closes and disposes it itself before showing any output.
        /// </summary>
        public static WaitFormSmall _runWaitForm;
        #region #InitializeComponent

        public ReportsFinance(ReportDetailData RepDetail)
        {
            try
            {

            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs report_classes 01 (#InitializeComponent)", ex, "");
            }

        }

        #endregion #InitializeComponenet

        #region #balance

        /// <summary>
        /// Returns true only when a report was prepared and output, or when the grid form was
        /// shown; every validation failure, empty result, other output target or caught exception
        /// returns false, and errors are logged rather than rethrown.
        /// </summary>
        public bool Print_balance(ReportDetailData RepDetail,
                                  DateTime from, DateTime to, string dim,
                                  bool _balance, string _reportName, bool show_null, bool _print_front_page,
                                  List<string> FinanceGroup_list)
        {
            // Both objects are disposed in the finally block, except that the report is kept alive
            // once it has been handed to the output routine.
            Report report = new Report();
            DesignerControl designerControl1 = new DesignerControl();
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Klargører udskrift ]..", 500);
            // Holds the account number of the row being copied so the outer catch can include it
            // in the error log; it stays empty if the failure happens before the loop.
            string account_no = "";
            bool reportInUse = false;
            try
            {
                // Read once here and passed to OutPutReport_Mdi; the branch further down re-reads
                // GlobalVar.PrintOutputTo directly.
                RepOutputType _RepOutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                DataTable dt_dim = new DataTable();
                // Loaded up front so the selected dimension's display text can be put into the
                // report heading later.
                dt_dim = DBDimensionerFunc.GetDimensioner();

                DateTime _fromDate = Convert.ToDateTime(from);
                DateTime _toDate = Convert.ToDateTime(to);
                // Both dates are only placeholders; the period lookup below overwrites them
                // through ref with the finance year that contains the from-date.
                DateTime _YearStart = new DateTime(1900, 1, 1);
                DateTime _YearEnd = new DateTime(1900, 1, 1);
                bool inside = false;
                string msg = "";
                // On failure the lookup may return its own message in msg; an empty msg falls back
                // to a generic missing-period message.
                if (!db_finance_period_func.check_finance_periode_primo_ultimo(_fromDate, ref _YearStart, ref _YearEnd, ref msg))
                {
                    _runWaitForm.SetLoaderText("Indlæsning.. Fejl..  [ 'Fejl' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    if (msg != "")
                        LandaroMessageBox.Show(msg, "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        LandaroMessageBox.Show(@"Mangler finans primo- ultimo- periode", "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    inside = false;
                    return false;
                }
                inside = false;
                // The to-date must be on or before the stored year end; the from-date must be on
                // or after the year start.
                if (_fromDate >= _YearStart && _toDate.Date <= _YearEnd.Date)
                {
                    inside = true;
                }
                // The year bounds are stored globally as soon as the lookup succeeds, so they are
                // updated even when the range check below then rejects the request.
                GlobalVar._YearStartDate = _YearStart;
                GlobalVar._YearEndDate = _YearEnd;

                // Example: with a stored year from 1 January to 31 December, a range ending on 15
                // January of the next year fails the to-date test and the method returns false
                // before any balance data is read.
                if (!inside)
                {
                    _runWaitForm.SetLoaderText("Indlæsning.. Fejl..  [ 'Fejl' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    LandaroMessageBox.Show("Valgte periode er ikke inden for sammen Finansperiode", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Column names and order must match both the report layout's "BalancePrint" data
                // source and the grid column keys set up below; the source column "Beskrivelse" is
                // copied into "Tekst".
                DataTable dt = new DataTable("BalancePrint");
                dt.Columns.Add("KontoNr", typeof(string));
                dt.Columns.Add("Tekst", typeof(string));
                dt.Columns.Add("Type", typeof(string));
                dt.Columns.Add("KontoType", typeof(string));
                dt.Columns.Add("Perioden", typeof(decimal));
                dt.Columns.Add("PeriodenLY", typeof(decimal));
                dt.Columns.Add("Saldo", typeof(decimal));
                dt.Columns.Add("SaldoLY", typeof(decimal));
                dt.Columns.Add("Sammentaelling", typeof(string));

                // Runs before GetBalance because that call reads
                // finance_settings.account_groups_on_repports.
                finance_settings.set_settings(GlobalVar.ActiveId, 0);

                DataTable _dt = new DataTable();

                _dt = DBFinansKontiFunc.GetBalance(_fromDate.Date, _toDate.Date, dim,
                                                   FinanceGroup_list, finance_settings.account_groups_on_repports);

                // With no source rows the wait form is closed silently and the check below then
                // returns false without showing any message.
                if (_dt.Rows.Count > 0)
                {
                    for (int i = 0; i < _dt.Rows.Count; i++)
                    {
                        account_no = Convert.ToString(_dt.Rows[i]["KontoNr"]);
                        // For a balance every source row is copied; otherwise only rows whose Type
                        // is "Resultatopgørelse" are kept, so a row of any other Type is dropped
                        // from an income statement.
                        if (_balance)
                        {
                            dt.Rows.Add(new object[] {
                                    _dt.Rows[i]["KontoNr"],
                                    _dt.Rows[i]["Beskrivelse"],
                                    _dt.Rows[i]["Type"],
                                    _dt.Rows[i]["KontoType"],
                                    _dt.Rows[i]["Perioden"],
                                    _dt.Rows[i]["PeriodenLY"],
                                    _dt.Rows[i]["Saldo"],
                                    _dt.Rows[i]["SaldoLY"],
                                    _dt.Rows[i]["Sammentaelling"]
                                });
                        }
                        else
                        {
                            if (Convert.ToString(_dt.Rows[i]["Type"]) == "Resultatopgørelse")
                            {
                                dt.Rows.Add(new object[] {
                                    _dt.Rows[i]["KontoNr"],
                                    _dt.Rows[i]["Beskrivelse"],
                                    _dt.Rows[i]["Type"],
                                    _dt.Rows[i]["KontoType"],
                                    _dt.Rows[i]["Perioden"],
                                    _dt.Rows[i]["PeriodenLY"],
                                    _dt.Rows[i]["Saldo"],
                                    _dt.Rows[i]["SaldoLY"],
                                    _dt.Rows[i]["Sammentaelling"]
                                });
                            }
                        }
                    }
                    // The wait form is closed here, before the layout is loaded or the grid is
                    // shown.
                    _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                else
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                if (dt.Rows.Count != 0)
                {
                    try
                    {
                        string _dim = "";
                        // Looks up the row whose Id text equals dim and uses its Value as the
                        // label; if none matches, _dim stays empty and a non-empty dim gives a
                        // heading with empty brackets.
                        if (dt_dim.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_dim.Rows)
                            {
                                if (dr["Id"].ToString() == dim)
                                {
                                    _dim = dr["Value"].ToString();
                                    break;
                                }
                            }
                        }

                        // Values 0 and 1 go through FastReport, 4 goes to the grid form, and any
                        // other value falls through to return false.
                        if (Landaro.Utilities.GlobalVar.PrintOutputTo == 0 || Landaro.Utilities.GlobalVar.PrintOutputTo == 1)
                        {
                            Landaro.DAL.DBReports dbRep = new Landaro.DAL.DBReports();
                            string LayoutLanguage = "dk";
                            // Only the report name and the "dk" layout language are passed; the
                            // returned detail supplies the name, type, file state and file path
                            // used by the next two calls.
                            ReportDetailData _RepDetail = ReportDetail.GetReportDetail(null, _reportName, null, null, null, LayoutLanguage);
                            ReportDetail.ReportExist(_RepDetail.ReportName, _RepDetail.ReportType, _RepDetail.FileInUse, "dk", _RepDetail.OtherLayoutToPDF, false);
                            // The layout file must define data sources named "Firmaoplysninger"
                            // and "BalancePrint" and the parameters set below, since those names
                            // are used to register data and assign values.
                            report.Load(_RepDetail.FilePath);

                            designerControl1.Report = report;

                            List<Landaro.Utilities.EF.FIRMINFO> firmaoplysninger = new List<Utilities.EF.FIRMINFO>();
                            // The company info object is wrapped in a one-item list so
                            // ListConverter can turn it into a single-row DataTable.
                            firmaoplysninger.Add(InMemoryLists.CompanyInfo());

                            report.RegisterData(ListConverter.ListConverter_ToDataTable(firmaoplysninger), "Firmaoplysninger");
                            report.RegisterData(dt, "BalancePrint");

                            (report.GetDataSource("Firmaoplysninger")).Enabled = true;
                            (report.GetDataSource("BalancePrint")).Enabled = true;

                            // The heading text is chosen by _balance, and the dimension label is
                            // appended in brackets only when dim is non-empty.
                            if (_balance)
                            {
                                if (dim != "")
                                    report.SetParameterValue("pOverskrift", "Balance [" + _dim + "]");
                                else
                                    report.SetParameterValue("pOverskrift", "Balance");
                            }
                            else
                            {
                                if (dim != "")
                                    report.SetParameterValue("pOverskrift", "Resultatopgørelse [" + _dim + "]");
                                else
                                    report.SetParameterValue("pOverskrift", "Resultatopgørelse");
                            }
                            report.SetParameterValue("pFraPeriode", _fromDate.Date);
                            report.SetParameterValue("pTilPeriode", _toDate.Date);
                            // The zero-row filtering for this output is left to the layout through
                            // the show_null parameter; only the grid path removes zero rows in
                            // code.
                            report.SetParameterValue("show_null", show_null);
                            report.SetParameterValue("show_FrontPage", _print_front_page);
                            report.SetParameterValue("dimension", dim);
                            // Only a successful Prepare sets reportInUse, which keeps the finally
                            // block from disposing the report that OutPutReport_Mdi now uses; a
                            // failed Prepare returns false and the report is disposed.
                            if (report != null && report.Prepare())
                            {
                                reportInUse = true;
                                ReportFunctions.OutPutReport_Mdi(report, _RepOutputType, RepDetail);
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (GlobalVar.PrintOutputTo == 4)
                        {

                            // When zero rows are hidden, only rows with KontoType "Konto" or
                            // "Sammentælling" are candidates; headings and page-break rows always
                            // stay.
                            if (!show_null)
                            {
                                // The loop runs backwards because Delete on a row still in the
                                // Added state removes it from the collection at once, which would
                                // shift the indexes of the rows after it.
                                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                                {
                                    var dr = dt.Rows[i];
                                    if (dr == null)
                                        continue;

                                    var kontoType = Convert.ToString(dr["KontoType"]);
                                    if (kontoType == "Konto" || kontoType == "Sammentælling")
                                    {
                                        // A failed parse leaves the value at 0, so a DBNull or
                                        // empty amount counts as zero.
                                        Decimal.TryParse(Convert.ToString(dr["Perioden"]), out decimal periode);
                                        Decimal.TryParse(Convert.ToString(dr["PeriodenLY"]), out decimal periodenLY);
                                        Decimal.TryParse(Convert.ToString(dr["Saldo"]), out decimal saldo);
                                        Decimal.TryParse(Convert.ToString(dr["SaldoLY"]), out decimal saldoPeriodLY);

                                        // Example: a "Konto" row with amounts 0, 0, 0 and 0 is
                                        // deleted, while a row with 0, 0, 12.50 and 0 is kept.
                                        if (periode == 0 && periodenLY == 0 && saldo == 0 && saldoPeriodLY == 0)
                                            dr.Delete();
                                    }
                                }
                                // Commits the deletions so the grid's binding only sees the
                                // remaining rows.
                                dt.AcceptChanges();
                            }

                            List<GridColumnSettings> _ColumnSettings = new List<GridColumnSettings>();
                            // The first five columns are the same for every report; Type,
                            // KontoType and Sammentaelling are hidden, and Sammentaelling is also
                            // excluded from the column chooser.
                            _ColumnSettings.Add(new GridColumnSettings { Key = "KontoNr", HeaderCaption = "Konto", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(int), Width = 90, Position = 0 });
                            _ColumnSettings.Add(new GridColumnSettings { Key = "Tekst", HeaderCaption = "Beskrivelse", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(string), Width = 250, Position = 1 });
                            _ColumnSettings.Add(new GridColumnSettings { Key = "Type", HeaderCaption = "Type", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(string), Width = 90, Position = 2 });
                            _ColumnSettings.Add(new GridColumnSettings { Key = "KontoType", HeaderCaption = "Kontotype", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(string), Width = 90, Position = 3 });
                            _ColumnSettings.Add(new GridColumnSettings { Key = "Sammentaelling", HeaderCaption = "Sammentælling ", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True, DataType = typeof(string), Width = 120, Position = 4 });
                            // The report name selects which of the four amount columns are
                            // visible: Balance shows all four, BalancePeriodeLY shows Perioden and
                            // Saldo, BalancePeriode shows only Perioden, and BalanceYear2Date
                            // shows only Saldo. Any other name adds no amount columns.
                            if (_reportName == RepTypeRESULTAT.Balance.ToString())
                            {
                                _ColumnSettings.Add(new GridColumnSettings { Key = "Perioden", HeaderCaption = "Periode dette år", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 5 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "PeriodenLY", HeaderCaption = "Periode sidste år", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 6 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "Saldo", HeaderCaption = "År til dato dette år", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 7 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "SaldoLY", HeaderCaption = "År til dato sidste år", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 8 });
                            }
                            else if (_reportName == RepTypeRESULTAT.BalancePeriodeLY.ToString())
                            {
                                _ColumnSettings.Add(new GridColumnSettings { Key = "Perioden", HeaderCaption = "Periode dette år", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 5 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "PeriodenLY", HeaderCaption = "Periode sidste år", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 6 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "Saldo", HeaderCaption = "År til dato dette år", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 7 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "SaldoLY", HeaderCaption = "År til dato sidste år", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 8 });
                            }

                            else if (_reportName == RepTypeRESULTAT.BalancePeriode.ToString())
                            {
                                _ColumnSettings.Add(new GridColumnSettings { Key = "Perioden", HeaderCaption = "Periode dette år", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 5 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "PeriodenLY", HeaderCaption = "Periode sidste år", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 6 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "Saldo", HeaderCaption = "År til dato dette år", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 7 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "SaldoLY", HeaderCaption = "År til dato sidste år", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 8 });
                            }

                            else if (_reportName == RepTypeRESULTAT.BalanceYear2Date.ToString())
                            {
                                _ColumnSettings.Add(new GridColumnSettings { Key = "Perioden", HeaderCaption = "Periode dette år", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 5 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "PeriodenLY", HeaderCaption = "Periode sidste år", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 6 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "Saldo", HeaderCaption = "År til dato dette år", Hidden = false, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 7 });
                                _ColumnSettings.Add(new GridColumnSettings { Key = "SaldoLY", HeaderCaption = "År til dato sidste år", Hidden = true, ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 150, Position = 8 });
                            }

                            // Each rule matches a KontoType value and gives the style resource
                            // applied to matching rows; "Konto" rows get an empty style name.
                            List<GridRowSettings> _RowSettings = new List<GridRowSettings>();
                            _RowSettings.Add(new GridRowSettings { Key = "KontoType", CellValue = "Konto", StyleResourceName = "" });
                            _RowSettings.Add(new GridRowSettings { Key = "KontoType", CellValue = "Overskrift", StyleResourceName = "GridStatus 9" });
                            _RowSettings.Add(new GridRowSettings { Key = "KontoType", CellValue = "Sammentælling", StyleResourceName = "GridStatus 3 Light" });
                            _RowSettings.Add(new GridRowSettings { Key = "KontoType", CellValue = "Sideskift", StyleResourceName = "GridStatus 4 Light" });
                            
                            // The form is opened as an MDI child of the main window in the
                            // top-left corner, with the report name as both its title and its grid
                            // display name.
                            grid_to_excel _form = new grid_to_excel();
                            _form.Text = _reportName;
                            _form.grid_display_name = _reportName;
                            _form.MdiParent = GlobalVar.MainForm;
                            _form.Top = 0;
                            _form.Left = 0;
                            _form.ColumnSettings = _ColumnSettings;
                            _form.RowSettings = _RowSettings;

                            // The filtered local table is bound directly, so the grid shows
                            // exactly the rows left after the zero filter.
                            _form.bs_grid_to_excel.DataSource = dt;
                            _form.Show();
                            return true;
                        }
                        // Reached only when PrintOutputTo is neither 0, 1 nor 4.
                        return false;
                    }
                    catch (Exception ex)
                    {
                        // Errors during layout loading, parameter setup or grid creation are shown
                        // to the user and logged here, and are not passed on to the outer catch.
                        LandaroMessageBox.Show("Fejl: " + ex.Message);
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_balance (#balance)", ex, "");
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
                // The timestamp text has its slashes, spaces and colons removed before it is
                // passed to the logger.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_balance (#Print_balance)", ex, "account_no: " + account_no);
                // The wait form is closed and disposed here as well, because an exception can
                // occur before any of the earlier close calls have run.
                _runWaitForm.SetLoaderText("Behandler.. Lukker ned..  [ 'Fejl' ]", 200);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                return false;
            }
            finally
            {
                // Runs on every return path; the designer control is always disposed, and the
                // report is disposed unless it was prepared and handed off for output.
                designerControl1.Dispose();
                if (!reportInUse)
                    report.Dispose();
            }
        } //PrintBalance
        #endregion
    }
}
