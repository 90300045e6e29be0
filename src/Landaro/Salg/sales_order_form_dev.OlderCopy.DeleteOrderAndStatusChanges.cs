/*
 * Deletes the selected sales order head from the order list, and prints, archives or mails the
 * selected order as an offer ("Tilbud") or an order ("Ordre"). The delete path reads its keys from
 * the grid's active row and checks the head's Locked flag first. It asks for confirmation, then
 * deletes either inside a SqlTracking transaction (when the order has lines) or through DoDelete
 * on the bound dataset row. It then removes attached documents, drops the row from _ds_heads_list
 * and moves the grid selection. The two status methods follow the same sequence:
 * get_filename_suffix and rapport_file_exits pick a layout suffix, PromptPrint_lang sets
 * GlobalVar.PrintOutputTo and PrintCopies, and one output is produced per configured report row.
 * They return true only when a PDF was stored for mailing or the output went to a printer.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

//User functions
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using ToolLib;
using System.IO;
using System.Data;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.Parameters;
using Landaro.DAL;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {

        /// <summary>
        /// Acts only when an active row exists, exactly one row is selected and the active row has
        /// a real index (not -1); in any other case it returns silently without a message.
        /// </summary>
        private void delete_order_head()
        {
            if (grid_sales_order_list.ActiveRow != null)
            {
                if (grid_sales_order_list.Selected.Rows.Count == 1)
                {
                    if (grid_sales_order_list.ActiveRow.Index != -1)
                    {
                        int _Id = 0;
                        // TryParse leaves a key at 0 when the cell text is not a number, so a bad
                        // id reaches the lock lookup and delete calls as 0.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _Id);
                        int _BilagsNr = 0;
                        int _FakDocumentId = 0;
                        // The BilagsType cell is kept as _FakDocumentId, which later serves as the
                        // document-type key when attached documents are looked up and removed.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out _FakDocumentId);
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _BilagsNr);
                        string FakKundeNr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        //Check lock
                        DataTable dt = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(_Id);

                        // The lock state comes from the first row of the head lookup. The text
                        // comparison is lower-cased, so both a bool value and the string "True"
                        // count as locked.
                        bool locked = false;
                        string lockUser = "";
                        try
                        {
                            // If the lookup returns no rows, Rows[0] throws. The catch logs the
                            // error and locked stays false, so the delete still goes ahead.
                            if (dt.Rows[0]["Locked"].ToString().ToLower() == "true")
                            {
                                locked = true; lockUser = dt.Rows[0]["LockedBy"].ToString();
                            }
                        }
                        catch (Exception e2)
                        {
                            // The timestamp is made usable as part of a log name by turning
                            // slashes and spaces into underscores and dropping colons.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs delete_order_head (#_byThisUser)", e2, "");
                        }
                        // Only an unlocked head can be deleted; a locked one falls through to the
                        // message that names the user in lockUser.
                        if (locked == false)
                        {
                            bool del_item = false;
                            bool del_allItem = false;

                            // One connection, named after the form, serves the line lookup, the
                            // inventory delete and the document lookup; it is disposed at the end
                            // of the using block.
                            using (db_conn DbConn = new db_conn(this.Name))
                            {
                                // Whether the head has lines decides the delete path. With lines,
                                // accepting the prompt sets both flags and takes the transactional
                                // path. Without lines, a plain yes/no box sets only del_item.
                                DataTable rows = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Id, DbConn.da);
                                if (rows.Rows.Count > 0)
                                {
                                    if (PromptMsg_doublecheck.yes_no("Slet salgsordre med linjer.", _BilagsNr + " indeholder linjer." + Environment.NewLine + "Ønsker du at slette salgsordre og linjer ?") == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        del_item = true;
                                        del_allItem = true;
                                    }
                                }
                                else
                                {
                                    // Starts as No so that any result other than an explicit Yes
                                    // leaves the order untouched.
                                    DialogResult dResult = DialogResult.No;

                                    dResult = MessageBox.Show("Vil du slette " + this.cbBilagsType.Text + " til kunde: ( " + grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);
                                    if (dResult == DialogResult.Yes)
                                        del_item = true;
                                }
                                if (del_item == true)
                                {
                                    // The binding source's current item is taken as the row to
                                    // delete. Its index in the head table is passed to DoDelete
                                    // and later used to mark the row deleted, so it must match the
                                    // grid's active row.
                                    DataRow row = ((DataRowView)this._bs_heads_list.Current).Row;
                                    int Row_Index = this._ds_heads_list.Tables[this._head_table_name].Rows.IndexOf(row);

                                    bool IsBeingDelete = false;
                                    //ALL
                                    if (del_allItem == true)//If ALL then delete rows first.
                                    {
                                        // With lines, the head is deleted first and then the
                                        // inventory transactions filed under the document number.
                                        // The second call runs only if the first succeeded. Both
                                        // are committed together or rolled back together.
                                        SqlTracking.StartTrackingOpen();
                                        IsBeingDelete = db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(_Id);

                                        if (IsBeingDelete == true)
                                            IsBeingDelete = db_inven_transactions_func.delete_inven_transactions_by_annex_no(_BilagsNr, DbConn.da, DbConn.cn);

                                        if (IsBeingDelete == true)
                                            SqlTracking.CommitTransAction();
                                        else
                                            SqlTracking.RollBackTracking();
                                    }
                                    else
                                    {
                                        // Without lines, DoDelete removes the head row keyed on
                                        // Id, and only a return value of exactly 1 counts as
                                        // success.
                                        int result = DbFunctionsAll.DoDelete(this._ds_heads_list.Tables[this._head_table_name], Row_Index, new string[] { "Id" });
                                        if (result == 1)
                                            IsBeingDelete = true;
                                    }

                                    // The cleanup below runs only after a successful delete; a
                                    // failed delete still reaches the grid refresh at the end.
                                    if (IsBeingDelete == true)
                                    {
                                        //Remove document
                                        try
                                        {
                                            if (grid_sales_order_list.ActiveRow != null)
                                            {
                                                bool docbool = false;
                                                // Attached documents are matched on customer number,
                                                // the fixed value 1, the document type and the
                                                // document number as text. Every match is deleted
                                                // row by row on DocumentId, and the empty catch
                                                // keeps a failure here from stopping the grid
                                                // update.
                                                docbool = db_documents_func.document_exist(FakKundeNr, 1, _FakDocumentId, _BilagsNr.ToString(), DbConn.da);
                                                if (docbool)
                                                {
                                                    DataTable t = db_documents_func.get_documents(FakKundeNr, 1, _FakDocumentId, _BilagsNr.ToString(), DbConn.da);
                                                    for (int i = 0; i <= t.Rows.Count - 1; i++)
                                                    {
                                                        // The per-row result is not checked, so one document
                                                        // that fails to delete does not stop the loop over
                                                        // the rest.
                                                        int result = DbFunctionsAll.DoDelete(t, i, new string[] { "DocumentId" });
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                        //End Remove document

                                        int ActiveRowIndex = this.grid_sales_order_list.ActiveRow.ListIndex - 1;

                                        //Delete current row.
                                        this._ds_heads_list.Tables[this._head_table_name].Rows[Row_Index].Delete();

                                        // ActiveRowIndex was read before Delete as the active
                                        // row's list index minus one, so it points at the row
                                        // above. Deleting list index 3 activates index 2, while
                                        // deleting the first row gives -1 and takes the else
                                        // branch.
                                        if (ActiveRowIndex >= 0)
                                        {
                                            this.grid_sales_order_list.Rows[ActiveRowIndex].Activate();
                                            this.grid_sales_order_list.Rows[ActiveRowIndex].Selected = true;
                                            // With rows left, "indlæs", "delline" and "refresh"
                                            // join "add" in the first tool list. When the grid is
                                            // empty, only "add" and "refresh" stay in the first
                                            // list and the line tools move to the second.
                                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                        }
                                        else
                                        {
                                            
                                            if (this.grid_sales_order_list.Rows.Count > 0)
                                                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                            else
                                                 MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                        }

                                        // AcceptChanges removes the row marked deleted from the
                                        // dataset, so it is not kept as a pending deletion.
                                        this._ds_heads_list.AcceptChanges();
                                    }
                                    // The refresh runs whenever the user confirmed the delete,
                                    // whether or not the delete succeeded.
                                    grid_sales_order_list.Refresh();                                    
                                }//End if true
                                    
                            }//End using

                        }//End if (locked == false)
                        else if (locked == true)
                        {
                            // Reached only when the first head row's Locked value read as true;
                            // lockUser then holds that row's LockedBy text.
                            MessageBox.Show("Bilaget er låst af " + lockUser + "!\nKan ikke slettes, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the suffix of the given report name if a file starting with report_name and
        /// carrying that suffix exists under Reports\frx\_Org\System in the application directory;
        /// otherwise it returns "dk". For example, "OrdreTilbud_en.frx" returns "en" only if such
        /// an OrdreTilbud file with suffix "en" is present.
        /// </summary>
        private string rapport_file_exits(string report, string report_name)
        {
            string report_suffix = get_filename_suffix(report);

            string base_dir = AppDomain.CurrentDomain.BaseDirectory;
            string dir = base_dir + @"\Reports\frx\_Org\System\";
            string filter = "";
            // The filter matches on the prefix only, so every file starting with report_name is
            // checked, whatever its suffix.
            filter = report_name + "*.*";

            DirectoryInfo dinfo = new DirectoryInfo(dir);
            FileInfo[] fInfo = dinfo.GetFiles(filter);

            DataTable raport_list = new DataTable();
            raport_list.Columns.Add("filename", typeof(string));
            raport_list.Columns.Add("display", typeof(string));
            raport_list.Columns.Add("suffix", typeof(string));
            bool reportfile_exist = false;

            // Each matching file has its own suffix compared with the wanted one; once a match is
            // found, later files are still listed but no longer compared.
            foreach (FileInfo fInf in fInfo)
            {
                string filename = fInf.Name;
                string suffix = get_filename_suffix(filename);
                raport_list.Rows.Add(new object[] {
                                       filename
                                        ,"Faktura (" + suffix + ")"
                                        , suffix });
                if (reportfile_exist == false)
                {
                    if (suffix == report_suffix)
                        reportfile_exist = true;
                }
            }

            if (reportfile_exist == false)
            {
                // When no file carries the wanted suffix, the result falls back to "dk" and the
                // caller sees a different suffix from the one it asked for.
                report_suffix = "dk";
            }

            return report_suffix;
        }

        /// <summary>
        /// Returns the text between the first underscore and the last dot. For "OrdreOrdre_dk.frx",
        /// Start is 10 + 1 = 11 and End is 13, so Substring(11, 2) gives "dk"; "A_b_c.frx" gives
        /// "b_c". Without an underscore, Start is 0 and the whole name up to the dot comes back.
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string findtext = "_";
            string lastText = ".";
            int Start, End;
            Start = filename.IndexOf(findtext) + findtext.Length;
            End = filename.LastIndexOf(lastText);

            // If the name has no dot, or its first underscore comes after the last dot, the length
            // is negative and Substring throws.
            string suffix = filename.Substring(Start, End - Start);

            return suffix;
        }

        /// <summary>
        /// Produces the offer output for the active order. It returns true when a PDF was stored on
        /// a mail path or the offer went to a printer, and false on cancel, on screen/draft output
        /// or when nothing was produced.
        /// </summary>
        private bool change_orderstatus_tilbud()
        {
            bool rtn = false;

            if (this.grid_sales_order_list.ActiveRow != null)
            {
                string default_suffix = "dk";
                // p supplies the copy count shown in the prompt, and also the DocumentType,
                // ReportType and ReportGroup keys that select which report rows are produced
                // below.
                ReportDetail p = new ReportDetail(1, "OrdreTilbud", 1, 1, 3, default_suffix);

                debitor_settings debSettings = new debitor_settings(this.cbFakKundeNr.Text);
                string report = "";
                // The customer's report_invoice setting chooses the layout, with
                // OrdreTilbud_dk.frx used when it is empty. Its suffix is taken before any
                // rewrite, so a customer layout "Invoice_en.frx" gives suffix "en".
                if (debSettings.report_invoice == "") report = "OrdreTilbud_dk.frx"; else report = debSettings.report_invoice;
                default_suffix = get_filename_suffix(report);
                // A customer layout that is not an offer layout keeps only its suffix, so the
                // example above becomes "OrdreTilbud_en.frx".
                if (!report.StartsWith("OrdreTilbud"))
                {
                    report = "OrdreTilbud_" + default_suffix + ".frx";
                }

                string new_suffix = rapport_file_exits(report, "OrdreTilbud");
                // If no offer layout exists for the customer's suffix, rapport_file_exits returns
                // "dk", the mismatch shows the notice and "dk" is preselected. A customer already
                // on "dk" never sees the notice.
                if (default_suffix != new_suffix)
                {
                    MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Tilbud] rapportlayout!\nRapportlayout _dk forvælges.",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    default_suffix = "dk";
                }

                // The prompt preselects the chosen layout. OK reads the layout suffix, output
                // index and copy count back into GlobalVar. Cancel sets both values to -1, which
                // skips all output. Any other dialog result falls back to output 0 with one copy.
                PromptPrint_lang prompt = new PromptPrint_lang(true, true, "OrdreTilbud_" + default_suffix + ".frx", "Tilbud", "System");
                prompt.tbNumberOfCopies.Value = p.NumCopies;
                DialogResult dr = prompt.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // The suffix picked in the prompt replaces the one found above and is used for
                    // every build and print below.
                    default_suffix = prompt.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
                }
                else if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                prompt.Dispose();

                // The output index from the prompt decides the branch in the loop: 0 and 1 take
                // the printer flow, while 2 and 3 build a PDF for mailing. Any other value
                // produces nothing and ends in the "could not be printed" popup.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    int head_Id = 0;
                    int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out head_Id);
                    int orderNo = 0;
                    int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out orderNo);
                    string FakKundeNr = this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    int WhNo = 0;
                    int _FakDocumentId = p.DocumentType;
                    DBReports dbrep = new DBReports();
                    DataTable dbrep_dt = new DataTable();
                    bool is_report_printed = false;
                    bool is_report_printed_to_printer = false;
                    bool is_report_printed_to_file = false;
                    // Starts as true and is set to false only when a mail step fails. On the queue
                    // path without the mail-service module, nothing is queued and the flag stays
                    // true.
                    bool is_report_sent_email = true;

                    string email = "";
                    bool valid_email = false;
                    try
                    {
                        // The offer-specific address wins over the default address. An empty or
                        // invalid address, or any exception during the check, leaves valid_email
                        // false, which blocks both mail paths.
                        if (!string.IsNullOrEmpty(this.tbx_email_s_offer.Text))
                            email = this.tbx_email_s_offer.Text;
                        else if (!string.IsNullOrEmpty(this.tbx_email_s_default.Text))
                            email = this.tbx_email_s_default.Text;

                        if (GlobalFunctionsFunc.IsValidEmailAdresse(email))
                            valid_email = true;
                        else
                            valid_email = false;
                    }
                    catch
                    {
                        valid_email = false;
                    }

                    try
                    {

                        // One pass runs per report row configured for this document type, report
                        // type and group. WhNo is drawn once and reused by every pass.
                        // is_report_printed and is_report_printed_to_printer are reset each pass,
                        // so their final values come from the last row, while
                        // is_report_printed_to_file stays true once it has been set.
                        dbrep_dt = dbrep.GetSystemFileReportToPrint(_FakDocumentId, p.ReportType, p.ReportGroup);
                        for (int i = 0; i < dbrep_dt.Rows.Count; i++)
                        {
                            report_classes rep = new report_classes(p, false, false);//REPORT DB CLASS
                            is_report_printed = false;
                            is_report_printed_to_printer = false;

                            /* Udskriv til Printer, hardcopy */
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                // Screen output (0) reuses the order number without drawing from a
                                // number series, so order 1050 prints as 1050-1050. Printer output
                                // (1) draws the next number from the "tilbud"/"Salg" series.
                                if (WhNo == 0)
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        WhNo = orderNo;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        WhNo = BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");
                                }

                                // Each report row's own Numcopies value is passed to the print
                                // flow. Success sets the flag that matches the chosen output.
                                if (rep.PrintSalgsBilagFlow(p, head_Id, WhNo, (int)dbrep_dt.Rows[i]["Numcopies"], default_suffix, "Tilbud", true) == true)
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        is_report_printed_to_file = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        is_report_printed_to_printer = true;
                                        try
                                        {
                                            // After a printer run, a PDF copy is also stored. It
                                            // uses the same arguments as the mail path, except
                                            // that the boolean argument is false. A failure here
                                            // is shown and does not change the printer result.
                                            FastReport.Report built_report = rep.Build_DebOrdreDoc(p, head_Id, WhNo, 1, default_suffix, "Tilbud", "OrdreTilbud");
                                            if (built_report != null)
                                            {
                                                // The returned report id is not used on this path
                                                // because nothing is mailed from a printer run.
                                                rep.ReportToDatabaseOrderDoc(built_report, WhNo.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", email, 0, "", 20, FakKundeNr, head_Id, false, DocHistoryDocTypes.Tilbud, orderNo.ToString());
                                                built_report.Dispose();
                                            }
                                        }
                                        catch (Exception esave)
                                        {
                                            MessageBox.Show("PDF kopi af tilbud " + orderNo.ToString() + "-" + WhNo.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }


                            }
                            /* Udskriv til PDF Fil */
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                            {   //Email
                                // With an invalid address, the notice is shown once per report row
                                // and no PDF is built or stored.
                                if (valid_email == true)
                                {
                                    // The mail paths draw a number from the "tilbud" series on the
                                    // first pass; a screen run never reaches this line with WhNo
                                    // set.
                                    if (WhNo == 0) WhNo = BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");

                                    try
                                    {
                                        FastReport.Report built_report = rep.Build_DebOrdreDoc(p, head_Id, WhNo, 1, default_suffix, "Tilbud", "OrdreTilbud");
                                        if (built_report != null)
                                        {
                                            // The stored PDF's id links the archive entry to the
                                            // mail step. Storing it marks the offer as produced
                                            // even if mailing fails later.
                                            int reportId = rep.ReportToDatabaseOrderDoc(built_report, WhNo.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", email, 0, "", 20, FakKundeNr, head_Id, true, DocHistoryDocTypes.Tilbud, orderNo.ToString());
                                            built_report.Dispose();
                                            is_report_printed = true;

                                            try
                                            {
                                                if (GlobalVar.PrintOutputTo == 2)
                                                {
                                                    // Output 2 queues a mail only when the mail-service
                                                    // module is licensed and the stored report file can
                                                    // be read back by id, using the first row returned.
                                                    if (LicenseUtils.ModMailService == true)
                                                    {
                                                        DataTable dt = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(reportId);
                                                        if (dt.Rows.Count > 0)
                                                        {
                                                            DataRow r = dt.Rows[0];
                                                            Landaro.MailService.mail_service_functions.Create_mail_to_queue(r, "Salgsordre");
                                                            is_report_sent_email = true;
                                                        }
                                                    }
                                                }
                                                else if (GlobalVar.PrintOutputTo == 3)
                                                {
                                                    // The Outlook mail subject and attachment name
                                                    // combine order number and WhNo, for example
                                                    // "Tilbud: 1050-77 - " followed by customer number
                                                    // and name, with attachment "1050-77".
                                                    string mailHeader = "Tilbud: " + orderNo.ToString() + "-" + WhNo.ToString() + " - " + this.cbFakKundeNr.Text + " " + this.tbFakNavn.Text;
                                                    string mailTo = email;
                                                    string mailCCTo = "";
                                                    string filenameCreationName = orderNo.ToString() + "-" + WhNo.ToString();
                                                    string DocType = "Tilbud";

                                                    is_report_sent_email = Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(mailHeader, mailTo, mailCCTo, filenameCreationName, DocType, reportId);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // A mail failure is logged and reported in the final
                                                // popup, but the PDF stays stored and the method
                                                // still returns true.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#OrdreTilbud)", ex, "");
                                                is_report_sent_email = false;
                                            }
                                        }
                                    }
                                    catch { is_report_sent_email = false; }
                                }
                                else
                                {
                                    MessageBox.Show("Den indtastet email-adr for tilbud eller standard email-adr er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The outer catch shows the stack trace, and the result flags keep
                        // whatever values they had when the exception was thrown.
                        System.Windows.Forms.MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + e.StackTrace + " ]");
                    }
                    // The popup and result follow a fixed precedence: stored PDF, then printer,
                    // then screen draft, then failure. Only the first two make the method return
                    // true.
                    if (is_report_printed == true)
                    {
                        if (is_report_sent_email == true)
                            MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Tilbud", "Tilbud " + orderNo.ToString() + "-" + WhNo.ToString() + " er lavet som PDF tilbud!", "Tilbud nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        else  if (is_report_sent_email == false)
                            MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Tilbud", "Tilbud " + orderNo.ToString() + "-" + WhNo.ToString() + " er lavet som PDF tilbud!" + Environment.NewLine + "Men mail oprettelse fejlede!", "Tilbud nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        rtn = true;
                    }
                    else if (is_report_printed_to_printer)
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Tilbud", "Tilbud " + orderNo.ToString() + "-" + WhNo.ToString() + " er udskrevet til printer!", "Tilbud nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        rtn = true;
                    }
                    else if (is_report_printed_to_file)
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Tilbud", "Tilbud " + orderNo.ToString() + "-" + WhNo.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Tilbud nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        // Screen output counts as a draft, so it returns false even though the
                        // print succeeded.
                        rtn = false;
                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Tilbud", "Tilbud " + orderNo.ToString() + "-" + WhNo.ToString() + " kunne ikke udskrives!", "Tilbud nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        rtn = false;
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Produces the order output and follows the same steps as the offer method. The
        /// differences are the OrdreOrdre layout, the "ordre" number series, the order-specific
        /// e-mail box, archive code 21 with DocHistoryDocTypes.Ordre, and the order texts in
        /// messages and mail subjects.
        /// </summary>
        private bool change_orderstatus_ordre()
        {
            bool rtn = false;

            if (this.grid_sales_order_list.ActiveRow != null)
            {
                string default_suffix = "dk";
                ReportDetail p = new ReportDetail(2, "OrdreOrdre", 2, 1, 3, default_suffix);

                debitor_settings debSettings = new debitor_settings(this.cbFakKundeNr.Text);
                string report = "";
                // An empty report_invoice setting falls back to OrdreOrdre_dk.frx; any other
                // customer layout contributes only its suffix unless it is already an order
                // layout.
                if (debSettings.report_invoice == "") report = "OrdreOrdre_dk.frx"; else report = debSettings.report_invoice;
                default_suffix = get_filename_suffix(report);
                if (!report.StartsWith("OrdreOrdre"))
                {
                    report = "OrdreOrdre_" + default_suffix + ".frx";
                }

                // A suffix with no matching OrdreOrdre layout on disk comes back as "dk" and
                // triggers the notice below.
                string new_suffix = rapport_file_exits(report, "OrdreOrdre");
                if (default_suffix != new_suffix)
                {
                    MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Ordre] rapportlayout!\nRapportlayout _dk forvælges.",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    default_suffix = "dk";
                }

                PromptPrint_lang prompt = new PromptPrint_lang(true, true, "OrdreOrdre_" + default_suffix + ".frx", "Ordre", "System");
                prompt.tbNumberOfCopies.Value = p.NumCopies;
                DialogResult dr = prompt.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    default_suffix = prompt.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
                }
                else if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                prompt.Dispose();

                // A cancelled prompt leaves PrintOutputTo at -1, so nothing below runs and the
                // method returns false.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    int head_Id = 0;
                    int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out head_Id);
                    int orderNo = 0;
                    int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out orderNo);
                    string FakKundeNr = this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    int WhNo = 0;
                    int _FakDocumentId = p.DocumentType;
                    DBReports dbrep = new DBReports();
                    DataTable dbrep_dt = new DataTable();
                    bool is_report_printed = false;
                    bool is_report_printed_to_printer = false;
                    bool is_report_printed_to_file = false;
                    bool is_report_sent_email = true;

                    string email = "";
                    bool valid_email = false;
                    try
                    {
                        // The order-specific address is preferred over the default address. The
                        // invalid-address notice below refers only to the "PDF Email" field,
                        // whichever box supplied the address.
                        if (!string.IsNullOrEmpty(this.tbx_email_s_order.Text))
                            email = this.tbx_email_s_order.Text;
                        else if (!string.IsNullOrEmpty(this.tbx_email_s_default.Text))
                            email = this.tbx_email_s_default.Text;

                        if (GlobalFunctionsFunc.IsValidEmailAdresse(email))
                            valid_email = true;
                        else
                            valid_email = false;
                    }
                    catch
                    {
                        valid_email = false;
                    }

                    try
                    {

                        dbrep_dt = dbrep.GetSystemFileReportToPrint(_FakDocumentId, p.ReportType, p.ReportGroup);
                        // As in the offer method, one pass runs per configured report row, and
                        // WhNo is shared by all passes once it has been set.
                        for (int i = 0; i < dbrep_dt.Rows.Count; i++)
                        {
                            report_classes rep = new report_classes(p, false, false);//REPORT DB CLASS
                            is_report_printed = false;
                            is_report_printed_to_printer = false;

                            /* Udskriv til Printer, hardcopy */
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                if (WhNo == 0)
                                {
                                    // Screen output keeps the order number as WhNo, while printer
                                    // output draws the next "ordre" number once.
                                    if (GlobalVar.PrintOutputTo == 0)
                                        WhNo = orderNo;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        WhNo = BookingFuncs.NummerSerie_Next_No("ordre", "Salg");
                                }

                                if (rep.PrintSalgsBilagFlow(p, head_Id, WhNo, (int)dbrep_dt.Rows[i]["Numcopies"], default_suffix, "Ordre", true) == true)
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        is_report_printed_to_file = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        is_report_printed_to_printer = true;
                                        try
                                        {
                                            // After a printer run, a PDF copy is built and stored
                                            // with the mail flag false and the returned id unused.
                                            // A failure shows its own error box and leaves the
                                            // printer result unchanged.
                                            FastReport.Report built_report = rep.Build_DebOrdreDoc(p, head_Id, WhNo, 1, default_suffix, "Ordre", "OrdreOrdre");
                                            if (built_report != null)
                                            {
                                                rep.ReportToDatabaseOrderDoc(built_report, WhNo.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", email, 0, "", 21, FakKundeNr, head_Id, false, DocHistoryDocTypes.Ordre, orderNo.ToString());
                                                built_report.Dispose();
                                            }
                                        }
                                        catch (Exception esave)
                                        {
                                            MessageBox.Show("PDF kopi af ordre " + orderNo.ToString() + "-" + WhNo.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }


                            }
                            /* Udskriv til PDF Fil */
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                            {   //Email
                                if (valid_email == true)
                                {
                                    // The first mail pass draws the order number from the "ordre"
                                    // series when none has been drawn yet.
                                    if (WhNo == 0) WhNo = BookingFuncs.NummerSerie_Next_No("ordre", "Salg");

                                    try
                                    {
                                        FastReport.Report built_report = rep.Build_DebOrdreDoc(p, head_Id, WhNo, 1, default_suffix, "Ordre", "OrdreOrdre");
                                        if (built_report != null)
                                        {
                                            // The stored PDF's id drives both the queue lookup
                                            // (output 2) and the Outlook mail (output 3). Storing
                                            // it sets is_report_printed even if mailing then
                                            // fails.
                                            int reportId = rep.ReportToDatabaseOrderDoc(built_report, WhNo.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", email, 0, "", 21, FakKundeNr, head_Id, true, DocHistoryDocTypes.Ordre, orderNo.ToString());
                                            built_report.Dispose();
                                            is_report_printed = true;

                                            try
                                            {
                                                if (GlobalVar.PrintOutputTo == 2)
                                                {
                                                    if (LicenseUtils.ModMailService == true)
                                                    {
                                                        DataTable dt = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(reportId);
                                                        if (dt.Rows.Count > 0)
                                                        {
                                                            DataRow r = dt.Rows[0];
                                                            Landaro.MailService.mail_service_functions.Create_mail_to_queue(r, "Salgsordre");
                                                            is_report_sent_email = true;
                                                        }
                                                    }
                                                }
                                                else if (GlobalVar.PrintOutputTo == 3)
                                                {
                                                    string mailHeader = "Ordre: " + orderNo.ToString() + "-" + WhNo.ToString() + " - " + this.cbFakKundeNr.Text + " " + this.tbFakNavn.Text;
                                                    string mailTo = email;
                                                    string mailCCTo = "";
                                                    string filenameCreationName = orderNo.ToString() + "-" + WhNo.ToString();
                                                    string DocType = "Ordre";

                                                    is_report_sent_email = Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(mailHeader, mailTo, mailCCTo, filenameCreationName, DocType, reportId);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // A mail failure is logged with the OrdreOrdre tag
                                                // and only flips is_report_sent_email. The popup
                                                // then reports that the mail failed while the PDF
                                                // was made.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs ultraToolbarsManager1_ToolClick (#OrdreOrdre)", ex, "");
                                                is_report_sent_email = false;
                                            }
                                        }
                                    }
                                    catch { is_report_sent_email = false; }
                                }
                                else
                                {
                                    MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + e.StackTrace + " ]");
                    }
                    // Same precedence as the offer method: a stored PDF or printer output returns
                    // true, while screen output and failures return false.
                    if (is_report_printed == true)
                    {
                        if (is_report_sent_email == true)
                            MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Ordre", "Ordre " + orderNo.ToString() + "-" + WhNo.ToString() + " er gemt som PDF ordre!", "Ordre nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        else if (is_report_sent_email == false)
                            MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Ordre", "Ordre " + orderNo.ToString() + "-" + WhNo.ToString() + " er lavet som PDF ordre!" + Environment.NewLine + "Men mail oprettelse fejlede!", "Ordre nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));

                        rtn = true;
                    }
                    else if (is_report_printed_to_printer)
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Ordre", "Ordre " + orderNo.ToString() + "-" + WhNo.ToString() + " er udskrevet til printer!", "Ordre nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        rtn = true;
                    }
                    else if (is_report_printed_to_file)
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Ordre", "Ordre " + orderNo.ToString() + "-" + WhNo.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Ordre nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        rtn = false;
                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Ordre", "Ordre " + orderNo.ToString() + "-" + WhNo.ToString() + " kunne ikke udskrives!", "Ordre nr. " + WhNo, "Nr." + WhNo, new Size(300, 200));
                        rtn = false;
                    }
                }
            }
            return rtn;
        }

    }
}
