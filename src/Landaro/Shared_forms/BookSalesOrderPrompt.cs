/*
 * Shows a fixed-size dialog that collects how a sales order is booked: voucher date, payment
 * terms, due date, number series, report layout, and print, e-mail and e-invoice choices. The
 * caller sets PaymentId, Report and NumberSerie before showing it and reads the public controls
 * afterwards. On load the combos are filled from the in-memory payment terms, the sales number
 * series (with INT rows removed) and the report files found on disk. Whenever the voucher date or
 * payment term changes, the due date is recomputed from the term's Nr and the finance period is
 * checked. Closing with any result other than Cancel repeats the period check and runs the
 * validator, and the close is cancelled if either fails.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Infragistics.Documents.Excel;
using System.Collections.Generic;
using System.Drawing;
using Landaro.Utilities.EF;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Shared_forms
{
    public partial class BookSalesOrderPrompt : Form
    {
        /// <summary>
        /// Min and max size are set to the size reached after InitializeComponent and the styling
        /// pass, so the user cannot resize the dialog.
        /// </summary>
        public BookSalesOrderPrompt()
        {
            InitializeComponent();
            RunInitializeControlsLayout();
            MinimumSize = Size;
            MaximumSize = Size;
        }

        public int AnnexNo;
        /// <summary>
        /// Selected in CbPayment on load by matching the term's Nr column, so it must be set before
        /// the form is shown.
        /// </summary>
        public int PaymentId;
        /// <summary>
        /// Applies the shared control styling to every control except LblError, which then gets its
        /// own bold 12pt font so error text stands out.
        /// </summary>
        private void RunInitializeControlsLayout()
        {
            var instaceExclude = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            instaceExclude.Add(LblError);

            StyleLayout.InitializeControlsLayout(Controls, instaceExclude, true);
            LblError.Font = new Font(GlobalVar.FontName, 12, FontStyle.Bold);

        }
        /// <summary>
        /// Filled in Load from the "Salg" module, stripped of INT rows by ClearNummerSerieTable,
        /// then bound to CbNumberSeriesName.
        /// </summary>
        DataTable dt_NumberSeries = new DataTable();
        /// <summary>
        /// Report file name from the caller. If it is empty, the series and layout rows are hidden,
        /// and get_filename_suffix returns "" for every file, so the layout falls back to "dk".
        /// </summary>
        public string Report;
        public string NumberSerie;

        /// <summary>
        /// Order matters here: the payment combo is bound before the number series and report
        /// layout, and each Value is set only after its DataSource and members are assigned.
        /// </summary>
        private void BookSalesOrderPrompt_Load(object sender, EventArgs e)
        {
            // Only registers the e-mail box with the validator; the actual required-and-format
            // rule lives in ValidateData_Validating.
            ValidateData.SetValidationSettings(TbxSendToEmail, Val_settings.none_condition_required(ValidateData, TbxSendToEmail));

            RdoPrintOutput.Value = current_user.ReportOutPut;

            // The designer's placeholder items are replaced. Value 2 is always offered and
            // checked, and value 3 is added only when the Outlook sales setting is on.
            RdoEmailOutput.Items.Clear();
            Infragistics.Win.ValueListItem vli1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem vli2 = new Infragistics.Win.ValueListItem();
            vli1.CheckState = CheckState.Checked;
            vli1.DataValue = 2;
            vli1.DisplayText = "Send som e-mail";
            vli2.DataValue = 3;
            vli2.DisplayText = "Send som e-mail fra Outlook";
            if (sales_settings.sales_invoice_to_outlook)
                RdoEmailOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] { vli1, vli2 });
            else
                RdoEmailOutput.Items.Add(vli1);

            RdoEmailOutput.CheckedItem = vli1;


            // The book-method option is always visible but editable only under the order-flow
            // license. Values 2 and 0 match the "Lever nu" and "Alt" items built in the designer.
            if (LicenseUtils.SalesOrderflow == true)
            {
                RdoBookMethod.Visible = true;
                RdoBookMethod.Enabled = true;
                if (sales_settings.delivery_now_field == true)
                    RdoBookMethod.Value = 2;
                else
                    RdoBookMethod.Value = 0;
            }
            else
            {
                RdoBookMethod.Visible = true;
				RdoBookMethod.Enabled = false;
				RdoBookMethod.Value = 0;
            }



            //Hvis der ikke er sendt report eller nummerserie, skal disse felter ikke vises.
            if (string.IsNullOrEmpty(this.Report) || string.IsNullOrEmpty(this.NumberSerie))
            {
                // Either value missing hides both rows, not just the one that is empty.
                LblNumberSeriesName.Visible = false;
                CbNumberSeriesName.Visible = false;

                LblReportLayout.Visible = false;
                CbReportLayout.Visible = false;
            }

            //Load payment codes.
            List<BETALBET> payment_codes = InMemoryLists.TermsOfPayment().OrderBy(ob => ob.Tekst).ToList();

            CbPayment.DataSource = payment_codes;
            CbPayment.DisplayMember = "Tekst";
            CbPayment.ValueMember = "Nr";
            // Setting Value selects the row whose Nr equals PaymentId. ValueChanged then fires
            // cal_dueDate, which recomputes the due date.
            CbPayment.Value = PaymentId;

            //Load table to combo and select the inputted number_serie.
            dt_NumberSeries = DBNummerSerieFunc.GetNummerSerieByModul("Salg");

            //Save only external number series.
            ClearNummerSerieTable();

            CbNumberSeriesName.DataSource = dt_NumberSeries;
            CbNumberSeriesName.DisplayMember = "SerieNavn";
            CbNumberSeriesName.ValueMember = "SerieNavn";
            // DisplayMember and ValueMember are both SerieNavn, so the incoming name selects the
            // row directly. A name that was removed as INT, or is absent, leaves nothing matched.
            CbNumberSeriesName.Value = NumberSerie;


            //Load filenames to report_combo. Filenames starts with DebitorFak
            string path = AppDomain.CurrentDomain.BaseDirectory + @"\Reports\frx\_Org\System\";
            // Only files named like DebitorFakKre* in the system report folder become layout
            // choices.
            string search_string = "DebitorFakKre*.*";
            var dirInfo = new System.IO.DirectoryInfo(path);
            var fileInfo = dirInfo.GetFiles(search_string);
            DataTable report_files = new DataTable();
            report_files.Columns.Add("filename", typeof(string));
            report_files.Columns.Add("display", typeof(string));
            report_files.Columns.Add("suffix", typeof(string));


            // Example: Report "DebitorFakKre_dk.frx" has '_' at index 13 and its last '.' at 16,
            // giving Substring(14, 2) = "dk". A file with that suffix is listed as "Faktura (dk)".
            string used_suffix = get_filename_suffix(Report);
            bool suffix_found = false;

            foreach (FileInfo fil in fileInfo)
            {
                string filname_from_sys = fil.Name;
                string suffix = get_filename_suffix(filname_from_sys);
                report_files.Rows.Add(filname_from_sys, "Faktura (" + suffix + ")", suffix);
                if (!suffix_found && suffix == used_suffix)
                    suffix_found = true;
            }

            //Not found use SYSTEM layout
            if (!suffix_found) used_suffix = "dk";


            CbReportLayout.DataSource = report_files;
            CbReportLayout.DisplayMember = "display";
            CbReportLayout.ValueMember = "suffix";
            // The combo's value is the suffix, not the file name. When Report's suffix matched no
            // file, this is "dk".
            CbReportLayout.Value = used_suffix;



        }

        private void BookSalesOrderPrompt_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the voucher date, the first field the user normally edits.
            CbAnnexDate.Focus();


        }
        /// <summary>
        /// KeyPreview routes these keys here first. F6 or Return close with OK and F7 closes with
        /// Cancel. Focus moves to the panel before closing so the active date editor's Leave
        /// handler (Fill_rest_date) completes its value first.
        /// </summary>
        private void BookSalesOrderPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                BookSalesOrderPrompt_Fill_Panel.Focus();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
                if (e.KeyCode == Keys.F7)
            {
                BookSalesOrderPrompt_Fill_Panel.Focus();
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                BookSalesOrderPrompt_Fill_Panel.Focus();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// Marking Return as an input key stops editors and combos from swallowing it as a dialog
        /// key, so KeyDown above sees it and closes with OK.
        /// </summary>
        private void BookSalesOrderPrompt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.IsInputKey = true;
        }
        /// <summary>
        /// Even when OK is disabled by a bad period, F6 or Return still reach here, and this period
        /// re-check is what keeps the dialog open. An unparseable date is checked as
        /// DateTime.MinValue.
        /// </summary>
        private void BookSalesOrderPrompt_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel)
            {
                string perioder_err = "";
                DateTime.TryParse(Convert.ToString(CbAnnexDate.Value), out DateTime current_date);

                if (!FinanceFunctions.CheckFinancePeriode(current_date, ref perioder_err))
                {
                    e.Cancel = true;
                    return;
                }

                // Any invalid validated control, including the e-mail rule below, cancels the
                // close.
                var res = ValidateData.Validate(true, true);

                if (!res.IsValid)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Every column is hidden first, then only Tekst is shown, 270 wide and in the first
        /// position. Clicking anywhere selects exactly one whole row.
        /// </summary>
        private void CbPayment_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int cnt = 0;

            var band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            cnt++;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 270;
            band.Columns["Tekst"].Header.VisiblePosition = cnt;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Recomputes from the term's Nr and the typed text. A missing selected row or unparseable
        /// text throws, and the exception is logged rather than shown.
        /// </summary>
        private void CbAnnexDate_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                //Recalculate duedate if annexdate has changed.
                CbDueDate.Value = GlobalFunctionsFunc.GetdueDate(int.Parse(CbPayment.SelectedRow.Cells["Nr"].Value.ToString()), DateTime.Parse(CbAnnexDate.Text));
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookSalesOrderPrompt.cs CbAnnexDate_AfterCloseUp (#cbForfald)", ex);
            }
        }

        /// <summary>
        /// A date outside an open finance period shows the reason in LblError and disables OK, then
        /// returns without touching the due date. A valid date clears the message and re-enables
        /// OK.
        /// </summary>
        private void CbAnnexDate_ValueChanged(object sender, EventArgs e)
        {
            string perioder_err = "";
            DateTime.TryParse(Convert.ToString(CbAnnexDate.Value), out DateTime current_date);

            if (!FinanceFunctions.CheckFinancePeriode(current_date, ref perioder_err))
            {
                LblError.Text = perioder_err;
                buOk.Enabled = false;
                return;
            }
            else
            {
                LblError.Text = "";
                buOk.Enabled = true;
            }


            // MinValue marks a failed parse, so the due date is recomputed only from a real date
            // with a payment term selected.
            DateTime current_date2 = DateTime.MinValue;
            try
            {
                //Recalculate duedate if annexdate has changed.
                DateTime.TryParse(Convert.ToString(CbAnnexDate.Value), out current_date2);

                if (current_date2 != DateTime.MinValue && CbPayment.SelectedRow != null)
                    CbDueDate.Value = GlobalFunctionsFunc.GetdueDate(int.Parse(CbPayment.SelectedRow.Cells["Nr"].Value.ToString()), current_date2);

            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookSalesOrderPrompt.cs CbAnnexDate_ValueChanged (#FULL)", ex, "CbAnnexDate.Value.ToString(): " + CbAnnexDate.Value.ToString() + Environment.NewLine +
                    "current_date: " + current_date2.ToString() + Environment.NewLine);
            }
        }
        /// <summary>
        /// Output choice and copy count only apply while printing is ticked, so they are enabled
        /// together with it.
        /// </summary>
        private void CbxPrintInvoice_CheckedChanged(object sender, EventArgs e)
        {
            RdoPrintOutput.Enabled = CbxPrintInvoice.Checked;
            LblNumberOfCopies.Enabled = CbxPrintInvoice.Checked;
            TbxNumberOfCopies.Enabled = CbxPrintInvoice.Checked;
        }
        private void CbxEmailInvoice_CheckedChanged(object sender, EventArgs e)
        {
            RdoEmailOutput.Enabled = CbxEmailInvoice.Checked;
        }
        private void TbxSendToEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {


        }
        /// <summary>
        /// Runs the validator as soon as the e-mail box loses focus, so an error shows before the
        /// user tries to close.
        /// </summary>
        private void TbxSendToEmail_Leave(object sender, EventArgs e)
        {
            ValidateData.Validate(true, false);
        }

        /// <summary>
        /// Takes the text between the first '_' and the last '.'. With no '_', the suffix starts at
        /// index 0. A name with no '.' gives a negative length and Substring throws.
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string suffix_str = "";
            if (!string.IsNullOrEmpty(this.Report))
            {
                string start_str = "_";
                string end_str = ".";
                int startIndex = filename.IndexOf(start_str) + start_str.Length;
                int endIndex = filename.LastIndexOf(end_str);
                suffix_str = filename.Substring(startIndex, endIndex - startIndex);
            }
            return suffix_str;
        }
        /// <summary>
        /// Runs on both close-up and value change of the payment combo. While the immediate-payment
        /// box is enabled, it mirrors the selected term's ImmediatePayment column. The due date is
        /// then recomputed. With no selected row, for example during binding, the exception is
        /// logged.
        /// </summary>
        private void cal_dueDate(object sender, EventArgs e)
        {
            try
            {
                if (this.CbxImmediatePayment.Enabled)
                {
                    bool.TryParse(Convert.ToString(CbPayment.SelectedRow.Cells["ImmediatePayment"].Value), out bool immPayment);
                    this.CbxImmediatePayment.Checked = immPayment;
                }
                else
                {
                    this.CbxImmediatePayment.Enabled = false;
                    this.CbxImmediatePayment.Checked = false;
                }

                CbDueDate.Value = GlobalFunctionsFunc.GetdueDate(int.Parse(CbPayment.SelectedRow.Cells["Nr"].Value.ToString()), DateTime.Parse(CbAnnexDate.Text));

            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookSalesOrderPrompt.cs cal_dueDate (#cbForfald)", ex);
            }

        }

        /// <summary>
        /// Rows in the Unchanged state are only marked by Delete, so the foreach keeps iterating.
        /// AcceptChanges then removes them before the table is bound.
        /// </summary>
        private void ClearNummerSerieTable()
        {
            try
            {
                //Save only external number series.
                if (dt_NumberSeries.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt_NumberSeries.Rows)
                    {
                        if (dr["Type"].ToString() == "INT")
                            dr.Delete();
                    }
                    dt_NumberSeries.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookSalesOrderPrompt.cs ClearNummerSerieTable (#_drSlet)", ex);
            }
        }

        /// <summary>
        /// Wired to both Click and Enter, so typing replaces the whole date instead of editing part
        /// of the mask.
        /// </summary>
        private void DateTime_on_Enter(object sender, EventArgs e)
        {
            ((UltraDateTimeEditor)sender).SelectAll();
        }
        /// <summary>
        /// Fills the blank mask parts with today's values. Example: "15-__-____" has "-____"
        /// replaced by the current year, then "-__-" replaced by the current month. The empty
        /// NullText becomes today's date. If the text still does not parse, DateTime.MinValue is
        /// stored.
        /// </summary>
        private void Fill_rest_date(object sender, EventArgs e)
        {
            UltraDateTimeEditor cb = ((UltraDateTimeEditor)sender);
            string datoStr = cb.Text;

            DateTime.TryParse(datoStr, out DateTime dato);

            if (!DateTime.TryParse(datoStr, out dato))
            {
                datoStr = datoStr.Replace("-____", "-" + DateTime.Now.Year.ToString());
                datoStr = datoStr.Replace("-__-", "-" + DateTime.Now.Month.ToString() + "-");
                datoStr = datoStr.Replace("__-", DateTime.Now.Day.ToString() + "-");
                datoStr = datoStr.Replace("00-00-0000", DateTime.Now.Date.ToString());

                DateTime.TryParse(datoStr, out dato);
            }

            cb.Value = dato;

            // Only the voucher date drives the due date; leaving the due date editor itself does
            // not recompute anything.
            if (cb.Name == "CbAnnexDate" && CbPayment.SelectedRow != null)
                CbDueDate.Value = GlobalFunctionsFunc.GetdueDate(int.Parse(CbPayment.SelectedRow.Cells["Nr"].Value.ToString()), dato);


        }

        /// <summary>
        /// Adds a rule only for the e-mail box, and only when it is otherwise valid. The address
        /// must be non-empty and pass IsValidEmailAdresse, but only while e-mail sending is ticked;
        /// otherwise any text passes.
        /// </summary>
        private void ValidateData_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            if (e.Control.Name == "TbxSendToEmail" && e.IsValid == true)
            {
                if (CbxEmailInvoice.Checked)
                {
                    if (string.IsNullOrEmpty(this.TbxSendToEmail.Text))
                    {
                        e.IsValid = false;
                        e.ValidationSettings.NotificationSettings.Caption = "Email check";
                        e.ValidationSettings.NotificationSettings.Text = "Email-adr skal være udfyldt";
                    }
                    else if (!GlobalFunctionsFunc.IsValidEmailAdresse(this.TbxSendToEmail.Text))
                    {
                        e.IsValid = false;
                        e.ValidationSettings.NotificationSettings.Caption = "Email check";
                        e.ValidationSettings.NotificationSettings.Text = "Indtastet email-adr er ikke gyldig";
                    }
                }
            }
        }
    }
}
