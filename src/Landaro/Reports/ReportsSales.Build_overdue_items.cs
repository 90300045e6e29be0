/*
 * Builds and outputs FastReport reports for the sales area: overdue items for debtors or
 * creditors, debtor labels, a debtor's sales specifics and a debtor balance list with overdue
 * amounts. Each Print_ method asks the user for output target and copy count, stores the choice in
 * GlobalVar.PrintOutputTo and GlobalVar.PrintCopies, loads the report layout, and lets the
 * matching Build_ method register data tables and parameters on the same Report before it is sent
 * to output. Build_ methods return false when they find no data, and the caller then disposes the
 * report. A shared _runWaitForm field holds the progress window, and each Print_ catch block
 * closes it if it is still set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters.Parameters;
//using Landaro.Parameters.Parameters; (no such namespace)
using Landaro.Utilities;
using Landaro.Utilities.CheckValues;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using FastReport;
using FastReport.Data;
using FastReport.Design.StandardDesigner;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
      /// <summary>
      /// Fills fast_report with one row per debtor or creditor ("objects"), the posts of the period
      /// ("items") and company data, adding a balance up to sel_date and an overdue balance to each
      /// row. Returns false and shows a message when no accounts or no posts are found; a _type
      /// other than "debitor" or "kreditor" ends in the no-accounts message because the table stays
      /// empty.
      /// </summary>
      public static bool Build_overdue_items(string _type, DateTime sel_date, string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, bool UseStartDate, DateTime StartDate, bool ActiveOnly, string report_lang, ref Report fast_report)
      {
        bool ret_bool = true;
        DesignerControl Designer = new DesignerControl();

        // One connection is opened here, and its data adapter is passed to both lookups, so
        // accounts and posts are read through the same connection.
        using (db_conn conn = new db_conn())
          {
            System.Data.DataTable dataTable = new DataTable();
            System.Data.DataTable dtTblProduct_logfile = new DataTable();

            // With no start date the period begins at DateTime.MinValue, so every post up to
            // sel_date is fetched.
            if (UseStartDate == false)
              StartDate = DateTime.MinValue;
            
            // The type check ignores case, so "Debitor" and "DEBITOR" both take this branch.
            if (_type.ToLower() == "debitor")
              {
                dataTable = db_debitor_func.get_debitor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from,
                  sel_product_group_to, ActiveOnly, conn.da, 0.00M);
                // Posts for all accounts in the period are fetched in one call and split per
                // account inside the loop below.
                dtTblProduct_logfile = db_debitorpost_func.get_all_debitor_posts_in_period(StartDate, sel_date, conn.da);
                // Renaming the key column to "Nr" lets the loop and the report layout read the
                // account number the same way for both types.
                dataTable.Columns["DebitorNr"].ColumnName = "Nr";
              }
            else if (_type.ToLower() == "kreditor")
              {
                dataTable = db_creditor_func.get_creditor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from,
                  sel_product_group_to, ActiveOnly, conn.da, 0.00M);
                dtTblProduct_logfile = db_creditorpost_func.get_all_creditor_posts_in_period(StartDate, sel_date, conn.da);
                dataTable.Columns["KreditorNr"].ColumnName = "Nr";
              }

            if (dataTable.Rows.Count != 0)
              {
                if (dtTblProduct_logfile.Rows.Count != 0)
                  {
                    // The wait form is kept in the shared field so a caller's catch block can
                    // close it if the loop throws.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere UDSKRIFT.", 200);

                    // Both computed columns are added empty and set to 0 for each row before its
                    // posts are summed.
                    dataTable.Columns.Add("Forfalden_Saldo", typeof(decimal));
                    dataTable.Columns.Add("Saldo", typeof(decimal));
                    int counter = 0;
                    foreach (DataRow row in dataTable.Rows)
                      {
                        System.Data.DataTable dt_logfile = new DataTable();
                        string debitor_nr = row["Nr"].ToString();

                        // counter++ passes the value before incrementing, so the first account
                        // reports 0 of the row count.
                        wait_form.set_counter(counter++, dataTable.Rows.Count, ref _runWaitForm, _type.ToUpper() + ": (", ")");

                        if (_type.ToLower() == "debitor")
                          {
                            DataView view = new DataView(dtTblProduct_logfile);
                            view.RowFilter = "KontoNr = '" + debitor_nr + "'";
                            // ToTable copies the filtered rows into a new table, so changes made
                            // to dt_logfile rows below do not reach dtTblProduct_logfile, which is
                            // the table registered as "items".
                            dt_logfile = view.ToTable();
                          }
                        else if (_type.ToLower() == "kreditor")
                          {
                            DataView view = new DataView(dtTblProduct_logfile);
                            view.RowFilter = "KontoNr = '" + debitor_nr + "'";
                            dt_logfile = view.ToTable();
                          }

                        // Starting at 0 lets the sums below read the running value back from the
                        // row; an account with no posts keeps 0 in both columns.
                        row["Saldo"] = 0.00M;
                        row["Forfalden_Saldo"] = 0.00M;

                        foreach (DataRow row_logfile in dt_logfile.Rows)
                          {
                            DateTime Dato_logfile;
                            DateTime Forfaldsdato_logfile;
                            // A date that fails to parse leaves DateTime.MinValue, which is
                            // earlier than any sel_date, so such a post counts toward Saldo.
                            DateTime.TryParse(row_logfile["Dato"].ToString(), out Dato_logfile);
                            DateTime.TryParse(row_logfile["Forfaldsdato"].ToString(), out Forfaldsdato_logfile);

                            // Saldo sums BelobRV of every post dated on or before sel_date, closed
                            // or not. Convert.ToDecimal throws on text that is not a number,
                            // whereas the overdue sum below uses TryParse and treats such text as
                            // 0.
                            if (Dato_logfile <= sel_date)
                              row["Saldo"] = Convert.ToDecimal(row["Saldo"].ToString()) + Convert.ToDecimal(row_logfile["BelobRV"].ToString());

                            // A due date that is empty or unparsable comes out as
                            // DateTime.MinValue; the post's own date is used instead, so a post
                            // dated after sel_date with no due date is not counted as overdue.
                            if (Forfaldsdato_logfile == new DateTime(1, 1, 1, 0, 0, 0, 0))
                              {
                                //Forfald kan ikke være nul
                                row_logfile["Forfaldsdato"] = Dato_logfile;
                                Forfaldsdato_logfile = Dato_logfile;
                              }

                            // A Closed value that bool.TryParse cannot read leaves false, so the
                            // post is treated as open.
                            bool Closed_logfile = false;
                            bool.TryParse(row_logfile["Closed"].ToString(), out Closed_logfile);

                            // Only posts due on or before sel_date reach the overdue sum. For
                            // example, with sel_date at month end, a post due the next day adds to
                            // Saldo but not to Forfalden_Saldo.
                            if (Forfaldsdato_logfile <= sel_date)
                              {
                                decimal OutAmout;
                                OutAmout = 0.00M;
                                // The running overdue total is read back from the row, which was
                                // set to 0 above for the first post.
                                decimal.TryParse(row["Forfalden_Saldo"].ToString(), out OutAmout);
                                decimal AmountRV;
                                AmountRV = 0.00M;
                                decimal.TryParse(row_logfile["BelobRV"].ToString(), out AmountRV);
                                decimal AmountOutRV;
                                AmountOutRV = 0.00M;
                                decimal.TryParse(row_logfile["UdlignetBelobRV"].ToString(), out AmountOutRV);

                                // An open post that is partly settled adds only its remainder. For
                                // example, BelobRV 1000 with UdlignetBelobRV 400 adds 600. When
                                // the settled amount equals the full amount, nothing is added.
                                // Closed posts add nothing either way.
                                if (!(AmountOutRV == AmountRV) && Closed_logfile == false)
                                  row["Forfalden_Saldo"] = OutAmout + AmountRV - AmountOutRV;
                                else if (Closed_logfile == false)
                                  row["Forfalden_Saldo"] = OutAmout + AmountRV - AmountOutRV;
                              }


                          }

                        // The summed Saldo is parsed and stored again as decimal; if parsing fails
                        // the column is set to 0.
                        decimal Saldo;
                        Saldo = 0.00M;
                        decimal.TryParse(row["Saldo"].ToString(), out Saldo);
                        row["Saldo"] = Saldo;

                        decimal Forfalden;
                        Forfalden = 0.00M;
                        decimal.TryParse(row["Forfalden_Saldo"].ToString(), out Forfalden);

                      }

                    DataView view_period_debtor_no = new DataView(dtTblProduct_logfile);
                    view_period_debtor_no.RowFilter = "KontoNr = '" + sel_product_from + "' AND Closed = 0";
                    DataTable dt_period_debtor_no = view_period_debtor_no.ToTable();

                    // The wait form is closed before the report data is registered, since the
                    // per-account work is done.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    //Setting parameters for report!
                    fast_report.SetParameterValue("sel_type", _type.ToUpper());
                    // StartDate is passed as adjusted above, so the report sees DateTime.MinValue
                    // when UseStartDate is false.
                    fast_report.SetParameterValue("sel_date", sel_date);
                    fast_report.SetParameterValue("UseStartDate", UseStartDate);
                    fast_report.SetParameterValue("StartDate", StartDate);

                    //Company data
                    System.Collections.Generic.List<FIRMINFO> list = new System.Collections.Generic.List<FIRMINFO>();
                    // Company data is wrapped in a one-item list so ListConverter can turn it into
                    // a one-row table for the report.
                    list.Add(InMemoryLists.CompanyInfo());

                    // The names given to RegisterData are the data source names that GetDataSource
                    // looks up below.
                    fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(list), "Firmaoplysninger");
                    fast_report.RegisterData(dataTable, "objects");
                    fast_report.RegisterData(dtTblProduct_logfile, "items");

                    // A registered data source must be enabled before the report can use it, so
                    // each one is switched on here.
                    fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    fast_report.GetDataSource("objects").Enabled = true;
                    fast_report.GetDataSource("items").Enabled = true;
                  }
                else
                  {
                    // Accounts were found but the period had no posts, so the report is not built.
                    ret_bool = false;
                    LandaroMessageBox.Show(_type + "poster", "Der blev ikke fundet nogen " + _type + " poster", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  }
              }
            else
              {
                ret_bool = false;
                LandaroMessageBox.Show(_type, "Der blev ikke fundet nogen " + _type + "er", MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
          }

        return ret_bool;
      }
      /// <summary>
      /// Asks the user for output and copies, loads the label layout and, when Build_Deb_labels
      /// accepts debitor_list, sends the report to output. Returns true only when output is
      /// started; cancelling, an empty list or an exception returns false.
      /// </summary>
      public bool Print_Deb_labels(ReportDetailData RepDetail, DataTable debitor_list, bool print_dialog, string report_lang)
      {
        Report fast_report = new Report();
        DesignerControl Designer = new DesignerControl();

        try
          {
            DBReports drm = new DBReports();
            DataTable FIRMA = new DataTable();

            // A null language falls back to "dk" before the layout is looked up.
            if (report_lang == null)
              report_lang = "dk";

            // ReportExist is called with the same arguments as GetReportPath, before the path is
            // read and loaded.
            ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF);

            string Path = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang,
              RepDetail.OtherLayoutToPDF, true);

            PromptPrint pp = new PromptPrint();
            System.Collections.Generic.List<RepOutputType> list = new System.Collections.Generic.List<RepOutputType>();
            list.Add(RepOutputType.RepOutputType_Email);
            list.Add(RepOutputType.RepOutputType_OpenReport);
            list.Add(RepOutputType.RepOutputType_Pdf);
            // The three output types in this list are removed from the choices the dialog offers.
            pp.RemoveFromList = list;
            pp.tbNumberOfCopies.Value = RepDetail.NumCopies;
            // The dialog preselects the copy count stored in RepDetail.
            DialogResult dr = pp.ShowDialog();
            if (dr == DialogResult.OK)
              {
                GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
              }
            else if (dr == DialogResult.Cancel)
              {
                // -1 marks cancellation, and the check below skips loading and output.
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
              }
            else
              {
                // Any dialog result other than OK or Cancel falls back to output type 0 and one
                // copy.
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
              }
            pp.Dispose();

            // The layout is loaded only after the user confirms, so a cancelled dialog never
            // touches the report file.
            if (GlobalVar.PrintOutputTo > -1)
              {
                fast_report.Load(Path);
                Designer.Report = fast_report;

                //Funktionen som bygger rapporten
                if (Build_Deb_labels(debitor_list, print_dialog, report_lang, ref fast_report))
                  {
                    // The layout is refreshed after the build step has registered the data
                    // sources.
                    Designer.RefreshLayout();

                    // The combo box index chosen in the dialog is cast to RepOutputType, so the
                    // list order in the dialog must match the enum values.
                    RepOutputType output_to = (RepOutputType)GlobalVar.PrintOutputTo;
                    if (fast_report != null)
                      {
                        ReportFunctions.OutPutReport_Mdi(fast_report, output_to, RepDetail);
                        return true;
                      }
                    else
                      {
                        return false;
                      }
                  }
                else
                  {
                    // The report is disposed here because it will not be output.
                    fast_report.Dispose();
                    return false;
                  }
              }

            return false;
          }
        catch (Exception ex)
          {

            // A wait form left open by a build step that threw is closed here before the error is
            // shown and logged.
            if (_runWaitForm != null)
              {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
              }
            LandaroMessageBox.Show("Fejl: " + ex.Message);
            // The timestamp passed to the error log has slashes and spaces replaced by underscores
            // and colons removed.
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Deb_labels (#Print_Deb_labels)", ex, "");
            return false;
          }
      }
      /// <summary>
      /// Registers debitor_list as "Debtor" and the company data on fast_report; returns false with
      /// a message when the list has no rows. The table is registered as given, so its columns must
      /// be the ones the label layout expects.
      /// </summary>
      public static bool Build_Deb_labels(DataTable debitor_list, bool print_dialog, string report_lang, ref Report fast_report)
      {
        bool ret_bool = true;
        DesignerControl Designer = new DesignerControl();

        if (debitor_list.Rows.Count != 0)
          {
            // The wait form is shown and closed around the registration only, so it is visible
            // only briefly.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Generere UDSKRIFT.", 200);

            //Company data
            System.Collections.Generic.List<FIRMINFO> list_FIRMINFO = new System.Collections.Generic.List<FIRMINFO>();
            list_FIRMINFO.Add(InMemoryLists.CompanyInfo());

            fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(list_FIRMINFO), "Firmaoplysninger");
            fast_report.RegisterData(debitor_list, "Debtor");

            fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
            fast_report.GetDataSource("Debtor").Enabled = true;


            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

          }
        else
          {
            ret_bool = false;
            LandaroMessageBox.Show("Debitorer", "Der blev ikke fundet nogen debitorer", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }

        return ret_bool;
      }
      /// <summary>
      /// Same prompt, load and output flow as Print_Deb_labels, using Build_deb_sales_specifics to
      /// fill the report for one debtor and date range.
      /// </summary>
      public bool Print_deb_sales_specifics(ReportDetailData RepDetail, string debtor_no, DateTime from_date, DateTime to_date, bool print_dialog, string report_lang)
      {
        Report fast_report = new Report();
        DesignerControl Designer = new DesignerControl();

        try
          {
            DBReports drm = new DBReports();
            DataTable FIRMA = new DataTable();

            if (report_lang == null)
              report_lang = "dk";

            ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF);

            string Path = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang,
              RepDetail.OtherLayoutToPDF, true);
            PromptPrint pp = new PromptPrint();
            System.Collections.Generic.List<RepOutputType> list = new System.Collections.Generic.List<RepOutputType>();
            list.Add(RepOutputType.RepOutputType_Email);
            list.Add(RepOutputType.RepOutputType_OpenReport);
            list.Add(RepOutputType.RepOutputType_Pdf);
            pp.RemoveFromList = list;
            pp.tbNumberOfCopies.Value = RepDetail.NumCopies;
            DialogResult dr = pp.ShowDialog();
            if (dr == DialogResult.OK)
              {
                GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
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
            pp.Dispose();

            // Only a confirmed dialog loads the layout; a cancelled one returns false below
            // without building.
            if (GlobalVar.PrintOutputTo > -1)
              {
                fast_report.Load(Path);
                Designer.Report = fast_report;

                //Funktionen som bygger rapporten
                if (Build_deb_sales_specifics(debtor_no, from_date, to_date, print_dialog, report_lang, ref fast_report))
                  {
                    Designer.RefreshLayout();

                    RepOutputType output_to = (RepOutputType)GlobalVar.PrintOutputTo;
                    if (fast_report != null)
                      {
                        ReportFunctions.OutPutReport_Mdi(fast_report, output_to, RepDetail);
                        return true;
                      }
                    else
                      {
                        return false;
                      }
                  }
                else
                  {
                    fast_report.Dispose();
                    return false;
                  }
              }

            return false;
          }
        catch (Exception ex)
          {

            if (_runWaitForm != null)
              {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
              }
            LandaroMessageBox.Show("Fejl: " + ex.Message);
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_deb_sales_specifics (#Print_deb_sales_specifics)", ex, "");
            return false;
          }
      }
      /// <summary>
      /// Fetches header and line tables for debtor_no between from_date and to_date and registers
      /// them as "headers" and "lines" with the company data. Both tables must have rows; otherwise
      /// it returns false without a message, unlike the other build methods.
      /// </summary>
      public static bool Build_deb_sales_specifics(string debtor_no, DateTime from_date, DateTime to_date, bool print_dialog, string report_lang, ref Report fast_report)
      {
        bool ret_bool = true;
        DesignerControl Designer = new DesignerControl();
        using (db_conn conn = new db_conn())
          {
            System.Data.DataTable dtTblDeb_sales_specifics_headers = new DataTable();
            System.Data.DataTable dtTblDeb_sales_specifics_lines = new DataTable();

            // Headers and lines are read in two separate queries with the same debtor and dates.
            dtTblDeb_sales_specifics_headers = db_debitor_func.get_deb_sales_specifics_headers(debtor_no, from_date, to_date, conn.da);
            dtTblDeb_sales_specifics_lines = db_debitor_func.get_deb_sales_specifics_lines(debtor_no, from_date, to_date, conn.da);

            if (dtTblDeb_sales_specifics_headers.Rows.Count != 0)
              {
                if (dtTblDeb_sales_specifics_lines.Rows.Count != 0)
                  {
                    // The wait form opens and closes before any data work, so nothing runs while
                    // it is shown.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere UDSKRIFT.", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    //Setting parameters for report!
                    fast_report.SetParameterValue("Debtor_no", debtor_no);
                    // The debtor name is taken from the first header row, which the row count
                    // check above guarantees exists.
                    fast_report.SetParameterValue("Debtor_name", dtTblDeb_sales_specifics_headers.Rows[0]["debtor_name"].ToString());
                    fast_report.SetParameterValue("from_date", from_date);
                    fast_report.SetParameterValue("to_date", to_date);

                    //Company data
                    System.Collections.Generic.List<FIRMINFO> list = new System.Collections.Generic.List<FIRMINFO>();
                    list.Add(InMemoryLists.CompanyInfo());

                    fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(list), "Firmaoplysninger");
                    fast_report.RegisterData(dtTblDeb_sales_specifics_headers, "headers");
                    fast_report.RegisterData(dtTblDeb_sales_specifics_lines, "lines");

                    fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    fast_report.GetDataSource("headers").Enabled = true;
                    fast_report.GetDataSource("lines").Enabled = true;
                  }
                else
                  {
                    ret_bool = false;
                  }
              }
            else
              {
                ret_bool = false;
              }

            return ret_bool;
          }
      }
      /// <summary>
      /// Asks for output and copies, then for a list date and currency, loads the balance list for
      /// that date and adds the overdue amount per debtor in standard and in foreign currency
      /// before output. Returns true only when output is started.
      /// </summary>
      public bool PrintDebSaldoList(ReportDetailData RepDetail, int id)
      {
        // The connection stays open for the whole method, because its data adapter is used for the
        // balance list query after both dialogs.
        using (db_conn conn = new db_conn())
          {
            Report fast_report = new Report();
            DesignerControl Designer = new DesignerControl();
            try
              {
                DBReports drm = new DBReports();
                System.Data.DataTable FIRMA = new DataTable();
                // The language is fixed to "dk" here, and the layout is later loaded from
                // RepDetail.FilePath rather than from GetReportPath.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF);

                PromptPrint pp = new PromptPrint();
                System.Collections.Generic.List<RepOutputType> list = new System.Collections.Generic.List<RepOutputType>();
                list.Add(RepOutputType.RepOutputType_Email);
                list.Add(RepOutputType.RepOutputType_OpenReport);
                list.Add(RepOutputType.RepOutputType_Pdf);
                pp.RemoveFromList = list;
                pp.tbNumberOfCopies.Value = RepDetail.NumCopies;
                // The dialog caption is set only in this method.
                pp.Text = "Saldoliste - salg";

                DialogResult dr = pp.ShowDialog();
                if (dr == DialogResult.OK)
                  {
                    GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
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
                pp.Dispose();

                // The second dialog for date and currency is shown only when the first one was not
                // cancelled.
                if (GlobalVar.PrintOutputTo > -1)
                  {
                    RepOutputType output_to = (RepOutputType)GlobalVar.PrintOutputTo;
                    select_date_currency sdc = new select_date_currency();
                    // The date picker starts at today and is editable, so the user can pick
                    // another list date.
                    sdc.dtpList_date.DateTime = DateTime.Today;
                    sdc.dtpList_date.ReadOnly = false;
                    DialogResult dr_sdc = sdc.ShowDialog();
                    if (dr_sdc == DialogResult.OK)
                      {
                        // The chosen date is read before the dialog is disposed.
                        DateTime _toDate = sdc.selected_full_date;
                        sdc.Dispose();
                        string curr_curr = sdc.selected_currency;

                        fast_report.Load(RepDetail.FilePath);
                        Designer.Report = fast_report;
                        // The balance list for the chosen date and currency is read through the
                        // method's connection.
                        DataTable dtTblDebitorSaldo = db_debitor_func.get_debitor_saldo_list(_toDate, curr_curr, conn.da);
                        DataColumn column;
                        // Both overdue columns default to 0 and allow null, so each row has a
                        // decimal value before the loop fills it.
                        column = new System.Data.DataColumn("Forfalden");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.AllowDBNull = true;
                        column.DefaultValue = 0.00M;
                        dtTblDebitorSaldo.Columns.Add(column);

                        column = new System.Data.DataColumn("Forfalden_VAL");
                        column.DataType = System.Type.GetType("System.Decimal");
                        column.AllowDBNull = true;
                        column.DefaultValue = 0.00M;
                        dtTblDebitorSaldo.Columns.Add(column);
                        // AcceptChanges marks the table unchanged after the schema change, before
                        // the values are written.
                        dtTblDebitorSaldo.AcceptChanges();

                        //Calc overdue    
                        _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                        // The wait form counts debtors as their overdue amounts are calculated.
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Beregner forfald debitor ");

                        // Posts and settlements are read through Entity Framework with a
                        // connection string from EF_Tools, separately from the db_conn above.
                        using (LandaroStdDirectoriesEntities _context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                          {

                            // Only posts of the active company that are both dated and due before
                            // the list date are loaded; a post dated or due on the list date
                            // itself is left out because the comparisons are strict.
                            List<Debpost> DtTable_Debpost = _context.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.Dato < _toDate && w.Forfaldsdato < _toDate).ToList();
                            // Settlements are limited to the active company, PostType 0 and
                            // Ophaevet false, and loaded once for all debtors.
                            List<Udligninger> dtTblUdligninger_Debt = _context.Udligninger.Where(w => w.Company == GlobalVar.ActiveId && w.PostType == 0 && w.Ophaevet == false).ToList();

                            int ii = 0;
                            // ii is incremented before the counter call, so the first debtor shows
                            // as 1.
                            foreach (DataRow row in dtTblDebitorSaldo.Rows)
                              {
                                ii = ii + 1;
                                wait_form.set_counter(ii, dtTblDebitorSaldo.Rows.Count,
                                  ref _runWaitForm, "Beregner forfald på debitor ", "");

                                decimal amount = 0.00M;
                                decimal amountVAL = 0.00M;

                                string CustomerNo = row["DebitorNr"].ToString();

                                // Each debtor's posts and settlements are picked from the
                                // in-memory lists by KontoNr, with no further database query per
                                // row.
                                List<Debpost> DtTable_Debpost_ToCalc = DtTable_Debpost.Where(w => w.KontoNr == CustomerNo).ToList();
                                List<Udligninger> dtTblUdligninger_Debt_ToCalc = dtTblUdligninger_Debt.Where(w => w.KontoNr == CustomerNo).ToList();

                                // amount and amountVAL start at 0 for each debtor and are filled
                                // by reference, in standard currency and in the chosen currency.
                                SalesFunctions.CalculateForfaldDebitor_new(CustomerNo, _toDate, curr_curr, ref amount, ref amountVAL,
                                  DtTable_Debpost_ToCalc, dtTblUdligninger_Debt_ToCalc);

                                // Posts already handed to a debtor are removed from the shared
                                // lists, so later debtors filter over fewer items; no post or
                                // settlement is used for two debtors because KontoNr matches only
                                // one.
                                foreach (var item in DtTable_Debpost_ToCalc)
                                  {
                                    DtTable_Debpost.Remove(item);

                                  }

                                foreach (var item in dtTblUdligninger_Debt_ToCalc)
                                  {
                                    dtTblUdligninger_Debt.Remove(item);
                                  }


                                // The results go into the columns added above, in the row for this
                                // debtor.
                                row["Forfalden"] = amount;
                                row["Forfalden_VAL"] = amountVAL;

                              }

                          }

                        // AcceptChanges again leaves the filled rows in the unchanged state before
                        // the table is registered.
                        dtTblDebitorSaldo.AcceptChanges();

                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();

                        // DoublePass makes FastReport prepare the report twice, so the layout can
                        // use values that are only known after a full pass.
                        fast_report.DoublePass = true;
                        fast_report.SetParameterValue("pTilPeriode", _toDate.Date);
                        // An empty or null currency from the dialog falls back to the company's
                        // standard currency for the "currency" parameter, while "std_currency"
                        // always gets the standard currency.
                        string rep_curr = GlobalVar.ActiveStdValuta;
                        if (!string.IsNullOrEmpty(curr_curr)) rep_curr = curr_curr;
                        fast_report.SetParameterValue("currency", rep_curr);
                        fast_report.SetParameterValue("std_currency", GlobalVar.ActiveStdValuta);

                        //Company data
                        System.Collections.Generic.List<FIRMINFO> firm_list = new System.Collections.Generic.List<FIRMINFO>();
                        firm_list.Add(InMemoryLists.CompanyInfo());

                        fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(firm_list), "Firmaoplysninger");
                        fast_report.RegisterData(dtTblDebitorSaldo, "DebitorSaldoliste");
                        fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                        fast_report.GetDataSource("DebitorSaldoliste").Enabled = true;
                        // The connection string is passed as a report parameter alongside the
                        // registered tables.
                        fast_report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                        Designer.RefreshLayout();
                        if (fast_report != null)
                          {
                            ReportFunctions.OutPutReport_Mdi(fast_report, output_to, RepDetail);
                            return true;
                          }
                        else
                          {
                            return false;
                          }

                      }
                    sdc.Dispose();
                    return false;
                  }

                return false;
              }
            catch (Exception ex)
              {
                // The wait form is closed if it was opened, and the report is disposed before the
                // error is shown and logged.
                if (_runWaitForm != null)
                  {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                  }
                fast_report.Dispose();
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintDebSaldoList (#DebSaldoList)", ex, "");
                return false;
              }
          }
      }

    }

}
