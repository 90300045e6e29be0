/*
 * Builds a sales-document printout with FastReport from a stored sales header and its lines, then
 * sends it to output. Each method loads firm info, the header, its lines, countries, the debtor
 * and its payment record, inventory transactions and product rows. When the header marks a
 * non-detail invoice, the method reshapes the lines. It then registers every table under fixed
 * data-source names, prepares the report and outputs it. The two PrintSalgsBilag overloads differ
 * only in where the adapter comes from: one opens and disposes its own db_conn, the other runs on
 * the caller's adapter. PrintSalgsBilagFlow works on the temporary header and line tables, turns
 * the header's excise tax into a line, takes its title from the caller and can print directly. All
 * three share the class-level _runWaitForm and _reporttype fields and the GenerateReport and
 * OutPutReport helpers, and on any error they show a message box, write the error log and return
 * false.
 */
using System;
using System.Collections.Generic;
namespace Landaro.Reports
{
    public partial class report_classes
    {
        #region Printing section

        /// <summary>
        /// print a sales invoice like faktura, orderbekræftelse and so on..
        /// </summary>
        public bool PrintSalgsBilag(ReportDetail RepDetail, int FakHvd_id, int numberofcopies, string _shortlang, bool show_loader)
        {
            // Every query below runs through conn.da, and the using block disposes the connection
            // on both the success and the error path.
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
            {
                // report and designer are created outside the try so the disposal after the catch
                // can reach them; GenerateReport fills both from the layout.
                FastReport.Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();
                // returnvalue only becomes true once OutPutReport has returned without throwing.
                bool returnvalue = false;
                // Tracks whether the wait form was opened, so the catch closes it only when this
                // call showed it and the success path has not already closed it.
                bool _waitFormOpen = false;
                try
                {
                    System.Data.DataTable t_forminfo = new System.Data.DataTable("FIRMINFO");
                    // The DataTable created on the previous line is replaced by the returned
                    // table; the same pattern repeats for each table below.
                    t_forminfo = Landaro.DAL.db_firminfo_func.GetFirmInfo(conn.da);

                    System.Data.DataTable t_fakhvd = new System.Data.DataTable("FAKHVD");
                    // Several later steps read Rows[0] without a count check, so an empty header
                    // result throws an IndexOutOfRangeException that ends in the catch below and
                    // returns false.
                    t_fakhvd = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, conn.da);

                    System.Data.DataTable t_faklin = new System.Data.DataTable("FAKLIN");
                    t_faklin = Landaro.DAL.db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, conn.da);


                    long _TransAkt = 0;
                    // TryParse leaves _TransAkt at 0 when TransAkt is DBNull or non-numeric; the
                    // value selects the inventory transactions loaded further down.
                    long.TryParse(t_fakhvd.Rows[0]["TransAkt"].ToString(), out _TransAkt);

                    Landaro.Utilities.ReportDocTyper _docType = Landaro.Utilities.ReportDocTyper.NONE;
                    // int.Parse throws on a missing or non-numeric BilagsType, which lands in the
                    // catch; the cast itself accepts any integer, even one with no named member.
                    _docType = (Landaro.Utilities.ReportDocTyper)int.Parse(t_fakhvd.Rows[0]["BilagsType"].ToString());
                    // The description text drives both the wait-form caption and, compared in
                    // lower case, the choice of copy names after Prepare.
                    string _reportTypeName = Landaro.Utilities.SystemEnums.GetDescription(_docType);

                    if (show_loader)
                    {
                        // _runWaitForm is a class field shared with the other print methods, not a
                        // local, so each call that shows a loader overwrites it.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _waitFormOpen = true;
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        // Wait-form text is set only when show_loader is true; otherwise the
                        // report is built without a progress window.
                        _runWaitForm.settext1("Generere " + _reportTypeName + " UDSKRIFT.", 200);
                    }

                    System.Data.DataTable t_countries = new System.Data.DataTable("Countries");
                    t_countries = Landaro.DAL.db_addresses_func.get_all_countries(conn.da);

                    int _debIndBetalId = 0;
                    System.Data.DataTable t_DebIndbetal = new System.Data.DataTable("DebIndbetal");
                    // Starts as an empty table with the DebIndbetal schema, so the report always
                    // gets a DebIndbetal source even when no payment record is found; it is
                    // replaced only through the debtor branch below.
                    t_DebIndbetal = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "DebIndbetal");
                    // If the header has a null FakKundeNr, this column-less table is what gets
                    // registered as Debitor.
                    System.Data.DataTable t_debitor = new System.Data.DataTable("Debitor");

