/*
 * Handles the work order form's toolbar clicks by switching on the lower-cased tool key and
 * running that tool's action, mostly on the active grid row or the open header. The print branches
 * share one sequence: clear the temporary row, select fixed tabs, stamp Tag, set OkToBook and save
 * the header through DoInsertUpdateCancel, then show PromptPrint. PromptPrint's result goes into
 * GlobalVar.PrintOutputTo and GlobalVar.PrintCopies, which gate the ReportsWorkOrder calls and the
 * mail step that reads GlobalVar.files_to_mail. ToolClick_Periode lets the user change StartDate
 * and EndDate and reloads the grid with the new range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using Z.BulkOperations;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.MailService;
using Landaro.Reports;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {

        #region ToolClick
        /// <summary>
        /// Entry point for every toolbar tool. The key is lower-cased before matching, so each case
        /// label must be written in lower case. A key that matches no label falls out of the switch
        /// and nothing happens.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Lower-casing means "Refresh" and "refresh" reach the same branch. Several branches
            // return from the whole handler rather than break when there is no usable active row.
            switch (e.Tool.Key.ToLower())
            {

                case "indlæs":
                    // A new connection wrapper is made for this branch and disposed when the using
                    // block ends, so IndlaesBilag must finish all its work with conn.da before it
                    // returns.
                    using (var conn = new db_conn(Name))
                    {
                        IndlaesBilag(conn.da);
                    }
                    break;

                case "udlæs":

                    // The wait cursor is set before the temporary row is cleared and
                    // UdLaesBilag(false) runs, and it is reset after the row reload.
                    Cursor.Current = Cursors.WaitCursor;
                    // The temporary row is cleared before UdLaesBilag is called, the same step the
                    // print branches take before saving or printing.
                    remove_tmp_row();
                    UdLaesBilag(false);
                    // Only the active row is reloaded from its data after the call, not the whole
                    // grid. With no active row, nothing is refreshed.
                    if (grid_list.ActiveRow != null)
                    {
                        grid_list.ActiveRow.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData);
                    }
                    Cursor.Current = Cursors.Default;
                    break;

                case "refresh":
                    // The small wait form is held in the _runWaitForm field for the whole refresh,
                    // and is closed and disposed once the grid reload returns.
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Opdater.. [ Arbejdsordre ]..");

                    using (var conn = new db_conn(Name))
                    {
                        // With no debitor number set, cbFakKundeNr and cbLevNr are bound to the
                        // same table of active customers (is_active == 1) from the in-memory list.
                        // Otherwise cbFakKundeNr gets only the rows returned for _debitor_no from
                        // the database, while cbLevNr still lists every active customer.
                        if (_debitor_no == string.Empty)
                        {
                            // The converted table is named "Debitor", which matches the DataMember
                            // set on _bsDebitor on the next line.
                            _dtDebitor = ListConverter.ListConverter_ToDataTable<Debitor>(InMemoryLists.Customers().Where(w => w.is_active == 1).ToList(), "Debitor");
                            _bsDebitor.DataMember = "Debitor";

                            cbFakKundeNr.DataSource = _dtDebitor;
                            cbFakKundeNr.DisplayMember = "DebitorNr";
                            cbFakKundeNr.ValueMember = "DebitorNr";

                            cbLevNr.DataSource = _dtDebitor;
                            cbLevNr.DisplayMember = "DebitorNr";
                            cbLevNr.ValueMember = "DebitorNr";
                        }
                        else
                        {
                            if (_debitor_no != string.Empty)
                            {
                                // This replaces _dtDebitor, so later reads of that field in this
                                // form see only the rows for this debitor number, not the full
                                // customer list.
                                _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, conn.da);
                                _bsDebitor.DataMember = "Debitor";

                                // A separate in-memory customer table is built here so that
                                // cbLevNr is not bound to the narrowed _dtDebitor.
                                var dtInMem = Utilities.ListConverter.ListConverter_ToDataTable<Debitor>(InMemoryLists.Customers().Where(w => w.is_active == 1).ToList(), "Debitor");

                                cbFakKundeNr.DataSource = _dtDebitor;
                                cbFakKundeNr.DisplayMember = "DebitorNr";
                                cbFakKundeNr.ValueMember = "DebitorNr";

                                cbLevNr.DataSource = dtInMem;
                                cbLevNr.DisplayMember = "DebitorNr";
                                cbLevNr.ValueMember = "DebitorNr";
                            }
                        }

                        // The grid is reloaded with both flags true after the combo bindings are
                        // in place. The loader text changes to the success text only after
                        // refresh_grid returns.
                        refresh_grid(true, true, "ultraToolbarsManager1_ToolClick refresh");
                        _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();
                    }

                    break;

                case "exitform":
                    // Open desktop alert windows are closed before the form itself is closed.
                    if (ultraDesktopAlert1.HasOpenWindows)
                    {
                        ultraDesktopAlert1.CloseAll();
                    }
                    this.Close();
                    break;


                // Prints the current work order. The number of reports configured decides the
                // path: more than one opens a picker, and one or none prints a single report
                // directly.
                case "print draft":
                    remove_tmp_row();
                    using (var conn = new db_conn(Name))
                    {
                        // shift_report stays 0 throughout this branch. It is passed both to the
                        // header save and to every print_work_order call.
                        int shift_report = 0;
                        var reports_all = new DataTable();
                        // More than one row opens ArbejdsordreMultiprint. Exactly one row prints
                        // that report, and zero rows fall back to the report name "ArOrdreToDo".
                        reports_all = db_reports_func.get_report_multi_reports(1, 4, conn.da);
                        if (reports_all.Rows.Count > 1)
                        {
                            var dtRapporterValg = new DataTable();
                            var rapportFra = new ArbejdsordreMultiprint(4);
                            // ShowDialog blocks until the picker closes. The selection table is
                            // copied before rapportFra is disposed, so the copy stays usable after
                            // disposal.
                            rapportFra.ShowDialog();
                            if (rapportFra.DialogResult == DialogResult.OK)
                            {
                                dtRapporterValg = rapportFra._dtRapporterValg.Copy();
                                rapportFra.Dispose();
                                if (dtRapporterValg.Rows.Count > 0)
                                {
                                    // In this multi-report path, only archived work orders switch
                                    // tabs and save the header before printing. The single-report
                                    // path below does this for every work order.
                                    if (is_archive == true)
                                    {
                                        // The save below runs with mcTab on tab 1 and tcThisBilag
                                        // on tab 0, whichever tabs were showing before.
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

                                        // A fresh stamp from tools.UnikFormStamp goes into Tag and
                                        // OkToBook is set, then the header dataset is saved with
                                        // key column "id".
                                        this.Tag = tools.UnikFormStamp().ToString();
                                        OkToBook = true;
                                        remove_tmp_row();
                                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs_headers, ds_headers, header_tbl_name, shift_report, true, "id");
                                    }

                                    // ShowPromptPrint only mirrors LicenseUtils.Documents. It
                                    // decides both which output types go into RemoveFromList and
                                    // whether the mail step runs.
                                    bool ShowPromptPrint = false;
                                    if (LicenseUtils.Documents == true)
                                    {
                                        ShowPromptPrint = true;
                                    }
                                    else
                                    {
                                        ShowPromptPrint = false;
                                    }

                                    var promptPrint = new PromptPrint();
                                    // Print is always in the list handed to RemoveFromList. PDF
                                    // and Mail are added only when the documents licence flag is
                                    // set.
                                    List<RepOutputType> removeList = new List<RepOutputType>();
                                    if (ShowPromptPrint == true)
                                    {
                                        removeList.Add(RepOutputType.PDF);
                                        removeList.Add(RepOutputType.Mail);
                                    }
                                    removeList.Add(RepOutputType.Print);

                                    promptPrint.RemoveFromList = removeList;
                                    // The copy count starts at 1 here, while the single-report
                                    // path starts from rd.NumCopies.
                                    promptPrint.tbNumberOfCopies.Value = 1;

                                    // The dialog result becomes two globals. OK takes the selected
                                    // output index and copy count, Cancel sets both to -1, and any
                                    // other result falls back to output 0 with 1 copy. The -1 is
                                    // what stops printing below.
                                    DialogResult conv7 = promptPrint.ShowDialog();
                                    if (conv7 == DialogResult.OK)
                                    {
                                        // SelectedIndex is later cast to RepOutputType, so the
                                        // order of entries in cbPrintTypeOutput must match the
                                        // enum's numeric values.
                                        GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                                        GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;
                                    }
                                    else if (conv7 == DialogResult.Cancel)
                                    {
                                        GlobalVar.PrintOutputTo = -1;
                                        GlobalVar.PrintCopies = -1;
                                    }
                                    else
                                    {
                                        GlobalVar.PrintOutputTo = 0;
                                        GlobalVar.PrintCopies = 1;
                                    }

                                    promptPrint.Dispose();

                                    // files_to_mail is reset to a new empty list before printing.
                                    // The mail step below only acts when the list is non-empty
                                    // after the print calls.
                                    GlobalVar.files_to_mail = new List<string>();

                                    // This if has no braces, so it guards only the foreach. After
                                    // a cancel, the mail switch below still runs, but
                                    // files_to_mail is still the empty list just created, so
                                    // nothing is sent.
                                    if (GlobalVar.PrintOutputTo > -1)
                                    foreach (DataRow dr in dtRapporterValg.Rows)
                                    {
                                        string lang_code = "dk";
                                        string moduleFrom = "Arbejdsordre";
                                        // Each selected row's ReportName builds its own
                                        // ReportDetail with language "dk" and the dialog's copy
                                        // count. print_work_order is then called once per selected
                                        // report.
                                        var rd = ReportDetail.GetReportDetail(null, dr["ReportName"].ToString(), null, null, null, lang_code);
                                        rd.FromModule = moduleFrom;
                                        rd.NumCopies = GlobalVar.PrintCopies;

                                        ReportsWorkOrder.print_work_order(rd, BilagsNr, shift_report, lang_code, is_archive, _show_noshow_invoiced_lines, false, conn.da);
                                    }

                                    if (ShowPromptPrint == true)
                                    {
                                        // The mail step runs only when the chosen output index
                                        // maps to RepOutputType.Mail. Every other output needs
                                        // nothing after printing.
                                        switch ((RepOutputType)GlobalVar.PrintOutputTo)
                                        {
                                            case RepOutputType.Mail:


                                                if (GlobalVar.files_to_mail.Count > 0)
                                                {
                                                    string fejl_stamp = "";
                                                    bool checkEmail = true;
                                                    string _fakmailadr = tbPDFMail.Text;
                                                    if (_fakmailadr.Contains(';') || _fakmailadr.Contains(','))
                                                    {
                                                        string[] words = _fakmailadr.Split(new[] { ';', ',' });
                                                        int intA = 0;
                                                        for (int i = 0; i < words.Length; ++i)
                                                        {
                                                            try
                                                            {
                                                                intA = i;
                                                                if (!GlobalFunctionsFunc.IsValidEmailAdresse(words[i].ToString().Trim()))
                                                                {
                                                                    checkEmail = false;
                                                                    fejl_stamp = fejl_stamp + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                checkEmail = false;
                                                                fejl_stamp = fejl_stamp + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                                            }
                                                        }
                                                    }
                                                    else if (_fakmailadr.Contains('.'))
                                                    {
                                                        string[] words = { _fakmailadr };
                                                        int intA = 0;
                                                        for (int i = 0; i < words.Length; ++i)
                                                        {
                                                            try
                                                            {
                                                                intA = i;
                                                                if (!GlobalFunctionsFunc.IsValidEmailAdresse(words[i].ToString().Trim()))
                                                                {
                                                                    checkEmail = false;
                                                                    fejl_stamp = fejl_stamp + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                checkEmail = false;
                                                                fejl_stamp = fejl_stamp + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                                            }
                                                        }
                                                    }

                                                    // When every check passes, Create_mail_to_Outlook
                                                    // gets a subject built from tbBilagsNr, the full
                                                    // unsplit tbPDFMail text as recipient, and an empty
                                                    // body.
                                                    if (checkEmail == true)
                                                    {
                                                        string mail_subject = "Ref. arbejdsordre nummer " + tbBilagsNr.Text;
                                                        string mailto = tbPDFMail.Text;
                                                        string mail_message = string.Empty;
                                                        mail_service_functions.Create_mail_to_Outlook(mail_subject, mailto, mail_message);
                                                    }
                                                    else
                                                    {
                                                        // fejl_stamp can hold several identical lines, one
                                                        // per failing part, and all of them are shown
                                                        // together.
                                                        LandaroMessageBox.Show(fejl_stamp, "Fejl i email", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Error);
                                                    }
                                                }

                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // The picker returned OK with nothing selected, so nothing is
                                    // saved or printed.
                                    LandaroMessageBox.Show("Ingen udskrifter valgt!", "www.vendor.example",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // On a non-OK result the picker is disposed here, because the OK
                                // path disposes it only after copying its selection.
                                rapportFra.Dispose();
                            }
                        }
                        else
                        {
                            // Single-report path, taken for zero or one configured report.
                            string Rapport = "";
                            if (reports_all.Rows.Count == 1)
                            {
                                Rapport = reports_all.Rows[0]["ReportName"].ToString();
                            }
                            else
                            {
                                Rapport = "ArOrdreToDo";
                            }

                            // Unlike the multi-report path, the tabs are switched and the header
                            // is saved here whether or not the work order is archived.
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

                            this.Tag = tools.UnikFormStamp().ToString();
                            OkToBook = true;
                            remove_tmp_row();
                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs_headers, ds_headers, header_tbl_name, shift_report, true, "id");

                            string lang_code = "dk";
                            string moduleFrom = "Arbejdsordre";

                            // One ReportDetail is built for the chosen report name with language
                            // "dk" and tagged with the module name before the print prompt.
                            var rd = ReportDetail.GetReportDetail(null, Rapport, null, null, null, lang_code);
                            rd.FromModule = moduleFrom;

                            bool ShowPromptPrint = false;
                            if (LicenseUtils.Documents == true)
                            {
                                ShowPromptPrint = true;
                            }
                            else
                            {
                                ShowPromptPrint = false;
                            }

                            var promptPrint = new PromptPrint();
                            List<RepOutputType> removeList = new List<RepOutputType>();
                            if (ShowPromptPrint == true)
                            {
                                removeList.Add(RepOutputType.PDF);
                                removeList.Add(RepOutputType.Mail);
                            }
                            removeList.Add(RepOutputType.Print);

                            promptPrint.RemoveFromList = removeList;
                            // The copy count starts from rd.NumCopies and is written back into rd
                            // only when printing goes ahead.
                            promptPrint.tbNumberOfCopies.Value = rd.NumCopies;

                            DialogResult conv7 = promptPrint.ShowDialog();
                            if (conv7 == DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;
                            }
                            else if (conv7 == DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }

                            promptPrint.Dispose();

                            GlobalVar.files_to_mail = new List<string>();

                            // Here the mail step sits inside the print guard, so a cancel skips
                            // both the print and the mail.
                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                rd.NumCopies = GlobalVar.PrintCopies;
                                ReportsWorkOrder.print_work_order(rd, BilagsNr, shift_report, lang_code, is_archive, _show_noshow_invoiced_lines, false, conn.da);

                                if (ShowPromptPrint)
                                {
                                    switch ((RepOutputType)GlobalVar.PrintOutputTo)
                                    {
                                        case RepOutputType.Mail:

                                            // No splitting happens here. The whole tbPDFMail text
                                            // goes to IsValidEmailAdresse as one string, so a list
                                            // joined with ';' is checked as a single value.
                                            if (GlobalVar.files_to_mail.Count > 0)
                                            {
                                                string fejl_stamp = "";
                                                bool checkEmail = true;
                                                string _fakmailadr = tbPDFMail.Text;
                                                string _debitornavn = tbFakNavn.Text;

                                                try
                                                {
                                                    checkEmail = true;
                                                    if (!GlobalFunctionsFunc.IsValidEmailAdresse(_fakmailadr))
                                                    {
                                                        checkEmail = false;
                                                        fejl_stamp = fejl_stamp + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                                    }
                                                }
                                                catch
                                                {
                                                    checkEmail = false;
                                                    fejl_stamp = fejl_stamp + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                                }

                                                // Same mail creation as the multi-report path:
                                                // subject from tbBilagsNr, recipient from tbPDFMail,
                                                // empty body.
                                                if (checkEmail == true)
                                                {
                                                    string mail_subject = "Ref. arbejdsordre nummer " + tbBilagsNr.Text;
                                                    string mailto = tbPDFMail.Text;
                                                    string mail_message = string.Empty;
                                                    mail_service_functions.Create_mail_to_Outlook(mail_subject, mailto, mail_message);
                                                }
                                                else
                                                {
                                                    LandaroMessageBox.Show(fejl_stamp, "Fejl i email", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Error);
                                                }
                                            }

                                            break;
                                    }
                                }
                            }
                        }
                    }
                    break;

                // Prints the "ArOrdreToDoOversigt" overview without saving the header. PDF, Mail
                // and Print are always handed to RemoveFromList.
                case "printoversigt":
                    {
                        string lang_code = "dk";
                        var rd = ReportDetail.GetReportDetail(null, "ArOrdreToDoOversigt", null, null, null, lang_code);
                        var promptPrint = new PromptPrint();
                        List<RepOutputType> removeList = new List<RepOutputType>();
                        removeList.Add(RepOutputType.PDF);
                        removeList.Add(RepOutputType.Mail);
                        removeList.Add(RepOutputType.Print);

                        promptPrint.RemoveFromList = removeList;
                        promptPrint.tbNumberOfCopies.Value = rd.NumCopies;

                        // The dialog result maps to the globals with the same rules as the draft
                        // print. Only a Cancel (-1) skips the print.
                        DialogResult conv7 = promptPrint.ShowDialog();
                        if (conv7 == DialogResult.OK)
                        {
                            GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;
                        }
                        else if (conv7 == DialogResult.Cancel)
                        {
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }

                        promptPrint.Dispose();

                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            // shift_report is 1 for archived work orders and 0 otherwise. The same
                            // rd is passed both to the ReportsWorkOrder constructor and to the
                            // print call.
                            ReportsWorkOrder rwo = new ReportsWorkOrder(rd);
                            int shift_report = 0;
                            if (is_archive == true)
                            {
                                shift_report = 1;
                            }
                            rwo.PrintArbejdsOrdreOversigt(rd, 1, lang_code, shift_report);
                        }

                        break;
                    }

                // Prints the "ArOrdreLabel" report for the current BilagsNr, with the same prompt
                // and cancel rules as the overview print and no header save.
                case "printlabel":
                    {
                        string lang_code = "dk";
                        var rd = ReportDetail.GetReportDetail(null, "ArOrdreLabel", null, null, null, lang_code);
                        var promptPrint = new PromptPrint();
                        List<RepOutputType> removeList = new List<RepOutputType>();
                        removeList.Add(RepOutputType.PDF);
                        removeList.Add(RepOutputType.Mail);
                        removeList.Add(RepOutputType.Print);

                        promptPrint.RemoveFromList = removeList;
                        promptPrint.tbNumberOfCopies.Value = rd.NumCopies;

                        DialogResult conv7 = promptPrint.ShowDialog();
                        if (conv7 == DialogResult.OK)
                        {
                            GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;
                        }
                        else if (conv7 == DialogResult.Cancel)
                        {
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }

                        promptPrint.Dispose();

                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            ReportsWorkOrder rwo = new ReportsWorkOrder(rd);
                            // is_archive is passed straight to the label print rather than
                            // converted into a shift value as in the overview branch.
                            rwo.PrintArbejdsOrdreLabel(rd, BilagsNr, 1, lang_code, is_archive);
                        }

                        break;
                    }

                case "historik":
                    // Message-only branch with no other action.
                    LandaroMessageBox.Show("Ikke tilgængelig i denne version!", "www.vendor.example",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                    break;

                case "documents":

                    // The branch works only when the documents licence flag is set. Otherwise an
                    // information message is shown.
                    if (LicenseUtils.Documents == true)
                    {
                        // With no active row, or a row index below zero, the handler returns
                        // without opening anything.
                        if (grid_list.ActiveRow == null)
                            return;
                        if (grid_list.ActiveRow.Index < 0)
                            return;

                        // The folder path, customer number, BilagsNr and FakKundeNavn are all read
                        // as text from the active grid row's cells.
                        string doc_folder_path = grid_list.ActiveRow.Cells["doc_folder_path"].Value.ToString();

                        // The module and submodule values are fixed. The customer number and
                        // BilagsNr from the row identify whose documents are shown.
                        DocumentsPopup dp = new DocumentsPopup(DocumentFromModule.FM_CRM, DocumentFromSubModule.CRM_ProjectTask,
                                    grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString());

                        // For BilagsNr 1023, FakKundeNr 500 and FakKundeNavn "Test", the label
                        // reads "Dokumenter: Arbejdsordre nr. 1023  - Debitor: (500) Test".
                        dp.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Debitor: (" +
                                                    grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + grid_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        dp.AutoOpenSingleDoc = false;
                        dp.AllowDelete = true;
                        dp.DocFolderPath = doc_folder_path;
                        dp.Prefix = "";
                        // The popup is modal with this form as owner. After it closes it is
                        // disposed and the grid is reloaded, whatever was done in it.
                        dp.ShowDialog(this);
                        dp.Dispose();
                        refresh_grid(true, true, "ultraToolbarsManager1_ToolClick documents");
                    }
                    else
                    {
                        LandaroMessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.vendor.example",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    }
                    break;

                case "faqrun":
                    // The search window opens modeless as an MDI child of this form's parent,
                    // placed at the top-left corner.
                    var arkasearchWindow = new LandaroSearchInWorkOrder { Text = "Udvidet søgning arbejdsordre", MdiParent = MdiParent, StartPosition = FormStartPosition.Manual, Top = 0, Left = 0 };
                    arkasearchWindow.Show();
                    break;

                // Opens Sales_overview for the active row's BilagsNr, reading the archive view
                // when is_archive is set, but only if the row's Subtotal is not zero.
                case "salesdb":
                    {
                        // With no active row, or a row index of -1, the handler returns.
                        if (grid_list.ActiveRow == null)
                            return;
                        if (grid_list.ActiveRow.Index == -1)
                            return;

                        int selectedRowInt = 0;
                        int bilag = 0;
                        try
                        {
                            selectedRowInt = 0;
                            // TryParse does not throw on bad text; it leaves bilag at 0. The catch
                            // covers a failure while reading the cell value. selectedRowInt and
                            // selectedRowInt2 are still 0 when passed on.
                            Int32.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilag);
                        }
                        catch (Exception edit_ex)
                        {
                            // The log stamp is DateTime.Now as text with '/' and ' ' turned into
                            // '_' and ':' removed. The exact shape depends on the current
                            // culture's date format.
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs ultraToolbarsManager1_ToolClick (#salesdb)", edit_ex, "");
                        }

                        int selectedRowInt2 = 0;
                        // ShowDBType.Sales is used unless the form shows archived work orders, in
                        // which case ShowDBType.Arwork is passed.
                        var showDB = ShowDBType.Sales;
                        if (is_archive == true)
                            showDB = ShowDBType.Arwork;

                        decimal Subtotal = 0.00m;
                        // A Subtotal that does not parse leaves 0, so it is treated the same as a
                        // work order with no lines.
                        decimal.TryParse(grid_list.ActiveRow.Cells["Subtotal"].Value.ToString(), out Subtotal);

                        if (Subtotal != 0.00m)
                        {
                            var sales_overview = new Sales_overview(showDB, bilag, selectedRowInt, selectedRowInt2);
                            sales_overview.ShowDialog(this);
                            // The flag is read from the dialog before it is disposed. Only when it
                            // is true is the grid reloaded.
                            bool checkVaretypefejl = sales_overview._checkVareTypeFejl;
                            sales_overview.Dispose();

                            if (checkVaretypefejl == true)
                            {
                                Cursor.Current = Cursors.WaitCursor;

                                // With an active row and exactly one selected row, the grid is
                                // fully reloaded and that row's total is recalculated. Otherwise
                                // only refresh_grid(false, false) runs.
                                if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                                {
                                    refresh_grid(true, true, "ultraToolbarsManager1_ToolClick salsdb 01");
                                    // Recalc FakSubTot (ArSubTotal on work order)
                                    CalcAndUpdateFakTotal(grid_list.ActiveRow);
                                }
                                else
                                {
                                    refresh_grid(false, false, "ultraToolbarsManager1_ToolClick salsdb 02");
                                }

                                Cursor.Current = Cursors.Default;
                            }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Arbejdsordre indeholder ingen linjer, så denne funktion er ikke tilrådighed!", "Ingen linjer", MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case "localmenu":
                    // Toggles the local menu panel. Focus moves to the menu when it opens and back
                    // to the grid when it closes.
                    if (local_menu_splitter.Collapsed == true)
                    {
                        local_menu_splitter.Collapsed = false;
                        local_menu.Focus();
                    }
                    else
                    {
                        local_menu_splitter.Collapsed = true;
                        grid_list.Focus();
                    }
                    break;

                case "movetoopen":
                    ToolClick_MoveToOpen();
                    break;

                // Only archived work orders do anything here beyond clearing the temporary row.
                // Non-archived ones fall through to break without printing.
                case "wo_orderpickinglist":
                    remove_tmp_row();

                    if (is_archive == true)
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

                        this.Tag = tools.UnikFormStamp().ToString();
                        OkToBook = true;
                        remove_tmp_row();
                        // This save passes 1 as the shift value, while the draft print saves with
                        // 0, and the pick list prints only after the save returns.
                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs_headers, ds_headers, header_tbl_name, 1, true, "id");

                        Print_wo_order_pluk_list();
                    }
                    break;

                case "help":
                    // The help file path is the application path plus a fixed relative file name.
                    // KeywordIndex opens the help index at the keyword "Arbejdsordre".
                    string strHelp = GlobalCacheMenu.Instance._appPath + @"Help\LandaroBusinessPlus.chm";
                    Help.ShowHelp(this, strHelp, HelpNavigator.KeywordIndex, "Arbejdsordre");
                    break;

                case "search":
                    SearchItem();
                    break;

                case "period":
                    ToolClick_Periode();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Lets the user pick a new period and reloads the grid when it is confirmed.
        /// </summary>
        private void ToolClick_Periode()
        {
            try
            {
                // The date dialog is prefilled with the current StartDate and EndDate, so
                // cancelling keeps the period as it was.
                var objForm = new SelectFromToDates();
                objForm.dtpListStartDate.DateTime = StartDate;
                objForm.dtpListSlutDate.DateTime = EndDate;

                var fystart = new DateTime();
                // When GlobalVar.FromYear does not parse, TryParse sets fystart to
                // DateTime.MinValue, and that is what the dialog gets as the fiscal year start.
                DateTime.TryParse(GlobalVar.FromYear, out fystart);
                objForm.ThisFiscalYear_start = fystart;

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    // Both dates are taken as the dialog returns them, before the grid is reloaded
                    // with the first flag true and the second false.
                    StartDate = objForm.dtpListStartDate.DateTime;
                    EndDate = objForm.dtpListSlutDate.DateTime;

                    refresh_grid(true, false, "ToolClick_Periode");
                }
                // The dialog is disposed after both OK and cancel. An exception before this line
                // skips disposal and goes to the log.
                objForm.Dispose();
            }
            catch (Exception err)
            {
                // Exceptions are logged and not rethrown, so a failure before the date assignments
                // leaves StartDate and EndDate unchanged.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedSales.cs ToolClick_Periode (#FULL)", err, "");
            }
        }
    }
}
