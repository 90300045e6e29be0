/*
 * Deletes the selected work order from the list, reloads the list, and prints or mails draft
 * reports for the order on screen. ToolClick_delete loads the current order and refuses locked
 * orders. When the batch/serie license is on, it also blocks orders whose lines carry batch or
 * serial numbers. After confirmation it removes stock transactions, lines, employees and
 * documents, notifies the configured mobile app, and resets the grid and toolbar.
 * ToolClick_refresh wraps the list reload in an optional wait form, and ToolClick_print_draft
 * passes the output choice and copy count through shared GlobalVar fields to each report it
 * prints.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty.Apacta;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using ToolLib;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Runs only when the grid has an active row and exactly one selected row; with none or
        /// several selected, nothing happens and no message is shown. Every later step reads
        /// CurrentWo_TmpHeader and CurrentWo_TmpLines, so the Get_current_wo call must come first.
        /// </summary>
        private void ToolClick_delete()
        {

            if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
            {

                Get_current_wo(0, true);

                // qQuery marks the order as locked and qQuerySpering holds the LockedBy text for
                // the popup at the end. If reading the lock throws, the error is logged and the
                // order counts as unlocked, so the delete goes on.
                bool qQuery = false;
                string qQuerySpering = "";
                try
                {
                    if (CurrentWo_TmpHeader.Locked.GetValueOrDefault())
                    {
                        qQuery = true;
                        qQuerySpering = CurrentWo_TmpHeader.LockedBy;
                    }
                }
                catch (Exception ex)
                {
                    // The log key is the current time text with slashes and spaces turned into
                    // underscores and colons removed, so it holds no slashes or colons.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                       "work_order_2021.cs ultraToolbarsManager1_ToolClick (#delline)", ex, "");
                }

                if (qQuery == false)
                {
                    // doDelOrder gates the shared cleanup below: 0 stops it and any other value
                    // lets it run. The line branch sets it to 1 once the checks and the
                    // confirmation pass, and the empty-order branch takes the result of
                    // SaveWorkOrderContext.
                    int doDelOrder = 0;
                    if (CurrentWo_TmpLines.Count > 0)
                    {
                        // With the batch/serie license, the first line carrying either a serial or
                        // a batch number stops the whole delete. Once one is found, the later
                        // lines are not checked.
                        if (LicenseUtils.BatchSerie)
                        {
                            bool b = false;
                            OPGLIN_TMP lin = new OPGLIN_TMP();
                            foreach (OPGLIN_TMP cWO_line in CurrentWo_TmpLines)
                            {
                                if (!string.IsNullOrEmpty(cWO_line.serial_number) || !string.IsNullOrEmpty(cWO_line.batch_number))
                                {
                                    b = true;
                                    lin = cWO_line;
                                    break;
                                }
                            }

                            if (b == false)
                            {
                                doDelOrder = 1;
                            }
                            else if (b == true)
                            {
                                doDelOrder = 0;
                                // LinieNr is shown plus one, so a line stored with LinieNr 0
                                // appears as "Linjenr( 1)". The message tells the user to load the
                                // order and remove the batch/serial numbers from that line first.
                                LandaroMessageBox.Show("Linjenr( " + (lin.LinieNr + 1) + ") med batch/serie -nr. angivet, kan ikke slettes!." +
                                                    "\nBatch/Serie [ " + lin.batch_number + "/" + lin.serial_number + " ]" +
                                                    "\n\nIndlæs ordre og" +
                                                    "\nFjern batch/serie -nr. fra linjen!" +
                                                    "\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            doDelOrder = 1;
                        }


                        if (doDelOrder != 0)
                        {
                            // Orders with lines need this extra yes/no prompt. Answering No resets
                            // doDelOrder to 0, so neither cleanup block runs.
                            if (PromptMsg_doublecheck.yes_no("Slet arbejdsordre med linjer.",
                                    "Arbejdsordre:" + CurrentWo_TmpHeader.BilagsNr + " (" + CurrentWo_TmpHeader.FakKundeNavn + ") indeholder linjer." + Environment.NewLine + "Ønsker du at slette arbejdsordre og linjer ?"
                                    ) == DialogResult.Yes)
                            {
                                using (var cnTemp = new db_conn(Name))
                                {
                                    // The order's lines are read into this table before any delete
                                    // call in this block runs. The inventory update below works
                                    // from this table, not from the database.
                                    DataTable dtWoLinsForAnnexNr = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(CurrentWo_TmpHeader.Id, cnTemp.da);


                                    // Transactions for this annex number are deleted only for the
                                    // type codes in this list, passed with 0 and the same
                                    // connection.
                                    List<int> intList = new List<int> { 7, 22, 23, 24, 25, 26 };
                                    db_inven_transactions_func.delete_inven_transactions_by_annex_no(CurrentWo_TmpHeader.BilagsNr, intList, 0, cnTemp.da, cnTemp.cn);

                                    // Inventory is recalculated from the lines table read above,
                                    // after their transactions have been deleted.
                                    InventoryFunctions.update_inventory_from_inven_transactions(dtWoLinsForAnnexNr,true, cnTemp.da);

                                    // SletTempBilagOpgave and delete_OPGLIN_DEL_on_wo_head_id are
                                    // then called with the header Id; this branch never calls
                                    // SaveWorkOrderContext.
                                    DBOpgavebilagFunc.SletTempBilagOpgave(CurrentWo_TmpHeader.Id);
                                    db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(CurrentWo_TmpHeader.Id, cnTemp.da, cnTemp.cn);
                                    try
                                    {
                                        // The mobile app is told only when it is switched on and a
                                        // provider is named. The name is matched in lower case, so
                                        // "Apacta" and "apacta" both match, and an unknown
                                        // provider does nothing. A failure here is logged and does
                                        // not undo the deletes above.
                                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                        {
                                            switch (company_settings.mobil_app_provider.ToLower())
                                            {
                                                case "apacta":
                                                    runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, CurrentWo_TmpHeader.Id, company_settings.mobil_app_data_06);
                                                    break;

                                                case "arkamobile":
                                                    LandaroMobileAPI.ApiDeleteWorkOrdersOnID(CurrentWo_TmpHeader.mobil_id, true);
                                                    break;

                                            }

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                           "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Arkiv Apacta lukke ved afslut arbejdsordre)",
                                           ex, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr);
                                    }
                                }
                            }
                            else
                            {
                                doDelOrder = 0;
                            }
                        }
                    }
                    else if (LandaroMessageBox.Show("Vil du slette " + CurrentWo_TmpHeader.BilagsNr + " til kunde: ( " + CurrentWo_TmpHeader.FakKundeNavn + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Orders without lines take this shorter path: the header is removed
                        // through the EF context and the save result becomes doDelOrder. First
                        // throws when no header has this Id, and nothing in this method catches
                        // that. Answering No leaves doDelOrder at 0.
                        OPGHVD_TMP cWoHead = WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First();
                        WorkOrdersContext.OPGHVD_TMP.Remove(cWoHead);
                        doDelOrder = SaveWorkOrderContext();
                    }
                    
                    // For orders with lines that reach this point, the mobile app was already
                    // called once inside the branch above, so the same provider call runs a second
                    // time here.
                    if (doDelOrder != 0)
                    {
                        using (var db = new db_conn(Name))
                        {
                            try
                            {
                                // This is the same provider switch as above; its errors are logged
                                // under a separate tag.
                                if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                {
                                    switch (company_settings.mobil_app_provider.ToLower())
                                    {
                                        case "apacta":
                                            runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, CurrentWo_TmpHeader.Id, company_settings.mobil_app_data_06);
                                            break;

                                        case "arkamobile":
                                            LandaroMobileAPI.ApiDeleteWorkOrdersOnID(CurrentWo_TmpHeader.mobil_id, true);
                                            break;


                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                   "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved slet)", ex, "");
                            }
                        }

                         
                        // Each cleanup step below has its own try block, so a failure in one does
                        // not stop the next. Errors are logged.
                        using (var db = new db_conn(Name))
                        {
                             
                            try
                            {
                                // ActiveRow is checked again here and in the document step. If it
                                // is null, both steps are skipped without a message.
                                if (Grid_list.ActiveRow != null)
                                {
                                    db_work_order_func.delete_work_order_employees_by_hvd_id(CurrentWo_TmpHeader.Id, db.da, db.cn);
                                }
                            }
                            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet medarbejdere)", ex, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr); }

                            try
                            {
                                if (Grid_list.ActiveRow != null)
                                {

                                    string _doc_folder = "";
                                    // With doc folders active, the folder comes from the grid
                                    // row's doc_folder_path cell, falling back to TbxDocFolderPath
                                    // when that cell is empty. Otherwise the folder stays empty
                                    // and is not counted.
                                    if (Parameters.generally_settings.doc_folder_wo_active)
                                    {
                                        _doc_folder = Grid_list.ActiveRow.Cells["doc_folder_path"].Text;
                                        if (string.IsNullOrEmpty(_doc_folder))
                                            _doc_folder = TbxDocFolderPath.Text;
                                    }

                                    bool docexit = false;
                                    int noOfDocInDb = 0;
                                    int noOfDocInDirectory = 0;
                                    if (Parameters.generally_settings.doc_folder_wo_active)
                                        noOfDocInDirectory = Document_tools.CountFilesInDirectory(_doc_folder);

                                    // document_exist fills noOfDocInDb through ref. The flag is
                                    // then forced true whenever the DB count plus the folder count
                                    // is above zero; for example, 0 in the DB and 2 in the folder
                                    // gives a total of 2 and true.
                                    docexit = db_documents_func.document_exist(CurrentWo_TmpHeader.FakKundeNr, 1, 3, CurrentWo_TmpHeader.BilagsNr.ToString(), db.da, ref noOfDocInDb);


                                    int totalCount = noOfDocInDb + noOfDocInDirectory;
                                    if (totalCount > 0)
                                        docexit = true;

                                    // The documents ribbon button is updated with the flag and
                                    // total before anything is deleted, so it shows the count
                                    // found at this moment.
                                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", docexit, totalCount, _image_documents_exits, _image_documents);


                                    // Only rows returned by get_documents are deleted; files
                                    // counted in the folder are not removed here. Each row has its
                                    // own try, so one failed delete is logged and the loop moves
                                    // on to the next row.
                                    if (docexit)
                                    {
                                        DataTable dtDocs = new DataTable();
                                        dtDocs = db_documents_func.get_documents(CurrentWo_TmpHeader.FakKundeNr, 1, 3, CurrentWo_TmpHeader.BilagsNr.ToString(), db.da);

                                        for (var i = 0; i <= dtDocs.Rows.Count - 1; i++)
                                        {
                                            try { DbFunctionsAll.DoDelete(dtDocs, i, "DocumentId"); }
                                            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet dokumenter)", ex, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr); }
                                        }
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet dokumenter)", ex, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr);
                            }
                        }

                        // The list is reloaded after the delete so the toolbar choice below is
                        // based on the rows that remain.
                        Refresh_wo_listview("ToolClick_delete");

                        // When rows remain, indlæs, delline and printoversigt go in the first key
                        // group with add and refresh. When the list is empty they move into the
                        // second group, leaving only add and refresh in the first.
                        if (Grid_list.Rows.Count > 0)
                        {
                            MenuClass.ToolbarManagerEnableDisable(
                                "add|indlæs|delline|refresh|printoversigt",
                                "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist",
                                                       ultraToolbarsManager1);
                        }
                        else
                        {
                            MenuClass.ToolbarManagerEnableDisable(
                                "add|refresh",
                                "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere|wo_orderpickinglist",
                                                       ultraToolbarsManager1);
                        }
                    }
                }
                else if (qQuery == true)
                {
                    // A locked order is never deleted; the popup names whoever holds the lock.
                    MessageBoxLandaro_popup.Show(DesktopAlert_header,
                                    "Arbejdsordre er låst!",
                                    "Arbejdsordre er låst af " + qQuerySpering,
                                    "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                }
            }
        }

        /// <summary>
        /// With WithLoader, a small wait form is shown around the reload. The form is created only
        /// in that case, so the two WithLoader blocks must stay paired. ScrollToSelectedRow is
        /// passed straight through to Refresh_wo_listview.
        /// </summary>
        private void ToolClick_refresh(bool WithLoader, bool ScrollToSelectedRow)
        {


            if (WithLoader)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Opdater.. [ Arbejdsordre ]..");
            }

            Refresh_wo_listview(true, true, "ToolClick_refresh", true, true, ScrollToSelectedRow, true);

            if (WithLoader)
            {
                _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
                // Shows the success text, closes the wait form and disposes it. A new form is
                // created on each call that asks for one.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }

        }
        /// <summary>
        /// Prints draft reports for the open order. It builds the report list, asks for the output
        /// type and copy count, prints each chosen report, then handles email output for the files
        /// produced. One connection covers the whole method.
        /// </summary>
        private void ToolClick_print_draft()
        {
            using (var db = new db_conn(Name))
            {
                DataTable dtRapporter_header = new DataTable();
                dtRapporter_header = db_reports_func.get_report_multi_reports(1, 4, db.da);
                DataTable dtRapporterValg = new DataTable();

                // With several report setups, the user picks in ArbejdsordreMultiprint, and only
                // an OK result copies the choice. With exactly one setup, it is used without
                // asking. With none, or after Cancel, dtRapporterValg stays empty and the "no
                // prints chosen" popup at the end is shown.
                if (dtRapporter_header.Rows.Count > 1)
                {
                    ArbejdsordreMultiprint fRapporter_valg = new ArbejdsordreMultiprint(4);
                    fRapporter_valg.ShowDialog();
                    if (fRapporter_valg.DialogResult == DialogResult.OK)
                    {
                        dtRapporterValg = fRapporter_valg._dtRapporterValg.Copy();
                        fRapporter_valg.Dispose();
                    }
                    else
                    {
                        fRapporter_valg.Dispose();
                    }
                }
                else if (dtRapporter_header.Rows.Count == 1)
                {
                    dtRapporterValg = dtRapporter_header.Copy();
                }

                if (dtRapporterValg.Rows.Count > 0)
                {
                    // When the invoice lines validate, the form switches to the second main tab
                    // and the first inner tab, gets a new unique Tag stamp and saves the EF
                    // context before printing. If validation fails, printing still goes on without
                    // saving.
                    if (Validate_InvoiceLines(true, true))
                    {
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];
                        }

                        if (tcThisBilag.SelectedTab.Index != 0)
                        {
                            tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                            tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                        }

                        this.Tag = Landaro.Utilities.tools.UnikFormStamp().ToString();
                        SaveWorkOrderContext();
                    }

                    bool EDI_Exist = false;
                    // EDI_Exist simply mirrors the Documents license and gates the email handling
                    // after printing.
                    if (LicenseUtils.Documents)
                    {
                        EDI_Exist = true;
                    }
                    else
                    {
                        EDI_Exist = false;
                    }

                    PromptPrint fPromptPrint = new PromptPrint();
                    // The edi choice is removed from the output list, and the copy count defaults
                    // to 1.
                    List<RepOutputType> RemoveFromList = new List<RepOutputType>
                    {
                        RepOutputType.edi
                    };
                    fPromptPrint.RemoveFromList = RemoveFromList;
                    fPromptPrint.tbNumberOfCopies.Value = 1;
                    DialogResult Svar_fPromptPrint = fPromptPrint.ShowDialog();
                    if (Svar_fPromptPrint == DialogResult.OK)
                    {
                        // The combo's selected index is stored as the output type and later cast
                        // to RepOutputType, so it is read as that enum's value. Cancel stores the
                        // cancel value in both fields, and any other dialog result falls back to
                        // emaily with one copy.
                        GlobalVar.PrintOutputTo = fPromptPrint.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)fPromptPrint.tbNumberOfCopies.Value;
                    }
                    else if (Svar_fPromptPrint == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = (int)RepOutputType.cancel;
                        GlobalVar.PrintCopies = (int)RepOutputType.cancel;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = (int)RepOutputType.emaily;
                        GlobalVar.PrintCopies = 1;
                    }

                    fPromptPrint.Dispose();

                    // A fresh list is created so the Count checks below do not see files left over
                    // from an earlier print.
                    GlobalVar.files_to_mail = new List<string>();

                    // The if guards only the foreach. After Cancel nothing is printed, and the
                    // email block below matches neither email nor mailservice, so it does nothing.
                    if (GlobalVar.PrintOutputTo != (int)RepOutputType.cancel)
                    foreach (DataRow dr in dtRapporterValg.Rows)
                    {
                        string culture = "dk";
                        string FromModule = "Arbejdsordre";

                        // Each chosen row is printed separately with culture "dk" and the prompt's
                        // copy count, for BilagsNr on the shared connection.
                        ReportDetailData LandaroSetReportVal = ReportDetail.GetReportDetail(null, dr["ReportName"].ToString(), null, null, null, culture);

                        LandaroSetReportVal.FromModule = FromModule;

                        LandaroSetReportVal.NumCopies = GlobalVar.PrintCopies;

                        ReportsWorkOrder.print_work_order(LandaroSetReportVal, BilagsNr, 1, culture, false, _show_noshow_invoiced_lines, false, db.da);
                    }

                    if (EDI_Exist)
                    {
                        RepOutputType rapOutputType = (RepOutputType)GlobalVar.PrintOutputTo;
                        // Email output checks tbPDFMail. When the address is valid, it opens an
                        // Outlook mail with the order number from tbBilagsNr in the subject and an
                        // empty attachment string. An invalid address shows the collected message
                        // and returns.
                        if (rapOutputType == RepOutputType.email)
                        {
                            if (GlobalVar.files_to_mail.Count > 0)
                            {
                                string testMessage = "";
                                string check_emailadr = tbPDFMail.Text;
                                bool errorInMail = false;
                                try
                                {
                                    // errorInMail ends true only when the address passes
                                    // IsValidEmailAdresse. A false result or an exception sets it
                                    // to false and adds the message text.
                                    errorInMail = true;
                                    if (!GlobalFunctionsFunc.IsValidEmailAdresse(check_emailadr))
                                    {
                                        errorInMail = false;
                                        testMessage += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                }
                                catch
                                {
                                    errorInMail = false;
                                    testMessage += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                }


                                if (errorInMail)
                                {
                                    string subject = "Ref. arbejdsordre nummer " + tbBilagsNr.Text;
                                    string toRecipients = tbPDFMail.Text;
                                    string attachment = "";
                                    mail_service_functions.Create_mail_to_Outlook(subject, toRecipients, attachment);
                                }
                                else
                                {
                                    LandaroMessageBox.Show(
                                              testMessage,
                                              "Fejl i email",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        else if (rapOutputType == RepOutputType.mailservice)
                        {
                            // Mail service output uses the same address check. A valid address
                            // queues the produced files only when the MailService license is on,
                            // with 30 and "Arbejdsordre" passed along.
                            if (GlobalVar.files_to_mail.Count > 0)
                            {
                                string testMessage = "";
                                string check_emailadr = tbPDFMail.Text;
                                bool errorInMail = false;
                                try
                                {
                                    errorInMail = true;
                                    if (!GlobalFunctionsFunc.IsValidEmailAdresse(check_emailadr))
                                    {
                                        errorInMail = false;
                                        testMessage += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                }
                                catch
                                {
                                    errorInMail = false;
                                    testMessage += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                }

                                if (errorInMail)
                                {

                                    if (LicenseUtils.MailService)
                                    {
                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(GlobalVar.files_to_mail, tbPDFMail.Text, true, 30, "Arbejdsordre");
                                    }
                                    // The produced files are deleted and the list is reset whether
                                    // or not the license allowed queuing. With the license off,
                                    // nothing is sent.
                                    foreach (string s in GlobalVar.files_to_mail)
                                    {
                                        File.Delete(s);
                                    }
                                    GlobalVar.files_to_mail = new List<string>();
                                }
                                else
                                {
                                    LandaroMessageBox.Show(
                                              testMessage,
                                              "Fejl i email",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reached when no report was chosen, including after Cancel in the report
                    // picker; nothing is printed.
                    MessageBoxLandaro_popup.Show(DesktopAlert_header,
                            "Udskrift",
                            "Ingen udskrifter valgt!",
                            "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                }
            }
        }
    }
}
