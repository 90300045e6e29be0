/*
 * Builds and outputs FastReport documents from database tables: a creditor purchase document, an
 * overdue-items list for debtors or creditors, product labels with and without a computed price,
 * and a sales journal. Each method loads a report layout, fills plain DataTables through the
 * data-access helpers, and registers them under the names the layout expects. Each then enables
 * those sources, sets parameters and either returns the report or hands it to OutPutReport. They
 * share the _runWaitForm field for progress display and GlobalVar.PrintOutputTo/PrintCopies for
 * the chosen output. The two Print methods that prompt write those globals first, and the label
 * methods only read them.
 */
using FastReport;
using System;
using Landaro.DAL;
using Landaro.Utilities;
using System.Windows.Forms;
using FastReport.Export.Image;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using System.Data.Common;
using ToolLib;
using SettingsLib;
using SplashScreen;
using FastReport.Utils;
using FastReport.Export.Html;
using GlobalFormLib;
using FastReport.Data;
using FastReport.Design.StandardDesigner;
using System.Linq;
using FastReport.Export.Zpl;
using Landaro.DAL.DataSets;
using MenuLib;

namespace Landaro.Reports
{
  public partial class report_classes
  {
      #region Print_kretors_dokuments
      /// <summary>
      /// Returns a loaded but unprepared report for the purchase document held in the temporary
      /// tables under FakHvd_tmp_id, or null. Null comes back when no creditor row is found or any
      /// step throws. The caller must prepare or output the returned report and dispose it. The
      /// layout is located from _repName and report_lang through a fresh ReportDetail rather than
      /// from RepDetail.
      /// </summary>
      public Report Build_KrePurchDoc(ReportDetail RepDetail, int FakHvd_tmp_id, int _tilbudsNr, int numberofcopies, string report_lang, string doc_title, string _repName)
      {
          // The connection is opened for the whole method but the lookups below go through their
          // own helpers rather than conn.
          using (db_conn conn = new db_conn())
          {

              DesignerControl designer1 = new DesignerControl();
              Report report1 = new Report(); 

              try
              {
                  String ReportPath = "";
                  RepOutputType rep_output = (RepOutputType)GlobalVar.PrintOutputTo;
                  DBReports db_rep = new DBReports();
                  DataTable dt_Instr = new DataTable();

                  // The layout is resolved by report name and language only; FilePath from this
                  // lookup is the default path.
                  ReportDetail GetRepDetail = new ReportDetail(null, _repName, null, null, null, report_lang);
                  ReportPath = GetRepDetail.FilePath;

                  // With OtherLayoutToPDF set, the path is recomputed through GetReportPath with
                  // its last flag true; otherwise the FilePath already read is kept. ReportExist
                  // runs first in both branches so the file check happens before the path is used.
                  if (GetRepDetail.OtherLayoutToPDF)
                  {
                      ReportDetail.ReportExist(GetRepDetail.ReportName, GetRepDetail.ReportType, GetRepDetail.FileInUse, report_lang, GetRepDetail.OtherLayoutToPDF, true);
                      ReportPath = ReportDetail.GetReportPath(GetRepDetail.ReportName, GetRepDetail.ReportType, GetRepDetail.FileInUse, report_lang, GetRepDetail.OtherLayoutToPDF, true);
                  }
                  else if (!GetRepDetail.OtherLayoutToPDF)
                  {
                      ReportDetail.ReportExist(GetRepDetail.ReportName, GetRepDetail.ReportType, GetRepDetail.FileInUse, report_lang, GetRepDetail.OtherLayoutToPDF, false);
                      ReportPath = GetRepDetail.FilePath;
                  }
                   

                  // The wait form is shown before the layout loads and closed on every exit path
                  // below, including the catch.
                  _runWaitForm = new CWaitFormSmall();
                  _runWaitForm.Show();
                  _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                  _runWaitForm.settext1("Generere udskrift.", 200);

                  report1.Load(ReportPath);
                  designer1.Report = report1;
 
                  DataTable dtFirmInfo = new DataTable("FIRMINFO");
                  dtFirmInfo = DBFirminfoFunc.GetFirmInfo();

                  DataTable dtHead = new DataTable("PurchTable_TMP");
                  dtHead = DBPurchFunc.GetPurchTable_TMP_ById(FakHvd_tmp_id);

                  DataTable dtLines = new DataTable("PurchLine_TMP");
                  dtLines = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(FakHvd_tmp_id);

                  DataTable dt_Countries = new DataTable("Countries");
                  dt_Countries = DBLandFunc.GetAllCountries();

                  DataTable dtKredInfo = new DataTable("Kreditor");

                  // The creditor number comes from FakKundeNr only when the head lookup yields
                  // exactly one row. If reading it throws, or there are zero or several rows, the
                  // empty-number lookup is used instead. The report is built only if the final
                  // lookup returns at least one row.
                  if (dtHead.Rows.Count == 1)
                  {
                      try
                      {
                          dtKredInfo = DBKreditorFunc.GetKreditorByKreditorNumber(dtHead.Rows[0]["FakKundeNr"].ToString());
                      }
                      catch
                      {
                          dtKredInfo = DBKreditorFunc.GetKreditorByKreditorNumber("");
                      }
                  }
                  else
                  {
                      dtKredInfo = DBKreditorFunc.GetKreditorByKreditorNumber("");
                  }

                  // The five names registered here must match the data source names inside the
                  // layout, or GetDataSource returns nothing and setting Enabled throws into the
                  // catch below.
                  if (dtKredInfo.Rows.Count > 0)
                  {
                      report1.RegisterData(dtFirmInfo, "Firmaoplysninger");
                      report1.RegisterData(dtHead, "Fakturahoved");
                      report1.RegisterData(dtLines, "Fakturalinjer");
                      report1.RegisterData(dtKredInfo, "Kreditor");
                      report1.RegisterData(dt_Countries, "Countries");

                      report1.GetDataSource("Firmaoplysninger").Enabled = true;
                      report1.GetDataSource("Fakturahoved").Enabled = true;
                      report1.GetDataSource("Fakturalinjer").Enabled = true;
                      report1.GetDataSource("Kreditor").Enabled = true;
                      report1.GetDataSource("Countries").Enabled = true;

                      // Names printed on each copy: the first copy gets no name, the second the
                      // document title (empty when doc_title is null), and the third the title
                      // followed by " KOPI".
                      report1.PrintSettings.CopyNames = new string[] { null, doc_title ?? "", doc_title + " KOPI" };

                      // DocType is the title with its first character upper-cased, e.g. "faktura"
                      // becomes "Faktura"; TilbudNr is the number as text.
                      report1.SetParameterValue("DocType", ToolCase.FirstCharToUpper(doc_title));
                      report1.SetParameterValue("TilbudNr", _tilbudsNr.ToString());

                     
                      // Two-pass preparation lets the layout use values known only after a first
                      // pass, such as the total page count.
                      report1.DoublePass = true;


                      designer1.RefreshLayout();

                      _runWaitForm.CloseWaitForm(200);
                      _runWaitForm.Dispose();
                      return report1;
                  }
                  else
                  {
                      // No creditor found: the wait form is closed and null is returned, so
                      // callers must check for null before printing.
                      _runWaitForm.CloseWaitForm(200);
                      _runWaitForm.Dispose();
                      report1.Dispose();
                      report1.Clear();
                      report1 = null;
                      return report1;
  
                  }
              }
              catch (System.Exception ex)
              {
                  // The wait form may not exist yet if the failure happened before it was shown,
                  // hence the null and disposed check.
                  if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                  {
                      _runWaitForm.CloseWaitForm(200);
                      _runWaitForm.Dispose();
                  }
                  System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
                  // The second argument is the current time as text with slashes and spaces turned
                  // into underscores and colons removed.
                  Log_files.Error_log_email(Mail_err_type.TryCatch, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_KrePurchDoc (#Build_KrePurchDoc)", ex);
                  report1.Dispose();
                  report1.Clear();
                  report1 = null;
                  return report1;
              }

             
          }
      }

      #endregion

      //When _type = debitor & kreditor
      public bool Print_overdue_items(ReportDetail RepDetail, string _type, DateTime sel_date, string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, string report_lang)
      {
          Report report1 = new Report();
          DesignerControl designer1 = new DesignerControl();
          

          //Ensure that there is a value for the filters
          if (string.IsNullOrEmpty(sel_product_from) && !string.IsNullOrEmpty(sel_product_to))
              sel_product_from = sel_product_to;
          // Paired with the check above: a range given at only one end collapses to that single
          // value, e.g. from "" and to "500" become "500".."500"; when both ends are empty they
          // stay empty.
          if (string.IsNullOrEmpty(sel_product_to) && !string.IsNullOrEmpty(sel_product_from))
              sel_product_to = sel_product_from;

          if (string.IsNullOrEmpty(sel_product_group_from) && !string.IsNullOrEmpty(sel_product_group_to))
              sel_product_group_from = sel_product_group_to;
          if (string.IsNullOrEmpty(sel_product_group_to) && !string.IsNullOrEmpty(sel_product_group_from))
              sel_product_group_to = sel_product_group_from;

          

          try
          {
              DBReports db_rep = new DBReports();
              DataTable dt_Instr = new DataTable();
             
              // A null language falls back to "dk" for locating the layout.
              if (report_lang == null)
                  report_lang = "dk";
              
              // ReportExist is called with its last flag false, while the path is then read with
              // true.
              ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
              string ReportPath = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);

              // The copies box starts at RepDetail.NumCopies; the dialog result decides the shared
              // output settings below.
              PromptPrint fm_prompt_print = new PromptPrint(false);
              fm_prompt_print.tbNumberOfCopies.Value = RepDetail.NumCopies;
              DialogResult DR_prompt_print = fm_prompt_print.ShowDialog();
              if (DR_prompt_print == DialogResult.OK)
              {
                  // OK stores the selected output index and copy count in GlobalVar, where later
                  // steps and other methods read them.
                  GlobalVar.PrintOutputTo = fm_prompt_print.cbPrintTypeOutput.SelectedIndex;
                  GlobalVar.PrintCopies = (int)fm_prompt_print.tbNumberOfCopies.Value;
              }
              else if (DR_prompt_print == DialogResult.Cancel)
              {
                  // Cancel marks both settings as -1, which the check below treats as "do not
                  // print".
                  GlobalVar.PrintOutputTo = -1;
                  GlobalVar.PrintCopies = -1;
              }
              else
              {
                  // Any other dialog result falls back to output index 0 with one copy.
                  GlobalVar.PrintOutputTo = 0;
                  GlobalVar.PrintCopies = 1;
              }
              fm_prompt_print.Dispose();
              
              // Only a non-negative output index continues; Cancel returns false without loading
              // the layout.
              if (GlobalVar.PrintOutputTo > -1)
              {
                  report1.Load(ReportPath);
                  designer1.Report = report1;

                  // Build_overdue_items fills and registers the data on report1 through the ref
                  // parameter; the language argument is passed as the fixed "dk". A false result
                  // means no matching accounts or posts, and a message has already been shown.
                  if (Build_overdue_items(_type, sel_date, sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, "dk", ref report1))
                  {

                      designer1.RefreshLayout();
                      if (report1 != null)
                      {
                          // The output index chosen in the dialog is cast to RepOutputType, e.g. 0
                          // selects the first enum member.
                          RepOutputType rep_output = (RepOutputType)GlobalVar.PrintOutputTo;
                          OutPutReport(report1, rep_output, RepDetail);
                          report1.Dispose();

                          return true;
                      }
                      else
                          return false;
                  }
                  else
                  {
                      report1.Dispose();
                      return false;
                  }
              }
              else
                  return false;
          }
          catch (System.Exception ex)
          {
              // Any exception shows the message, is logged, and yields false.
              _runWaitForm.CloseWaitForm(200);
              _runWaitForm.Dispose();
              System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
              Log_files.Error_log_email(Mail_err_type.TryCatch, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_overdue_items (#Print_overdue_items)", ex);
              return false;
          }

          
      }

      //When _type = debitor & kreditor
      public static bool Build_overdue_items(string _type, DateTime sel_date, string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, string report_lang, ref Report fast_report)
      {
          // Static, so _runWaitForm used below is necessarily a static field shared with the
          // instance methods. Returns true only when both accounts and posts are found and data
          // has been registered. _type must be "debitor" or "kreditor" in any case. Any other
          // value leaves dtObjects as an empty table, so the "none found" message is shown and
          // false returned.
          bool return_bool = true;
          DesignerControl designer1 = new DesignerControl();
          // The helpers take conn.da, so the connection must stay open until both tables are read.
          using (db_conn conn = new db_conn())
          {

              DataTable dtFirmInfo = new DataTable("FIRMINFO");
              dtFirmInfo = DBFirminfoFunc.GetFirmInfo();

              DataTable dtObjects = new DataTable();
              DataTable dtItems = new DataTable();

              // Accounts are filtered by product and product-group ranges. Posts are all those
              // dated from DateTime.MinValue to sel_date, i.e. every post up to the selected date.
              if (_type.ToLower() == "debitor")
              {
                  dtObjects = db_debitor_func.get_debitor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, conn.da);
                  dtItems = db_debitorpost_func.get_all_debitor_posts_in_period(DateTime.MinValue, sel_date, conn.da);
                  // Renaming the key column to "Nr" gives both types one column name, used by the
                  // loop below and by the layout's "objects" source.
                  dtObjects.Columns["DebitorNr"].ColumnName = "Nr";
              }
              else if (_type.ToLower() == "kreditor")
              {
                  dtObjects = db_creditor_func.get_creditor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, conn.da);
                  dtItems = db_creditorpost_func.get_all_creditor_posts_in_period(DateTime.MinValue, sel_date, conn.da);
                  dtObjects.Columns["KreditorNr"].ColumnName = "Nr";
              }


              // Without accounts or without posts the report gets no data and the caller receives
              // false after a message naming the type.
              if (dtObjects.Rows.Count != 0)
              {
                  if (dtItems.Rows.Count != 0)
                  {
                      // The wait form is created only once there is work to show progress for.
                      _runWaitForm = new CWaitFormSmall();
                      _runWaitForm.Show();

                      _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                      _runWaitForm.settext1("Generere UDSKRIFT.", 200);

                      // The two balance columns are added before the loop so every row can be
                      // written in place.
                      dtObjects.Columns.Add("Forfalden_Saldo", typeof(decimal));
                      dtObjects.Columns.Add("Saldo", typeof(decimal));

                      int _rowcounter = 0;
                      // For each account, its posts are copied out, summed into Saldo, and the due
                      // part summed into Forfalden_Saldo.
                      foreach (DataRow drViewTbl in dtObjects.Rows)
                      {
                          DataTable dtKundePo = new DataTable();
                          string objectnr = drViewTbl["Nr"].ToString();

                          //UDSKRIFT
                          Landaro.Utilities.wait_form.set_counter(_rowcounter++, dtObjects.Rows.Count, ref _runWaitForm, _type.ToUpper() + ": (", ")");
                          
                          // Both branches filter the posts the same way, on KontoNr equal to the
                          // account number.
                          if (_type.ToLower() == "debitor")
                          {
                              DataView dv = new DataView(dtItems);
                              // Single quotes in the number are doubled so the value stays inside
                              // the filter's string literal, e.g. O'B becomes 'O''B'.
                              dv.RowFilter = "KontoNr = '" + objectnr.Replace("'", "''") + "'";
                              dtKundePo = dv.ToTable();
                          }
                          else if (_type.ToLower() == "kreditor")
                          {
                              DataView dv = new DataView(dtItems);
                              dv.RowFilter = "KontoNr = '" + objectnr.Replace("'", "''") + "'";
                              dtKundePo = dv.ToTable();
                          }

                          // Both balances start at zero per account, so an account without posts
                          // shows 0 for both.
                          drViewTbl["Saldo"] = 0.00M;
                          drViewTbl["Forfalden_Saldo"] = 0.00M;
                          foreach (DataRow kp in dtKundePo.Rows)
                          {
                              // Saldo sums BelobRV over every post of the account regardless of
                              // due date. Convert.ToDecimal throws on a non-numeric amount, which
                              // ends the whole build with an exception to the caller.
                              drViewTbl["Saldo"] = Convert.ToDecimal(drViewTbl["Saldo"].ToString())
                                     + Convert.ToDecimal(kp["BelobRV"].ToString());

                              DateTime postdate;
                              // A date that fails to parse leaves DateTime.MinValue, which the
                              // check below treats as missing.
                              DateTime.TryParse(kp["Dato"].ToString(), out postdate);

                              DateTime due_date;
                              DateTime.TryParse(kp["Forfaldsdato"].ToString(), out due_date);

                              // A missing due date falls back to the posting date. The write lands
                              // in the filtered copy from ToTable, so dtItems registered as
                              // "items" keeps its original value.
                              if (due_date == new DateTime(1, 1, 1, 0, 0, 0, 0))
                              {
                                  kp["Forfaldsdato"] = postdate;
                                  due_date = postdate;
                              }

                              bool tmp_closed = false;
                              // Closed counts as false when the text is not "True" or "False".
                              bool.TryParse(kp["Closed"].ToString(), out tmp_closed);

                              // Only posts due on or before today add to the overdue balance;
                              // today is used here, not sel_date.
                              if (due_date <= System.DateTime.Today)
                              {
                                  decimal fs;
                                  fs = 0.00M;
                                  decimal.TryParse(drViewTbl["Forfalden_Saldo"].ToString(), out fs);

                                  decimal BelobRV;
                                  BelobRV = 0.00M;
                                  decimal.TryParse(kp["BelobRV"].ToString(), out BelobRV);

                                  decimal UdlignetBelobRV;
                                  UdlignetBelobRV = 0.00M;
                                  decimal.TryParse(kp["UdlignetBelobRV"].ToString(), out UdlignetBelobRV);

                                  // An open, partly settled post adds only its unsettled part,
                                  // e.g. amount 1000 with 400 settled adds 600. A closed post, or
                                  // one whose settled amount equals its amount, adds its full
                                  // amount.
                                  if (UdlignetBelobRV != BelobRV && !tmp_closed)
                                      drViewTbl["Forfalden_Saldo"] = fs + BelobRV - UdlignetBelobRV;
                                  else
                                      drViewTbl["Forfalden_Saldo"] = fs + BelobRV;
                              }
                          }

                          decimal tmp_saldo;
                          tmp_saldo = 0.00M;
                          decimal.TryParse(drViewTbl["Saldo"].ToString(), out tmp_saldo);

                          // Only Saldo is rounded to two decimals here; Forfalden_Saldo keeps the
                          // summed value.
                          drViewTbl["Saldo"] = Math.Round(tmp_saldo, 2);

                          decimal tmp_forfalden_saldo;
                          tmp_forfalden_saldo = 0.00M;
                          decimal.TryParse(drViewTbl["Forfalden_Saldo"].ToString(), out tmp_forfalden_saldo);
                      }

           

                      _runWaitForm.CloseWaitForm(200);
                      _runWaitForm.Dispose();

                      // sel_type is the upper-cased type, e.g. "DEBITOR"; the three sources are
                      // registered after the balances are filled so the layout sees the computed
                      // columns.
                      fast_report.SetParameterValue("sel_type", _type.ToUpper());
                      fast_report.SetParameterValue("sel_date", sel_date);
                      fast_report.RegisterData(dtFirmInfo, "Firmaoplysninger");
                      fast_report.RegisterData(dtObjects, "objects");
                      fast_report.RegisterData(dtItems, "items");

                      fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                      fast_report.GetDataSource("objects").Enabled = true;
                      fast_report.GetDataSource("items").Enabled = true;
                  }
                  else
                  {
                      // Accounts exist but no posts do: the message uses the type followed by
                      // "poster".
                      return_bool = false;
                      MessageBoxLandaro.Show(_type + "poster", "Der blev ikke fundet nogen " + _type + "poster", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  }
              }
              else
              {
                  return_bool = false;
                  MessageBoxLandaro.Show(_type, "Der blev ikke fundet nogen " + _type + "er", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              }

          }

          // Returned to Print_overdue_items, which outputs the report only on true.
          return return_bool;
      }


      // ************ Print Varelabel
      public bool PrintVareLabel(ReportDetail RepDetail, string _vare_nr, int numberofcopies, string _shortlang, bool _finishTask)
      {
          // Prints one product's label to the output already chosen in GlobalVar.PrintOutputTo;
          // this method does not prompt. Returns true after output, false on any exception.
          try
          {
              Report rep = new Report();
              DesignerControl designer1 = new DesignerControl();

              // The output type is read from the shared setting before any work, so it must be set
              // by the caller's earlier prompt.
              RepOutputType rep_output = (RepOutputType)GlobalVar.PrintOutputTo;
              ReportDocTyper report_typer = ReportDocTyper.Instruks;
              // The document type is converted to the enum only to show its description text on
              // the wait form.
              report_typer = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
              string report_desc = SystemEnums.GetDescription(report_typer);

              _runWaitForm = new CWaitFormSmall();
              _runWaitForm.Show();
              _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
              _runWaitForm.settext1("Udskriver " + report_desc + " UDSKRIFT.", 200);

              DataTable dtFirmInfo = new DataTable("FIRMINFO");
              dtFirmInfo = DBFirminfoFunc.GetFirmInfo();

              // GenerateReport loads the layout into rep and designer1 by reference, using the
              // class's _reporttype field together with the name and language.
              GenerateReport(ref rep, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer1, RepDetail.OtherLayoutToPDF, false);

              DataTable dtVarer = new DataTable();

              using (db_conn conn = new db_conn())
              {
                  // The product is read with its own short-lived connection, closed before the
                  // report is built.
                  dtVarer = db_products_func.get_product_by_no(_vare_nr, true, conn.da, conn.cn);
              }

              rep.RegisterData(dtFirmInfo, "Firmaoplysninger");
              rep.RegisterData(dtVarer, "Vare");
              rep.GetDataSource("Firmaoplysninger").Enabled = true;
              rep.GetDataSource("Vare").Enabled = true;

              // Supplier number and name default to empty text; they are filled only when the
              // product has a LevNr and that creditor is found.
              string _levnavn = "";
              string _levnummer = "";
              if (dtVarer.Rows.Count != 0)
              {
                  _levnummer = dtVarer.Rows[0]["LevNr"].ToString();

                  if (!string.IsNullOrEmpty(_levnummer))
                  {
                      using (db_conn conn = new db_conn())
                      {
                          DataTable dt_lev = db_creditor_func.get_creditor_by_no(_levnummer, conn.da);

                          if (dt_lev.Rows.Count != 0)
                          {
                              _levnavn = dt_lev.Rows[0]["Navn"].ToString();
                          }
                      }
                  }
              }

              rep.SetParameterValue("Leverandør nr", _levnummer);
              rep.SetParameterValue("Leverandør navn", _levnavn);

              // The report is prepared before the copy count is set, then handed to OutPutReport
              // with that count.
              rep.Prepare();
              designer1.RefreshLayout();

              _runWaitForm.CloseWaitForm(200);
              _runWaitForm.Dispose();

              rep.PrintSettings.Copies = numberofcopies;

              OutPutReport(rep, rep_output, RepDetail);
              rep.Dispose();
              designer1.Dispose();

              return true;
          }
          catch (System.Exception ex)
          {
              // Closes the wait form only if it was shown and is still alive.
              if (_runWaitForm != null && !_runWaitForm.IsDisposed)
              {
                  _runWaitForm.CloseWaitForm(200);
                  _runWaitForm.Dispose();
              }
              System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
              Log_files.Error_log_email(Mail_err_type.TryCatch, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintVareLabel (#VareLabel)", ex);
              return false;
          }

      }

      // ************ Print Varelabel med pris
      public bool PrintVareLabelMedPris(ReportDetail RepDetail, string _vare_nr, int numberofcopies, string _shortlang, bool _finishTask, bool with_vat)
      {
          try
          {
              Report rep = new Report();
              DesignerControl designer1 = new DesignerControl();
              // Cleared when the VAT lookup has no row for a code that needs a rate; the report is
              // then neither prepared nor output.
              bool build_data_ok = true;
              RepOutputType rep_output = (RepOutputType)GlobalVar.PrintOutputTo;
              ReportDocTyper report_typer= ReportDocTyper.Instruks;
              report_typer = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
              string report_desc = SystemEnums.GetDescription(report_typer);

              _runWaitForm = new CWaitFormSmall();
              _runWaitForm.Show();
              _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
              _runWaitForm.settext1("Udskriver " + report_desc + " UDSKRIFT.", 200);

              DataTable dtFirmInfo = new DataTable("FIRMINFO");
              dtFirmInfo = DBFirminfoFunc.GetFirmInfo();

              GenerateReport(ref rep, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer1, RepDetail.OtherLayoutToPDF, false);

              // The code below reads Rows[0] without checking, so an unknown product number throws
              // and ends in the catch with false.
              DataTable dtVarer = DBVareFunc.GetVareByVareNr(_vare_nr);

              // LabelPris and MomsTekst are added for the layout to print; AcceptChanges marks the
              // table unchanged before the values are set.
              dtVarer.Columns.Add("LabelPris", typeof(decimal));
              dtVarer.Columns.Add("MomsTekst",typeof(string));
              dtVarer.AcceptChanges();
              
              int _momskode;
              // The VAT code and StdSalg are cast directly, so a null or differently typed value
              // throws into the catch.
              _momskode = (int)(dtVarer.Rows[0]["Salgsmomskode"]);

              decimal lagerprisDK;
              lagerprisDK = (decimal)dtVarer.Rows[0]["StdSalg"];

              decimal _momsBeløb;
              _momsBeløb = 0.00M;
              int _momskontiTyper = 0;
              // VAT rates are fetched with type 0 for the active standard currency; only the first
              // row's MomsPct is used below.
              DataTable dtMoms = DBMomskontiFunc.GetMoms(_momskontiTyper, GlobalVar.ActiveStdValuta);

              decimal _momspct;
              _momspct = 0.00M;
              
              // With VAT, StdSalg is taken as a net price and VAT is added for the Standard code
              // only. Frit and Fritaget add nothing, and any other code falls through with zero
              // VAT.
              if (with_vat)
              {
                  switch (_momskode)
                  {
                      case (int)LagerMomskoder.Standard:
                          if (dtMoms.Rows.Count > 0)
                          {
                              _momspct = (decimal)dtMoms.Rows[0]["MomsPct"];
                              // E.g. price 100 at 25% gives VAT 25 and a label price of 125.
                              _momsBeløb = lagerprisDK * _momspct / 100;
                          }
                          else
                          {
                              MessageBox.Show("Der ikke sat nogen momskonti op for vare med " + Environment.NewLine + "Momskode: " + SystemEnums.GetDescription(LagerMomskoder.Standard) + " og valuta " + GlobalVar.ActiveStdValuta, "Momskode fejl i print varelabel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                              build_data_ok = false;
                          }
                          break;
                      // Frit adds no VAT to the label price.
                      case (int)LagerMomskoder.Frit:
                          _momsBeløb = 0.00M;
                          break;
                      // Fritaget sets only the rate; the amount stays at its initial zero.
                      case (int)LagerMomskoder.Fritaget:
                          _momspct = 0.00M;
                          break;
                  }

                  // Rounded to two decimals with halves going away from zero, e.g. 10.005 becomes
                  // 10.01.
                  _momsBeløb = System.Math.Round(_momsBeløb, 2, MidpointRounding.AwayFromZero);

                  dtVarer.Rows[0]["LabelPris"] = lagerprisDK + _momsBeløb;
                  dtVarer.Rows[0]["MomsTekst"] = "inkl. moms";
              }
              else
              {
                  // Without VAT the label subtracts VAT only for the Frit code, where StdSalg is
                  // treated as a price that includes VAT. Standard and Fritaget leave the price
                  // unchanged.
                  switch (_momskode)
                  {
                      // Standard means StdSalg is already net, so nothing is subtracted.
                      case (int)LagerMomskoder.Standard:
                          _momsBeløb = 0.00M;
                          break;

                      // A missing rate row stops the print through build_data_ok, as in the
                      // with-VAT branch.
                      case (int)LagerMomskoder.Frit:
                          if (dtMoms.Rows.Count > 0)
                          {
                              _momspct = (decimal)dtMoms.Rows[0]["MomsPct"];
                              // The VAT contained in a gross price: price - price/(100+pct)*100,
                              // e.g. 125 at 25% gives 125 - 100 = 25 and a label price of 100.
                              _momsBeløb = lagerprisDK - (lagerprisDK / (100M + _momspct) * 100M);
                          }
                          else
                          {
                              MessageBox.Show("Der ikke sat nogen momskonti op for vare med " + Environment.NewLine + "Momskode: " + SystemEnums.GetDescription(LagerMomskoder.Frit) + " og valuta " + GlobalVar.ActiveStdValuta, "Momskode fejl i print varelabel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                              build_data_ok = false;
                          }
                          break;

                      case (int)LagerMomskoder.Fritaget:
                          _momspct = 0;
                          break;
                  }
                  // Same rounding as above, applied before subtracting so the label price has at
                  // most two decimals.
                  _momsBeløb = System.Math.Round(_momsBeløb, 2, MidpointRounding.AwayFromZero);

                  dtVarer.Rows[0]["LabelPris"] = lagerprisDK - _momsBeløb;
                  dtVarer.Rows[0]["MomsTekst"] = "ekskl. moms"; 
              }

              // Data is registered and the report prepared only when every needed VAT rate was
              // found.
              if (build_data_ok)
              {

                  rep.RegisterData(dtFirmInfo, "Firmaoplysninger");
                  rep.RegisterData(dtVarer, "Vare");
                  rep.GetDataSource("Firmaoplysninger").Enabled = true;
                  rep.GetDataSource("Vare").Enabled = true;

                  string _levnavn = "";
                  string _levnummer = "";
                  if (dtVarer.Rows.Count != 0)
                  {
                      _levnummer = dtVarer.Rows[0]["LevNr"].ToString();

                      if (!string.IsNullOrEmpty(_levnummer))
                      {
                          using (db_conn conn = new db_conn())
                          {
                              DataTable dt_lev = db_creditor_func.get_creditor_by_no(_levnummer, conn.da);

                              if (dt_lev.Rows.Count != 0)
                              {
                                  _levnavn = dt_lev.Rows[0]["Navn"].ToString();
                              }
                          }
                      }
                  }

                  rep.SetParameterValue("Leverandør nr", _levnummer);
                  rep.SetParameterValue("Leverandør navn", _levnavn);

                  rep.Prepare();
                  designer1.RefreshLayout();

              }

              // The wait form closes whether or not data was built, so a VAT error still clears
              // the progress display.
              _runWaitForm.CloseWaitForm(200);
              _runWaitForm.Dispose();
              // Output only happens for built data, with the requested copy count set on the
              // prepared report.
              if (build_data_ok)
              {
                  rep.PrintSettings.Copies = numberofcopies;

                  OutPutReport(rep, rep_output, RepDetail);

              }
              return build_data_ok;
          }
          catch (System.Exception ex)
          {
              _runWaitForm.CloseWaitForm(200);
              _runWaitForm.Dispose();
              System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
              Log_files.Error_log_email(Mail_err_type.TryCatch, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintVareLabelMedPris (#VareLabelMedPris)", ex);
              return false;
          }

      }

      /// <summary>
      /// Prompts for output, fills dt_head with the sales journal for the date range, and sends it
      /// to the chosen output. Returns true only after output; Cancel, a failed build, or an
      /// exception return false. SQL_TOP_select is passed through to the data build.
      /// </summary>
      public bool Print_Sales_Journal(DateTime _startDate, DateTime _endDate, DataTable dt_head, ReportDetail GetRepDetail, int? SQL_TOP_select)
      {
          using (db_conn conn = new db_conn())
          {

              Report report1 = new Report();
              DesignerControl designer1 = new DesignerControl();
              try
              {
                  DBReports db_rep = new DBReports();
                  DataTable dt_Instr = new DataTable();


                  // Same prompt handling as Print_overdue_items: OK stores the choice, Cancel
                  // stores -1, and anything else stores output 0 with one copy.
                  PromptPrint fm_prompt_print = new PromptPrint(false);
                  fm_prompt_print.tbNumberOfCopies.Value = GetRepDetail.NumCopies;
                  DialogResult DR_prompt_print = fm_prompt_print.ShowDialog();
                  if (DR_prompt_print == DialogResult.OK)
                  {
                      GlobalVar.PrintOutputTo = fm_prompt_print.cbPrintTypeOutput.SelectedIndex;
                      GlobalVar.PrintCopies = (int)fm_prompt_print.tbNumberOfCopies.Value;
                  }
                  else if (DR_prompt_print == DialogResult.Cancel)
                  {
                      GlobalVar.PrintOutputTo = -1;
                      GlobalVar.PrintCopies = -1;
                  }
                  else
                  {
                      GlobalVar.PrintOutputTo = 0;
                      GlobalVar.PrintCopies = 1;
                  }
                  fm_prompt_print.Dispose();

                  // A non-negative output index means the user did not cancel.
                  if (GlobalVar.PrintOutputTo > -1)
                  {
                      RepOutputType rep_output = (RepOutputType)GlobalVar.PrintOutputTo;

                      report1.Load(GetRepDetail.FilePath);

                      designer1.Report = report1;

                      DataTable dtFirmInfo = new DataTable("FIRMINFO");
                      dtFirmInfo = DBFirminfoFunc.GetFirmInfo();


                      // The build fills dt_head by reference, using "FakKundeNr" as its key column
                      // argument; the returned table is what the layout reads as "Sales_Journal".
                      if (build_Sales_Journal_data(_startDate, _endDate, ref dt_head, "FakKundeNr", SQL_TOP_select))
                      {
                          // The shared wait form is closed before the report data is registered.
                          _runWaitForm.CloseWaitForm(200);
                          _runWaitForm.Dispose();
                          report1.SetParameterValue("from", _startDate);
                          report1.SetParameterValue("to", _endDate);

                          report1.RegisterData(dt_head, "Sales_Journal");
                          report1.RegisterData(dtFirmInfo, "Firmaoplysninger");

                          report1.GetDataSource("Sales_Journal").Enabled = true;
                          report1.GetDataSource("Firmaoplysninger").Enabled = true;

                          // Dimensions are registered with the licence flag as a parameter, so the
                          // layout can decide whether to show dimension data.
                          DataTable dim_dt = DBDimensionerFunc.GetDimensioner();
                          report1.SetParameterValue("Lic_Dimension", LicenseUtils.ModDim);
                          report1.RegisterData(dim_dt, "Dimension");
                          report1.GetDataSource("Dimension").Enabled = true;

                          designer1.RefreshLayout();

                          // The report goes to the output chosen in the prompt, then is disposed
                          // before returning true.
                          OutPutReport(report1, rep_output, GetRepDetail);
                          report1.Dispose();
                          return true;
                      }
                      else
                      {
                          report1.Dispose();
                          designer1.Dispose();
                          return false;
                      }
                  }
                  else
                  {
                      report1.Dispose();
                      designer1.Dispose();
                      return false;
                  }
              }
              catch (System.Exception ex)
              {
                  report1.Dispose();
                  System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
                  Log_files.Error_log_email(Mail_err_type.TryCatch, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs Print_Sales_Journal (#Sales_Journal)", ex);
                  return false;
              }

          }
      }

     
      
  }
}
