/*
 * Prints a delivery note and a pick list for the order selected in the sales order grid, and holds
 * a stub that returns true. Each print method first shows a prompt dialog and stores the chosen
 * output mode and copy count in the shared Utilities.GlobalVar fields; the rest of the method
 * reads them back from there, and a mode of -1 (cancel) stops it. For the delivery note, a layout
 * suffix is resolved from the debtor's settings, and then each report row from DAL.DBReports is
 * either printed (modes 0 and 1) or built into a stored PDF that is queued or prepared as mail
 * (modes 2 and 3). The outcome is shown in a desktop alert and returned as a bool.
 */
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;

namespace Landaro.Salg
{
   public partial class sales_order_form : Form
   {

      /// <summary>
      /// Returns true only when a PDF was stored or a numbered copy went to the printer. It returns
      /// false when no row is active, the dialog is cancelled, only a draft is printed, or nothing
      /// is printed.
      /// </summary>
      private bool change_orderstatus_folgeseddel()
      {
         bool end = false;

         if (grid_sales_order_list.ActiveRow != null)
         {
            string suffix = "dk";
            // The NumCopies of these lookup parameters seeds the dialog. Its DocumentType,
            // ReportType and ReportGroup select the report rows that are processed below.
            ReportDetail rpt_find_para = new ReportDetail(null, "OrdreFolgeseddel", 6, null, 3, suffix);

            // Settings for the customer number in the invoice customer box. An empty
            // report_invoice means the debtor has no layout of its own, so the default layout file
            // is used.
            Parameters.debitor_settings deb_para = new Parameters.debitor_settings (cbFakKundeNr.Text);

            string rptname = "";

            if (deb_para.report_invoice == "")
               rptname = "OrdreFolgeseddel_dk.frx";
            else
               rptname = deb_para.report_invoice;

            // The suffix is taken from the chosen layout name. A debtor layout for another
            // document type is swapped for the delivery note layout with the same suffix: a name
            // such as "X_sfx.frx" becomes "OrdreFolgeseddel_" + suffix + ".frx".
            suffix = get_filename_suffix(rptname);
            if (!rptname.StartsWith("OrdreFolgeseddel"))
            {
               rptname = "OrdreFolgeseddel_" + suffix + ".frx";
            }

            string reportnameandsuffix = rapport_file_exits(rptname, "OrdreFolgeseddel");

            // A result that differs from the suffix means the debtor's layout has no delivery note
            // counterpart. The user is told, and suffix falls back to "dk".
            if (suffix != reportnameandsuffix)
            {
               Utilities.MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Følgeseddel] rapportlayout!\nRapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Information);

               suffix = "dk";
            }


            // The dialog preselects the resolved layout. On OK, its cb_report value replaces
            // suffix, so the user's choice overrides the debtor lookup.
            Functions.PromptPrint_lang prompt_options = new Functions.PromptPrint_lang(true, true, "OrdreFolgeseddel_" + suffix + ".frx", "Følgeseddel", "System");
            prompt_options.tbNumberOfCopies.Value = rpt_find_para.NumCopies;

            System.Windows.Forms.DialogResult diares = prompt_options.ShowDialog();

            // On OK, the chosen output index and copy count are stored. On Cancel, both become -1,
            // which skips all printing below. Any other dialog result falls back to output 0 with
            // one copy.
            if (diares == DialogResult.OK)
            {
               suffix = prompt_options.cb_report.Value.ToString();

               Utilities.GlobalVar.PrintOutputTo = prompt_options.cbPrintTypeOutput.SelectedIndex;
               Utilities.GlobalVar.PrintCopies = (int)prompt_options.tbNumberOfCopies.Value;
            }
            else if (diares == DialogResult.Cancel)
            {
               Utilities.GlobalVar.PrintOutputTo = -1;
               Utilities.GlobalVar.PrintCopies = -1;
            }
            else
            {
               Utilities.GlobalVar.PrintOutputTo = 0;
               Utilities.GlobalVar.PrintCopies = 1;
            }

            prompt_options.Dispose();

            if (Utilities.GlobalVar.PrintOutputTo > -1)
            {
               // TryParse leaves id and orderno at 0 when the grid cell text is not a number.
               int id = 0;
               int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out id);

               int orderno = 0;
               int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out orderno);

               string kundeno = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

               // Stays 0 until the first report row that needs a number. Later rows reuse that
               // value, so every output from one call carries the same delivery note number.
               int invoiceno = 0;

