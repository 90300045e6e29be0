/*
 * Builds FastReport output on the shared ReportEditor form for four printouts: a balance or result
 * statement, two line lists from the AbbLinesToCharging and ServiceLinesToCharging layouts, and a
 * debtor posting report from the DebRykker layout. Each public method runs in the same order. It
 * shows a small wait form, loads the layout file resolved by ReportDetail into the shared
 * ReportSYS and points designerControl1 at it. It then fetches DataTables, registers them under
 * fixed data source names, sets report parameters, hands the report to OutPutReport with the
 * target read from GlobalVar.PrintOutputTo, and disposes ReportSYS. A method returns true only
 * after OutPutReport has run, and false on empty data, a failed check or a caught exception. The
 * wait form lives in the shared _runWaitForm field, so each path closes and disposes it before
 * returning or before output starts.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;

using Microsoft.Win32;

using Landaro.BusinessLogic;

using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Master;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Modules;

using Global;
using Global.Form;

using ToolLib;
using ToolLib.Net;

using MenuToolLib.Main;

using SplashScreen;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using FastReport;
using FastReport.Design;


namespace Landaro.Reports
{
    public partial class ReportEditor : System.Windows.Forms.Form 
    {

        /// <summary>
        /// Prints either the full balance (_balance true) or just the result rows for from..to,
        /// optionally restricted to dimension dim. The period must lie inside one finance year:
        /// check_finance_periode_primo_ultimo resolves primo and ultimo dates from the start date
        /// alone, and the whole range is then tested against them. The layout is chosen by
        /// _reportName with a fixed "dk" language, not by RepDetail, which is only passed on to
        /// OutPutReport.
        /// </summary>
        public bool Print_balance(ReportDetail RepDetail, DateTime from, DateTime to, string dim, bool _balance, string _reportName , bool show_null, bool _print_front_page)
        {
            // The wait form is shown before any check, so every failure branch below closes and
            // disposes it before showing its message box and returning.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + Application.ProductVersion + " ... " + (ToolLib.MyAssemblyInfo.Copyright), 100);
            _runWaitForm.settext1("Indlæser.. [ Klargører udskrift ]..", 500);


            try
            {

                DataTable F1 = new DataTable("FIRMINFO");
                // The global setting is cast to RepOutputType once here and passed unchanged to
                // OutPutReport at the end.
                RepOutputType OutputTo = (RepOutputType)GlobalVar.PrintOutputTo;


                // Get dimensions..
                DataTable dimtype = new DataTable();
                // Dimension rows are read up front; later the row whose Id text equals dim
                // supplies the display Value used in the report heading.
                dimtype = DBDimensionerFunc.GetDimensioner();


                DateTime _fraDato = Convert.ToDateTime(from);
                DateTime _tilDato = Convert.ToDateTime(to);

                DateTime PrimoDato = new DateTime(1900, 1, 1);
                DateTime UltimoDato = new DateTime(1900, 1, 1);

                bool datoYesNo = false;
                string errmsg1 = "";

                // A false return means no finance period was resolved for the start date; errmsg1
                // then carries the reason, and when it comes back empty a fixed text is shown
                // instead.
                if (db_finance_period_func.check_finance_periode_primo_ultimo(_fraDato, ref PrimoDato, ref UltimoDato, ref errmsg1) == false)
                {
                    _runWaitForm.settext1("Indlæsning.. Fejl..  [ 'Fejl' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    if (errmsg1 != "")
                        MessageBoxLandaroUtil.Show("Primo/ultimo", errmsg1, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    else
                        MessageBoxLandaroUtil.Show("Primo/ultimo", "Mangler finans primo- ultimo- periode", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);


                    datoYesNo = false;
                    return false;
                }

                datoYesNo = false;
                // Both ends are inclusive. Example: with primo P and ultimo U, from = P and to = U
                // passes, while a to one day after U fails even though from lies inside the year.
                if (_fraDato >= PrimoDato && _tilDato <= UltimoDato)
                    datoYesNo = true;

                // The globals are written before the range test, so they hold the resolved year
                // even when the test fails and false is returned.
                GlobalVar._YearStartDate = PrimoDato;
                GlobalVar._YearEndDate = UltimoDato;

                if (datoYesNo == false)
                {
                    _runWaitForm.settext1("Indlæsning.. Fejl..  [ 'Fejl' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    MessageBox.Show("Valgte periode er ikke inden for sammen Finansperiode", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }


                // Column order here must match the object arrays added below, and these names are
                // the fields the layout reads from the "BalancePrint" source; the query's
                // Beskrivelse is stored under Tekst.
                DataTable BalanceTable = new DataTable("BalancePrint");
                BalanceTable.Columns.Add("KontoNr", typeof(string));
                BalanceTable.Columns.Add("Tekst", typeof(string));
                BalanceTable.Columns.Add("Type", typeof(string));
                BalanceTable.Columns.Add("KontoType", typeof(string));
                BalanceTable.Columns.Add("Perioden", typeof(decimal));
                BalanceTable.Columns.Add("PeriodenLY", typeof(decimal));
                BalanceTable.Columns.Add("Saldo", typeof(decimal));
                BalanceTable.Columns.Add("SaldoLY", typeof(decimal));
                BalanceTable.Columns.Add("Sammentaelling", typeof(string));

                DataTable regalkontiTable = new DataTable();
                // The query receives both dates without their time part, so a time of day in from
                // or to does not shift the range; dim is passed as given, including empty.
                regalkontiTable = DBFinansKontiFunc.GetBalance(_fraDato.Date, _tilDato.Date, dim);
                

                // With no rows the wait form is closed without a success text and F1 stays an
                // empty FIRMINFO table; the method then returns false below without any message.
                if (regalkontiTable.Rows.Count > 0)
                {

                    for (int i = 0; i < regalkontiTable.Rows.Count; i++)
                    {

                        // In balance mode every query row is copied; otherwise a row is kept only
                        // when its Type matches the result text below.
                        if (_balance)
                        {
                            BalanceTable.Rows.Add(new object[] { regalkontiTable.Rows[i]["KontoNr"], regalkontiTable.Rows[i]["Beskrivelse"],
                                                                        regalkontiTable.Rows[i]["Type"], regalkontiTable.Rows[i]["KontoType"],
                                                                         regalkontiTable.Rows[i]["Perioden"], regalkontiTable.Rows[i]["PeriodenLY"],
                                                                         regalkontiTable.Rows[i]["Saldo"], regalkontiTable.Rows[i]["SaldoLY"],
                                                                         regalkontiTable.Rows[i]["Sammentaelling"] } );
                        }
                        else 
                        {
                            // The direct string cast throws if Type is DBNull, which ends in the
                            // outer catch and a false return; the comparison is exact and
                            // case-sensitive.
                            if ((string)regalkontiTable.Rows[i]["Type"] == "Resultatopgørelse")
                            {
                                BalanceTable.Rows.Add(new object[] { regalkontiTable.Rows[i]["KontoNr"], regalkontiTable.Rows[i]["Beskrivelse"],
                                                                        regalkontiTable.Rows[i]["Type"], regalkontiTable.Rows[i]["KontoType"],
                                                                         regalkontiTable.Rows[i]["Perioden"], regalkontiTable.Rows[i]["PeriodenLY"],
                                                                         regalkontiTable.Rows[i]["Saldo"], regalkontiTable.Rows[i]["SaldoLY"],
                                 regalkontiTable.Rows[i]["Sammentaelling"]  } );
                            }
                        }
                    }
       

                    string path = AppDomain.CurrentDomain.BaseDirectory;

                    // Company info is fetched only when the query returned rows, since the report
                    // is built only in that case.
                    F1 = DBFirminfoFunc.GetFirmInfo();

                    _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                else
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }


                // The count is tested again because in result mode every query row may have been
                // filtered out, leaving nothing to print.
                if (BalanceTable.Rows.Count != 0)
                {

                    try
                    {

                        // dimIn stays empty when no row's Id matches dim, so a non-empty unknown
                        // dim gives a heading with empty brackets.
                        string dimIn = "";
                        if (dimtype.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dimtype.Rows)
                            {
                                if (dr["Id"].ToString() == dim)
                                {
                                    dimIn = dr["Value"].ToString();
                                    break;
                                }
                            }
                        }

                        DBReports reps = new DBReports();
                        DataTable repList = new DataTable();

                        string v = "dk";

                        // The language code is fixed to "dk" here, unlike the two line reports,
                        // which take theirs from the UI culture.
                        ReportDetail Rep = new ReportDetail(null, _reportName, null, null, null, v);
                        ReportDetail.ReportExist(Rep.ReportName, Rep.ReportType, Rep.FileInUse, "dk", Rep.OtherLayoutToPDF); //Test for file 

                        // report / file
                        ReportSYS.Load(Rep.FilePath);
                        // The designer control is given the loaded report before any data is
                        // registered.
                        designerControl1.Report = ReportSYS;

                        // The names given to RegisterData must match the data source names in the
                        // layout, because GetDataSource looks them up by the same names right
                        // after to enable them.
                        ReportSYS.RegisterData(F1, "Firmaoplysninger");
                        ReportSYS.RegisterData(BalanceTable, "BalancePrint");

                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("BalancePrint").Enabled = true;

                        // The editor form is hidden before the report is sent to output.
                        this.Hide();

                        // Example: _balance false and a dim matching a row with Value X gives the
                        // heading "Resultatopgørelse [X]"; an empty dim gives the plain word
                        // without brackets.
                        if (_balance)
                        {
                            if (dim != "")
                                ReportSYS.SetParameterValue("pOverskrift", "Balance [" + dimIn + "]");
                            else
                                ReportSYS.SetParameterValue("pOverskrift", "Balance");
                        }
                        else
                        {
                            if (dim != "")
                                ReportSYS.SetParameterValue("pOverskrift", "Resultatopgørelse [" + dimIn + "]");
                            else
                                ReportSYS.SetParameterValue("pOverskrift", "Resultatopgørelse");
                        }

                        // The period goes in as date-only values; show_null, show_FrontPage and
                        // dimension are passed through unchanged for the layout to use.
                        ReportSYS.SetParameterValue("pFraPeriode", _fraDato.Date);
                        ReportSYS.SetParameterValue("pTilPeriode", _tilDato.Date);

                        ReportSYS.SetParameterValue("show_null", show_null);
                        ReportSYS.SetParameterValue("show_FrontPage", _print_front_page);

                        ReportSYS.SetParameterValue("dimension", dim);

                        if (ReportSYS != null)
                        {
                            // OutPutReport receives the caller's RepDetail rather than the locally
                            // built Rep, and ReportSYS is disposed once output returns.
                            OutPutReport(ReportSYS, OutputTo, RepDetail);
                            ReportSYS.Dispose();
                            return true;
                        }
                        else
                            return false;


                    }
                    catch (Exception e1)
                    {
                        // Errors while building the report are shown and logged; the wait form was
                        // already closed above, so this catch does not touch it.
                        System.Windows.Forms.MessageBox.Show("Fejl: " + e1.Message);
                        // The timestamp text is DateTime.Now in the current culture, with slashes
                        // and spaces turned into underscores and colons removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_balance (#balance)", e1, "");

                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                // Errors from the period check, the query or the row copy land here; they are
                // logged without a message box, then the wait form gets a closing text before it
                // is closed and disposed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_balance (#Print_balance)", e, "");


                _runWaitForm.settext1("Behandler.. Lukker ned..  [ 'Fejl' ]", 200);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                return false;
            }          

        }


        /// <summary>
        /// Prints the AbbLinesToCharging layout with the lines that get_abb_lines_to_invoice
        /// returns for _startDate.._endDate, with _medtagTidligere passed on to the query. The
        /// connection opened here serves the query and stays open until the method returns, output
        /// included.
        /// </summary>
        public bool PrintAbbLines(ReportDetail RepDetail, int id, string DebitorNr, DateTime _startDate, DateTime _endDate, bool _medtagTidligere)
        {


            try
            {
                // The using block disposes the connection on every exit, including the returns and
                // any exception thrown inside it.
                using (db_conn conn = new db_conn())
                {

                    RepOutputType OutputTo = (RepOutputType)GlobalVar.PrintOutputTo;

                    DBReports reps = new DBReports();
                    DataTable repList = new DataTable();

                    // The first two letters of the UI culture name pick the layout language, for
                    // example "da-DK" gives "da"; ReportExist below is still passed "dk".
                    string v = Thread.CurrentThread.CurrentUICulture.Name.Substring(0, 2);

                    ReportDetail Rep = new ReportDetail(null, "AbbLinesToCharging", null, null, null, v);
                    ReportDetail.ReportExist(Rep.ReportName, Rep.ReportType, Rep.FileInUse, "dk", Rep.OtherLayoutToPDF); //Test for file 

                    // -- Load wait dialog.. -----------------------------------
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + Application.ProductVersion + " ... " + (ToolLib.MyAssemblyInfo.Copyright), 100);
                    _runWaitForm.settext1("Generere Opkrævningslinje udskrift.", 200);

                    // report / file
                    ReportSYS.Load(Rep.FilePath);
                    designerControl1.Report = ReportSYS;


                    // Firmaoplysninger
                    DataTable F1 = new DataTable("FIRMINFO");
                    F1 = DBFirminfoFunc.GetFirmInfo();

                    DataTable retTable = new DataTable();

                    // Both dates are passed without their time part, the fourth argument is null
                    // and conn.da comes from the connection opened above.
                    retTable = db_abb_func.get_abb_lines_to_invoice(_startDate.Date, _endDate.Date, _medtagTidligere, null, conn.da);

                    // An empty result ends the method with false, with no report and no message.
                    if (retTable.Rows.Count > 0)
                    {
                        // register data..
                        ReportSYS.RegisterData(retTable, "AbbLinesChage");
                        ReportSYS.RegisterData(F1, "Firmaoplysninger");


                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("AbbLinesChage").Enabled = true;

                        // set parameter values..
                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        ReportSYS.SetParameterValue("StartDato", _startDate.ToShortDateString());
                        ReportSYS.SetParameterValue("SlutDato", _endDate.ToShortDateString());
                        ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);



                        // DoublePass makes FastReport run the report twice, so totals such as the
                        // page count are known during the final pass.
                        ReportSYS.DoublePass = true;
                        // The designer control is refreshed for the loaded report before the wait
                        // form closes and output begins.
                        designerControl1.RefreshLayout();
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();


                        // Output report to..
                        OutPutReport(ReportSYS, OutputTo, RepDetail);

                        ReportSYS.Dispose();

                        return true;
                    }
                    else
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception from loading, the query or output ends here: the wait form is
                // closed, the message shown, the error logged and false returned.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + e.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintAbbLines (#AbbLines)", e, "");
                return false;

            }

        }


        /// <summary>
        /// Follows the same flow as PrintAbbLines, but uses the ServiceLinesToCharging layout, data
        /// from get_service_lines_to_invoice and an optional type filter in _type. Here the
        /// connection is opened only around the query and is disposed before the report is built
        /// and sent to output.
        /// </summary>
        public bool PrintServiceLines(ReportDetail RepDetail, int id, string DebitorNr, DateTime _startDate, DateTime _endDate, bool _medtagTidligere, string _type)
        {


            try
            {

                RepOutputType OutputTo = (RepOutputType)GlobalVar.PrintOutputTo;

                DBReports reps = new DBReports();
                DataTable repList = new DataTable();

                // As in PrintAbbLines, the culture name is cut to its first two letters, for
                // example "en-US" gives "en".
                string v = Thread.CurrentThread.CurrentUICulture.Name.Substring(0, 2);

                ReportDetail Rep = new ReportDetail(null, "ServiceLinesToCharging", null, null, null, v);
                ReportDetail.ReportExist(Rep.ReportName, Rep.ReportType, Rep.FileInUse, "dk", Rep.OtherLayoutToPDF); //Test for file 

                // -- Load wait dialog.. -----------------------------------
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + Application.ProductVersion + " ... " + (ToolLib.MyAssemblyInfo.Copyright), 100);
                _runWaitForm.settext1("Generere Opkrævningslinje udskrift.", 200);

                // report / file
                ReportSYS.Load(Rep.FilePath);
                designerControl1.Report = ReportSYS;


                // Firmaoplysninger
                DataTable F1 = new DataTable("FIRMINFO");
                F1 = DBFirminfoFunc.GetFirmInfo();

                DataTable retTable = new DataTable();


                // Empty, non-numeric and "0" text all leave sType at 0, which selects the overload
                // without a type filter; any other value is passed as normalised number text, so "
                // 07" becomes "7".
                int sType = 0;
                int.TryParse(_type, out sType);

                // The connection is used only for this query and is disposed before the data is
                // registered.
                using (db_conn conn = new db_conn())
                {

                    if (sType == 0)
                        retTable = db_service_func.get_service_lines_to_invoice(_startDate.Date, _endDate.Date, _medtagTidligere, conn.da);
                    else
                        retTable = db_service_func.get_service_lines_to_invoice(_startDate.Date, _endDate.Date, _medtagTidligere, sType.ToString(), conn.da);
                }

                if (retTable.Rows.Count > 0)
                {
                    // register data..
                    ReportSYS.RegisterData(retTable, "AbbLinesChage");
                    ReportSYS.RegisterData(F1, "Firmaoplysninger");


                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("AbbLinesChage").Enabled = true;

                    // set parameter values..
                    ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    ReportSYS.SetParameterValue("StartDato", _startDate.ToShortDateString());
                    ReportSYS.SetParameterValue("SlutDato", _endDate.ToShortDateString());
                    ReportSYS.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                    // Same order as the other line report: two-pass mode, designer refresh, then
                    // the wait form is closed before output.
                    ReportSYS.DoublePass = true;
                    designerControl1.RefreshLayout();
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    // Output report to..
                    OutPutReport(ReportSYS, OutputTo, RepDetail);

                    ReportSYS.Dispose();
                    
                    return true;
                }
                else
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    return false;
                }

            }
            catch (Exception e)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + e.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintServiceLines (#ServiceLines)", e, "");
                return false;

            }

        }



        /// <summary>
        /// Builds the DebRykker report for DebitorNr from the postings in _startDate.._endDate,
        /// with an added primo row, an added ultimo row and computed values for open rows due by
        /// the end date. show_open and show_closed go to both posting queries, and _gebyrAmount
        /// goes to the GebyrBelob parameter. The connection wraps the try, so it is disposed after
        /// the catch has run.
        /// </summary>
        public bool PrintDebKontoudtogRykker(ReportDetail RepDetail, string DebitorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, bool print_dialog, decimal _gebyrAmount, int _rykkerCode)
        {

            using (db_conn conn = new db_conn())
            {


                try
                {

                    RepOutputType OutputTo = (RepOutputType)GlobalVar.PrintOutputTo;

                    DBReports reps = new DBReports();
                    DataTable repList = new DataTable();


                    // The language code is fixed to "dk" for this layout.
                    string v = "dk";

                    // Rykker
                    ReportDetail Rep = new ReportDetail(null, "DebRykker", null, null, null, v);
                    ReportDetail.ReportExist(Rep.ReportName, Rep.ReportType, Rep.FileInUse, "dk", Rep.OtherLayoutToPDF); //Test for file 

                    // -- Load wait dialog.. -----------------------------------
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + Application.ProductVersion + " ... " + (ToolLib.MyAssemblyInfo.Copyright), 100);
                    _runWaitForm.settext1("Generere Rykker udskrift.", 200);

                    // report / file
                    ReportSYS.Load(Rep.FilePath);
                    designerControl1.Report = ReportSYS;


                    // Firmaoplysninger
                    DataTable F1 = new DataTable("FIRMINFO");
                    F1 = DBFirminfoFunc.GetFirmInfo();


                    // Debitor
                    DataTable Debi = new DataTable("Debitor");
                    // Debi holds the debtor rows for DebitorNr; the payment lookup below runs only
                    // when exactly one row comes back.
                    Debi = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, conn.da);

                    int RykkerType = 0;
                    int.TryParse(_rykkerCode.ToString(), out RykkerType);

                    // DebPosts..
                    DataTable DT1 = new DataTable();
                    // DT1 is read with _startDate only and feeds the primo totals; DT3 is read
                    // with both dates and becomes the report's posting list.
                    DT1 = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, show_open, show_closed, conn.da);

                    // Get trancation within criteria..->
                    DataTable DT3 = new DataTable();
                    DT3 = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, _endDate, show_open, show_closed, conn.da);


                    // kolone til forfaldent beløb.. i rappport valuta og regnskabs valuta..
                    DataColumn ForfaldendeRV = new DataColumn("ForfaldenRV");
                    ForfaldendeRV.DataType = typeof(System.Decimal);
                    ForfaldendeRV.AllowDBNull = true;
                    DT3.Columns.Add(ForfaldendeRV);

                    DataColumn ForfaldendeV = new DataColumn("ForfaldenV");
                    ForfaldendeV.DataType = typeof(System.Decimal);
                    ForfaldendeV.AllowDBNull = true;
                    DT3.Columns.Add(ForfaldendeV);

                    DT3.AcceptChanges();

                    string forfaldenRV = "";
                    string forfaldenV = "";
                    
                    
                    // With no postings in the period, no report is produced and false is returned,
                    // even if DT1 holds a primo balance.
                    if (DT3.Rows.Count > 0)
                    {

                        // Kontoudtog -  primo..
                        if (DT1.Rows.Count > 0)
                        {
                            // primojn..
                            Object ObejctRV = DT1.Compute("Sum(BelobRV)", "");
                            string RV = ObejctRV.ToString();
                            ObejctRV = DT1.Compute("Sum(BelobVAL)", "");
                            string V = ObejctRV.ToString();

                            // forfaldenXX..

                            ObejctRV = DT1.Compute("Sum(BelobRV)", "Closed='False' AND Forfaldsdato<'" + _endDate.AddDays(1).ToShortDateString() + "'");
                            forfaldenRV = ObejctRV.ToString();

                            ObejctRV = DT1.Compute("Sum(BelobVAL)", "Closed='False' AND Forfaldsdato<'" + _endDate.AddDays(1).ToShortDateString() + "'");
                            forfaldenV = ObejctRV.ToString();


                            // The primo row is appended at the end of DT3, so it is the last row
                            // in the loop below, which skips it. Its DBNull Forfaldsdato also
                            // keeps it out of the due-date filters used for the ultimo sums.
                            DataRow DR5 = DT3.NewRow();
                            DR5["Company"] = GlobalVar.ActiveId;
                            DR5["Dato"] = _startDate;
                            DR5["Forfaldsdato"] = DBNull.Value;
                            DR5["BilagsNr"] = 0;
                            DR5["Tekst"] = "Primo " + _startDate.ToShortDateString();
                            DR5["KontoNr"] = DebitorNr;
                            DR5["BelobRV"] = (RV.ToString() != "" ? decimal.Parse(RV) : 0.00m);
                            DR5["MomsbelobRV"] = 0.00m;
                            DR5["Valuta"] = "";
                            DR5["BelobVAL"] = (V.ToString() != "" ? decimal.Parse(V) : 0.00m);
                            DR5["MomsbelobVAL"] = 0.00m;
                            DR5["Kurs"] = 0.00m;
                            DR5["Dim"] = "";
                            DR5["BilagsType"] = 0;
                            DR5["UdligningsID"] = DBNull.Value;
                            DR5["Closed"] = false;

                            // New columns //
                            DR5["ForfaldenRV"] = (forfaldenRV.ToString() != "" ? decimal.Parse(forfaldenRV) : 0.00m);
                            DR5["ForfaldenV"] = (forfaldenV.ToString() != "" ? decimal.Parse(forfaldenV) : 0.00m);


                            DT3.Rows.Add(DR5);
                            DT3.AcceptChanges();
                        }
                        else
                        {
                            // With no earlier postings the primo row is all zero and, unlike the
                            // other branch, has Forfaldsdato set to _startDate, so it matches the
                            // due-date filters below but adds 0 to their sums.
                            DataRow DR5 = DT3.NewRow();
                            DR5["Company"] = GlobalVar.ActiveId;
                            DR5["Dato"] = _startDate;
                            DR5["Forfaldsdato"] = _startDate;
                            DR5["BilagsNr"] = 0;
                            DR5["Tekst"] = "Primo " + _startDate.ToShortDateString();
                            DR5["KontoNr"] = DebitorNr;
                            DR5["BelobRV"] = 0.00m;
                            DR5["MomsbelobRV"] = 0.00m;
                            DR5["Valuta"] = "";
                            DR5["BelobVAL"] = 0.00m;
                            DR5["MomsbelobVAL"] = 0.00m;
                            DR5["Kurs"] = 0.00m;
                            DR5["Dim"] = "";
                            DR5["BilagsType"] = 0;
                            DR5["UdligningsID"] = DBNull.Value;
                            DR5["Closed"] = false;

                            // New columns //
                            DR5["ForfaldenRV"] = 0.00m;
                            DR5["ForfaldenV"] = 0.00m;

                            DT3.Rows.Add(DR5);
                            DT3.AcceptChanges();

                        }

                        // Udregn forfaldent,..

                        foreach (DataRow DR7 in DT3.Rows)
                        {

                            // Each row is handled on its own and the catch is empty, so a row
                            // whose values cannot be read keeps DBNull in the new columns and the
                            // loop goes on. The primo row with DBNull Forfaldsdato fails its date
                            // cast and is left unchanged this way.
                            try
                            {
                                // Only open rows that fall due on or before the end date get an
                                // overdue value. The primo row, the table's last, is skipped.
                                // Example: BelobRV 1000 with UdlignetBelobRV 250 gives 750. A
                                // missing or unparseable amount counts as 0.
                                if (((bool)DR7["Closed"] == false) && ((DateTime)DR7["Forfaldsdato"] < _endDate.AddDays(1)) && DR7 != DT3.Rows[DT3.Rows.Count - 1])
                                {

                                    decimal _belobRV_ = 0.00m;
                                    decimal.TryParse(DR7["BelobRV"].ToString(), out _belobRV_);
                                    decimal _udlignetBelob_RV_ = 0.00m;
                                    decimal.TryParse(DR7["UdlignetBelobRV"].ToString(), out _udlignetBelob_RV_);
                                    decimal _belobVAL_ = 0.00m;
                                    decimal.TryParse(DR7["BelobVAL"].ToString(), out _belobVAL_);
                                    decimal _kurs_ = 100m;
                                    // decimal.TryParse sets _kurs_ to 0 when Kurs is empty or
                                    // unparseable, replacing the initial 100, and a Kurs of 0
                                    // leaves BelobVAL unreduced.
                                    decimal.TryParse(DR7["Kurs"].ToString(), out _kurs_);
                                    // The settled part is in accounting currency; it is taken off
                                    // BelobVAL at the posting's Kurs (per 100), as the statement does.
                                    DR7["ForfaldenRV"] = _belobRV_ - _udlignetBelob_RV_;
                                    // Example: UdlignetBelobRV 750 at Kurs 750 takes 750 / 7.5 =
                                    // 100 off BelobVAL.
                                    DR7["ForfaldenV"] = _belobVAL_ - (_kurs_ != 0 ? _udlignetBelob_RV_ / (_kurs_ / 100) : 0.00m);
                                }
                            }
                            catch
                            {
                            }

                        }

                        DT3.AcceptChanges();

                        // Kontoudtog - ultimo..
                        Object BelobSumRV = DT3.Compute("Sum(BelobRV)", "");
                        string belobRV = BelobSumRV.ToString();
                        BelobSumRV = DT3.Compute("Sum(BelobVAL)", "");
                        string belobVAL = BelobSumRV.ToString();

                        // This open due sum uses BelobRV, not the computed ForfaldenRV column, and
                        // the primo row is either left out by the filter or adds 0. DT1's open due
                        // total is then added, so open due period rows of 500 plus forfaldenRV 300
                        // give 800; an empty text from either sum parses to 0.
                        BelobSumRV = DT3.Compute("Sum(BelobRV)", "Closed='False' AND Forfaldsdato<'" + _endDate.AddDays(1).ToShortDateString() + "'");
                        decimal forfalden1RV = 0.00m;
                        decimal.TryParse(BelobSumRV.ToString(), out forfalden1RV);

                        decimal forfalden2RV = 0.00m;
                        decimal.TryParse(forfaldenRV, out forfalden2RV);
                        string forfaldenRV1 = (forfalden1RV + forfalden2RV).ToString();

                        // The same sum is taken in BelobVAL; the result is held in forfaldenRV2
                        // and becomes the ultimo row's ForfaldenV.
                        BelobSumRV = DT3.Compute("Sum(BelobVAL)", "Closed='False' AND Forfaldsdato<'" + _endDate.AddDays(1).ToShortDateString() + "'");
                        decimal forfaldenV1 = 0.00m;
                        decimal.TryParse(BelobSumRV.ToString(), out forfaldenV1);

                        decimal forfaldenV2 = 0.00m;
                        decimal.TryParse(forfaldenV, out forfaldenV2);
                        string forfaldenRV2 = (forfaldenV1 + forfaldenV2).ToString();



                        // The ultimo row is dated the day after _endDate and appended last, after
                        // the primo row.
                        DataRow DR6 = DT3.NewRow();
                        DR6["Company"] = GlobalVar.ActiveId;
                        DR6["Dato"] = _endDate.AddDays(1);
                        DR6["Forfaldsdato"] = _endDate.AddDays(1);
                        DR6["BilagsNr"] = 0;
                        DR6["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                        DR6["KontoNr"] = DebitorNr;
                        DR6["BelobRV"] = (belobRV.ToString() != "" ? decimal.Parse(belobRV) : 0.00m);
                        DR6["MomsbelobRV"] = 0.00m;
                        DR6["Valuta"] = "";
                        DR6["BelobVAL"] = (belobVAL.ToString() != "" ? decimal.Parse(belobVAL) : 0.00m);
                        DR6["MomsbelobVAL"] = 0.00m;
                        DR6["Kurs"] = 0.00m;
                        DR6["Dim"] = "";
                        DR6["BilagsType"] = 0;
                        DR6["UdligningsID"] = DBNull.Value;
                        DR6["Closed"] = false;

                        // New columns //
                        DR6["ForfaldenRV"] = (forfaldenRV1.ToString() != "" ? decimal.Parse(forfaldenRV1) : 0.00m);
                        DR6["ForfaldenV"] = (forfaldenRV2.ToString() != "" ? decimal.Parse(forfaldenRV2) : 0.00m);


                        DT3.Rows.Add(DR6);
                        DT3.AcceptChanges();

                        // These defaults stay when the debtor has no IndBetalingsId, so
                        // BetalingsId is then passed to the layout as an empty string.
                        int _paymentTypeId = -1;    /* none */
                        string _debIndbet = "";
                        string _debNo = "";
                        string _obstatus = "0";
                        string _bbetalingsId = "";

                        // Zero or several debtor rows also skip the payment lookup.
                        if (Debi.Rows.Count == 1)
                        {
                            if (Debi.Rows[0]["IndBetalingsId"].ToString() != "")
                            {
                                // Indbetalinger
                                _paymentTypeId = int.Parse(Debi.Rows[0]["IndBetalingsId"].ToString());
                                _debIndbet = Debi.Rows[0]["DebitorNr"].ToString();
                                _obstatus = "0";    /* død */

                                // BetalingsId
                                _bbetalingsId = GlobalFunctionsFunc.GetPaymentMethodID(_paymentTypeId, _debIndbet, _obstatus);
                            }

                        }
                            


                        // Debi is registered even when it is empty; all three names must match the
                        // layout's data sources.
                        ReportSYS.RegisterData(Debi, "Debitor");
                        ReportSYS.RegisterData(DT3, "Debitorsposter");
                        ReportSYS.RegisterData(F1, "Firmaoplysninger");


                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Debitor").Enabled = true;
                        ReportSYS.GetDataSource("Debitorsposter").Enabled = true;

                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        // Opgjort carries the end date as short date text in the current culture,
                        // and GebyrBelob carries the caller's amount unchanged.
                        ReportSYS.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                        ReportSYS.SetParameterValue("BetalingsId", _bbetalingsId);
                        ReportSYS.SetParameterValue("GebyrBelob", _gebyrAmount);


                        // When print_dialog is true, the print settings loaded with the layout are
                        // left as they are.
                        if (print_dialog == false)
                        {
                            ReportSYS.PrintSettings.Printer = RepDetail.RaportDefaultPrinter;
                            ReportSYS.PrintSettings.ShowDialog = false;
                        }


                        ReportSYS.DoublePass = true;
                        designerControl1.RefreshLayout();
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();


                        // Output report to..
                        OutPutReport(ReportSYS, OutputTo, RepDetail);

                        ReportSYS.Dispose();

                        return true;
                    }
                    else
                    {
                        // The empty-period exit closes the wait form the same way as the success
                        // path before returning false.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        return false;
                    }
                }
                catch (Exception e1)
                {
                    // Exceptions from the queries, the row building, the payment lookup or output
                    // end here, after which the using block disposes the connection.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    MessageBox.Show("Fejl: " + e1.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintDebKontoudtogRykker (#DebKontoudtogRykker)", e1, "");
                    return false;

                }
            }
        }

    }
}
