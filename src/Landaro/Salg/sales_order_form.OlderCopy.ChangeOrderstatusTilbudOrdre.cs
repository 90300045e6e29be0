/*
 * Deletes the selected sales order head from the order list, and turns the selected head into an
 * offer (status 1) or an order (status 2) that is printed, stored as a pdf or mailed. Deleting
 * reads the head's lock flag and asks for confirmation. It then removes either the head plus its
 * inventory transactions inside a tracked transaction, or just the head row, before clearing
 * stored documents and moving the grid selection. The two status methods share one shape: pick a
 * layout suffix from the debtor setting checked against report files on disk, show the print
 * dialog, then loop over the system report rows to print, build a pdf, store it and queue or open
 * a mail. The dialog writes the chosen output and copy count into GlobalVar before the loop reads
 * them, and a Cancel stores -1, which skips all work.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Reports;
using Landaro.Produktion;
using Landaro.MailService;

using ToolLib;
using MenuToolLib;
using FastReport;
using FastReport.Export;
using FastReport.Export.Pdf;
using GlobalCacheAll.Caching;
using GlobalCacheAll.Datahandling;
using Z.BulkOperations;


namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        #region Order - Delete head

        /// <summary>
        /// Runs only when a single grid row is active and selected, and acts on that row's id,
        /// BilagsNr and FakKundeNr cells. Nothing is deleted while the head's Locked column reads
        /// true; otherwise the user confirms, with a stronger double-check prompt when the head has
        /// lines.
        /// </summary>
        private void delete_order_head()
        {
            if (grid_sales_order_list.ActiveRow != null)
            {
                if (grid_sales_order_list.Selected.Rows.Count == 1)
                {
                    // A row whose Index is -1 is ignored, so no delete starts from it.
                    if (grid_sales_order_list.ActiveRow.Index != -1)
                    {
                        int head_id = 0;
                        // TryParse leaves head_id at 0 when the cell text is not a number, and
                        // that 0 is then used for every lookup and delete below.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out head_id);

                        int BilagsType = 0, BilagsNr = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out BilagsType);
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                        string kundenr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        // The lock state comes from a fresh read of the head by id, not from the
                        // grid row, which may show an older state.
                        DataTable dtHead = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(head_id);
                        bool Locked = false;
                        string LockedBy = "";
                        try
                        {
                            // Locked is compared as lower-cased text, so both "True" and "true"
                            // count. An empty dtHead makes Rows[0] throw; the catch logs it and
                            // Locked stays false, so the delete goes on.
                            if (dtHead.Rows[0]["Locked"].ToString().ToLower() == "true") { Locked = true; LockedBy = dtHead.Rows[0]["LockedBy"].ToString(); }
                        }
                        catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs delete_order_head (#_byThisUser)", ex, ""); }

                        if (!Locked)
                        {
                            // bl records that the user confirmed; del_job records that the head
                            // had lines, which selects the full delete including inventory
                            // transactions.
                            bool bl = false, del_job = false;
                            // Kontroller om bilaget har linjer
                            //
                            using (db_conn conn = new db_conn(this.Name)) 
                            {
                                // The connection opened by this using block also serves the
                                // inventory and document calls below and is disposed when the
                                // block ends.
                                DataTable dtLin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(head_id, conn.da);

                                if (dtLin.Rows.Count > 0)
                                {
                                    if (PromptMsg_doublecheck.yes_no("Slet salgsordre med linjer.", BilagsNr + " indeholder linjer." + Environment.NewLine + "Ønsker du at slette salgsordre og linjer ?") == DialogResult.Yes)
                                    {
                                        bl = true;
                                        del_job = true;
                                    }
                                }
                                else
                                {
                                    DialogResult dr = System.Windows.Forms.DialogResult.No;
                                    // Without lines a plain Yes/No box is used, naming the
                                    // document type from cbBilagsType and the customer name from
                                    // the grid row.
                                    dr = System.Windows.Forms.MessageBox.Show("Vil du slette " + cbBilagsType.Text + " til kunde: ( " + grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " ) ?", " www.erpvendor.example",
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    if (dr == System.Windows.Forms.DialogResult.Yes) { bl = true; }
                                }

                                if (bl)
                                {
                                    // n is the position of the binding source's current row in the
                                    // heads table; the simple delete and the final
                                    // Rows[n].Delete() both rely on it being the same head as the
                                    // grid's active row.
                                    DataRow ro = ((DataRowView)_bs_heads_list.Current).Row;
                                    int n = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(ro);

                                    bool b = false;
                                    if (del_job)
                                    {
                                        // Both deletes run between StartTrackingOpen and the
                                        // commit or rollback. The inventory delete runs only after
                                        // the head delete returned true, and any false result
                                        // rolls back. Inventory transactions are found by
                                        // BilagsNr, not by head id.
                                        SqlTracking.StartTrackingOpen();
                                        b = db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(head_id);
                                        if (b) b = db_inven_transactions_func.delete_inven_transactions_by_annex_no(BilagsNr, conn.da, conn.cn);

                                        if(b) SqlTracking.CommitTransAction(); else SqlTracking.RollBackTracking();
                                    }
                                    else
                                    {
                                        // Without lines, DoDelete removes the table row by its Id
                                        // column and returns a count; only exactly 1 counts as
                                        // success, so any other count leaves b false and the row
                                        // stays.
                                        int n1 = ToolLib.DbFunctionsAll.DoDelete(_ds_heads_list.Tables[_head_table_name], n, "Id");
                                        if (n1 == 1) b = true;
                                    }

                                    if (b) // Slet hvis med succes
                                    {
                                        //Slet i temp documents
                                        try
                                        {
                                            // Stored documents are matched by customer number and
                                            // BilagsNr, and each match is deleted one row at a
                                            // time by DocumentId. Any exception here is swallowed,
                                            // so a document failure does not stop the grid update
                                            // below.
                                            if (grid_sales_order_list.ActiveRow != null)
                                            {
                                                bool Doc_avail = false;
                                                Doc_avail = Landaro.DAL.db_documents_func.document_exist(kundenr, 1, 1, BilagsNr.ToString(), conn.da);
                                                if (Doc_avail)
                                                {
                                                    DataTable dtDoc = Landaro.DAL.db_documents_func.get_documents(kundenr, 1, 1, BilagsNr.ToString(), conn.da);
                                                    for (int i = 0; i <= dtDoc.Rows.Count - 1; i++)
                                                    {
                                                        int n2 = ToolLib.DbFunctionsAll.DoDelete(dtDoc, i, "DocumentId");
                                                    }
                                                }
                                            }
                                        }
                                        catch { }

                                        // The target row is taken before the delete. Removing the
                                        // head at ListIndex 3 activates and selects the row at 2,
                                        // the one just above it. Deleting the first row gives -1,
                                        // so nothing is activated and the toolbar depends only on
                                        // whether rows remain.
                                        int delrow_index_pos = grid_sales_order_list.ActiveRow.ListIndex - 1;
                                        _ds_heads_list.Tables[_head_table_name].Rows[n].Delete();

                                        if (!(delrow_index_pos < 0))
                                        {
                                            grid_sales_order_list.Rows[delrow_index_pos].Activate();
                                            grid_sales_order_list.Rows[delrow_index_pos].Selected = true;
                                            MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                        }
                                        else
                                        {
                                            // The toolbar keys are passed as two pipe-separated
                                            // lists; when no rows remain, indlæs and delline move
                                            // from the first list to the second.
                                            if (grid_sales_order_list.Rows.Count > 0)
                                                MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                            else
                                                MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                        }

                                        // AcceptChanges turns the Deleted row state into a real
                                        // removal from the table, so the dataset keeps no pending
                                        // delete for a row already gone from the database.
                                        _ds_heads_list.AcceptChanges();
                                    }

                                    // The grid is refreshed even when the delete returned false.
                                    grid_sales_order_list.Refresh();
                                }
                            }
                        }
                        else if (Locked)
                        {
                            // A locked head is only reported, with the LockedBy name; the text
                            // tells the user to press Refresh if the grid does not show the lock.
                            MessageBox.Show("Bilaget er låst af " + LockedBy + "!\nKan ikke slettes, før det bliver frigivet/udlæst!\n\n" +
                                "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        #endregion

        #region doc_check_rapport_location

        /// <summary>
        /// Returns the language suffix of report when a file named report_name followed by anything
        /// exists in the Reports\frx\_Org\System folder under the application base directory;
        /// otherwise it returns "dk". For example, report "OrdreTilbud_en.frx" returns "en" only if
        /// such an OrdreTilbud file with suffix en is found there. Callers compare the result with
        /// their own suffix to detect the fallback.
        /// </summary>
        private string rapport_file_exits(string report, string report_name)
        {
            string rapport_sufix = get_filename_suffix(report);

            string apppath = AppDomain.CurrentDomain.BaseDirectory;
            string path = apppath + "\\Reports\\frx\\_Org\\System\\";

            string searchNm = report_name + "*.*";

            DirectoryInfo di = new DirectoryInfo(path);
            // GetFiles throws DirectoryNotFoundException when the folder is missing; nothing here
            // catches it, so it reaches the calling status method.
            FileInfo[] filesAr = di.GetFiles(searchNm);

            DataTable dtNew = new DataTable();
            dtNew.Columns.Add("filename", typeof(string));
            dtNew.Columns.Add("display", typeof(string));
            dtNew.Columns.Add("suffix", typeof(string));

            bool suffix_exits = false;

            foreach (FileInfo fi in filesAr)
            {
                string s_name = fi.Name;
                // Each file's suffix also goes through get_filename_suffix, so a file name without
                // a '.' makes that call throw.
                string s_suffix = get_filename_suffix(s_name);

                dtNew.Rows.Add(new object[] { s_name, "Faktura (" + s_suffix + ")", s_suffix });
                // The flag is only ever set, never cleared, so one matching file is enough.
                if (!suffix_exits)
                {
                    if (s_suffix == rapport_sufix) suffix_exits = true;
                }
            }

            if (!suffix_exits)
            {
                rapport_sufix = "dk";
            }

            return rapport_sufix;
        }

        /// <summary>
        /// Returns the text between the first '_' and the last '.'. For "OrdreTilbud_dk.frx" the
        /// '_' is at 11, so pTo is 12; the last '.' is at 14, so Substring(12, 2) gives "dk".
        /// "OrdreTilbud_en_gb.frx" gives "en_gb". With no '_', pTo is 0 and the whole name before
        /// the dot is returned. With no '.', or a '.' before the first '_', the length is negative
        /// and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string firstChar = "_";
            string lastChar = ".";
            int pTo = filename.IndexOf(firstChar) + firstChar.Length;
            int pFrom = filename.LastIndexOf(lastChar);

            return filename.Substring(pTo, pFrom - pTo);
        }

        #endregion

        #region Order - Skift ordre status til Tilbud = [1]

        /// <summary>
        /// 27-12-2014: Ny måde at printe/mail ordrer/tilbud ud første trin!
        /// </summary>
        bool change_orderstatus_tilbud()
        {
            // Returns true only when a pdf was built and stored for a mail output (2 or 3), or
            // when a pdf pass (output 1) succeeded. Cancel, printer output, an empty report list
            // and failures before those flags are set all return false.
            bool b = false;

            if (grid_sales_order_list.ActiveRow != null)
            {
                #region Skærm til valg af udskrivning/pdfmail/maildirekte lagelayout ved skift på knaperne
                //
                // Ny måde at skifte ordre status til Tilbud [1] ved hjælp af alt printfunktion 
                //
                string rapportFileName = "dk";
                // The report detail is made for "OrdreTilbud" with status 1 and the default "dk"
                // before the debtor's layout is known. Its NumCopies seeds the dialog, and its
                // DocumentType, ReportType and ReportGroup select the system report rows later.
                EditReport.ReportDetail _report = new EditReport.ReportDetail(null, "OrdreTilbud", 1, null, 3, rapportFileName);

                var parm_deb = new Landaro.Parameters.debitor_settings(cbFakKundeNr.Text);
                string report_text = "";
                // The debtor's report_invoice setting decides the language, and an empty setting
                // means "OrdreTilbud_dk.frx". A setting naming another report keeps only its
                // suffix: "Faktura_en.frx" gives suffix "en" and report_text "OrdreTilbud_en.frx".
                if (parm_deb.report_invoice == "") report_text = "OrdreTilbud_dk.frx"; else report_text = parm_deb.report_invoice;

                rapportFileName = get_filename_suffix(report_text);
                if (!report_text.StartsWith("OrdreTilbud")) // hvis ikke nulstil til _dk
                {
                    report_text = "OrdreTilbud_" + rapportFileName + ".frx";
                }
                
                // Kontroller om sprog for rapport findes som filnavn! // overskriv standard udskriftformat
                //
                string r_check = rapport_file_exits(report_text, "OrdreTilbud");

                // If no OrdreTilbud file carries that suffix, rapport_file_exits returns "dk", the
                // mismatch is shown as information and the dk layout is used. A debtor already set
                // to dk never sees the message.
                if (rapportFileName != r_check)
                {
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Tilbud] rapportlayout!\nRapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    rapportFileName = "dk";
                }

                // The dialog opens on the resolved OrdreTilbud layout file and the report detail's
                // copy count.
                PromptPrint_lang frm_choise_print = new PromptPrint_lang(
                    true, // Allow the user to preview Print Design
                    true, // Show the Printer Dialog. True = Show, False = Hide
                    "OrdreTilbud_" + rapportFileName + ".frx", // The report from the File system to use for printing.
                    "Tilbud", // The description for the log files.
                    "System" // The folder in File system were the files are located.
                    );
                frm_choise_print.tbNumberOfCopies.Value = _report.NumCopies;

                // The dialog result decides the shared GlobalVar print settings read below. OK
                // takes the chosen report, output index and copies. Cancel stores -1 in both, so
                // no work is done. Any other result falls back to printer output with one copy.
                System.Windows.Forms.DialogResult r = frm_choise_print.ShowDialog();
                if (r == System.Windows.Forms.DialogResult.OK)
                {
                    // After OK, rapportFileName holds the dialog's report choice instead of the
                    // bare suffix, and that value is what the print and build calls receive.
                    rapportFileName = frm_choise_print.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = frm_choise_print.cbPrintTypeOutput.SelectedIndex; // '0' printer, '1' pdf, '2' mailkø, '3' Outlook
                    GlobalVar.PrintCopies = (int)frm_choise_print.tbNumberOfCopies.Value;
                }
                else if (r == System.Windows.Forms.DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0; //#0 printer er valgt som standard.
                    GlobalVar.PrintCopies = 1; //#0 printer er valgt som standard.
                }
                // The dialog is disposed only after its controls have been read.
                frm_choise_print.Dispose();
                #endregion

                if (GlobalVar.PrintOutputTo > -1)
                {

                    int Billagsnr_head = 0, BilagsNr = 0;
                    // Billagsnr_head is the head's id cell, used to load the document; BilagsNr is
                    // its document number, used for numbering, messages and the stored record.
                    // Both stay 0 if their cell text does not parse.
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out Billagsnr_head);
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                    string kundenr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    // new_serienr starts at 0 and is fixed by the first report row that needs it,
                    // so later rows reuse the same number.
                    int new_serienr = 0;
                    int report_doctype_id = _report.DocumentType;

                    DBReports conn = new DBReports();
                    DataTable dt_sys_report = new DataTable();
                    bool Print_doc = false;
                    bool Print_direct = false;
                    bool Print_dummy_doc = false;

                    // _ToMail starts true and turns false only when mail creation throws or
                    // Create_mail_to_Outlook returns false; with no mail service licence or no
                    // stored report row it stays true.
                    bool _ToMail = true;
                    string _email_to_invoice = "";
                    bool ValidEmail = false;

                    try
                    {
                        // The offer-specific address wins over the default one. If both are empty,
                        // "" must still pass IsValidEmailAdresse before any mail output runs, and
                        // a throw from the check counts as invalid.
                        if (!string.IsNullOrEmpty(tbx_email_s_offer.Text)) _email_to_invoice = tbx_email_s_offer.Text;
                        else if (!string.IsNullOrEmpty(tbx_email_s_default.Text)) _email_to_invoice = tbx_email_s_default.Text;

                        if (GlobalFunctionsFunc.IsValidEmailAdresse(_email_to_invoice)) ValidEmail = true; else ValidEmail = false;
                    }
                    catch { ValidEmail = false; }

                    try
                    {
                        // Each returned row is one print pass for the report detail's document
                        // type, report type and group. With zero rows no flag is set, and the
                        // method ends on the could-not-print popup and returns false.
                        dt_sys_report = conn.GetSystemFileReportToPrint(report_doctype_id, _report.ReportType, _report.ReportGroup);

                        for (int i = 0; i < dt_sys_report.Rows.Count; i++)
                        {
                            // A fresh report_classes is made for every row, and Print_doc and
                            // Print_direct are reset on each pass, so their final values come from
                            // the last row. Print_dummy_doc is never reset and stays true once any
                            // printer pass succeeds.
                            var _rep = new report_classes(_report, false, false);
                            Print_doc = false;
                            Print_direct = false;

                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                // Printer output keeps the existing BilagsNr, while pdf output
                                // draws the next number from the tilbud series once. If BilagsNr
                                // is 0, the check runs again on the next row and still yields 0.
                                if (!(new_serienr > 0))
                                {
                                    if (GlobalVar.PrintOutputTo == 0) new_serienr = BilagsNr; // Standard print!
                                    else if (GlobalVar.PrintOutputTo == 1) new_serienr = BookingFuncs.NummerSerie_Next_No("tilbud", "Salg"); // pdf print! // skal have ny nr.
                                }

                                // Each pass prints the row's Numcopies; the cast needs that column
                                // to hold an int, and an InvalidCastException lands in the outer
                                // catch.
                                bool PrintFlow = _rep.PrintSalgsBilagFlow(
                                    _report, //'Report detail
                                    Billagsnr_head, //'Header file
                                    new_serienr, //'Bilagssnr
                                    (int)dt_sys_report.Rows[i]["Numcopies"], //'Num of copies
                                    rapportFileName, //'Filename like 'OrdreTilbud_dk.frx',
                                    "Tilbud",
                                    true);

                                if (PrintFlow)
                                {
                                    // On printer output a successful pass only sets the draft
                                    // flag, and that flag leads to a false return.
                                    if (GlobalVar.PrintOutputTo == 0)            //#0 printer er valgt som standard.
                                        Print_dummy_doc = true;                  // Udskriv som kladde
                                    else if (GlobalVar.PrintOutputTo == 1)        //#1 pdf print.
                                    {
                                        // The pdf pass stores the built offer in the database as
                                        // document type 20 without sending mail. A failure in
                                        // building or storing it is shown to the user.
                                        Print_direct = true;                     // Send doc to database!
                                        try
                                        {
                                            // The pdf is built with one copy, then stored under
                                            // new_serienr with the customer, head id, BilagsNr and
                                            // a CreateOffer history entry. The returned id is not
                                            // kept on this path.
                                            Report tmpPDFreport = _rep.Build_DebOrdreDoc(
                                                _report, //'Report detail
                                                Billagsnr_head,
                                                new_serienr,
                                                1,
                                                rapportFileName,
                                                "Tilbud",
                                                "OrdreTilbud");

                                            // A null report skips storage without any message.
                                            if (tmpPDFreport != null)
                                            {
                                                _rep.ReportToDatabaseOrderDoc(tmpPDFreport, new_serienr.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", _email_to_invoice, 0, "", 20, kundenr, Billagsnr_head, false, DocHistoryDocTypes.CreateOffer, BilagsNr.ToString());
                                                //Dispose Report efter brug
                                                tmpPDFreport.Dispose();
                                            }
                                        }
                                        catch (Exception esave)
                                        {
                                            MessageBox.Show("PDF kopi af tilbud " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }//#0 + #1 printer er valgt som standard.
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3) //#2 pdf send mail // #3 mail send mail
                            {
                                // Mail outputs need a valid address; otherwise the warning in the
                                // else is shown inside the loop, once for each report row, and
                                // nothing is built. With a valid address, a number is drawn from
                                // the tilbud series if none is set yet.
                                if (ValidEmail)
                                {
                                    //PDFMail
                                    if (!(new_serienr > 0)) new_serienr = BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");// pdf print! // skal have ny nr.
                                    try
                                    {
                                        Report tmpPDFreportMail = _rep.Build_DebOrdreDoc(
                                            _report, //'Report detail
                                            Billagsnr_head,
                                            new_serienr,
                                            1,
                                            rapportFileName,
                                            "Tilbud",
                                            "OrdreTilbud");

                                        if (tmpPDFreportMail != null)
                                        {
                                            // The stored record's id is kept so the queue or
                                            // Outlook step can fetch the same pdf. Print_doc is
                                            // set as soon as the pdf is stored, before any mail is
                                            // tried.
                                            int reportfile_id = _rep.ReportToDatabaseOrderDoc(tmpPDFreportMail, new_serienr.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", _email_to_invoice, 0, "", 20, kundenr, Billagsnr_head, true, DocHistoryDocTypes.CreateOffer, BilagsNr.ToString());
                                            //Dispose Report efter brug
                                            tmpPDFreportMail.Dispose();

                                            Print_doc = true;
                                            try
                                            {
                                                // Output 2 queues a mail only with the mail service
                                                // licence and only when the stored record is found
                                                // by id; the row is handed to Create_mail_to_queue
                                                // under "Salgsordre".
                                                if (GlobalVar.PrintOutputTo == 2)
                                                {
                                                    if (LicenseUtils.ModMailService)
                                                    {
                                                        DataTable dtReportData = LandaroDataFunc.get_reportfile_on_id(reportfile_id);
                                                        if (dtReportData.Rows.Count > 0)
                                                        {
                                                            DataRow dr = dtReportData.Rows[0];
                                                            mail_service_functions.Create_mail_to_queue(dr, "Salgsordre");
                                                            _ToMail = true;
                                                        }
                                                    }
                                                }
                                                else if (GlobalVar.PrintOutputTo == 3)
                                                {
                                                    // For BilagsNr 1050 and number 17, the subject reads
                                                    // "Tilbud: 1050-17 - " followed by the customer
                                                    // number and name fields, and the file name is
                                                    // "1050-17".
                                                    string _mail_subject = "Tilbud: " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                    string _mail_to = _email_to_invoice;
                                                    string _mail_cc = "";
                                                    string _mail_filename = BilagsNr.ToString() + "-" + new_serienr.ToString();
                                                    string _mail_type = "Tilbud";

                                                    _ToMail = mail_service_functions.Create_mail_to_Outlook(_mail_subject, _mail_to, _mail_cc, _mail_filename, _mail_type, reportfile_id);
                                                }
                                            }
                                            catch (Exception exp)
                                            {
                                                // The log name is the current time text with '/' and
                                                // ' ' turned into '_' and ':' removed. A mail
                                                // failure is only logged and noted in _ToMail, so
                                                // the pdf still counts as made.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#OrdreTilbud)", exp, "");
                                                _ToMail = false;
                                            }
                                        }
                                    }
                                    catch { _ToMail = false; }
                                }
                                else MessageBox.Show("Den indtastet email-adr for tilbud eller standard email-adr er ikke gyldig!", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // Any exception from loading the report rows or from a pass ends the loop.
                        // The box shows the stack trace, and flags already set still decide the
                        // popup below.
                        MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + exp.StackTrace + " ]");
                    }

                    // Outcomes are checked in the order Print_doc, Print_direct, Print_dummy_doc;
                    // only the first two set b to true.
                    if (Print_doc)
                    {
                        // A failed mail only changes the popup text; b is still true.
                        if (_ToMail) Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " er lavet som PDF tilbud!", "Tilbud nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        else if (!_ToMail) Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " er lavet som PDF tilbud!" + Environment.NewLine + "Men mail oprettelse fejlede!", "Tilbud nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        b = true;
                    }
                    else if (Print_direct)
                    {
                        // This branch is reached only from pdf output 1 after a successful pass.
                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " er udskrevet til printer!", "Tilbud nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        // Printer output returns true.
                        b = true;
                    }
                    else if (Print_dummy_doc)
                    {
                        // Output 0 ends here after a successful pass: the popup calls the printout
                        // a draft and false is returned.
                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Tilbud nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        b = false;
                    }
                    else
                    {
                        // Reached when every pass failed, there were no report rows, the address
                        // was invalid on a mail output, or the pdf build returned null or threw.
                        // new_serienr in the text may still be 0.
                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " kunne ikke udskrives!", "Tilbud nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        b = false;
                    }
                }
            }
            // True means the offer was printed or made as a pdf.
            return b;
        }

        #endregion

        #region Order - Skift ordre status til Ordre  = [2]

        /// <summary>
        /// 27-12-2014: Ny måde at printe/mail ordrer/tilbud ud første trin!
        /// </summary>
        bool change_orderstatus_ordre()
        {
            // Follows the same flow as change_orderstatus_tilbud for status 2: OrdreOrdre layouts,
            // the order address before the default, numbers from the ordre series, and storage as
            // document type 21 with CreateOrder. The return value follows the same rules.
            bool b = false;

            if (grid_sales_order_list.ActiveRow != null)
            {
                #region Skærm til valg af udskrivning/pdfmail/maildirekte ved skift på knaperne
                //
                // Ny måde at skifte ordre status til Ordre [2] ved hjælp af alt printfunktion 
                //
                string rapportFileName = "dk";
                // Status 2 report detail for "OrdreOrdre"; its types select the system report rows
                // and its NumCopies seeds the dialog.
                EditReport.ReportDetail _report = new EditReport.ReportDetail(null, "OrdreOrdre", 2, null, 3, rapportFileName);

                var parm_deb = new Landaro.Parameters.debitor_settings(cbFakKundeNr.Text);
                string report_text = "";
                // An empty debtor setting means "OrdreOrdre_dk.frx". Another report name keeps
                // only its suffix, so "OrdreTilbud_de.frx" becomes "OrdreOrdre_de.frx".
                if (parm_deb.report_invoice == "") report_text = "OrdreOrdre_dk.frx"; else report_text = parm_deb.report_invoice;

                rapportFileName = get_filename_suffix(report_text);
                if (!report_text.StartsWith("OrdreOrdre")) // hvis ikke nulstil til _dk
                {
                    report_text = "OrdreOrdre_" + rapportFileName + ".frx";
                }

                // Kontroller om sprog for rapport findes som filnavn! // overskriv standard udskriftformat
                //
                string r_check = rapport_file_exits(report_text, "OrdreOrdre");

                // Falls back to dk with a notice when no OrdreOrdre file carries the debtor's
                // suffix.
                if (rapportFileName != r_check)
                {
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Ordre] rapportlayout!\nRapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    rapportFileName = "dk";
                }

                PromptPrint_lang frm_choise_print = new PromptPrint_lang(
                    true, // Allow the user to preview Print Design
                    true, // Show the Printer Dialog. True = Show, False = Hide
                    "OrdreOrdre_" + rapportFileName + ".frx", // The report from the File system to use for printing.
                    "Ordre", // The description for the log files.
                    "System" // The folder in File system were the files are located.
                    );
                frm_choise_print.tbNumberOfCopies.Value = _report.NumCopies;

                // Cancel writes -1 to both GlobalVar settings and skips all work; any result other
                // than OK or Cancel uses printer output with one copy.
                System.Windows.Forms.DialogResult r = frm_choise_print.ShowDialog();
                if (r == System.Windows.Forms.DialogResult.OK)
                {
                    // The dialog's report choice replaces the suffix from here on and is passed to
                    // every print and build call.
                    rapportFileName = frm_choise_print.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = frm_choise_print.cbPrintTypeOutput.SelectedIndex; // '0' printer, '1' pdf, '2' mailkø, '3' Outlook
                    GlobalVar.PrintCopies = (int)frm_choise_print.tbNumberOfCopies.Value;
                }
                else if (r == System.Windows.Forms.DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0; //#0 printer er valgt som standard.
                    GlobalVar.PrintCopies = 1; //#0 printer er valgt som standard.
                }
                frm_choise_print.Dispose();
                #endregion

                if (GlobalVar.PrintOutputTo > -1)
                {

                    int Billagsnr_head = 0, BilagsNr = 0;
                    // The id cell loads the head for printing, and BilagsNr numbers the output and
                    // names the mail file; each stays 0 if it does not parse.
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out Billagsnr_head);
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                    string kundenr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    int new_serienr = 0;
                    int report_doctype_id = _report.DocumentType;

                    DBReports conn = new DBReports();
                    DataTable dt_sys_report = new DataTable();
                    bool Print_doc = false;
                    bool Print_direct = false;
                    bool Print_dummy_doc = false;

                    // _ToMail stays true unless mail creation throws or Outlook creation returns
                    // false.
                    bool _ToMail = true;
                    string _email_to_invoice = "";
                    bool ValidEmail = false;

                    try
                    {
                        // The order-specific address is tried before the default one, and a throw
                        // in the check counts as invalid.
                        if (!string.IsNullOrEmpty(tbx_email_s_order.Text)) _email_to_invoice = tbx_email_s_order.Text;
                        else if (!string.IsNullOrEmpty(tbx_email_s_default.Text)) _email_to_invoice = tbx_email_s_default.Text;

                        if (GlobalFunctionsFunc.IsValidEmailAdresse(_email_to_invoice)) ValidEmail = true; else ValidEmail = false;
                    }
                    catch { ValidEmail = false; }

                    try
                    {
                        // Zero rows leave every flag false, which gives the could-not-print popup
                        // and a false return.
                        dt_sys_report = conn.GetSystemFileReportToPrint(report_doctype_id, _report.ReportType, _report.ReportGroup);

                        for (int i = 0; i < dt_sys_report.Rows.Count; i++)
                        {
                            // Print_doc and Print_direct are reset on each pass, so the last row
                            // decides them; Print_dummy_doc carries over between rows.
                            var _rep = new report_classes(_report, false, false);
                            Print_doc = false;
                            Print_direct = false;

                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                if (!(new_serienr > 0))
                                {
                                    // Printer output reuses BilagsNr, while pdf output takes the
                                    // next ordre number once and keeps it for later rows.
                                    if (GlobalVar.PrintOutputTo == 0) new_serienr = BilagsNr; // Standard print!
                                    else if (GlobalVar.PrintOutputTo == 1) new_serienr = BookingFuncs.NummerSerie_Next_No("ordre", "Salg"); // pdf print! // skal have ny nr.
                                }

                                // The row's Numcopies must hold an int for this cast, or the outer
                                // catch takes over.
                                bool PrintFlow = _rep.PrintSalgsBilagFlow(
                                    _report, //'Report detail
                                    Billagsnr_head, //'Header file
                                    new_serienr, //'Bilagssnr
                                    (int)dt_sys_report.Rows[i]["Numcopies"], //'Num of copies
                                    rapportFileName, //'Filename like 'OrdreOrdre_dk.frx',
                                    "Ordre",
                                    true);

                                if (PrintFlow)
                                {
                                    // A successful printer pass only marks the draft, so output 0
                                    // returns false.
                                    if (GlobalVar.PrintOutputTo == 0)            //#0 printer er valgt som standard.
                                        Print_dummy_doc = true;                  // Udskriv som kladde
                                    else if (GlobalVar.PrintOutputTo == 1)        //#1 pdf print.
                                    {
                                        // Print_direct is set before the pdf is built and stored,
                                        // and any failure in that step is shown by the catch
                                        // below.
                                        Print_direct = true;                     // Send doc to database!
                                        try
                                        {
                                            // Builds one copy under new_serienr and stores it as
                                            // document type 21 with a CreateOrder history entry;
                                            // the stored id is not needed on this path.
                                            Report tmpPDFreport = _rep.Build_DebOrdreDoc(
                                                _report, //'Report detail
                                                Billagsnr_head,
                                                new_serienr,
                                                1,
                                                rapportFileName,
                                                "Ordre",
                                                "OrdreOrdre");

                                            if (tmpPDFreport != null)
                                            {
                                                _rep.ReportToDatabaseOrderDoc(tmpPDFreport, new_serienr.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", _email_to_invoice, 0, "", 21, kundenr, Billagsnr_head, false, DocHistoryDocTypes.CreateOrder, BilagsNr.ToString());
                                                //Dispose Report efter brug
                                                tmpPDFreport.Dispose();
                                            }
                                        }
                                        catch (Exception esave)
                                        {
                                            MessageBox.Show("PDF kopi af ordre " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }//#0 + #1 printer er valgt som standard.
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                            {
                                // Without a valid address the warning is shown once for each
                                // report row and nothing is built. With one, a number comes from
                                // the ordre series if none is set yet.
                                if (ValidEmail)
                                {
                                    if (!(new_serienr > 0)) new_serienr = BookingFuncs.NummerSerie_Next_No("ordre", "Salg");// pdf print! // skal have ny nr.
                                    try
                                    {
                                        Report tmpPDFreportMail = _rep.Build_DebOrdreDoc(
                                            _report, //'Report detail
                                            Billagsnr_head,
                                            new_serienr,
                                            1,
                                            rapportFileName,
                                            "Ordre",
                                            "OrdreOrdre");

                                        if (tmpPDFreportMail != null)
                                        {
                                            // The stored id lets the queue or Outlook step fetch
                                            // this same pdf, and Print_doc is set before any mail
                                            // is tried.
                                            int reportfile_id = _rep.ReportToDatabaseOrderDoc(tmpPDFreportMail, new_serienr.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", _email_to_invoice, 0, "", 21, kundenr, Billagsnr_head, true, DocHistoryDocTypes.CreateOrder, BilagsNr.ToString());
                                            //Dispose Report efter brug
                                            tmpPDFreportMail.Dispose();

                                            Print_doc = true;
                                            try
                                            {
                                                // Queueing needs the mail service licence and a
                                                // stored record found by id; missing either leaves
                                                // _ToMail true.
                                                if (GlobalVar.PrintOutputTo == 2)
                                                {
                                                    if (LicenseUtils.ModMailService)
                                                    {
                                                        DataTable dtReportData = LandaroDataFunc.get_reportfile_on_id(reportfile_id);
                                                        if (dtReportData.Rows.Count > 0)
                                                        {
                                                            DataRow dr = dtReportData.Rows[0];
                                                            mail_service_functions.Create_mail_to_queue(dr, "Salgsordre");
                                                            _ToMail = true;
                                                        }
                                                    }
                                                }
                                                else if (GlobalVar.PrintOutputTo == 3)
                                                {
                                                    // For BilagsNr 1050 and number 17, the subject reads
                                                    // "Ordre: 1050-17 - " followed by the customer
                                                    // number and name fields.
                                                    string _mail_subject = "Ordre: " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                    string _mail_to = _email_to_invoice;
                                                    string _mail_cc = "";
                                                    string _mail_filename = BilagsNr.ToString() + "-" + new_serienr.ToString();
                                                    string _mail_type = "Ordre";

                                                    _ToMail = mail_service_functions.Create_mail_to_Outlook(_mail_subject, _mail_to, _mail_cc, _mail_filename, _mail_type, reportfile_id);
                                                }
                                            }
                                            catch (Exception exp)
                                            {
                                                // A mail failure is logged under a time-based name
                                                // and noted in _ToMail, and the stored pdf still
                                                // counts as made.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#OrdreOrdre)", exp, "");
                                                _ToMail = false;
                                            }
                                        }
                                    }
                                    catch { _ToMail = false; }
                                }
                                else MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // An exception ends the loop, and flags set on earlier passes still decide
                        // the popup.
                        MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + exp.StackTrace + " ]");
                    }

                    // Print_doc wins over Print_direct, which wins over Print_dummy_doc; only the
                    // first two give true.
                    if (Print_doc)
                    {
                        // A failed mail only changes the popup text, and b is still set to true.
                        if (_ToMail) Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " er gemt som PDF ordre!", "Ordre nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        else if (!_ToMail) Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " er lavet som PDF ordre!" + Environment.NewLine + "Men mail oprettelse fejlede!", "Ordre nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        b = true;
                    }
                    else if (Print_direct)
                    {
                        // Reached only from pdf output 1 after a successful pass, and returns
                        // true.
                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " er udskrevet til printer!", "Ordre nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        b = true;
                    }
                    else if (Print_dummy_doc)
                    {
                        // Output 0 ends here: the printout is reported as a draft and false is
                        // returned.
                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Ordre nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        b = false;
                    }
                    else
                    {
                        // Covers failed passes, empty report rows, an invalid mail address and a
                        // failed pdf build; new_serienr may still be 0 in the message.
                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + new_serienr.ToString() + " kunne ikke udskrives!", "Ordre nr. " + new_serienr, "Nr." + new_serienr, new Size(300, 200));
                        b = false;
                    }
                }
            }
            // True means the order was printed or made as a pdf.
            return b;
        }
        #endregion

    }
}