                    // Debtor data is looked up only when exactly one header row exists; zero or
                    // several rows give an empty Debitor table, although other steps still read
                    // the first row.
                    if (t_fakhvd.Rows.Count == 1)
                        {
                            // Any exception from the debtor or payment lookup is swallowed here
                            // and replaced by an empty Debitor table, so a missing customer does
                            // not stop the printout; t_DebIndbetal keeps whatever it held at that
                            // point.
                            try
                            {
                                if (t_fakhvd.Rows[0]["FakKundeNr"] != System.DBNull.Value)
                                {
                                    t_debitor = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(t_fakhvd.Rows[0]["FakKundeNr"].ToString(), conn.da);
                                    // Only an exact single match is used; with no match or
                                    // several, t_debitor keeps the lookup result and t_DebIndbetal
                                    // stays the empty table.
                                    if (t_debitor.Rows.Count == 1)
                                    {
                                        _debIndBetalId = 0;
                                        if (t_debitor.Rows[0]["IndBetalingsId"] != System.DBNull.Value)
                                        {
                                            // A non-numeric IndBetalingsId leaves _debIndBetalId
                                            // at 0, and the lookup on the next line still runs
                                            // with 0.
                                            int.TryParse(t_debitor.Rows[0]["IndBetalingsId"].ToString(), out _debIndBetalId);
                                            t_DebIndbetal = Landaro.DAL.db_debitor_func.get_debitor_indbetal_by_id(_debIndBetalId, conn.da);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                t_debitor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "Debitor");
                            }
                      }
                      else
                      {
                          t_debitor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "Debitor");
                      }

                      System.Data.DataTable t_inventrans = new System.Data.DataTable("InvenTransactions");
                      // Inventory transactions are matched by the header's TransAkt, so a header
                      // whose TransAkt parsed to 0 gets whatever is stored under 0.
                      t_inventrans = Landaro.DAL.db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(conn.da, _TransAkt);

                      bool _is_not_detail_invoice = false;
                      decimal _amount_hvd = 0;
                      string _text = "";
                      // The column's text form is parsed; DBNull gives empty text, TryParse fails
                      // and the invoice is treated as a detail invoice.
                      bool.TryParse(t_fakhvd.Rows[0]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);

                      // A null or non-numeric amount leaves 0, which later skips the summary line
                      // entirely.
                      decimal.TryParse(t_fakhvd.Rows[0]["not_detail_line_amount"].ToString(), out _amount_hvd);
                      _text = t_fakhvd.Rows[0]["not_detail_line_text"].ToString();

                      // A non-detail invoice replaces the item lines with one summary line for the
                      // header amount, plus only the lines whose line_type_more is neither NONE
                      // nor FREE_TEXT.
                      if (_is_not_detail_invoice)
                      {
                          System.Data.DataTable clone_t_faklin = new System.Data.DataTable();
                          // Copy followed by Rows.Clear yields an empty table with the same
                          // columns as FAKLIN, ready to receive the summary and kept rows.
                          clone_t_faklin = t_faklin.Copy();
                          clone_t_faklin.Rows.Clear();

                          // The sign of the amount picks the quantity: 500 gives quantity 1 with
                          // price and amount 500, while -500 gives quantity -1 with price and
                          // amount 500, so the amounts passed are never negative; exactly 0 adds
                          // no summary line.
                          if (_amount_hvd > 0)
                          {
                              Landaro.BusinessLogic.BookingFuncs bookfund = new Landaro.BusinessLogic.BookingFuncs();
                              // The summary line uses the configured detail_print_item_no as its
                              // product number, so that product also ends up in the Vare lookup
                              // below.
                              bookfund.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, 1.00m, _amount_hvd, _amount_hvd, _text, t_fakhvd, ref clone_t_faklin);

                          }
                          else if (_amount_hvd < 0)
                          {
                              Landaro.BusinessLogic.BookingFuncs bookfund = new Landaro.BusinessLogic.BookingFuncs();
                              bookfund.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, -1.00m, _amount_hvd * -1, _amount_hvd * -1, _text, t_fakhvd, ref clone_t_faklin);
                          }

                          foreach (System.Data.DataRow dr_faklin in t_faklin.Rows)
                          {
                              Landaro.Utilities.line_type_more _line_type_more = Landaro.Utilities.line_type_more.NONE;

                              int line_type_moreInt = 0;
                              // A null or non-numeric line_type_more leaves 0 for the cast.
                              int.TryParse(dr_faklin["line_type_more"].ToString(), out line_type_moreInt);
                              _line_type_more = (Landaro.Utilities.line_type_more)line_type_moreInt;

                              if (_line_type_more != Landaro.Utilities.line_type_more.NONE && _line_type_more != Landaro.Utilities.line_type_more.FREE_TEXT)
                              {
                                  System.Data.DataRow dr = clone_t_faklin.NewRow();
                                  // A DataRow cannot be added to a second table, so a new row of
                                  // the clone table receives a cloned copy of the source row's
                                  // values.
                                  dr.ItemArray = dr_faklin.ItemArray.Clone() as object[];
                                  clone_t_faklin.Rows.Add(dr);
                              }
                          }
                          // From here on t_faklin holds the summary line followed by the kept
                          // lines, so both the product lookup and the Fakturalinjer source use the
                          // reduced set.
                          t_faklin = clone_t_faklin.Copy();
                      }

                      //***********************************************************************************
                      // Faklin -> produktdata
                      //***********************************************************************************

                      List<string> ProductNoList = new List<string>();

