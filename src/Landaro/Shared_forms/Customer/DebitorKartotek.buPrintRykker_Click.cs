/*
 * Code for a customer record form that saves per-customer print settings, loads and edits customer
 * notes, looks up company data from an 8-digit CVR number, renames the customer number, and
 * reprints or e-mails dunning letters chosen from the customer's reminder history. Print and
 * e-mail jobs run in order: pick a history row, choose a layout and its language suffix, ask for
 * output and copies through a print prompt that stores the choice in shared global print
 * variables, then print, or build a PDF and queue it for mail. Notes are loaded for module "Salg",
 * form "Debitor" and the current customer number, and new note rows get those same keys, so they
 * appear in that list again on reload. Errors caught in the handlers are logged with a timestamped
 * tag instead of being rethrown.
 */
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Microsoft.Extensions.Configuration;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.AccessControl;
using System.Windows.Forms;
using SelectFromGridForm = GlobalFormLib.SelectFromGridForm;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
	{
        /// <summary>
        /// Writes the invoice layout and number-series choices for the current customer. It does
        /// nothing when the customer number box is empty.
        /// </summary>
        private void save_settings(SqlDataAdapter da, SqlConnection cn)
        {
            if (!string.IsNullOrEmpty(this.eDebitorNr.Text))
            {
                // Starts from the settings loaded for this customer through the same adapter and
                // overrides two fields from the combos. A null combo value is stored as an empty
                // string, not as null.
                Landaro.Parameters.debitor_settings.save_debitor_settings(new Landaro.Parameters.debitor_settings(this.eDebitorNr.Text, da)
                {
                    report_invoice = ((this.cb_invoice_report.Value == null) ? "" : this.cb_invoice_report.Value.ToString()),
                    number_serie_invoice = ((this.cb_invoice_serie_no.Value == null) ? "" : this.cb_invoice_serie_no.Value.ToString())
                }, da, cn);
            }
        }

        /// <summary>
        /// Removes every row whose Type is "INT" from the number-series table and keeps all other
        /// rows.
        /// </summary>
        private void ClearNummerSerieTable()
        {
            try
            {
                if (this._dtNummerSerie.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in this._dtNummerSerie.Rows)
                    {
                        if (dataRow["Type"].ToString() == "INT")
                        {
                            // Delete only marks the row. AcceptChanges below commits the deletions
                            // so the rows leave the table.
                            dataRow.Delete();
                        }
                    }
                    this._dtNummerSerie.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // The second argument is the current time as text, with "/" and spaces turned into
                // "_" and ":" removed. The same pattern is used in every catch block here.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs ClearNummerSerieTable (#_drSlet)", ex, "");
            }
        }

        /// <summary>
        /// Returns the text between the first "_" and the last "." of a file name. For example,
        /// "DebRykker_dk.frx" has "_" at index 9 and "." at index 12, so Substring(10, 2) gives
        /// "dk". With no "_" the search starts at index 0. The name must contain a "." after that
        /// start point, or Substring throws.
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string text = "_";
            string text2 = ".";
            int num = filename.IndexOf(text) + text.Length;
            int num2 = filename.LastIndexOf(text2);
            return filename.Substring(num, num2 - num);
        }

        /// <summary>
        /// Fills the current notes row with defaults. Module, form and relation match the filter
        /// load_notes uses, so the note is listed under this customer. Creation and modification
        /// stamps are set to now and the current user.
        /// </summary>
        private void add_empty_row()
        {
            // With no current row in the notes binding source, nothing is filled in.
            if (this._bsnotes.Current != null)
            {
                DataRow dataRow = ((DataRowView)this._bsnotes.Current).Row;
                dataRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                dataRow["modul"] = "Salg";
                dataRow["form"] = "Debitor";
                dataRow["text"] = "";
                dataRow["shortcut"] = "";
                dataRow["relation"] = this.eDebitorNr.Value;
                dataRow["category"] = 0;
                dataRow["longtext"] = "";
                dataRow["c_date"] = DateTime.Now;
                dataRow["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                dataRow["m_date"] = DateTime.Now;
                dataRow["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
            }
        }

        /// <summary>
        /// Opens a connection scoped to this form's Name and loads notes through its adapter. The
        /// connection is disposed when loading ends.
        /// </summary>
        private void load_notes()
        {
            using (db_conn db_conn = new db_conn(Name))
            {
                this.load_notes(db_conn.da);
            }
        }

        /// <summary>
        /// Rebuilds the notes data set, binding source and table on each call, so earlier bindings
        /// and pending edits are dropped.
        /// </summary>
        private void load_notes(SqlDataAdapter da)
        {
            this._dsnotes = new DataSet();
            this._bsnotes = new BindingSource();
            this._dtnotes = new DataTable();
            if (this._dsnotes.Tables.Contains("TextArchiv"))
            {
                this._dsnotes.Tables.Remove("TextArchiv");
                this._dsnotes.Tables.Clear();
            }
            if (this._bsnotes.Contains("TextArchiv"))
            {
                this._bsnotes.Remove("TextArchiv");
            }
            // Bindings are cleared before the null check, so the grid stays unbound when no
            // customer number is set.
            this.grid_notes.DataBindings.Clear();
            if (this.eDebitorNr.Value != null)
            {
                // Notes come back newest first because of the "c_date DESC" sort.
                this._dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Salg", "Debitor", this.eDebitorNr.Value.ToString(), "c_date DESC", da);
                this._dsnotes.Tables.Add(this._dtnotes);
                // AcceptChanges marks the loaded rows as unchanged, so only later edits count as
                // changes.
                this._dsnotes.AcceptChanges();
                this._bsnotes.DataSource = this._dsnotes;
                // The DataMember "TextArchiv" must match the name of the table returned above, or
                // binding fails.
                this._bsnotes.DataMember = "TextArchiv";
                this.grid_notes.SetDataBinding(this._bsnotes, "");
                this.grid_notes.Refresh();
            }
        }

        /// <summary>
        /// Opens the note editor on the grid's active row, which must not be null. Edits are
        /// written back only when the dialog returns OK.
        /// </summary>
        private string note_dialog_popup()
        {
            string result = "";
            using (NotatForm notatForm = new NotatForm())
            {
                notatForm.tbNotat.Text = this.grid_notes.ActiveRow.Cells["longtext"].Value.ToString();
                // Select(0, 0) puts the caret at the start so the loaded text is not left
                // selected.
                notatForm.tbNotat.Select(0, 0);
                if (notatForm.ShowDialog() == DialogResult.OK)
                {
                    this.grid_notes.ActiveRow.Cells["longtext"].Value = notatForm.tbNotat.Text;
                    // UpdateData pushes the edited cell value into the bound notes table.
                    this.grid_notes.UpdateData();
                }
            }
            return result;
        }

        /// <summary>
        /// When the postal code field loses focus with any text in it, the city box is overwritten
        /// with the lookup result for that code.
        /// </summary>
        private void ePostNr_Leave(object sender, EventArgs e)
        {
            if (this.ePostNr.Text != string.Empty)
            {
                this.eBynavn.Text = Landaro.Functions.GlobalFunctionsFunc.GetCityByZipCode(this.ePostNr.Text);
            }
        }

        /// <summary>
        /// Refreshes tab content on demand. The general tab rebinds the activity overview and
        /// scrolls its panel back to the top-left. The entries tab loads postings for the customer
        /// in the active row of the customer grid.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                if (this.mcTab.SelectedTab != null)
                {
                    string key = this.mcTab.SelectedTab.Key;
                    if (key == "general")
                    {
                        this.bind_activities_overview(true);
                        this.PnlGenerel.VerticalScrollProperties.Value = 0;
                        this.PnlGenerel.HorizontalScrollProperties.Value = 0;
                    }
                    else if (key == "entries" && this.gridDebitor.ActiveRow != null && this.gridDebitor.ActiveRow.Index != -1)
                    {
                        // The value passed to GetPosts is the active row's DebitorNr cell.
                        string bilagsNr = this.gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        this.GetPosts(bilagsNr, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry records the selected tab key, or notes that no tab was selected,
                // to show which branch failed.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs mcTab_SelectedTabChanged (#FULL)", ex, (this.mcTab.SelectedTab == null) ? "mcTab.SelectedTab == null" : ("mcTab.SelectedTab.Key: " + this.mcTab.SelectedTab.Key));
            }
        }

        private void val_debitor_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            string name = e.Control.Name;
            // The duplicate check runs only for the customer number editor, only while it is
            // editable and only if earlier validation passed. A read-only number belongs to an
            // existing record and is not checked.
            if (name == "eDebitorNr" && !this.eDebitorNr.ReadOnly && e.IsValid && Validatecontent.ValidateDebitorExist(this.eDebitorNr.Text))
            {
                // Marking the value invalid with a caption and text makes the validator show why
                // the number is rejected.
                e.IsValid = false;
                e.ValidationSettings.NotificationSettings.Caption = "Debitornummer!";
                e.ValidationSettings.NotificationSettings.Text = string.Concat(new string[]
                {
                    "DebitorNr ",
                    this.eDebitorNr.Text,
                    " findes i forvejen, kan ikke oprettes igen!"
                });
            }
        }

        private void tbx_ValueChanged(object sender, EventArgs e)
        {
            // Only the "ePDFMail" editor reacts. The PDF invoice box follows whether that field
            // has text.
            if (sender.GetType() == typeof(Infragistics.Win.UltraWinEditors.UltraTextEditor) && ((Infragistics.Win.UltraWinEditors.UltraTextEditor)sender).Name == "ePDFMail")
            {
                // IsNullOrEmpty does not trim, so an address made only of spaces still ticks the
                // PDF invoice box.
                if (!string.IsNullOrEmpty(((Infragistics.Win.UltraWinEditors.UltraTextEditor)sender).Text))
                {
                    this.ePDFFak.Checked = true;
                    return;
                }
                this.ePDFFak.Checked = false;
            }
        }

        private void buUdlign_Click(object sender, EventArgs e)
        {
        }

        private void Debitorkartotek_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hands the form id, its user-info object and the customer grid to the shared closing
            // routine each time the form closes.
            Landaro.Functions.user_info_func.closing_form_user_info(Utilities.UserInfoForm.debitorkartotek, this._user_Info_this_form, this.gridDebitor);
        }

        /// <summary>
        /// Returns the language suffix of the given layout if any file in the system report folder
        /// whose name starts with report_name has that same suffix, and "dk" otherwise. For
        /// example, asking for "DebRykker_en.frx" when only "DebRykker_dk.frx" exists returns "dk".
        /// </summary>
        private string rapport_file_exits(string report, string report_name)
        {
            string filename_suffix = this.get_filename_suffix(report);
            // The folder is under the application's base directory, so the result depends on the
            // installed report files.
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\Reports\\frx\\_Org\\System\\";
            string searchPattern = report_name + "*.*";
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            FileInfo[] files = directoryInfo.GetFiles(searchPattern);
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("filename", typeof(string));
            dataTable.Columns.Add("display", typeof(string));
            dataTable.Columns.Add("suffix", typeof(string));
            bool flag = false;
            foreach (FileInfo fileInfo in files)
            {
                string name = fileInfo.Name;
                string filename_suffix2 = this.get_filename_suffix(name);
                dataTable.Rows.Add(new object[]{
                    name,
                    "Faktura (" + filename_suffix2 + ")",
                    filename_suffix2
                });
                // The flag turns on at the first file whose suffix equals the requested one and
                // then stays on.
                if (!flag && filename_suffix2 == filename_suffix)
                {
                    flag = true;
                }
            }
            if (!flag)
            {
                filename_suffix = "dk";
            }
            return filename_suffix;
        }

        /// <summary>
        /// Reprints or e-mails a dunning letter picked from the customer's reminder history. Rows
        /// with DocType 1 are reminders handled here. Any other row, including one whose DocType
        /// does not parse and so gives 0, is an interest note, and the user is told to reprint its
        /// invoice from the invoice journal.
        /// </summary>
        private void buPrintRykker_Click(object sender, EventArgs e)
        {
            using (new db_conn(Name))
            {
                // The connection opened in the using statement is never used. This query takes
                // only the customer number.
                DataTable debitorRenteRykkerHistByDebitorNumber = DBDebitorFunc.GetDebitorRenteRykkerHistByDebitorNumber(this.eDebitorNr.Text);
                if (debitorRenteRykkerHistByDebitorNumber.Rows.Count > 0)
                {
                    using (SelectFromGridForm selectFromGridForm = new SelectFromGridForm())
                    {
                        selectFromGridForm._dtValgFra = debitorRenteRykkerHistByDebitorNumber.Copy();
                        // The picker shows history columns 3, 5 and 4 under the captions date,
                        // description and reminder code.
                        selectFromGridForm._field1 = 3;
                        selectFromGridForm._field1str = "Dato";
                        selectFromGridForm._field2 = 5;
                        selectFromGridForm._field2str = "Beskrivelse";
                        selectFromGridForm._field3 = 4;
                        selectFromGridForm._field3str = "Rykkerkode";
                        if (selectFromGridForm.ShowDialog() == DialogResult.OK)
                        {
                            int num = 0;
                            int.TryParse(selectFromGridForm.gridValgFrom.ActiveRow.Cells["DocType"].Value.ToString(), out num);
                            if (num == 1)
                            {
                                string text = "dk";
                                // Report details are fetched with the "dk" suffix before the
                                // customer's own layout is known. Copy count and other details
                                // therefore come from the Danish entry.
                                Landaro.Utilities.ReportDetailData reportDetail = Landaro.Reports.ReportDetail.GetReportDetail(default(int?), "DebRykker", default(int?), default(int?), default(int?), text);
                                Landaro.Parameters.debitor_settings debitorSettings = new Landaro.Parameters.debitor_settings(this.eDebitorNr.Text);
                                string text2 = "";
                                // An empty layout setting falls back to the Danish reminder
                                // layout.
                                if (debitorSettings.report_invoice == "")
                                {
                                    text2 = "DebRykker_dk.frx";
                                }
                                else
                                {
                                    text2 = debitorSettings.report_invoice;
                                }
                                text = this.get_filename_suffix(text2);
                                // A customer layout that is not a reminder layout keeps only its
                                // language. For example, "Faktura_en.frx" gives suffix "en" and
                                // becomes "DebRykker_en.frx".
                                if (!text2.StartsWith("DebRykker"))
                                {
                                    text2 = "DebRykker_" + text + ".frx";
                                }
                                string text3 = this.rapport_file_exits(text2, "DebRykker");
                                // If no reminder layout with that suffix exists, the user is told
                                // and the language falls back to "dk".
                                if (text != text3)
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show("Rapportlayout opsat på debitor, findes ikke som [Rykker] rapportlayout!\nRapportlayout _dk forvælges.", "Information!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    text = "dk";
                                }
                                // The print prompt starts with the copy count from the report
                                // details. Its result is stored in shared global print variables
                                // that the code below reads.
                                using (PromptPrint_lang promptPrint_lang = new PromptPrint_lang(true, text2, "Rykker", "System"))
                                {
                                    promptPrint_lang.tbNumberOfCopies.Value = reportDetail.NumCopies;
                                    DialogResult dialogResult = promptPrint_lang.ShowDialog();
                                    if (dialogResult == DialogResult.OK)
                                    {
                                        Landaro.Utilities.GlobalVar.PrintOutputTo = promptPrint_lang.cbPrintTypeOutput.SelectedIndex;
                                        Landaro.Utilities.GlobalVar.PrintCopies = (int)promptPrint_lang.tbNumberOfCopies.Value;
                                    }
                                    else if (dialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel sets both values to -1, which the check below
                                        // treats as "do not print".
                                        Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                                        Landaro.Utilities.GlobalVar.PrintCopies = -1;
                                    }
                                    else
                                    {
                                        // Any other dialog result prints once to output 0.
                                        Landaro.Utilities.GlobalVar.PrintOutputTo = 0;
                                        Landaro.Utilities.GlobalVar.PrintCopies = 1;
                                    }
                                }
                                // Output 0 or 1 goes to the direct reprint. Output 2 goes to PDF
                                // and e-mail. Any higher value passes this check but matches
                                // neither branch, so nothing happens.
                                if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                                {
                                    // The 2001-01-01 date is a sentinel. A run date that does not
                                    // parse is reset to the sentinel, so the check below skips it.
                                    DateTime dateTime = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                    if (!DateTime.TryParse(selectFromGridForm.gridValgFrom.ActiveRow.Cells["RunDate"].Value.ToString(), out dateTime))
                                        dateTime = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                    int num2 = 0;
                                    // If the reminder code does not parse, TryParse leaves 0 and
                                    // the guard below skips printing without any message.
                                    int.TryParse(selectFromGridForm.gridValgFrom.ActiveRow.Cells["ReminderCode"].Value.ToString(), out num2);
                                    // The fee and interest start as zero with two decimals. On a
                                    // parse failure TryParse sets them to a plain 0.
                                    decimal num3 = new decimal(0, 0, 0, false, 2);
                                    decimal.TryParse(selectFromGridForm.gridValgFrom.ActiveRow.Cells["FeeToThis"].Value.ToString(), out num3);
                                    decimal num4 = new decimal(0, 0, 0, false, 2);
                                    decimal.TryParse(selectFromGridForm.gridValgFrom.ActiveRow.Cells["InterestAmount"].Value.ToString(), out num4);
                                    DateTime dateTime2 = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                    // If annex_date does not parse, TryParse leaves
                                    // DateTime.MinValue, not the 2001 value set on the line above.
                                    DateTime.TryParse(selectFromGridForm.gridValgFrom.ActiveRow.Cells["annex_date"].Value.ToString(), out dateTime2);
                                    // A letter is produced only when the history row has a
                                    // positive reminder code and a run date that parsed.
                                    if (num2 > 0 && dateTime != new DateTime(2001, 1, 1, 0, 0, 0, 0))
                                    {
                                        Landaro.Reports.ReportsSales printReportsSales = new Landaro.Reports.ReportsSales(reportDetail, false, false);
                                        if (Landaro.Utilities.GlobalVar.PrintOutputTo == 0 || Landaro.Utilities.GlobalVar.PrintOutputTo == 1)
                                        {
                                            // A false return from the reprint is reported in a
                                            // desktop alert instead of throwing.
                                            if (!printReportsSales.PrintDebRykker(reportDetail, this.eDebitorNr.Text, num2, dateTime, dateTime2, num3, num4, false, text))
                                            {
                                                Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Rykker", "Valgte rykker kunne ikke genudskrives på " + this.eDebitorNr.Text, "Rykker", "DebitorKartotek", new Size(300, 200));
                                            }
                                        }
                                        else if (Landaro.Utilities.GlobalVar.PrintOutputTo == 2)
                                        {
                                            bool flag = false;
                                            try
                                            {
                                                // The MailAddress constructor throws on an empty or
                                                // malformed address. Reaching the next line means
                                                // the address parsed.
                                                new MailAddress(this.tbx_email_s_default.Text);
                                                flag = true;
                                            }
                                            catch
                                            {
                                                flag = false;
                                            }
                                            if (!flag)
                                            {
                                                Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Rykker email", "Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "RykkerEmail", "DebitorKartotek", new Size(300, 200));
                                            }
                                            else
                                            {
                                                Landaro.Reports.ReportsSales reportsSales = new Landaro.Reports.ReportsSales(reportDetail, false, false);
                                                Landaro.Reports.ReportFunctions reportFunctions = new Landaro.Reports.ReportFunctions(reportDetail, false, false);
                                                try
                                                {
                                                    // Builds the reminder as a report in memory. A null
                                                    // result is treated as failure and shown in the else
                                                    // branch below.
                                                    global::FastReport.Report report = reportsSales.Build_DebRykkerPDF(reportDetail, this.eDebitorNr.Text, num2, dateTime, dateTime2, num3, num4, false, text);
                                                    if (report != null)
                                                    {
                                                        // Stores the rendered PDF with the customer, report
                                                        // type and recipient address, and gets back an id
                                                        // used to find the stored file.
                                                        int num5 = reportFunctions.ReportToDatabase(report, this.eDebitorNr.Text, "DebRykker", "Rykker", 1, "pdf", this.tbx_email_s_default.Text, 0, "", 11);
                                                        // The report is disposed once stored. Only the
                                                        // stored record is used after this point.
                                                        report.Dispose();
                                                        try
                                                        {
                                                            // Queueing runs only with the mail service licence.
                                                            // Without it the PDF is stored but not queued, and
                                                            // the success message below is still shown.
                                                            if (Landaro.Utilities.LicenseUtils.MailService)
                                                            {
                                                                DataTable on_id = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(num5);
                                                                if (on_id.Rows.Count > 0)
                                                                {
                                                                    // Only the first row found for the stored id is
                                                                    // queued.
                                                                    Landaro.MailService.mail_service_functions.Create_mail_to_queue(on_id.Rows[0], "Debitor rykker 1");
                                                                }
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // A queueing failure is logged under a different tag
                                                            // and does not stop the success message that
                                                            // follows.
                                                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker1)", ex, "");
                                                        }
                                                        Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Rykkermail", "Mail med rykker for debitor " + this.eDebitorNr.Text + " ligger klar til mailservicen.", "RykkerMail", "DebitorKartotek", new Size(300, 200));
                                                    }
                                                    else
                                                    {
                                                        Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Gensend rykker", "Valgte rykker kunne ikke gensendes på " + this.eDebitorNr.Text, "GensendRykker", "DebitorKartotek", new Size(300, 200));
                                                    }
                                                }
                                                catch (Exception ex2)
                                                {
                                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs buPrintRykker_Click (#RykkerPDF)", ex2, "");
                                                    Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Gensend rykker", "Valgte rykker kunne ikke gensendes på " + this.eDebitorNr.Text, "GensendRykker", "DebitorKartotek", new Size(300, 200));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                int invoiceNumber = 0;
                                int.TryParse(selectFromGridForm.gridValgFrom.ActiveRow.Cells["FeeToThisByInvoice"].Value.ToString(), out invoiceNumber);
                                Landaro.Utilities.LandaroMessageBox.Show(string.Concat(new string[]
                                {
                                    "Rentenota skal genudskrives via fakturajournal!\n\nVælg fakturajournal her, eller bogførte bilag i hovedmenuen\nFind faktura ",
                                    invoiceNumber.ToString(),
                                    " og genudskriv der!"
                                }), "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        // Returning here, whether or not the picker returned OK, means the "no
                        // reminders" alert below shows only when the history is empty.
                        return;
                    }
                }
                Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Rykker", "Valgte kunde " + this.eDebitorNr.Text + " har ikke registeret nogle rykkere", "IngenRykker", "DebitorKartotek", new Size(300, 200));
            }
        }

        /// <summary>
        /// Shows the customer's document history in the grid picker, or an alert when the history
        /// has no rows.
        /// </summary>
        private void buShowHistory_Click(object sender, EventArgs e)
        {
            DataTable docHistoryByKonto = DBDebitorFunc.GetDocHistoryByKonto(Landaro.Utilities.DocHistoryLinkFromModule.Kontokort, this.eDebitorNr.Text);
            if (docHistoryByKonto.Rows.Count > 0)
            {
                SelectFromGridForm selectFromGridForm = new SelectFromGridForm
                {
                    Text = "Debitor historik!",

                    lToDo = 
                    {
                        Text = "Historik for debitor: " + this.eDebitorNr.Text
                    }
                };
                selectFromGridForm._dtValgFra = docHistoryByKonto.Copy();
                // The picker shows history columns 8, 4 and 5 under the captions date, description
                // 1 and description 2.
                selectFromGridForm._field1 = 8;
                selectFromGridForm._field1str = "Dato";
                selectFromGridForm._field2 = 4;
                selectFromGridForm._field2str = "Beskrivelse 1";
                selectFromGridForm._field3 = 5;
                selectFromGridForm._field3str = "Beskrivelse 2";
                selectFromGridForm.ShowDialog();
                // The picker is disposed explicitly because it is not created in a using block.
                selectFromGridForm.Dispose();
                return;
            }
            Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Historik", "Valgte kunde " + this.eDebitorNr.Text + " har ikke registeret noget historik", "DebitorHistorik", "DebitorKartotek", new Size(300, 200));
        }

        /// <summary>
        /// Fills the customer fields from the CVR register after checking that the number is
        /// exactly 8 digits. The same message is shown for an empty value and for a malformed one.
        /// </summary>
        private void btn_get_company_data_Click(object sender, EventArgs e)
        {
            if (this.eCVRNr.Value != null && this.eCVRNr.Value.ToString().Trim() != "")
            {
                string cvr = this.eCVRNr.Value.ToString().Trim();
                bool flag = true;
                int num = 0;
                string text = cvr;
                // The loop counts every character and clears the flag at any non-digit. For
                // example, "1234567A" gives a count of 8 but fails on the flag.
                for (int i = 0; i < text.Length; i++)
                {
                    char c = text[i];
                    if (c < '0' || c > '9')
                    {
                        flag = false;
                    }
                    num++;
                }
                if (!flag || num != 8)
                {
                    Landaro.Utilities.LandaroMessageBox.Show("CVR-nr skal bestå af 8 tal.");
                    return;
                }
                // The button stays disabled during the lookup so it cannot be clicked again.
                this.btn_get_company_data.Enabled = false;
                Landaro.Utilities.CVRData cVRData = new Landaro.Utilities.CVRData(cvr);
                if (cVRData.CVR_exist)
                {
                    this.eCVRNr.Text = cVRData.CVR_no.Trim();
                    // Each field is overwritten only when the register value is non-empty after
                    // trimming, so existing entries are not blanked.
                    if (!string.IsNullOrEmpty(cVRData.Name.Trim()))
                    {
                        this.eNavn.Text = cVRData.Name.Trim();
                    }
                    if (!string.IsNullOrEmpty(cVRData.Addresse.Trim()))
                    {
                        this.eAdresse1.Text = cVRData.Addresse.Trim();
                    }
                    if (!string.IsNullOrEmpty(cVRData.Phone.Trim()))
                    {
                        this.eTelefon.Text = cVRData.Phone.Trim();
                    }
                    if (!string.IsNullOrEmpty(cVRData.Mobil.Trim()))
                    {
                        this.eMobil.Text = cVRData.Mobil.Trim();
                    }
                    string text2 = cVRData.Zipcode_Town.Trim();
                    if (!string.IsNullOrEmpty(text2))
                    {
                        // The combined value is split by position: the first 4 characters are the
                        // postal code and the rest is the town. For example, "8000 Aarhus C" gives
                        // "8000" and "Aarhus C". A non-empty value shorter than 4 characters makes
                        // Substring throw.
                        this.ePostNr.Text = text2.Substring(0, 4).Trim();
                        this.eBynavn.Text = text2.Substring(4, text2.Length - 4).Trim();
                    }
                    if (!string.IsNullOrEmpty(cVRData.Email.Trim()))
                    {
                        this.eEmail.Text = cVRData.Email.Trim();
                    }
                    if (!string.IsNullOrEmpty(cVRData.Homepage.Trim()))
                    {
                        this.eHjemmeside.Text = cVRData.Homepage.Trim();
                    }
                    // A company found in the register gets country "DK".
                    this.eLand.Value = "DK";
                }
                else
                {
                    Landaro.Utilities.LandaroMessageBox.Show("CVR-nr findes ikke i CVR-registeret.");
                }
                this.btn_get_company_data.Enabled = true;
                return;
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show("CVR-nr skal bestå af 8 tal.");
                return;
            }
        }

        /// <summary>
        /// Renames the customer number through a dialog. The old number and name are captured first
        /// so the log entry can show both the old and the new value.
        /// </summary>
        private void btn_change_debitor_no_Click(object sender, EventArgs e)
        {
            string text = this.eDebitorNr.Text;
            string text2 = this.eNavn.Text;
            using (Landaro.Functions.Change_deb_kre_pro_no change_deb_kre_pro_no = new Landaro.Functions.Change_deb_kre_pro_no(this.eDebitorNr.Text, this.eNavn.Text, "debitor"))
            {
                change_deb_kre_pro_no.Text = "Skift debitor nummer";
                if (change_deb_kre_pro_no.ShowDialog() == DialogResult.OK)
                {
                    string new_item_no = change_deb_kre_pro_no.new_item_no;
                    // Change_Debitor takes the new number first and the old number second. The
                    // form field and log change only when it reports success.
                    if (merge_rename.Change_Debitor(new_item_no, text, "rename"))
                    {
                        this.eDebitorNr.Text = new_item_no;
                        Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Nyt DebitorNr.", "Debitor nummer er blevet ændret til:", "DebitorNr", "DebitorKartotek", new Size(300, 200));
                        Landaro.Utilities.Log_files.AddToLandaroLog(Landaro.Utilities.MainModuls.Salg, "DebitorKartotek", "Debitor " + text2 + " - " + text + " er blevet ændret til " + new_item_no);
                    }
                    // The toolbar's cancel tool is disabled after any OK from the dialog, whether
                    // or not the rename succeeded.
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sets up the VAT code dropdown to show only three columns, in a fixed order: short code,
        /// description and rate.
        /// </summary>
        private void cb_vat_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int num = 0;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cb_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand ultraGridBand = e.Layout.Bands[0];
            // Every column is hidden first. Any column added to the data source stays hidden
            // unless it is shown below.
            for (int i = 0; i <= ultraGridBand.Columns.Count - 1; i++)
            {
                ultraGridBand.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = ultraGridBand.Columns[i];
            }
            // The counter sets each shown column's visible position, so the columns appear in the
            // order they are configured below.
            num++;
            ultraGridBand.Columns["vat_short_code"].Header.Caption = "Momskode";
            ultraGridBand.Columns["vat_short_code"].Width = 150;
            ultraGridBand.Columns["vat_short_code"].Header.VisiblePosition = num;
            ultraGridBand.Columns["vat_short_code"].Hidden = false;
            ultraGridBand.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;
            num++;
            ultraGridBand.Columns["vat_code_txt"].Header.Caption = "Beskrivelse";
            ultraGridBand.Columns["vat_code_txt"].Width = 250;
            ultraGridBand.Columns["vat_code_txt"].Header.VisiblePosition = num;
            ultraGridBand.Columns["vat_code_txt"].Hidden = false;
            ultraGridBand.Columns["vat_code_txt"].CellAppearance.TextHAlign = HAlign.Left;
            num++;
            ultraGridBand.Columns["vat_rate"].Header.Caption = "%";
            ultraGridBand.Columns["vat_rate"].Width = 100;
            ultraGridBand.Columns["vat_rate"].Header.VisiblePosition = num;
            ultraGridBand.Columns["vat_rate"].Hidden = false;
            ultraGridBand.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;
            // The rate column is passed to the shared helper for two-decimal amounts.
            Landaro.Utilities.GridValues.amount_2_decimal_column(ultraGridBand.Columns["vat_rate"], true);
            // Single row selection, with a click selecting the whole row, makes the dropdown pick
            // one VAT code per click.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Sets up the dimension dropdown to show only its "Value" column, with cells drawn as
        /// formatted text.
        /// </summary>
        private void eDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int num = 0;
            this.eDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.eDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.eDim.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand ultraGridBand = e.Layout.Bands[0];
            // All columns are hidden first so only "Value" is visible, whatever columns the data
            // source has.
            for (int i = 0; i <= ultraGridBand.Columns.Count - 1; i++)
            {
                ultraGridBand.Columns[i].Hidden = true;
            }
            num++;
            ultraGridBand.Columns["Value"].Header.Caption = "Dimension";
            ultraGridBand.Columns["Value"].Width = 180;
            ultraGridBand.Columns["Value"].Header.VisiblePosition = num;
            ultraGridBand.Columns["Value"].Hidden = false;
            ultraGridBand.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
    }
}
