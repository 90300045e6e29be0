/*
 * Drives the sales-order list grid on this form and prints the selected order as a quote
 * ("Tilbud"). Double-clicking a list row switches to the second tab and loads that document, and
 * activating a row refreshes the currency labels and window title. The single-line-invoice
 * checkbox either checks that all lines share one VAT code and enables the summary controls, or
 * clears the flag, saves the header and rebuilds the lines grid. Quote printing takes the layout
 * from the customer's settings and uses the two suffix helpers to confirm a matching template
 * exists. The print dialog stores the output target and copy count in GlobalVar, and the print
 * loop reads them back for each configured report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.DataSetSalg;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using FastReport;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        #region Orderliste events

        /// <summary>
        /// Opens the active list row as a document: it selects the second tab first, so that
        /// IndlaesBilag loads into that page, then disposes the connection after loading. It does
        /// nothing when the second tab is already selected or no real row is active (Index -1).
        /// </summary>
        private void grid_sales_order_list_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index != -1)
                {
                    if (mcTabMain.SelectedTab.Index != 1) //kopierer faktura ikke til salgsordre, ej heller den modsatte vej
                    {
                        using (db_conn conn = new db_conn(Name))
                        {
                            // Both SelectedTab and ActiveTab are set so the tab control shows and
                            // focuses the same page before the document is loaded.
                            mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                            mcTabMain.ActiveTab = mcTabMain.Tabs[1];

                            IndlaesBilag(conn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp has slashes, spaces and colons replaced or removed, so it only
                // holds characters that can appear in a file name. An exception here is logged and
                // then dropped, so the form stays open.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs grid_sales_order_list_DoubleClickRow (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Makes the double-clicked cell's row the active and selected row. This happens before any
        /// row-level double-click handling, so ActiveRow then points at the row the user clicked.
        /// </summary>
        private void grid_sales_order_list_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            try
            {
                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index != -1)
                {
                    if (mcTabMain.SelectedTab.Index != 1) //kopierer faktura ikke til salgsordre, ej heller den modsatte vej
                    {
                        e.Cell.Row.Activate();
                        e.Cell.Row.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs grid_sales_order_list_DoubleClickCell (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Runs on every row change in the list. If a cell fails to parse, its number stays 0, so
        /// the title would read "( 0 )". A blank Valuta cell falls back to
        /// GlobalVar.ActiveStdValuta. The title is set only for formType 0 (invoice) and 1 (sales
        /// order); any other value keeps the current title.
        /// </summary>
        private void grid_sales_order_list_AfterRowActivate(object sender, EventArgs e)
        {
            if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index >= 0)
            {
                int BilagsID = 0;
                int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out BilagsID);
                int BilagsNr = 0;
                int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                _valuta_label = grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;

                // The header labels and the line-level labels get the same currency text, so both
                // totals areas show the selected row's currency.
                lTotalFakInklMoms.Text = "Total";
                lTotalFakInklMomsFirst.Text = "Valuta  (" + _valuta_label + ")";

                lTotalFakInklMomsLine.Text = "Total";
                lTotalFakInklMomsFirstLine.Text = "Valuta  (" + _valuta_label + ")";
                if (formType == 0)
                    this.Text = "Faktura ( " + BilagsNr.ToString() + " )";
                else if (formType == 1)
                    this.Text = "Salgsordre ( " + BilagsNr.ToString() + " )";

                // Check om der er knyttet dokumenter til bilaget
                CheckContainDocument();
            }
        }

        /// <summary>
        /// Marks Delete as handled while a real row is active, so the grid does not act on the key
        /// and the user cannot delete documents from the list with it.
        /// </summary>
        private void grid_sales_order_list_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index != -1)
            {
                e.Handled = true;
            }
        }

        private void grid_sales_order_list_Leave(object sender, EventArgs e)
        {
            // Use this event to refresh the active row again..
            if (grid_sales_order_list.ActiveRow != null)
            {
                // Activating and selecting the row again keeps it highlighted after focus leaves
                // the grid.
                grid_sales_order_list.ActiveRow.Activate();
                grid_sales_order_list.ActiveRow.Selected = true;
            }
        }

        /// <summary>
        /// Only acts on the second tab. With no lines it shows an error. Turning the option on
        /// requires one shared VAT code and enables the single-amount controls. Turning it off
        /// resets the header flag, saves the header, removes the trailing line when it is marked
        /// line_type_more 1, rebinds the grid and recalculates totals.
        /// </summary>
        private void rbNotDetailInvoice_CheckStateChanged(object sender, EventArgs e)
        {
            if (mcTabMain.ActiveTab.Index == 1)
            {
                if (GridLines.Rows.Count > 0)
                {
                    if (rbNotDetailInvoice.Checked)
                    {
                        // Tjak alle linjer om de har samme momskode
                        List<sales_line_class.sales_line_data> list = new List<sales_line_class.sales_line_data> { };
                        // The line rows are converted to typed line objects, so the VAT check
                        // works on the same data the grid is bound to.
                        list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                        if (Validatecontent.Check_AllLineVatAreTheSame(list))
                        {
                            decimal subtotal = 0.00M;
                            decimal.TryParse(tbSubtotal.Text, out subtotal);

                            decimal amount = 0.00M;
                            decimal.TryParse(tb_invoice_amount.Text, out amount);

                            // The invoice amount is prefilled with the subtotal only when it is
                            // empty or zero, so an amount the user already entered is kept. For
                            // example, subtotal 1250.00 and amount 0 gives an amount of 1250.00.
                            if (amount == 0.00M)
                            {
                                tb_invoice_amount.Value = subtotal;
                            }

                            l_not_detail_invoice.Visible = true;
                            tb_invoice_text.Enabled = true;
                            buMakeOneLineInvoice.Enabled = true;
                            tb_invoice_amount.Enabled = true;
                            tb_invoice_amount.Focus();
                            tb_invoice_date.Enabled = true;
                        }
                        else
                        {
                            MessageBox.Show("For at lave en enkel linje faktura, skal alle linjer have den samme momskode",
                                "Enkel linje faktura ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // The handler is detached while the box is unchecked in code, so this
                            // handler does not run again for that change and fall into the revert
                            // branch. It is attached again right after.
                            rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
                            rbNotDetailInvoice.Checked = false;
                            rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;
                        }
                    }
                    else
                    {
                        if (!rbNotDetailInvoice.Checked)
                        {
                            if (GridLines.Rows.Count > 0)
                            {
                                using (db_conn conn = new db_conn(Name))
                                {
                                    tb_invoice_text.Enabled = true;
                                    btn_name_popup.Enabled = tb_invoice_text.Enabled;
                                    tb_invoice_amount.Enabled = true;
                                    buMakeOneLineInvoice.Enabled = false;
                                    l_not_detail_invoice.Visible = false;
                                    tb_invoice_date.Enabled = true;

                                    int index = 0;
                                    // The typed header list and the header DataTable row both get
                                    // the flag cleared before SaveHeader runs. AcceptChanges then
                                    // marks the dataset rows as unchanged.
                                    _head_list[0].is_not_detail_invoice = false;
                                    _ds_head.Tables[_head_table_name].Rows[index]["is_not_detail_invoice"] = false;
                                    _ds_head.EndInit();
                                    _ds_head.AcceptChanges();

                                    int invoice_id = SaveHeader(conn, index);

                                    // The last grid line is activated because DeleteKey_Pressed
                                    // works on the active row. The line is deleted only when its
                                    // line_type_more cell parses to 1; a value that fails to parse
                                    // counts as 0 and the line is kept.
                                    GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                    GridLines.ActiveRow.Selected = true;

                                    int _linetype_more = 0;
                                    int.TryParse(GridLines.ActiveRow.Cells["line_type_more"].Value.ToString(), out _linetype_more);
                                    if (_linetype_more == 1)
                                    {
                                        DeleteKey_Pressed(false, null);
                                    }

                                    // The wait form is shown only while the grid is rebound and is
                                    // disposed straight after being closed.
                                    _runWaitForm = new CWaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                    _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);

                                    // Clearing DataSource before SetDataBinding makes the grid
                                    // rebuild its rows from _bs_lines, so a deleted line does not
                                    // stay on screen.
                                    GridLines.DataSource = null;
                                    GridLines.SetDataBinding(_bs_lines, "");
                                    GridLines.Refresh();

                                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();

                                    // Totals are recalculated after the rebind and still inside
                                    // the using block, so the connection is open for the call.
                                    calc_head_totals(conn.cn);
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBoxLandaro.Show("Fejl", "Faktura skal indeholde mindst en linje, for at denne funktion kan udføres");
                }
            }
        }

        #endregion

        #region Statistik, salgsordrebeskeder og tilbud. (faktura)

        /// <summary>
        /// Returns the language suffix of `report` when a file matching `report_name*.*` exists in
        /// the Reports\frx\_Org\System folder under the application base directory, and otherwise
        /// returns "dk". For example, report "OrdreTilbud_uk.frx" with only OrdreTilbud_dk.frx
        /// present gives "dk". The DirectoryInfo.GetFiles call throws if the folder does not exist.
        /// </summary>
        private string rapport_file_exits(string report, string report_name)
        {
            string suffix = get_filename_suffix(report); //suffix er fx dk eller uk i form: OrdreTilbud_uk.frx
            string path = AppDomain.CurrentDomain.BaseDirectory;
            string reports_template_path = path + @"\Reports\frx\_Org\System\";
            string searchPattern = report_name + "*.*";

            var directory = new DirectoryInfo(reports_template_path);
            var list_of_files = directory.GetFiles(searchPattern);
            DataTable dt_file = new DataTable();
            dt_file.Columns.Add("filename", typeof(String));
            dt_file.Columns.Add("display", typeof(String));
            dt_file.Columns.Add("suffix", typeof(String));
            // The flag is set on the first file whose suffix matches and is never cleared, so
            // duplicate matches change nothing.
            bool rettet = false;
            foreach (System.IO.FileInfo f in list_of_files)
            {
                string filename = f.Name;
                string __suffix = get_filename_suffix(filename);
                dt_file.Rows.Add(filename, "Faktura (" + __suffix + ")", __suffix);
                if (rettet == false && __suffix == suffix)
                    rettet = true;
            }
            if (rettet == false)
                suffix = "dk";
            return suffix;
        }

        /// <summary>
        /// Returns the text between the first underscore and the last dot. For
        /// "OrdreTilbud_uk.frx", pos1 is 12 and pos2 is 14, which gives "uk". Without an underscore
        /// the text runs from the start of the name. If there is no dot after the underscore, the
        /// length is negative and Substring throws.
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string firstString = "_";
            string lastString = ".";

            int pos1 = filename.IndexOf(firstString) + firstString.Length;
            int pos2 = filename.LastIndexOf(lastString);
            return filename.Substring(pos1, pos2 - pos1);
        }

               

        /// <summary>
        /// Prints the active list row as a quote and returns true when it went to screen or printer
        /// or was saved as a PDF. Output target values: 0 is screen, 1 is printer plus a PDF copy
        /// in the document history, 2 stores a PDF and puts a mail in the mail-service queue, and 3
        /// stores a PDF and creates a mail from it. Any exception is logged and the method returns
        /// false.
        /// </summary>
        private bool PrintOrderStatusOffer()
        {
            bool result = false;
            try
            {
                if (grid_sales_order_list.ActiveRow != null)
                {
                    string suffix = "dk";
                    // rd supplies the default copy count, the document type, the report type and
                    // the report group used for the system report lookup below.
                    ReportDetail rd = new ReportDetail(null, "OrdreTilbud", 1, null, 3, suffix);

                    // The customer is looked up by the number currently in the invoice-customer
                    // box, not by the grid row.
                    debitor_settings deb_settings = new debitor_settings(cbFakKundeNr.Text);

                    string __report_to_print = "";
                    if (deb_settings.report_invoice == "")
                        __report_to_print = "OrdreTilbud_dk.frx";
                    else
                        __report_to_print = deb_settings.report_invoice;

                    suffix = get_filename_suffix(__report_to_print);

                    // A customer layout for another document type keeps only its language. For
                    // example, "Faktura_uk.frx" becomes "OrdreTilbud_uk.frx".
                    if (!__report_to_print.StartsWith("OrdreTilbud"))
                    {
                        __report_to_print = "OrdreTilbud_" + suffix + ".frx";
                    }

                    string suffix2 = rapport_file_exits(__report_to_print, "OrdreTilbud");

                    // If rapport_file_exits finds no quote template with this suffix, it returns
                    // "dk". The user is told and the Danish layout is used instead.
                    if (suffix != suffix2)
                    {
                        MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Tilbud] rapportlayout!\nRapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        suffix = "dk";
                        __report_to_print = "OrdreTilbud_" + suffix + ".frx";
                    }

                    PromptPrint_lang frmprint = new PromptPrint_lang(true, true, "OrdreTilbud_" + suffix + ".frx", "Tilbud", "System");
                    frmprint.tbNumberOfCopies.Value = rd.NumCopies;
                    DialogResult dlgresult = frmprint.ShowDialog();
                    // OK takes the language and output target chosen in the dialog. Cancel sets
                    // both globals to -1, which skips all printing below. Any other result falls
                    // back to the screen with one copy.
                    if (dlgresult == DialogResult.OK)
                    {
                        suffix = frmprint.cb_report.Value.ToString();
                        __report_to_print = "OrdreTilbud_" + suffix + ".frx";
                        GlobalVar.PrintOutputTo = frmprint.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)frmprint.tbNumberOfCopies.Value;
                    }
                    else if (dlgresult == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }

                    frmprint.Dispose();

                    // The loop below reads GlobalVar.PrintOutputTo directly, so this value decides
                    // the path for every report row.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        int BilagsID = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out BilagsID);
                        int BilagsNr = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                        string kundenr_strat = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        int numcopies = 1;
                        int dokument_nr = 0;
                        int _doctype = rd.DocumentType;
                        DBReports dbr = new DBReports();
                        DataTable dt_file = new DataTable();
                        bool is_pdf = false;
                        bool is_udskrevet = false;
                        bool is_udskrevet_skaerm = false;
                        bool mailsendt = true;
                        string strAdresse = "";
                        bool is_mail_check = false;

                        try
                        {
                            // The quote e-mail field takes priority over the default e-mail field.
                            // An invalid address, or an exception during the check, leaves
                            // is_mail_check false, and that blocks both mail targets.
                            if (!string.IsNullOrEmpty(tbx_email_s_offer.Text))
                                strAdresse = tbx_email_s_offer.Text;
                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                                strAdresse = tbx_email_s_default.Text;
                            if (GlobalFunctionsFunc.IsValidEmailAdresse(strAdresse))
                                is_mail_check = true;
                            else is_mail_check = false;
                        }
                        catch
                        {
                            is_mail_check = false;
                        }

                        try
                        {
                            // Each row of this table is one system report file to produce. Each
                            // row gets its own report objects, and its Numcopies column sets how
                            // many copies are printed.
                            dt_file = dbr.GetSystemFileReportToPrint(_doctype, rd.ReportType, rd.ReportGroup);
                            for (int i = 0; i < dt_file.Rows.Count; i++)
                            {
                                ReportsSales rs = new ReportsSales(rd, false);
                                ReportFunctions _rf = new ReportFunctions(rd, false);

                                // is_pdf and is_udskrevet are reset for each row, so the final
                                // messages use only the last row's outcome for these two.
                                // is_udskrevet_skaerm is never reset, so one successful screen
                                // print is enough.
                                is_pdf = false;
                                is_udskrevet = false;

                                if (GlobalVar.PrintOutputTo < 2)
                                {
                                    // The document number is fixed once and reused for all rows.
                                    // Screen output uses the document's own number, which is why
                                    // that message calls it a draft. Printer output takes the next
                                    // number from the "tilbud" sales series.
                                    if (dokument_nr <= 0)
                                    {
                                        if (GlobalVar.PrintOutputTo == 0)
                                            dokument_nr = BilagsNr;
                                        else if (GlobalVar.PrintOutputTo == 1)
                                            dokument_nr = BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");
                                    }

                                    if (rs.PrintSalgsBilagFlow(rd, BilagsID, dokument_nr, (int)dt_file.Rows[i]["Numcopies"], __report_to_print, "Tilbud", true))
                                    {
                                        if (GlobalVar.PrintOutputTo == 0)
                                            is_udskrevet_skaerm = true;
                                        else if (GlobalVar.PrintOutputTo == 1)
                                        {
                                            is_udskrevet = true;

                                            // A printed quote is also stored as a PDF in the
                                            // document history. Failures there are shown, and the
                                            // print is still reported as done.
                                            try
                                            {
                                                // The PDF copy is built as a single copy with the
                                                // same layout and number as the printout. It is
                                                // stored with the boolean argument false, while the
                                                // mail path below passes true.
                                                Report fr = rs.Build_DebOrdreDoc(rd, BilagsID, dokument_nr, 1, __report_to_print, "Tilbud", "OrdreTilbud");

                                                if (fr != null)
                                                {
                                                    _rf.ReportToDatabaseOrderDoc(fr, dokument_nr.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", strAdresse, 0, "", 20, kundenr_strat, BilagsID, false, DocHistoryDocTypes.Salgsordre, BilagsNr.ToString());
                                                    fr.Dispose();
                                                }
                                            }
                                            catch (Exception esave)
                                            {
                                                MessageBox.Show("PDF kopi af tilbud " + BilagsNr.ToString() + "-" + dokument_nr.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                                else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                                {
                                    // Mail targets also use the next "tilbud" number, but only
                                    // when no number has been set yet, so several report rows
                                    // share one number.
                                    if (is_mail_check)
                                    {
                                        if (dokument_nr <= 0)
                                            dokument_nr = BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");

                                        // er OutputTo = 2, mail sendes automatisk afsted

                                        try
                                        {
                                            Report fr = rs.Build_DebOrdreDoc(rd, BilagsID, dokument_nr, 1, __report_to_print, "Tilbud", "OrdreTilbud");

                                            if (fr != null)
                                            {
                                                // The returned ID is the stored PDF record. Both
                                                // mail targets use it to find the attachment.
                                                int insertedID = _rf.ReportToDatabaseOrderDoc(fr, dokument_nr.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", strAdresse, 0, "", 20, kundenr_strat, BilagsID, true, DocHistoryDocTypes.Salgsordre, BilagsNr.ToString());
                                                fr.Dispose();
                                                is_pdf = true;

                                                try
                                                {
                                                    if (GlobalVar.PrintOutputTo == 2)
                                                    {
                                                        // Queueing needs the mail-service module and a
                                                        // stored file found by that ID. When either is
                                                        // missing, nothing is queued and mailsendt keeps its
                                                        // starting value of true.
                                                        if (LicenseUtils.ModMailService)
                                                        {
                                                            DataTable dt_mailfile = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(insertedID);
                                                            if (dt_mailfile.Rows.Count > 0)
                                                            {
                                                                DataRow drow = dt_mailfile.Rows[0];
                                                                Landaro.MailService.mail_service_functions.Create_mail_to_queue(drow, "Salgsordre");
                                                                mailsendt = true;
                                                            }
                                                        }
                                                    }
                                                    else if (GlobalVar.PrintOutputTo == 3)
                                                    {
                                                        // The subject is built from the document number,
                                                        // quote number, customer number and name, for
                                                        // example "Tilbud: 1005-17 - 2001 Name". The
                                                        // attachment name follows the same number-number
                                                        // pattern.
                                                        string __mail_to_subject = "Tilbud: " + BilagsNr.ToString() + "-" + dokument_nr.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                        string __mail_to_kundeemail = strAdresse;
                                                        string __mail_to_body = "";
                                                        string __mail_to_filename = BilagsNr.ToString() + "-" + dokument_nr.ToString();
                                                        string __mail_to_doctype = "Tilbud";

                                                        mailsendt = Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(__mail_to_subject, __mail_to_kundeemail, __mail_to_body, __mail_to_filename, __mail_to_doctype, insertedID);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#OrdreTilbud)", ex, "");
                                                    // A mail failure only clears mailsendt. The PDF is
                                                    // already stored, so is_pdf stays true and the quote
                                                    // still counts as made.
                                                    mailsendt = false;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            mailsendt = false;
                                        }
                                    }
                                    else
                                        MessageBox.Show("Den indtastet email-adr for tilbud eller standard email-adr er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the lookup or the loop is shown with its stack trace.
                            // The flags keep whatever they held at that point, and the outcome
                            // below is based on them.
                            MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                        }

                        // Outcomes are checked in a fixed order: a stored PDF first, then printer,
                        // then screen. When several flags are set, only the first one found is
                        // reported. The method returns false only when none of the three
                        // succeeded.
                        if (is_pdf)
                        {
                            if (mailsendt)
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud",
                                    "Tilbud " + BilagsNr + "-" + dokument_nr + " er lavet som PDF tilbud!",
                                    "Tilbud nr. " + dokument_nr, "Nr." + dokument_nr, new Size(300, 200));
                            else if (!mailsendt)
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud",
                                    "Tilbud " + BilagsNr + "-" + dokument_nr + " er lavet som PDF tilbud!" + Environment.NewLine + "Men mail oprettelse fejlede!",
                                    "Tilbud nr. " + dokument_nr, "Nr." + dokument_nr, new Size(300, 200));
                            result = true;
                        }
                        else if (is_udskrevet)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud",
                                "Tilbud " + BilagsNr + "-" + dokument_nr + " er udskrevet til printer!",
                                "Tilbud nr. " + dokument_nr, "Nr." + dokument_nr, new Size(300, 200));
                            result = true;
                        }
                        else if (is_udskrevet_skaerm)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud",
                                "Tilbud " + BilagsNr + "-" + dokument_nr + " er udskrevet til skærm!" + "\nBemærk: Udskrevet som kladde",
                                "Tilbud nr. " + dokument_nr, "Nr." + dokument_nr, new Size(300, 200));
                            result = true;
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud",
                                "Tilbud " + BilagsNr + "-" + dokument_nr + " kunne ikke udskrives!", "Tilbud nr. " + dokument_nr, "Nr." + dokument_nr, new Size(300, 200));
                            result = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers the layout lookup and the dialog step, which the inner
                // handlers do not. Errors there are logged rather than shown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs PrintOrderStatusOffer (#OrdreTilbud)", ex, "");
                result = false;
            }
            return result;
        }

        #endregion
    }
}