                      // Collects each distinct VareNr once; Convert.ToString turns DBNull or null
                      // into empty text, so lines without a product add at most one empty entry.
                      foreach (System.Data.DataRow dr in t_faklin.Rows)
                      {
                          Object o = dr["VareNr"];
                          string vare = System.Convert.ToString(o);
                          if (!ProductNoList.Contains(vare))
                              ProductNoList.Add(vare); //tilføj dem ikke der allerede er i listen
                      }

                      // Tilføje "Vare"
                      System.Data.DataTable t_produkter = Landaro.DAL.db_products_func.get_product_by_no_list(ProductNoList, conn.da);
                      //***********************************************************************************

                      GenerateReport(ref report, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);

                      // Registration follows GenerateReport, which loads the layout into report;
                      // the names given here must match the data sources that layout uses.
                      report.RegisterData(t_fakhvd, "Fakturahoved");
                      report.RegisterData(t_faklin, "Fakturalinjer");
                      report.RegisterData(t_forminfo, "Firmaoplysninger");
                      report.RegisterData(t_debitor, "Debitor");
                      report.RegisterData(t_countries, "Countries");
                      report.RegisterData(t_produkter, "Vare");
                      report.RegisterData(t_inventrans, "InvenTransactions");
                      report.RegisterData(t_DebIndbetal, "DebIndbetal");

                      // Each registered source is explicitly enabled so it takes part when Prepare
                      // runs.
                      report.GetDataSource("Firmaoplysninger").Enabled = true;
                      report.GetDataSource("Fakturahoved").Enabled = true;
                      report.GetDataSource("Fakturalinjer").Enabled = true;
                      report.GetDataSource("Debitor").Enabled = true;
                      report.GetDataSource("Countries").Enabled = true;
                      report.GetDataSource("Vare").Enabled = true;
                      report.GetDataSource("InvenTransactions").Enabled = true;
                      report.GetDataSource("DebIndbetal").Enabled = true;

                      // Prepare builds the pages from the registered data; in this method the copy
                      // names and the DocType parameter are set afterwards.
                      report.Prepare();
                      
                      // The three copy names are filled only for the faktura and kreditnota types;
                      // for any other document type the array keeps three null entries and DocType
                      // gets empty text.
                      string[] _copyName = new string[3];
                      
                      string _variabelVaule = "";