               int doctype = rpt_find_para.DocumentType;

               DAL.DBReports db_list_reportfiles = new DAL.DBReports();
               System.Data.DataTable prn_type_tables = new System.Data.DataTable();

               bool print_pdf_reportfile = false;

               bool print_win_reportfile = false;
               bool print_doc_only = false;

               string pdf_email_to = "";
               Boolean pdf_email_address_okay = false;

               try {

                  // The delivery note email box takes precedence over the default email box. If
                  // both are empty, pdf_email_to stays empty and the validity check decides.
                  if (!string.IsNullOrEmpty(tbx_email_s_delivery_note.Text))
                     pdf_email_to = tbx_email_s_delivery_note.Text;
                  else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                     pdf_email_to = tbx_email_s_default.Text;

                  if (Functions.GlobalFunctionsFunc.IsValidEmailAdresse(pdf_email_to))
                     pdf_email_address_okay = true;
                  else
                     pdf_email_address_okay = false;

               }
               catch
               {
                  // An exception from the check counts as an invalid address, which blocks the PDF
                  // modes later.
                  pdf_email_address_okay = false;
               }

               try
               {
                  // One row per report to produce. Each row's Numcopies sets the copy count on the
                  // print path.
                  prn_type_tables = db_list_reportfiles.GetSystemFileReportToPrint(doctype, rpt_find_para.ReportType, rpt_find_para.ReportGroup);

                  for (int i = 0; i < prn_type_tables.Rows.Count; i++)
                  {
                     report_classes rptcl = new report_classes(rpt_find_para, false, false);

                     print_pdf_reportfile = false;

                     print_win_reportfile = false;

                     // Modes 0 and 1 print through PrintSalgsBilagFlow, and modes 2 and 3 build a
                     // PDF. Any higher mode matches neither branch, so every flag stays false and
                     // the "could not be printed" alert follows.
                     if (Utilities.GlobalVar.PrintOutputTo < 2)
                     {
                        // Example: mode 0 with order 1234 prints under number 1234. Mode 1 draws
                        // the next number from the "følgeseddel"/"Salg" series, and only on the
                        // first row.
                        if (invoiceno <= 0)
                        {
                           if (Utilities.GlobalVar.PrintOutputTo == 0) //Skriv ud med faknr
                              invoiceno = orderno;
                           else if (Utilities.GlobalVar.PrintOutputTo == 1) //Skriv ud med fakblok
                              invoiceno = BusinessLogic.BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");
                        }

                        // Flags change only when the print succeeds. Mode 0 marks a draft-only
                        // print. Mode 1 marks a printer print and also stores a single-copy PDF,
                        // passing false where the PDF path passes true.
                        if (rptcl.PrintSalgsBilagFlow(rpt_find_para, id, invoiceno, (int)prn_type_tables.Rows[i]["Numcopies"], suffix, "Følgeseddel", true))
                        {
                           if (Utilities.GlobalVar.PrintOutputTo == 0)
                              print_doc_only = true;
                           else if (Utilities.GlobalVar.PrintOutputTo == 1)
                           {
                              print_win_reportfile = true;

                              // A failure while building or storing this copy is swallowed by the
                              // empty catch, so the print still counts as done.
                              try
                              {
                                 FastReport.Report rpt = rptcl.Build_DebOrdreDoc(rpt_find_para, id, invoiceno, 1, suffix, "Følgeseddel", "OrdreFolgeseddel");

                                 if (rpt != null)
                                 {
                                    rptcl.ReportToDatabaseOrderDoc(rpt, invoiceno.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", pdf_email_to,  0, "", 22, kundeno, id, false, Utilities.DocHistoryDocTypes.SalgsFolgeSeddel, orderno.ToString());
                                    rpt.Dispose();
                                 }
                              }
                              catch { }
                           }
                        }
                     }
                     else if (Utilities.GlobalVar.PrintOutputTo == 2 || Utilities.GlobalVar.PrintOutputTo == 3)
                     {
                        // Without a valid address, no number is drawn and no PDF is built. The
                        // warning box appears once for each report row.
                        if (pdf_email_address_okay)
                        {
                           // A number is drawn only if no earlier row has set one.
                           if (!(invoiceno > 0))
                              invoiceno = BusinessLogic.BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");

                           try
                           {
                              FastReport.Report rpt = rptcl.Build_DebOrdreDoc(rpt_find_para, id, invoiceno, 1, suffix, "Følgeseddel", "OrdreFolgeseddel");

                              if (rpt != null)
                              {
                                 // doc_id identifies the stored document, and both mail routes
                                 // below read it back by this id.
                                 int doc_id = rptcl.ReportToDatabaseOrderDoc(rpt, invoiceno.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", pdf_email_to, 0, "", 22, kundeno, id, true, Utilities.DocHistoryDocTypes.SalgsFolgeSeddel, orderno.ToString());
                                 rpt.Dispose();

                                 print_pdf_reportfile = true;
                                 try
                                 {
                                    // Mode 2 queues the stored document for the mail service, but
                                    // only when the ModMailService license flag is set and the
                                    // lookup returns a row. Mode 3 hands a prepared subject,
                                    // recipient and document id to Create_mail_to_Outlook.
                                    if (Utilities.GlobalVar.PrintOutputTo == 2)
                                    {
                                       if (Utilities.LicenseUtils.ModMailService) //Send mail til service
                                       {
                                          System.Data.DataTable dt = MailService.LandaroDataFunc.get_reportfile_on_id(doc_id); ;

                                          if (dt.Rows.Count > 0)
                                          {
                                             System.Data.DataRow dr = dt.Rows[0];
                                             MailService.mail_service_functions.Create_mail_to_queue(dr, "Salgsordre");
                                          }
                                       }
                                    }
                                    else if (Utilities.GlobalVar.PrintOutputTo == 3)
                                    {
                                       //Opret Email
                                       string subj = "Følgeseddel: " + orderno.ToString() + "-" + invoiceno.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                       // Example: for order 1234 with number 57, the subject is
                                       // "Følgeseddel: 1234-57 - " followed by the customer number
                                       // and name, and dokid is "1234-57".
                                       string send_to = pdf_email_to;

                                       string cc = "";
                                       string dokid = orderno.ToString() + "-" + invoiceno.ToString();
                                       string doc_type = "folgeseddel";
                                       MailService.mail_service_functions.Create_mail_to_Outlook(subj, send_to, cc, dokid, doc_type, doc_id);
                                    }
                                 }
                                 catch (Exception sw)
                                 {
                                    // print_pdf_reportfile is already true at this point, so a
                                    // mail failure is only logged and the PDF still counts as
                                    // saved. The timestamp has its slashes and spaces turned into
                                    // underscores and its colons removed.
                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", sw, "");
                                 }
                              }
                           }
                           catch (Exception pe)
                           {
                              // Errors while building or storing the PDF are logged and leave
                              // print_pdf_reportfile false, so the loop tries the next report row.
                              Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs change_orderstatus_folgeseddel (#OrdreFolgeseddel)", pe, "");
                           }

                           // The loop stops at the first row that stored a PDF. As a result, at
                           // most one PDF is stored and mailed per call.
                           if (print_pdf_reportfile)
                              break;
                        }
                        else
                           System.Windows.Forms.MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     }

                  }
               }
               catch (Exception cs)
               {
                  // Any other error ends the loop and shows its stack trace. Flags set before the
                  // error still select the alert below.
                  System.Windows.Forms.MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + cs.StackTrace + " ]");
               }

               // Alert priority runs PDF first, then printer, then draft, then failure. Example
               // message: "Følgeseddel 1234-57 er gemt som PDF tilbud!".
               if (print_pdf_reportfile)
               {
                  Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Følgeseddel", "Følgeseddel " + orderno.ToString() + "-" + invoiceno.ToString() + " er gemt som PDF tilbud!", "Følgeseddel nr. " + invoiceno, "Nr." + invoiceno, new System.Drawing.Size(300, 200));
                  end = true;
               }
               else if (print_win_reportfile)
               {
                  Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Følgeseddel", "Følgeseddel " + orderno.ToString() + "-" + invoiceno.ToString() + " er udskrevet til printer!", "Følgeseddel nr. " + invoiceno, "Nr." + invoiceno, new System.Drawing.Size(300, 200));
                  end = true;
               }
               else if (print_doc_only)
               {
                  Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Følgeseddel", "Følgeseddel " + orderno.ToString() + "-" + invoiceno.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Følgeseddel nr. " + invoiceno, "Nr." + invoiceno, new System.Drawing.Size(300, 200));
                  end = false;
               }
               else
               {
                  Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Følgeseddel", "Følgeseddel " + orderno.ToString() + "-" + invoiceno.ToString() + " kunne ikke udskrives!", "Følgeseddel nr. " + invoiceno, "Nr." + invoiceno, new System.Drawing.Size(300, 200));
                  end = false;
               }
            }
         }

         return end;
      }

      /// <summary>
      /// Has no logic and always returns true.
      /// </summary>
      private bool change_orderstatus_fak_readout()
      {
         bool on = true;

         return on;
      }

      /// <summary>
      /// Prints the pick list for the active order. Returns true on a successful print and also
      /// when the dialog is cancelled. Returns false when no row is active, the print reports
      /// failure, an exception occurs, or the mode is 2 or higher.
      /// </summary>
      private bool print_order_pluk_list()
      {
         bool end = false;

         if (grid_sales_order_list.ActiveRow != null)
         {
            string suffix = "dk";
            // suffix is never changed here, so the pick list always uses "dk".
            ReportDetail rpt_find_para = new ReportDetail(null, "OrdrePlukliste", 0, null, 0, suffix);

            bool print_level_1 = true;
            bool print_level_2 = true;
            bool print_level_total = true;

            Functions.PromptPrint_picklist prompt_options = new Functions.PromptPrint_picklist(false);
            prompt_options.tbNumberOfCopies.Value = rpt_find_para.NumCopies;

            // Without the ModStykSamleListe license, the three level boxes are cleared and
            // disabled. As a result, OK passes false for every level.
            if (!Utilities.LicenseUtils.ModStykSamleListe)
            {
               prompt_options.cb_print_level_1.CheckState = CheckState.Unchecked;
               prompt_options.cb_print_level_2.CheckState = CheckState.Unchecked;
               prompt_options.cb_print_level_total.CheckState = CheckState.Unchecked;

               prompt_options.cb_print_level_1.Enabled = false;
               prompt_options.cb_print_level_2.Enabled = false;
               prompt_options.cb_print_level_total.Enabled = false;
            }

            System.Windows.Forms.DialogResult diares = prompt_options.ShowDialog();

            // On OK, the chosen output, copy count and level boxes are read. On Cancel, output and
            // copies become -1 and every level false. Any other result falls back to output 0, one
            // copy and all levels on.
            if (diares == DialogResult.OK)
            {

               Utilities.GlobalVar.PrintOutputTo = prompt_options.cbPrintTypeOutput.SelectedIndex;
               Utilities.GlobalVar.PrintCopies = (int)prompt_options.tbNumberOfCopies.Value;

               print_level_1 = prompt_options.cb_print_level_1.Checked;
               print_level_2 = prompt_options.cb_print_level_2.Checked;
               print_level_total = prompt_options.cb_print_level_total.Checked;
            }
            else if (diares == DialogResult.Cancel)
            {
               Utilities.GlobalVar.PrintOutputTo = -1;
               Utilities.GlobalVar.PrintCopies = -1;

               print_level_1 = false;
               print_level_2 = false;
               print_level_total = false;
            }
            else
            {
               Utilities.GlobalVar.PrintOutputTo = 0;
               Utilities.GlobalVar.PrintCopies = 1;

               print_level_1 = true;
               print_level_2 = true;
               print_level_total = true;
            }

            prompt_options.Dispose();

            if (Utilities.GlobalVar.PrintOutputTo > -1)
            {

               int id = 0;
               int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out id);

               int orderno = 0;
               int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out orderno);

               string kundeno = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

               DAL.DBReports db_list_reportfiles = new DAL.DBReports();
               System.Data.DataTable prn_type_tables = new System.Data.DataTable();

               try
               {
                  // Unlike the delivery note, there is one report_classes instance, no loop over
                  // report rows, and no number series.
                  report_classes rptcl = new report_classes(rpt_find_para, false, false);

                  if (Utilities.GlobalVar.PrintOutputTo < 2)
                  {
                     // The copy count comes from the dialog via GlobalVar.PrintCopies, not from a
                     // per-row Numcopies.
                     if (rptcl.print_sales_order_pick_list(rpt_find_para, id, Utilities.GlobalVar.PrintCopies, suffix, "Plukliste", true, print_level_1, print_level_2, print_level_total))
                     {
                        end = true;
                     }
                  }

               }
               catch (Exception cs)
               {
                  // Any exception sets the result to false and shows the stack trace.
                  end = false;
                  System.Windows.Forms.MessageBox.Show("Fejl i salgsordre plukliste udskrivning [ Fejl: " + cs.StackTrace + " ]");
               }
            }
            else
            {
               // A cancelled dialog counts as success, so callers cannot tell it from a completed
               // print.
               end = true;
            }
         }

         return end;
      }

   }
}
