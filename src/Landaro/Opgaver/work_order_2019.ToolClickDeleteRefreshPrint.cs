/*
 * Handles three toolbar actions on the work order form: deleting the selected work order,
 * reloading the list behind a wait form, and printing the open work order, with optional mailing
 * of the files produced. Deletion reads current_wo_tmp_header after get_current_wo. An order with
 * lines is cleared through the database helpers, which remove lines, stock transactions and
 * mobile-app status. An order without lines is removed through the LINQ to SQL context wo_list.
 * Any unlocked delete that completes ends with refresh_wo_listview. Printing picks the report set,
 * calls Remove_tmp_line and submit_changes(wo_detail), then passes print settings to report_print
 * through the shared GlobalVar fields PrintOutputTo, PrintCopies and files_to_mail, which the mail
 * steps read afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using System.Collections.Generic;
using Landaro.Utilities.Data_class.WO;
using MenuToolLib;
using ToolLib;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Reports;

using System.Windows;
using Landaro.Opgaver;
using System.Drawing;

using Landaro.Utilities.Data_class.Invoice;
using Landaro.DAL;
using Landaro.Invoices;
using Landaro.Functions;
using Landaro.Utilities.Data_class.FinanceDataClasses.Accounts;
using Landaro.Utilities.Data_class.FinanceDataClasses.Payments;
using Landaro.Utilities.Data_class.FinanceDataClasses.Journals;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Printing;
using SplashScreen;
using Landaro.Utilities.Data_class.FinanceDataClasses;
using Landaro.Parameters;
using Landaro.MailService;
using System.Linq;
using Infragistics.Documents.Excel;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Apacta;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Diagnostics;
using System.Diagnostics.Eventing;
using System.Data.Linq;
using document_upload = Landaro.Utilities.DocumentOverview;
using MenuClass = MenuToolLib.MenuClass;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using Z.BulkOperations;
using Landaro.MoCa;
using Landaro.Shared_forms;

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : Form
    {
        /// <summary>
        /// Deletes the work order in the active grid row. An order with lines goes through a
        /// double-check prompt and database calls keyed on its header id. An order without lines
        /// goes through a simple yes/no box and the LINQ to SQL context. Only the line-free path
        /// sets do_submit, so only that path runs the employee, document and grid-reselect cleanup.
        /// Both unlocked paths end with a list refresh, even when the user answers no.
        /// </summary>
        private void ToolClick_delete()
        {
            // Archived work orders cannot be deleted; in archive mode the whole method does
            // nothing.
            if (is_archive == false)
            {

                // Requires exactly one selected row as well as an active row, so a multi-row
                // selection silently does nothing rather than deleting only the active one.
                if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                {
                    // Must run before the lock check, because everything below reads
                    // current_wo_tmp_header and its lines right after this call.
                    get_current_wo(0, true);

                    bool islocked = false;
                    string lockedby = "";
                    // If reading the lock state throws, the error is logged and islocked stays
                    // false, so the delete still goes ahead.
                    try
                    {
                        if (current_wo_tmp_header.Locked == true)
                        {
                            islocked = true;
                            lockedby = current_wo_tmp_header.LockedBy;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The second argument is the current time as text with slashes and spaces
                        // turned into underscores and colons dropped, so the stamp holds no slash,
                        // space or colon.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs ultraToolbarsManager1_ToolClick (#delline)", ex, "is_archive: " + is_archive.ToString());
                    }

                    if (islocked == false)
                    {
                        bool do_submit = false;
                        // Orders that already have lines take the heavier path: the stock
                        // transactions they created are removed before the lines themselves.
                        if (current_wo_tmp_header.Work_order_tmp_lines.Count > 0)
                        {
                            if (PromptMsg_doublecheck.yes_no("Slet arbejdsordre med linjer.", current_wo_tmp_header.BilagsNr + " indeholder linjer." + Environment.NewLine +
                                "Ønsker du at slette arbejdsordre og linjer ?") == DialogResult.Yes)
                            {
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    // Reads the lines again from the database by header id instead
                                    // of using the in-memory line list. The table is then used
                                    // both to find stock transactions and to recalculate
                                    // inventory.
                                    DataTable dtLin = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(current_wo_tmp_header.Id, conn.da);
                                    if (dtLin.Rows.Count > 0)
                                    {
                                        foreach (DataRow r in dtLin.Rows)      // hent varenummer og identification_id til sletning i lagerkartotek lagertransaktioner
                                        {
                                            long tr_id = 0;
                                            // TryParse leaves tr_id at 0 for an empty or
                                            // non-numeric identification_id, and the check below
                                            // skips those lines. For example, a line with
                                            // identification_id "57" gets its transactions
                                            // deleted, while a line with an empty value is left
                                            // alone.
                                            long.TryParse(r["identification_id"].ToString(), out tr_id);
                                            string trans_vareNr = "";
                                            trans_vareNr = (r["VareNr"].ToString());

                                            if (tr_id > 0) // slet i lagerkartotek transaktioner
                                            {
                                                // Overwrites the form field dt_inven_transact on
                                                // each matching line, so after the loop it holds
                                                // only the result for the last deleted transaction.
                                                dt_inven_transact = new DataTable();
                                                dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(tr_id, conn.da);
                                            }

                                        }
                                    }

                                    // Runs after the transaction deletes and is given the same
                                    // line table, so inventory is recalculated with those
                                    // transactions already gone. It is called even when dtLin has
                                    // no rows.
                                    module_functions.update_inventory_from_inven_transactions(dtLin, conn.da);

                                    // Both deletes are keyed on the header id. The first call is
                                    // not given the connection from conn, while the second is
                                    // given both its adapter and connection.
                                    DBOpgavebilagFunc.SletTempBilagOpgave(current_wo_tmp_header.Id);
                                    db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(current_wo_tmp_header.Id, conn.da, conn.cn);


                                    // The mobile-app status update is wrapped separately, so a
                                    // failure there is logged with the document number and does
                                    // not undo the database deletes above.
                                    try
                                    {
                                        if(company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                        {
                                            // ToLower makes the provider match case-insensitive,
                                            // so "Apacta" and "APACTA" both trigger the status
                                            // update.
                                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                                runs.upd_project_status(current_wo_tmp_header.mobil_id, current_wo_tmp_header.Id, company_settings.mobil_app_data_06);
                                      
                                        }

                                       
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs ultraToolbarsManager1_ToolClick (#Arkiv Apacta lukke ved afslut arbejdsordre)", ex, "is_archive: " + is_archive.ToString() + Environment.NewLine +
                                          "BilagsNr: " + current_wo_tmp_header.BilagsNr);
                                    }



                                }
                            }
                        }
                        else
                        {

                            // Line-free orders get a plain yes/no box naming the document number
                            // and invoice customer. The default button is Yes.
                            DialogResult res = System.Windows.Forms.DialogResult.No;
                            res = System.Windows.Forms.MessageBox.Show("Vil du slette " + current_wo_tmp_header.BilagsNr + " til kunde: ( " + current_wo_tmp_header.FakKundeNavn + " ) ?",
                             " www.vendor.example",
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question,
                             MessageBoxDefaultButton.Button1);

                            if (res == System.Windows.Forms.DialogResult.Yes)
                            {
                                // DeleteOnSubmit only marks the entity; the row is removed when
                                // submit_changes sends the context's changes. First throws if
                                // list_work_ordre_tmp holds no entry with this Id.
                                Table<Work_order_tmp_list> m_listMonths = wo_list.GetTable<Work_order_tmp_list>();
                                m_listMonths.DeleteOnSubmit(list_work_ordre_tmp.Where(wo => wo.Id == current_wo_tmp_header.Id).First());
                                // do_submit takes the result of submit_changes, so a failed submit
                                // skips the whole cleanup block below.
                                do_submit = submit_changes(wo_list);
                            }
                        }

                        // Reached only from the line-free path. It updates the mobile app, removes
                        // linked employees and customer documents, and moves the grid selection.
                        if (do_submit)
                        {
                            // evt. Apacta tilpasning ved sletning
                            if (is_archive == false)
                            {
                                // The connection object is opened and disposed around the status
                                // update without being passed to it.
                                using (new db_conn(this.Name))
                                {
                                    try
                                    {
                                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                        {
                                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                                runs.upd_project_status(current_wo_tmp_header.mobil_id, current_wo_tmp_header.Id, company_settings.mobil_app_data_06);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved slet)", ex, "is_archive: " + is_archive.ToString());
                                    }
                                }
                            }

                            using (db_conn conn = new db_conn(this.Name))
                            {
                                try
                                {
                                    // Employee rows for the header are removed only while the grid
                                    // still has an active row. Any exception here is swallowed, so
                                    // the document cleanup still runs.
                                    if (grid_list.ActiveRow != null) db_work_order_func.delete_work_order_employees_by_hvd_id(current_wo_tmp_header.Id, conn.da, conn.cn);
                                }
                                catch { }

                                try
                                {
                                    if (grid_list.ActiveRow != null)
                                    {

                                        bool bilag_exist = false;
                                        // Documents are looked up by invoice customer number,
                                        // customer document type, work order upload type and the
                                        // document number as text. get_documents is called only
                                        // when at least one exists.
                                        bilag_exist = db_documents_func.document_exist(current_wo_tmp_header.FakKundeNr, (int)document_type.Kunde, (int)document_upload.Arbejdsordre, current_wo_tmp_header.BilagsNr.ToString(), conn.da);
                                        if (bilag_exist)
                                        {
                                            DataTable dt_bilag = db_documents_func.get_documents(current_wo_tmp_header.FakKundeNr, (int)document_type.Kunde, (int)document_upload.Arbejdsordre, current_wo_tmp_header.BilagsNr.ToString(), conn.da);
                                            // Deletes the documents one row at a time by index,
                                            // using the DocumentId column of each row. The
                                            // returned count is not checked.
                                            for (int x = 0; x <= dt_bilag.Rows.Count - 1; x++)
                                            {
                                                int ii = DbFunctionsAll.DoDelete(dt_bilag, x, "DocumentId");
                                            }

                                        }
                                    }
                                }
                                catch { }
                            }
                            // Selects the row above the deleted one. For example, a deleted row at
                            // ListIndex 3 gives i = 2, which is activated and selected. ListIndex
                            // 0 gives -1, which falls to the else branch.
                            int i = grid_list.ActiveRow.ListIndex - 1;
                            if (i >= 0)
                            {
                                grid_list.Rows[i].Activate();
                                grid_list.Rows[i].Selected = true;
                                // The two pipe-separated key lists split the toolbar: tools acting
                                // on the list stay in the first, and booking, export, print and
                                // archive tools go in the second.
                                MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt",
                                "book|udlæs|print draft|printlabel|arkivere",
                                ultraToolbarsManager1);
                            }
                            else
                            {
                                if (grid_list.Rows.Count > 0)
                                {
                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt",
                                          "book|udlæs|print draft|printlabel|arkivere",
                                          ultraToolbarsManager1);
                                }
                                else
                                {
                                    // With no rows left, only add and refresh remain in the first
                                    // list. Every tool that needs a selected row, including
                                    // delete, moves to the second.
                                    MenuClass.ToolbarManagerEnableDisable("add|refresh",
                                                               "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere",
                                                               ultraToolbarsManager1);
                                }
                            }

                        }


                        // Runs for every unlocked outcome, including a "no" answer, so the grid
                        // always reloads from the database after this action.
                        refresh_wo_listview(true, true, "ToolClick_delete", true);

                    }
                    else if (islocked == true)
                    {
                        // Shows who holds the lock in a desktop alert; nothing is deleted.
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Arbejdsordre er låst!", "Arbejdsordre er låst af " + lockedby, "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                    }

                }

            }
           
        }


        /// <summary>
        /// Creates a new wait form each call and keeps it in _runWaitForm. It shows progress text
        /// around refresh_wo_listview, then closes and disposes the form once the refresh returns.
        /// </summary>
        private void ToolClick_refresh()
        {
            
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Opdater.. [ Arbejdsordre ]..");
            refresh_wo_listview(true, true, "ToolClick_refresh", true);
            _runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]");
            // Closes the form with the value 200 and disposes it, so _runWaitForm is not reused by
            // later calls.
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }


        /// <summary>
        /// Prints the open work order. If more than one print-type report is set up, the user picks
        /// a set in ArbejdsordreMultiprint and each pick is printed. Otherwise a single report name
        /// is used. Print output and copy count come from PromptPrint. When the CRM module is
        /// licensed, the produced files can then be mailed as a PDF mail or an email, depending on
        /// the chosen output.
        /// </summary>
        private void ToolClick_print_draft()
        {
            // Called before the report query and again after validation, so the form is in the
            // same state before printing in both branches.
            Remove_tmp_line();
            using (db_conn conn = new db_conn(this.Name))
            {

                DataTable dtRapporter = new DataTable();
                // Only reports of the Print preview type for the work order document type are
                // returned; the count of rows chooses the branch below.
                dtRapporter = db_reports_func.get_report_multi_reports((int)RepMultiPreviewType.Print, (int)DocType.Arbejdsordre, conn.da);

                // Two or more reports open the selection dialog. Exactly one or none go to the
                // single-report branch.
                if (dtRapporter.Rows.Count > 1)     // hvis der forefindes flere rapporter bliver der efter udskrivning liggende en "Ordrebekræftlses" prompt, query'en ovenfor selekterer kun rapport typen "Udskriv"
                {
                    DataTable dtRapporterValg = new DataTable();
                    ArbejdsordreMultiprint multiPrint = new ArbejdsordreMultiprint((int)DocType.Arbejdsordre);

                    multiPrint.ShowDialog();
                    if (multiPrint.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // The selection table is copied before the dialog is disposed, so the rows
                        // stay usable after Dispose.
                        dtRapporterValg = multiPrint._dtRapporterValg.Copy();
                        multiPrint.Dispose();
                        #region Print
                        if (dtRapporterValg.Rows.Count > 0)
                        {
                            // In this branch validation only gates the tab switch and the submit.
                            // The print prompt and printing below run even when validation fails.
                            if (Validate_InvoiceLines())
                            {
                                if (mcTab.SelectedTab.Index != (int)TabIndexer.Bilag)
                                {
                                    mcTab.SelectedTab = mcTab.Tabs[(int)TabIndexer.Bilag];
                                    mcTab.ActiveTab = mcTab.Tabs[(int)TabIndexer.Bilag];
                                }

                                if (tcThisBilag.SelectedTab.Index != (int)BilagTabsIndexer.Overblik)         // hvis tabs index inputForm ikke er valgt...
                                {
                                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[(int)BilagTabsIndexer.Overblik];
                                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[(int)BilagTabsIndexer.Overblik];


                                }
                                // Stamps the form with a new unique value and sets OkToBook before
                                // the lines are reloaded and changes submitted.
                                this.Tag = tools.UnikFormStamp().ToString();
                                this.OkToBook = true;
                                Remove_tmp_line();      // reload 
                                // The result of submit_changes is not checked, so printing goes
                                // ahead even if the submit fails.
                                submit_changes(wo_detail);
                            }

                            bool mailcrm = false;
                            // The CRM license decides both whether PromptPrint offers mail outputs
                            // and whether the mail steps below run.
                            if (LicenseUtils.ModCrm)
                                mailcrm = true;
                            else
                                mailcrm = false;

                            PromptPrint pp = new PromptPrint(mailcrm);
                            // The copy count always starts at 1 here, unlike the single-report
                            // branch, which starts from the report's own count.
                            pp.tbNumberOfCopies.Value = 1;
                            DialogResult res = pp.ShowDialog();
                            if (res == DialogResult.OK)
                            {
                                // The combo box index is stored as the output type and later
                                // compared with RepOutputType values, so the combo order must
                                // match that enum.
                                GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
                            }
                            else if (res == DialogResult.Cancel)
                            {
                                // Cancel stores -1 for both output and copies. The multi-report
                                // loop below then prints nothing, like the single-report path,
                                // which also checks for -1.
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else

                            {
                                // Any dialog result other than OK or Cancel falls back to output 0
                                // with one copy.
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }
                            pp.Dispose();

                            // The shared list is replaced before printing, so the Count checks
                            // below never see files left from an earlier print.
                            GlobalVar.files_to_mail = new List<string>();




                            // Each selected row builds its own report_detail from its ReportName
                            // column. Every one gets the copy count from the prompt and prints for
                            // this BilagsNr in Danish.
                            if (GlobalVar.PrintOutputTo > -1)
                            foreach (DataRow r in dtRapporterValg.Rows)
                            {
                                string lang = "dk";
                                string tekst7 = "Arbejdsordre";
                                report_detail _rep = new report_detail(null, r["ReportName"].ToString(), null, null, (int)DocType.Arbejdsordre, lang, tekst7, conn.da);
                                _rep.num_copies = GlobalVar.PrintCopies;
                                // The return value is ignored; a failed report does not stop the
                                // remaining reports or the mail step.
                                if (report_print.print_work_order(_rep, this.BilagsNr, 1, lang, is_archive, false, conn.da))
                                {

                                }

                            }

                            // Mail handling depends only on the output type chosen in PromptPrint,
                            // and runs once after all reports are printed.
                            if (mailcrm)
                            {
                                // hvis print, pdf eller email:
                                if (GlobalVar.PrintOutputTo == (int)RepOutputType.PDF)
                                {
                                    // PDF output builds a mail only if the print calls left at
                                    // least one file in files_to_mail.
                                    if (GlobalVar.files_to_mail.Count > 0)
                                    {
                                        string error = "";
                                        bool isMailAdresseOk = true;
                                        string sendmail = tbPDFMail.Text;
                                        string mailtype = tbFakNavn.Text;
                                        try
                                        {

                                            isMailAdresseOk = true;
                                            // An exception from the address check counts the same
                                            // as an invalid address, so both show the same error
                                            // text.
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(sendmail))
                                            {
                                                isMailAdresseOk = false;
                                                error += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                            }
                                        }
                                        catch
                                        {
                                            isMailAdresseOk = false;

                                            error += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }

                                        if (isMailAdresseOk)
                                        {
                                            string mailSubject = "Ref. arbejdsordre nummer " + tbBilagsNr.Text;
                                            string mailTo = tbPDFMail.Text;
                                            string mailCc = "";
                                            // The subject uses tbBilagsNr and the recipient is
                                            // tbPDFMail, with no copy address. No file list is
                                            // passed to this call, and its result is not checked.
                                            bool mail_ok = mail_service_functions.Create_mail_to_Outlook(mailSubject, mailTo, mailCc);

                                        }
                                        else
                                        {
                                            MessageBoxLandaroUtil.Show("Fejl i email", error,
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Error);

                                        }
                                    }

                                }
                                else if (GlobalVar.PrintOutputTo == (int)RepOutputType.Email)
                                {
                                    // Email output follows the same address check. It then chooses
                                    // between starting Outlook directly and opening the
                                    // application's own mail form, based on the user's mail
                                    // settings.
                                    if (GlobalVar.files_to_mail.Count > 0)
                                    {
                                        string error = "";
                                        bool isMailAdresseOk = true;
                                        string sendmail = tbPDFMail.Text;
                                        string mailtype = tbFakNavn.Text;
                                        try
                                        {

                                            isMailAdresseOk = true;
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(sendmail))
                                            {
                                                isMailAdresseOk = false;
                                                error += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                            }
                                        }
                                        catch
                                        {
                                            isMailAdresseOk = false;

                                            error += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }

                                        if (isMailAdresseOk)
                                        {
                                            // sendemail
                                            List<string> mailList = new List<string>();
                                            mailList.Add(sendmail);
                                            // mailList holds the recipient at index 0 and the
                                            // subject at index 1. The Outlook command line below
                                            // reads index 1 for the subject.
                                            mailList.Add("Ref.: arbejdsordre " + this.BilagsNr);
                                            bool issystemdefault = false;
                                            // Loads mail settings for the active id and current
                                            // user. issystemdefault reports whether the
                                            // system-wide settings were used, which decides where
                                            // a found Outlook path is saved.
                                            user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref issystemdefault);
                                            int mail_type = 0;
                                            // mail_type is parsed through its text form. A value
                                            // that does not parse leaves 0, which is then cast to
                                            // user_mail_type.
                                            int.TryParse(user_mail_settings.mail_type.ToString(), out mail_type);
                                            user_mail_type usertype = (user_mail_type)mail_type;
                                            if (usertype == user_mail_type.WindowsStandard)
                                            {
                                                bool outlook_max = false;
                                                // outlook_max was just set to false, so this message
                                                // appears whenever no Outlook path is stored yet. It
                                                // asks the user to start Outlook before pressing OK.
                                                if (user_mail_settings.outlook_path == "")
                                                    if (!outlook_max)
                                                        MessageBoxLandaroUtil.Show("Opsætning af OUTLOOK", "Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide\n" +
                                                            "hvordan OUTLOOK er installeret på denne computer!\n\nStart OUTLOOK, og tryk på OK",
                                                      MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                // Checks whether an OUTLOOK process is running; a
                                                // running process is preferred over a stored path
                                                // below.
                                                Process[] procs = Process.GetProcessesByName("OUTLOOK");
                                                if (procs.Length != 0)
                                                    outlook_max = true;
                                                else
                                                    outlook_max = false;

                                                if (outlook_max == true && user_mail_settings.outlook_path == "")
                                                {
                                                    // Takes the executable path from the main module of
                                                    // the first running OUTLOOK process and stores it
                                                    // for later runs.
                                                    user_mail_settings.outlook_path = string.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);   // path til outlook
                                                    // System-default settings are saved under user id 0;
                                                    // otherwise they are saved under the current user.
                                                    if (issystemdefault)
                                                        user_mail_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                                    else if (!issystemdefault)
                                                        user_mail_settings.save_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId);
                                                    outlook_max = true;
                                                }

                                                // Outlook is started if it is running now or if a
                                                // path was stored earlier. With neither, the failure
                                                // message below is shown.
                                                if (outlook_max || user_mail_settings.outlook_path != "")
                                                {
                                                    try
                                                    {
                                                        string attachfile = "";

                                                        if (GlobalVar.files_to_mail.Count > 0)
                                                        {
                                                            // Only the first produced file is attached on the
                                                            // Outlook command line, even when several reports
                                                            // were printed.
                                                            attachfile = GlobalVar.files_to_mail[0];
                                                        }

                                                        Process p = new Process();
                                                        // A running process wins over the stored path, so a
                                                        // moved Outlook install still starts from its
                                                        // current location.
                                                        if (outlook_max)
                                                            p.StartInfo.FileName = string.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);   // path til outlook
                                                        else
                                                            p.StartInfo.FileName = string.Format("{0}", user_mail_settings.outlook_path);    // path til outlook

                                                        // Builds the compose arguments. With document 1234,
                                                        // the /m value is the address, then ";&subject=" and
                                                        // "Ref.: arbejdsordre 1234", and /a adds the file if
                                                        // there is one.
                                                        if (attachfile != "")
                                                            p.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", sendmail + ";&subject=" + mailList[1], attachfile);
                                                        else
                                                            p.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", sendmail + ";&subject=" + mailList[1]);

                                                        p.Start();
                                                    }
                                                    catch (Exception exc)
                                                    {
                                                        MessageBoxLandaroUtil.Show("Fejl i email", "Fejlbeskrivelse: " + exc.Message + "\n\nKontakt din Landaro Business+ administrator eller forhandler!",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBoxLandaroUtil.Show("Afsendelse af mail", "Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                            }
                                            else
                                            {
                                                // Non-Outlook mail types open the application's mail
                                                // form with MailSendBy.Maskine, the recipient and
                                                // subject list, and every produced file.
                                                Landaro.MailService.SendEmailForm frm = new Landaro.MailService.SendEmailForm(MailCreatedFrom.Arbejdsordre, mailList, MailSendBy.Maskine, GlobalVar.files_to_mail);
                                                frm.Text = "Sendemail";
                                                frm.gbMailFrom.Text = "Afsend email fra " + MailCreatedFrom.Projektopgave.GetDescription() + " ( Mail sendes til " + mailtype + " )";
                                                frm.StartPosition = FormStartPosition.CenterScreen;
                                                frm.ShowDialog();
                                            }
                                        }
                                        else
                                        {
                                            MessageBoxLandaroUtil.Show("Fejl i email", error,
                                                     MessageBoxButtons.OK,
                                                     MessageBoxIcon.Error);

                                        }
                                    }
                                }

                            }

                        }
                        else
                        {
                            // Pressing OK in the selection dialog without picking a report only
                            // shows this alert; nothing is printed or submitted.
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskrift", "Ingen udskrifter valgt!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));

                        }
                        #endregion
                    }
                    else
                        multiPrint.Dispose();
                }
                else
                {
                    // Exactly one report uses its own name. With none, the fixed name below is
                    // passed on so report_detail handles a report it cannot find.
                    string rapportName = "";
                    if (dtRapporter.Rows.Count == 1)
                        rapportName = dtRapporter.Rows[0]["ReportName"].ToString();
                    else
                        rapportName = "ArOrdreToDo";   //sættes til en rapport som men alligevel ikke finde = prompt for eventuel ny rapport

                    // In this branch validation gates everything: when it fails, no prompt, print
                    // or mail happens.
                    if (Validate_InvoiceLines())
                    {
                        if (mcTab.SelectedTab.Index != (int)TabIndexer.Bilag)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[(int)TabIndexer.Bilag];
                            mcTab.ActiveTab = mcTab.Tabs[(int)TabIndexer.Bilag];
                        }

                        if (tcThisBilag.SelectedTab.Index != (int)BilagTabsIndexer.Overblik)         // hvis tabs index inputForm ikke er valgt...
                        {
                            tcThisBilag.SelectedTab = tcThisBilag.Tabs[(int)BilagTabsIndexer.Overblik];
                            tcThisBilag.ActiveTab = tcThisBilag.Tabs[(int)BilagTabsIndexer.Overblik];


                        }
                        this.Tag = tools.UnikFormStamp().ToString();
                        OkToBook = true;
                        Remove_tmp_line();      // reload 
                        submit_changes(wo_detail);
                        string lang = "dk";
                        string tekst7 = "Arbejdsordre";


                        report_detail _rep = new report_detail(null, rapportName, null, null, (int)DocType.Arbejdsordre, lang, tekst7, conn.da);

                        bool mailcrm = false;
                        if (LicenseUtils.ModCrm)
                            mailcrm = true;
                        else
                            mailcrm = false;

                        PromptPrint pp = new PromptPrint(mailcrm);
                        // The copy count starts from whatever num_copies the loaded report_detail
                        // carries, and is then replaced by the prompt's value before printing.
                        pp.tbNumberOfCopies.Value = _rep.num_copies;
                        DialogResult res = pp.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
                        }
                        else if (res == DialogResult.Cancel)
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

                        GlobalVar.files_to_mail = new List<string>();
                        // A cancelled prompt stores -1, which skips both printing and mailing.
                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            _rep.num_copies = GlobalVar.PrintCopies;
                            // The print result is not checked, so the mail step runs whether or
                            // not printing succeeded.
                            if (report_print.print_work_order(_rep, this.BilagsNr, 1, lang, is_archive, false, conn.da))
                            {

                            }

                            if (mailcrm)
                            {
                                // Only email output gets a mail step in this branch; PDF output
                                // here produces the file without calling Create_mail_to_Outlook.
                                if (GlobalVar.PrintOutputTo == (int)RepOutputType.Email)
                                {
                                    if (GlobalVar.files_to_mail.Count > 0)
                                    {
                                        // Modul Landaro.Functions
                                        // Komponent: SendEmailForm.cs
                                        string error = "";
                                        bool isMailAdresseOk = true;
                                        string sendmail = tbPDFMail.Text;
                                        string mailtype = tbFakNavn.Text;
                                        try
                                        {

                                            isMailAdresseOk = true;
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(sendmail))
                                            {
                                                isMailAdresseOk = false;
                                                error += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                            }
                                        }
                                        catch
                                        {
                                            isMailAdresseOk = false;

                                            error += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }

                                        if (isMailAdresseOk)
                                        {
                                            // sendemail
                                            List<string> mailList = new List<string>();
                                            mailList.Add(sendmail);
                                            mailList.Add("Ref.: arbejdsordre " + this.BilagsNr);
                                            bool issystemdefault = false;
                                            user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref issystemdefault);
                                            int mail_type = 0;
                                            int.TryParse(user_mail_settings.mail_type.ToString(), out mail_type);
                                            user_mail_type usertype = (user_mail_type)mail_type;
                                            if (usertype == user_mail_type.WindowsStandard)
                                            {
                                                bool outlook_max = false;
                                                if (user_mail_settings.outlook_path == "")
                                                    if (!outlook_max)
                                                        MessageBoxLandaroUtil.Show("Opsætning af OUTLOOK", "Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide\n" +
                                                            "hvordan OUTLOOK er installeret på denne computer!\n\nStart OUTLOOK, og tryk på OK",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                Process[] procs = Process.GetProcessesByName("OUTLOOK");
                                                if (procs.Length != 0)
                                                    outlook_max = true;
                                                else
                                                    outlook_max = false;

                                                if (outlook_max == true && user_mail_settings.outlook_path == "")
                                                {
                                                    user_mail_settings.outlook_path = string.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);   // path til outlook
                                                    if (issystemdefault)
                                                        user_mail_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                                    else if (!issystemdefault)
                                                        user_mail_settings.save_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId);
                                                    outlook_max = true;
                                                }

                                                if (outlook_max || user_mail_settings.outlook_path != "")
                                                {
                                                    try
                                                    {
                                                        string attachfile = "";

                                                        if (GlobalVar.files_to_mail.Count > 0)
                                                        {
                                                            attachfile = GlobalVar.files_to_mail[0];
                                                        }

                                                        Process p = new Process();
                                                        if (outlook_max)

                                                            p.StartInfo.FileName = string.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);   // path til outlook
                                                        else
                                                            p.StartInfo.FileName = string.Format("{0}", user_mail_settings.outlook_path);    // path til outlook

                                                        if (attachfile != "")
                                                            p.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", sendmail + ";&subject=" + mailList[1], attachfile);
                                                        else
                                                            p.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", sendmail + ";&subject=" + mailList[1]);

                                                        p.Start();
                                                    }
                                                    catch (Exception exc)
                                                    {
                                                        MessageBoxLandaroUtil.Show("Fejl i email", "Fejlbeskrivelse: " + exc.Message + "\n\nKontakt din Landaro Business+ administrator eller forhandler!",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBoxLandaroUtil.Show("Afsendelse af mail", "Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                            }
                                            else
                                            {
                                                // Unlike the multi-report path, this uses the mail
                                                // form from Landaro.Functions and sends with
                                                // MailSendBy.Person.
                                                Landaro.MailService.SendEmailForm frm = new Landaro.MailService.SendEmailForm(MailCreatedFrom.Arbejdsordre, mailList, MailSendBy.Person, GlobalVar.files_to_mail);
                                                // Same form setup as the multi-report branch. The
                                                // group box text names the Projektopgave description
                                                // and the invoice name from tbFakNavn.
                                                frm.Text = "Sendemail";
                                                frm.gbMailFrom.Text = "Afsend email fra " + MailCreatedFrom.Projektopgave.GetDescription() + " ( Mail sendes til " + mailtype + " )";
                                                frm.StartPosition = FormStartPosition.CenterScreen;
                                                frm.ShowDialog();
                                            }
                                        }
                                        else
                                        {
                                            MessageBoxLandaroUtil.Show("Fejl i email", error,
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Error);

                                        }
                                    }

                                }

                            }
                        }

                    }

                }
            }
        }





    }

}