                      //Ændre print navnene: Original faktura, Kreditnota, kop og kop af kredittnota:
                      if (_reportTypeName.ToLower() == "faktura")
                      {
                          // The direct cast requires Ialt to hold a decimal; DBNull or another
                          // numeric type throws InvalidCastException and ends in the catch.
                          if ((decimal)t_fakhvd.Rows[0]["Ialt"] >= 0)//Beløb er mere eller lig med 0 -> faktura
                          {
                              // The first two copies carry the plain type name and the third
                              // appends KOPI.
                              _copyName[0] = _reportTypeName ?? "";
                              _copyName[1] = _reportTypeName ?? "";
                              _copyName[2] = _reportTypeName + " KOPI";
                              _variabelVaule = "Faktura";
                          }
                          else// The amount within the invoice has opposite sign of the document type = reverse 
                          {
                              _copyName[0] = "KREDITNOTA";
                              _copyName[1] = "KREDITNOTA";
                              _copyName[2] = "KREDITNOTA KOPI";

                              _variabelVaule = "Kreditnota";
                          }
                      }
                      else if (_reportTypeName.ToLower() == "kreditnota")
                      {
                          // Zero is not below 0, so a kreditnota whose Ialt is exactly 0 takes the
                          // else branch and prints as FAKTURA.
                          if ((decimal)t_fakhvd.Rows[0]["Ialt"] < 0)// Amount is less than 0 -> credit note
                          {
                              _copyName[0] = _reportTypeName ?? "";
                              _copyName[1] = _reportTypeName ?? "";
                              _copyName[2] = _reportTypeName + " KOPI";
                              _variabelVaule = "Kreditnota";
                          }
                          else// The amount within the invoice has opposite sign of the document type = reverse
                          {
                              _copyName[0] = "FAKTURA";
                              _copyName[1] = "FAKTURA";
                              _copyName[2] = "FAKTURA KOPI";
                              _variabelVaule = "Faktura";
                          }
                      }
                      // The printed copies take their headings from this array.
                      report.PrintSettings.CopyNames = _copyName;
                      report.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(_variabelVaule));
                      
                      // designer holds the layout loaded by GenerateReport; it is refreshed here
                      // and disposed together with report at the end.
                      designer.RefreshLayout();
                      
                      // The wait form is closed before output, so it is gone by the time
                      // OutPutReport runs.
                      if (show_loader)
                      {
                          _runWaitForm.CloseWaitForm(200);
                          _runWaitForm.Dispose();
                          _waitFormOpen = false;
                      }

                      // The output target comes from the global PrintOutputTo setting, cast to
                      // RepOutputType; this overload has no parameter to override it.
                      Landaro.Utilities.RepOutputType _RepOutputTypeEnumGlobal = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                      // Copies is set just before output, so numberofcopies applies to whatever
                      // OutPutReport sends.
                      report.PrintSettings.Copies = numberofcopies;
                      OutPutReport(report, _RepOutputTypeEnumGlobal, RepDetail);
                    returnvalue = true;
                }
                catch (Exception ex)
                {
                    // Only closes the form if it was opened and not yet closed on the success
                    // path, so a failure after the normal close does not close it twice.
                    if (_waitFormOpen)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
                    // The timestamp text has slashes and spaces turned into underscores and colons
                    // removed before it is passed to the error log.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintSalgsBilag (#SalgsBilag)", ex, "");
                    // Every exception in the try, including an empty header or a bad BilagsType,
                    // ends here with a message box, a log entry and false.
                    returnvalue = false;

                }
               // Reached after both the success and the error path, since the catch does not
               // rethrow.
               report.Dispose();
               designer.Dispose();
               return returnvalue;
           }
        }


        /// <summary>
        /// print a sales invoice like faktura, orderbekræftelse and so on..
        /// </summary>
        public bool PrintSalgsBilag(ReportDetail RepDetail, int FakHvd_id, int numberofcopies, string _shortlang, bool show_loader, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Same flow as the overload above, but every query runs through the caller's adapter
            // da; no connection is opened or disposed here, so the caller keeps ownership of da
            // and its connection.
            FastReport.Report report = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();
            bool returnvalue = false;
            // As above, this flag lets the catch close the wait form only when this call opened
            // it.
            bool _waitFormOpen = false;
            try
            {
                System.Data.DataTable t_forminfo = new System.Data.DataTable("FIRMINFO");
                t_forminfo = Landaro.DAL.db_firminfo_func.GetFirmInfo(da);

                System.Data.DataTable t_fakhvd = new System.Data.DataTable("FAKHVD");
                // An empty header result makes the Rows[0] reads below throw, ending in the catch
                // with false.
                t_fakhvd = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);

                System.Data.DataTable t_faklin = new System.Data.DataTable("FAKLIN");
                t_faklin = Landaro.DAL.db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);
                
                

              
                long _TransAkt = 0;
                long.TryParse(t_fakhvd.Rows[0]["TransAkt"].ToString(), out _TransAkt);

                Landaro.Utilities.ReportDocTyper _docType = Landaro.Utilities.ReportDocTyper.NONE;
                // BilagsType must parse as an integer, or the whole print fails through the catch.
                _docType = (Landaro.Utilities.ReportDocTyper)int.Parse(t_fakhvd.Rows[0]["BilagsType"].ToString());
                string _reportTypeName = Landaro.Utilities.SystemEnums.GetDescription(_docType);

                if (show_loader)
                {
                    // Shares the class-level _runWaitForm with the other print methods.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _waitFormOpen = true;
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Generere " + _reportTypeName + " UDSKRIFT.", 200);
                }

                System.Data.DataTable t_countries = new System.Data.DataTable("Countries");
                t_countries = Landaro.DAL.db_addresses_func.get_all_countries(da);

                int _debIndBetalId = 0;
                System.Data.DataTable t_DebIndbetal = new System.Data.DataTable("DebIndbetal");
                // An empty DebIndbetal table by default, so the registered source always exists.
                t_DebIndbetal = Landaro.DAL.db_get_empty_tables_func.get_empty_table(da, "DebIndbetal");

                System.Data.DataTable t_debitor = new System.Data.DataTable("Debitor");
          
                // Exactly one header row is required for the debtor lookup; otherwise the Debitor
                // source is an empty table.
                if (t_fakhvd.Rows.Count == 1)
                {
                    try
                    {
                        if (t_fakhvd.Rows[0]["FakKundeNr"] != System.DBNull.Value)
                        {
                            t_debitor = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(t_fakhvd.Rows[0]["FakKundeNr"].ToString(), da);
                            if (t_debitor.Rows.Count == 1)
                            {
                                _debIndBetalId = 0;
                                if (t_debitor.Rows[0]["IndBetalingsId"] != System.DBNull.Value)
                                {
                                    int.TryParse(t_debitor.Rows[0]["IndBetalingsId"].ToString(), out _debIndBetalId);
                                    t_DebIndbetal = Landaro.DAL.db_debitor_func.get_debitor_indbetal_by_id(_debIndBetalId, da);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Lookup failures are swallowed and replaced by an empty Debitor table.
                        t_debitor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(da, "Debitor");
                    }
                }
                else
                {
                    t_debitor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(da, "Debitor");
                }

                System.Data.DataTable t_inventrans = new System.Data.DataTable("InvenTransactions");
                // Matched by TransAkt, which is 0 when the header value could not be parsed.
                t_inventrans = Landaro.DAL.db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(da, _TransAkt);

                bool _is_not_detail_invoice = false;
                decimal _amount_hvd = 0;
                string _text = "";
                bool.TryParse(t_fakhvd.Rows[0]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);

                decimal.TryParse(t_fakhvd.Rows[0]["not_detail_line_amount"].ToString(), out _amount_hvd);
                _text = t_fakhvd.Rows[0]["not_detail_line_text"].ToString();

                // For a non-detail invoice: a summary line from not_detail_line_amount, then only
                // the lines whose line_type_more is neither NONE nor FREE_TEXT.
                if (_is_not_detail_invoice)
                {
                    System.Data.DataTable clone_t_faklin = new System.Data.DataTable();
                    clone_t_faklin = t_faklin.Copy();
                    clone_t_faklin.Rows.Clear();

                    // An amount of -120 is passed as quantity -1 with price and amount 120; an
                    // amount of 0 adds no summary line.
                    if (_amount_hvd > 0)
                    {
                        Landaro.BusinessLogic.BookingFuncs bookfund = new Landaro.BusinessLogic.BookingFuncs();
                        bookfund.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, 1.00m, _amount_hvd, _amount_hvd, _text, t_fakhvd, ref clone_t_faklin);

                    }
                    else if (_amount_hvd < 0)
                    {
                        Landaro.BusinessLogic.BookingFuncs bookfund = new Landaro.BusinessLogic.BookingFuncs();
                        bookfund.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, -1.00m, _amount_hvd * -1, _amount_hvd * -1, _text, t_fakhvd, ref clone_t_faklin);
                    }

                    foreach (System.Data.DataRow dr_faklin in t_faklin.Rows)
                    {
                        Landaro.Utilities.line_type_more _line_type_more = Landaro.Utilities.line_type_more.NONE;

                        int line_type_moreInt = 0;
                        int.TryParse(dr_faklin["line_type_more"].ToString(), out line_type_moreInt);
                        _line_type_more = (Landaro.Utilities.line_type_more)line_type_moreInt;

                        if (_line_type_more != Landaro.Utilities.line_type_more.NONE && _line_type_more != Landaro.Utilities.line_type_more.FREE_TEXT)
                        {
                            System.Data.DataRow dr = clone_t_faklin.NewRow();
                            dr.ItemArray = dr_faklin.ItemArray.Clone() as object[];
                            clone_t_faklin.Rows.Add(dr);
                        }
                    }
                    // t_faklin now holds only the summary and kept lines.
                    t_faklin = clone_t_faklin.Copy();
                }

                //***********************************************************************************
                // Faklin -> produktdata
                //***********************************************************************************

                List<string> ProductNoList = new List<string>();

                // Distinct product numbers of the final line set, with null entries becoming empty
                // text.
                foreach (System.Data.DataRow dr in t_faklin.Rows)
                {
                    Object o = dr["VareNr"];
                    string vare = System.Convert.ToString(o);
                    if (!ProductNoList.Contains(vare))
                        ProductNoList.Add(vare); //tilføj dem ikke der allerede er i listen
                }
              
                // Tilføje "Vare"
                System.Data.DataTable t_produkter = Landaro.DAL.db_products_func.get_product_by_no_list(ProductNoList, da);
                //***********************************************************************************

                GenerateReport(ref report, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);

                // Registered names must match those in the layout that GenerateReport loaded.
                report.RegisterData(t_fakhvd, "Fakturahoved");
                report.RegisterData(t_faklin, "Fakturalinjer");
                report.RegisterData(t_forminfo, "Firmaoplysninger");
                report.RegisterData(t_debitor, "Debitor");
                report.RegisterData(t_countries, "Countries");
                report.RegisterData(t_produkter, "Vare");
                report.RegisterData(t_inventrans, "InvenTransactions");
                report.RegisterData(t_DebIndbetal, "DebIndbetal");

                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Fakturahoved").Enabled = true;
                report.GetDataSource("Fakturalinjer").Enabled = true;
                report.GetDataSource("Debitor").Enabled = true;
                report.GetDataSource("Countries").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("InvenTransactions").Enabled = true;
                report.GetDataSource("DebIndbetal").Enabled = true;
                // As in the other overload, Prepare runs before the copy names and DocType are
                // set.
                report.Prepare();
                
                string[] _copyName = new string[3];

                string _variabelVaule = "";

                //Ændre print navnene: Original faktura, Kreditnota, kop og kop af kredittnota:
                if (_reportTypeName.ToLower() == "faktura")
                {
                    // Ialt must hold a decimal value; DBNull makes the cast throw.
                    if ((decimal)t_fakhvd.Rows[0]["Ialt"] >= 0)//Beløb er mere eller lig med 0 -> faktura
                    {
                        _copyName[0] = _reportTypeName ?? "";
                        _copyName[1] = _reportTypeName ?? "";
                        _copyName[2] = _reportTypeName + " KOPI";
                        _variabelVaule = "Faktura";
                    }
                    else// The amount within the invoice has opposite sign of the document type = reverse 
                    {
                        _copyName[0] = "KREDITNOTA";
                        _copyName[1] = "KREDITNOTA";
                        _copyName[2] = "KREDITNOTA KOPI";

                        _variabelVaule = "Kreditnota";
                    }
                }
                else if (_reportTypeName.ToLower() == "kreditnota")
                {
                    if ((decimal)t_fakhvd.Rows[0]["Ialt"] < 0)// Amount is less than 0 -> credit note
                    {
                        _copyName[0] = _reportTypeName ?? "";
                        _copyName[1] = _reportTypeName ?? "";
                        _copyName[2] = _reportTypeName + " KOPI";
                        _variabelVaule = "Kreditnota";
                    }
                    else// The amount within the invoice has opposite sign of the document type = reverse
                    {
                        _copyName[0] = "FAKTURA";
                        _copyName[1] = "FAKTURA";
                        _copyName[2] = "FAKTURA KOPI";
                        _variabelVaule = "Faktura";
                    }
                }
                // The array stays three null entries for document types other than faktura and
                // kreditnota.
                report.PrintSettings.CopyNames = _copyName;
                report.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(_variabelVaule));
                
                designer.RefreshLayout();
                // Closed before output; clearing _waitFormOpen keeps the catch from closing it a
                // second time.
                if (show_loader)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    _waitFormOpen = false;
                }

                // Output goes to the globally configured target.
                Landaro.Utilities.RepOutputType _RepOutputTypeEnumGlobal = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                report.PrintSettings.Copies = numberofcopies;
                OutPutReport(report, _RepOutputTypeEnumGlobal, RepDetail);
               returnvalue = true;
            }
            catch (Exception ex)
            {
                if (_waitFormOpen)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
                // Logged with the same source label as the other overload, so entries from both
                // look alike.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintSalgsBilag (#SalgsBilag)", ex, "");
                returnvalue = false;

            }
            // Disposal follows both paths; da is left untouched.
            report.Dispose();
            designer.Dispose();
            return returnvalue;
        }


        /// <summary>
        /// Prints a sales document from the temporary header and line tables for FakHvd_tmp_id,
        /// with a caller-supplied title and _tilbudsNr. Unlike PrintSalgsBilag it always shows the
        /// wait form, turns the header's excise tax into a line and can skip the global output
        /// setting to print directly. It returns true after output, or false after a caught error.
        /// </summary>
        public bool PrintSalgsBilagFlow(ReportDetail RepDetail, int FakHvd_tmp_id,int _tilbudsNr, int numberofcopies, string _shortlang, string doc_title, bool use_global_printOutTo)
        {
            // Owns its connection as the first overload does; conn.da serves every query.
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
            {
                FastReport.Report report = new FastReport.Report();
                // Created before the try, so the finally can dispose them whichever way the try
                // ends.
                FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

                // Reloads sales_settings for the active id and current user before anything reads
                // detail_print_item_no or the excise settings; it sits outside the try, so an
                // exception from it reaches the caller instead of being shown and logged.
                Landaro.Parameters.sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);

                try
                {

                    // The wait form is shown on every call at the start of the try, so the catch
                    // closes it without a flag.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    // The caption uses RepDetail.ReportName rather than a description taken from
                    // the header's document type.
                    _runWaitForm.settext1("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    System.Data.DataTable t_forminfo = new System.Data.DataTable("FIRMINFO");
                    t_forminfo = Landaro.DAL.db_firminfo_func.GetFirmInfo(conn.da);

                    System.Data.DataTable t_fakhvd = new System.Data.DataTable("FAKHVD_TMP");
                    // Temporary header table; an empty result makes the Rows[0] reads below throw
                    // into the catch.
                    t_fakhvd = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, conn.da);

                    int _invoice_no = 0;
                    // BilagsNr and FakKundeNr are kept for the inventory-transaction lookup; a
                    // null or non-numeric BilagsNr leaves 0, and a null FakKundeNr leaves empty
                    // text.
                    if (t_fakhvd.Rows[0]["BilagsNr"] != System.DBNull.Value)
                        int.TryParse(t_fakhvd.Rows[0]["BilagsNr"].ToString(), out _invoice_no);

                    string _FakKundeNr = "";
                    if (t_fakhvd.Rows[0]["FakKundeNr"] != System.DBNull.Value)
                        _FakKundeNr = t_fakhvd.Rows[0]["FakKundeNr"].ToString();

                    System.Data.DataTable t_faklin = new System.Data.DataTable("FAKLIN_TMP");
                    t_faklin = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, conn.da);

                    System.Data.DataTable t_countries = new System.Data.DataTable("Countries");
                    t_countries = Landaro.DAL.db_addresses_func.get_all_countries(conn.da);

                    int _debIndBetalId = 0;
                    System.Data.DataTable t_DebIndbetal = new System.Data.DataTable("DebIndbetal");
                    // A default empty DebIndbetal, so the source exists even when no payment
                    // record is found.
                    t_DebIndbetal = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "DebIndbetal");

                    System.Data.DataTable t_debitor = new System.Data.DataTable("Debitor");

                    // Debtor lookup as in PrintSalgsBilag: it needs exactly one header row and a
                    // non-null FakKundeNr, and failures are replaced by an empty Debitor table.
                    if (t_fakhvd.Rows.Count == 1)
                    {
                        try
                        {
                            if (t_fakhvd.Rows[0]["FakKundeNr"] != System.DBNull.Value)
                            {
                                t_debitor = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(t_fakhvd.Rows[0]["FakKundeNr"].ToString(), conn.da);
                                if (t_debitor.Rows.Count == 1)
                                {
                                    _debIndBetalId = 0;
                                    if (t_debitor.Rows[0]["IndBetalingsId"] != System.DBNull.Value)
                                    {
                                        int.TryParse(t_debitor.Rows[0]["IndBetalingsId"].ToString(), out _debIndBetalId);
                                        // Runs with 0 when IndBetalingsId is present but
                                        // non-numeric.
                                        t_DebIndbetal = Landaro.DAL.db_debitor_func.get_debitor_indbetal_by_id(_debIndBetalId, conn.da);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            t_debitor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "Debitor");
                        }
                    }
                    else
                    {
                        t_debitor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "Debitor");
                    }

                    System.Data.DataTable t_inventrans = new System.Data.DataTable("InvenTransactions");
                    // Here transactions are found by document number and customer number instead
                    // of TransAkt; the last two arguments are passed as fixed values.
                    t_inventrans = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_annex_no(conn.da, _invoice_no, _FakKundeNr, 0, 3);
                    //***********************************************************************************

                    bool _is_not_detail_invoice = false;
                    decimal _amount_hvd = 0;
                    string _text = "";
                    // DBNull or unparsable text counts as false, so the lines stay detailed.
                    bool.TryParse(t_fakhvd.Rows[0]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);

                    decimal.TryParse(t_fakhvd.Rows[0]["not_detail_line_amount"].ToString(), out _amount_hvd);
                    _text = t_fakhvd.Rows[0]["not_detail_line_text"].ToString();

                    // The same reduction as in PrintSalgsBilag, done before the excise step, so
                    // the excise line added below is not filtered out.
                    if (_is_not_detail_invoice)
                    {
                        System.Data.DataTable clone_t_faklin = new System.Data.DataTable();
                        clone_t_faklin = t_faklin.Copy();
                        clone_t_faklin.Rows.Clear();

                        // A positive amount gives quantity 1, a negative one gives quantity -1
                        // with the amount negated, and zero gives no summary line.
                        if (_amount_hvd > 0)
                        {
                            Landaro.BusinessLogic.BookingFuncs bookfund = new Landaro.BusinessLogic.BookingFuncs();
                            bookfund.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, 1.00m, _amount_hvd, _amount_hvd, _text, t_fakhvd, ref clone_t_faklin);

                        }
                        else if (_amount_hvd < 0)
                        {
                            Landaro.BusinessLogic.BookingFuncs bookfund = new Landaro.BusinessLogic.BookingFuncs();
                            bookfund.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, -1.00m, _amount_hvd * -1, _amount_hvd * -1, _text, t_fakhvd, ref clone_t_faklin);
                        }

                        foreach (System.Data.DataRow dr_faklin in t_faklin.Rows)
                        {
                            Landaro.Utilities.line_type_more _line_type_more = Landaro.Utilities.line_type_more.NONE;

                            int line_type_moreInt = 0;
                            int.TryParse(dr_faklin["line_type_more"].ToString(), out line_type_moreInt);
                            _line_type_more = (Landaro.Utilities.line_type_more)line_type_moreInt;

                            if (_line_type_more != Landaro.Utilities.line_type_more.NONE && _line_type_more != Landaro.Utilities.line_type_more.FREE_TEXT)
                            {
                                System.Data.DataRow dr = clone_t_faklin.NewRow();
                                dr.ItemArray = dr_faklin.ItemArray.Clone() as object[];
                                clone_t_faklin.Rows.Add(dr);
                            }
                        }
                        // Replaces the line table with the summary plus kept rows.
                        t_faklin = clone_t_faklin.Copy();
                    }

                    //Bytte afgiftsbeløb som hvd  om til en faktiske linje
                    if (Landaro.Parameters.sales_settings.excise_tax_caculate && Landaro.Parameters.sales_settings.excise_tax_item_no !="")
                    {
                        decimal _exciseTaxHvd=0;
                        // Each of the four header values falls back to 0 when null or non-numeric.
                        decimal.TryParse(t_fakhvd.Rows[0]["excise_tax_hvd"].ToString(),out _exciseTaxHvd);

                        decimal _exciseTaxHvdRV = 0;
                        decimal.TryParse(t_fakhvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out _exciseTaxHvdRV);

                        decimal _subtotal = 0;
                        decimal.TryParse(t_fakhvd.Rows[0]["subtotal"].ToString(), out _subtotal);

                        decimal _subtotalRV = 0;
                        // DataRow lookups by column name ignore case when no two columns differ
                        // only by case, so subtotal here and Subtotal below address the same
                        // column.
                        decimal.TryParse(t_fakhvd.Rows[0]["subtotalRV"].ToString(), out _subtotalRV);

                        // Both the base and the RV amount must share a sign; mixed signs or any
                        // zero add no line and leave the subtotals unchanged.
                        if (_exciseTaxHvd > 0 && _exciseTaxHvdRV>0)
                        {
                            // With excise 50, RV 40, subtotal 1000 and subtotalRV 800, this adds a
                            // line of quantity 1 and then sets Subtotal to 1050 and SubtotalRV to
                            // 840.
                            Landaro.BusinessLogic.BookingFuncs.InsertAfgiftLinje(Landaro.Parameters.sales_settings.excise_tax_item_no,1.00m,_exciseTaxHvd, _exciseTaxHvdRV,t_fakhvd,ref t_faklin);

                            t_fakhvd.Rows[0]["Subtotal"] = _subtotal + _exciseTaxHvd;
                            t_fakhvd.Rows[0]["SubtotalRV"] = _subtotalRV + _exciseTaxHvdRV;
                            // AcceptChanges marks the edited header row as unchanged in the
                            // in-memory table; nothing is written back through the adapter here.
                            t_fakhvd.AcceptChanges();
                        }
                        else if (_exciseTaxHvd < 0 && _exciseTaxHvdRV <0)
                        {
                            // Negative excise is passed as quantity -1 with positive amounts, so
                            // -30 becomes quantity -1 and 30, while the subtotals still add the
                            // negative value: 1000 becomes 970.
                            Landaro.BusinessLogic.BookingFuncs.InsertAfgiftLinje(Landaro.Parameters.sales_settings.excise_tax_item_no, -1.00m, _exciseTaxHvd* -1, _exciseTaxHvdRV* -1, t_fakhvd, ref t_faklin);

                            t_fakhvd.Rows[0]["Subtotal"] = _subtotal + _exciseTaxHvd;
                            t_fakhvd.Rows[0]["SubtotalRV"] = _subtotalRV + _exciseTaxHvdRV;
                            t_fakhvd.AcceptChanges();
                        }
                    }
               

                    //***********************************************************************************
                    // Faklin -> produktdata
                    //***********************************************************************************

                    List<string> ProductNoList = new List<string>();

                    // Because the excise line was added first, its item number is included in the
                    // product lookup.
                    foreach (System.Data.DataRow dr in t_faklin.Rows)
                    {
                        Object o = dr["VareNr"];
                        string vare = System.Convert.ToString(o);
                        if (!ProductNoList.Contains(vare))
                            ProductNoList.Add(vare); //tilføj dem ikke der allerede er i listen
                    }

                    // Tilføje "Vare"
                    System.Data.DataTable t_produkter = Landaro.DAL.db_products_func.get_product_by_no_list(ProductNoList, conn.da);
                    //***********************************************************************************

                    GenerateReport(ref report, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);

                    // Only indices 1 and 2 are set from doc_title; index 0 stays null.
                    string[] _copyName = new string[3];
                    _copyName[1] = doc_title ?? "";
                    _copyName[2] = doc_title + " KOPI";

                    // Registered under the same source names as in PrintSalgsBilag, so the same
                    // layouts can bind to the temporary data.
                    report.RegisterData(t_fakhvd, "Fakturahoved");
                    report.RegisterData(t_faklin, "Fakturalinjer");
                    report.RegisterData(t_forminfo, "Firmaoplysninger");
                    report.RegisterData(t_debitor, "Debitor");
                    report.RegisterData(t_countries, "Countries");
                    report.RegisterData(t_produkter, "Vare");
                    report.RegisterData(t_inventrans, "InvenTransactions");
                    report.RegisterData(t_DebIndbetal, "DebIndbetal");

                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("Fakturahoved").Enabled = true;
                    report.GetDataSource("Fakturalinjer").Enabled = true;
                    report.GetDataSource("Debitor").Enabled = true;
                    report.GetDataSource("Countries").Enabled = true;
                    report.GetDataSource("Vare").Enabled = true;
                    report.GetDataSource("InvenTransactions").Enabled = true;
                    report.GetDataSource("DebIndbetal").Enabled = true;

                    // Here the copy names and the DocType and TilbudNr parameters are set before
                    // Prepare, so they already hold these values while the pages are built.
                    report.PrintSettings.CopyNames = _copyName;
                    report.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(doc_title));
                    report.SetParameterValue("TilbudNr", _tilbudsNr.ToString());
                    report.Prepare();
                    designer.RefreshLayout();
                    // The wait form is closed before either output route runs.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // Copies applies to both output routes below.
                    report.PrintSettings.Copies = numberofcopies;
                    // When use_global_printOutTo is true, the global PrintOutputTo target decides
                    // the output as in PrintSalgsBilag; otherwise report.Print sends it straight
                    // to printing.
                    if (use_global_printOutTo)
                    {
                        Landaro.Utilities.RepOutputType _RepOutputTypeEnumGlobal = (Landaro.Utilities.RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                        OutPutReport(report, _RepOutputTypeEnumGlobal, RepDetail);
                    }
                    else
                        report.Print();
                    
                    // Returning from inside the try still runs the finally, so report and designer
                    // are disposed on success too.
                    return true;
                }
                catch (Exception xErr)
                {
                    // The form was shown at the start of the try, so the catch closes it without
                    // checking a flag.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    System.Windows.Forms.MessageBox.Show("Fejl: " + xErr.Message);
                    // Logged with the SalgsBilag_his label, which sets these entries apart from
                    // the PrintSalgsBilag ones.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintSalgsBilag (#SalgsBilag_his)", xErr, "");
                    return false;
                }
                finally
                {
                    // Runs after either return, disposing the report and designer objects.
                    report.Dispose();
                    designer.Dispose();
                }

            }
        }

        #endregion

    }
}
