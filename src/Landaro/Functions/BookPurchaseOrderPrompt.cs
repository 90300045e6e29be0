/*
 * Shows a modal prompt that gathers what is needed to book a purchase invoice: voucher date,
 * payment term, due date, external invoice number, a print choice, and the supplier's invoice
 * total compared with the computed sum. Load binds the hidden method, number-series and
 * report-layout combos from an enum, the database and the report folder. The date editors fill in
 * missing parts on leave, and a change of voucher date or payment term recomputes the due date
 * through GlobalFunctionsFunc.GetdueDate. FormClosing runs only when DialogResult is OK and checks
 * the finance period, the external number and the rounding amount, cancelling the close whenever a
 * check fails or the user answers No.
 */
using System;
using System.Data;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using System.Security.Cryptography;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.ThirdParty;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
namespace Landaro.Functions
{
    public partial class BookPurchaseOrderPrompt : System.Windows.Forms.Form
    {

        /// <summary>
        /// Never assigned here; FakPrompt_Load reads only its runtime type, to build the method
        /// list.
        /// </summary>
        private Landaro.Utilities.InvoiceMethod _InvoiceMethod;
        private DataTable _dtMetode = new DataTable();
        /// <summary>
        /// Report file name, number series name and creditor number come from the constructor; an
        /// empty report also makes get_filename_suffix return an empty string for every file.
        /// </summary>
        private string report;
        private string number_serie;
        private string kreditor_no;

        private DataTable _dtNummerSerie = new DataTable();


        /// <summary>
        /// The fields are stored before InitializeComponent so that they are already set when
        /// FakPrompt_Load runs later. StyleLayout is applied afterwards because the controls must
        /// exist first.
        /// </summary>
        public BookPurchaseOrderPrompt(string _report, string _number_serie, string _kreditor_no)
        {
            report = _report;
            number_serie = _number_serie;
            kreditor_no = _kreditor_no;
            InitializeComponent();

            StyleLayout.InitializeControlsLayout(this.Controls);
        }



        private void FakPrompt_Load(object sender, EventArgs e)
        {
            // The designer already starts these four controls hidden, so this branch keeps them
            // hidden when either argument is empty.
            if (string.IsNullOrEmpty(report) || string.IsNullOrEmpty(number_serie))
            {
                label6.Visible = false;
                cbNummerSerieName.Visible = false;
                label5.Visible = false;
                cb_report.Visible = false;

            }
            // Index 0 is selected right after binding, so the enum table must have at least one
            // row.
            _dtMetode = SystemEnums.EnumToDataTable(_InvoiceMethod.GetType());
            cbBilagsType.DataSource = _dtMetode;
            cbBilagsType.DisplayMember = "Description";
            cbBilagsType.ValueMember = "ID";
            cbBilagsType.SelectedIndex = 0;
            // The "Salg" series are fetched, and ClearNummerSerieTable removes the "INT" rows
            // before binding, so those rows can never be picked.
            _dtNummerSerie = DBNummerSerieFunc.GetNummerSerieByModul("Salg");
            ClearNummerSerieTable();
            cbNummerSerieName.DataSource = _dtNummerSerie;
            cbNummerSerieName.DisplayMember = "SerieNavn";
            cbNummerSerieName.ValueMember = "SerieNavn";
            // Value and display are both SerieNavn, so number_serie must match a series name
            // exactly to be preselected.
            cbNummerSerieName.Value = number_serie;

            string path = System.AppDomain.CurrentDomain.BaseDirectory + @"\Reports\frx\_Org\System\";
            string file_mask = "DebitorFakKre*.*";  // the file types we are looking for

            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
            // DirectoryInfo.GetFiles throws if the folder does not exist; nothing here catches
            // that.
            FileInfo[] files = di.GetFiles(file_mask);

            DataTable dt = new DataTable();
            dt.Columns.Add("filename", typeof(String));
            dt.Columns.Add("display", typeof(String));
            dt.Columns.Add("suffix", typeof(String));
            // Each file becomes one row; for example "DebitorFakKre_A4.frx" gives suffix "A4" and
            // the display text "Faktura (A4)".
            foreach (var f in files)
            {
                string filename = f.Name;
                string suffix = get_filename_suffix(filename);
                dt.Rows.Add(filename, "Faktura (" + suffix + ")", suffix);
            }
            cb_report.DataSource = dt;
            cb_report.DisplayMember = "display";
            cb_report.ValueMember = "suffix";
            // The layout is preselected by matching the suffix of the report passed in against the
            // suffix column.
            cb_report.Value = get_filename_suffix(report);
        }

        /// <summary>
        /// Every column is hidden and converted to text, then only "Tekst" is shown. The band must
        /// contain a "Tekst" column, or the indexer throws.
        /// </summary>
        private void cbBetaling_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            int visiblePos = 0;
            UltraGridBand band = e.Layout.Bands[0];


            for (int ix = 0; ix <= band.Columns.Count - 1; ix++)
            {
                band.Columns[ix].Hidden = true;
                UltraGridColumn column = band.Columns[ix];
                Landaro.Utilities.GridFilter.Convert_To_Text(ref column);
            }
            visiblePos = visiblePos + 1;

            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 270;
            band.Columns["Tekst"].Header.VisiblePosition = visiblePos;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Returns the text between the first '_' and the last '.'. With no '_' the start is 0;
        /// with no '.', or a '.' before the first '_', the length is negative and Substring throws.
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            if (!string.IsNullOrEmpty(report))
            {
                string prefix_filename = "_";
                string suffix_filename = ".";
                int startPlace = filename.IndexOf(prefix_filename) + prefix_filename.Length;
                int endPlace = filename.LastIndexOf(suffix_filename);
                string result = filename.Substring(startPlace, endPlace - startPlace);
                return result;
            }
            return "";
        }

        /// <summary>
        /// Wired to both AfterCloseUp and ValueChanged of cbBetaling. The selected row's "Nr" cell
        /// must hold an Int32, and the voucher date text must parse. Any failure is logged by
        /// e-mail and the due date is left unchanged.
        /// </summary>
        private void cal_dueDate(object sender, System.EventArgs e)
        {
            try
            {
                if (cbBetaling.SelectedRow != null)
                {
                    cbForfald.Value = GlobalFunctionsFunc.GetdueDate((Int32)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FakPrompt.cs cal_dueDate (#cbForfald)", ex, "");
            }
        }

        /// <summary>
        /// Same due-date calculation as cal_dueDate, with its own log tag.
        /// </summary>
        private void cbBilagsDato_AfterCloseUp(object sender, System.EventArgs e)
        {
            try
            {
                if (cbBetaling.SelectedRow != null)
                {
                    cbForfald.Value = GlobalFunctionsFunc.GetdueDate((Int32)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FakPrompt.cs cbBilagsDato_AfterCloseUp (#cbForfald)", ex, "");
            }
        }

        /// <summary>
        /// Delete only marks each "INT" row, and AcceptChanges then removes the marked rows from
        /// the table. Errors are logged and the table is bound as it is.
        /// </summary>
        private void ClearNummerSerieTable()
        {
            try
            {

                if (_dtNummerSerie.Rows.Count > 0)
                {
                    foreach (DataRow _drSlet in _dtNummerSerie.Rows)
                    {
                        if (_drSlet["Type"].ToString() == "INT")
                        {
                            _drSlet.Delete();
                        }

                    }

                    _dtNummerSerie.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FakPrompt.cs ClearNummerSerieTable (#_drSlet)", ex, "");
            }
        }

        private void FakPrompt_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form first. Setting DialogResult before Close
        /// is what makes FormClosing run its OK checks, and those checks can still cancel the
        /// close.
        /// </summary>
        private void FakPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }

        }


        /// <summary>
        /// Shared by Click and Enter, so typing replaces the whole date instead of inserting into
        /// it.
        /// </summary>
        private void DateTime_on_Enter(System.Object sender, System.EventArgs e)
        {
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender).SelectAll();

        }

        /// <summary>
        /// Completes a partly typed date from today's date. For example, "15-__-____" first gets
        /// the current year, then the current month, giving day 15 of this month. A blank mask
        /// becomes today.
        /// </summary>
        private void Fill_rest_date(object sender, System.EventArgs e)
        {

            UltraDateTimeEditor sender_this = (UltraDateTimeEditor)sender;
            string date_str = sender_this.Text;
            DateTime out_date;

            if (!DateTime.TryParse(date_str, out out_date))
            {
                date_str = date_str.Replace("-____", "-" + DateTime.Now.Year.ToString());
                date_str = date_str.Replace("-__-", "-" + DateTime.Now.Month.ToString() + "-");
                date_str = date_str.Replace("__-", DateTime.Now.Day.ToString() + "-");
                date_str = date_str.Replace("00-00-0000", DateTime.Now.Date.ToString());
                // If the text still does not parse, TryParse leaves out_date at DateTime.MinValue,
                // and that value is written back to the editor.
                DateTime.TryParse(date_str, out out_date);
            }

            sender_this.Value = out_date;

            // Only a change of voucher date moves the due date; leaving the due-date editor never
            // recomputes it.
            if (sender_this.Name == "cbBilagsDato" && cbBetaling.SelectedRow != null)
            {
                this.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((Int32)cbBetaling.SelectedRow.Cells["Nr"].Value, out_date);
            }
        }

        private void FakPrompt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {

                // Treating Enter as an input key makes KeyDown fire for it, so FakPrompt_KeyDown
                // can close with OK.
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Rounding is total minus sum. For example, sum 100.37 and entered total 100.00 give
        /// -0.37. When the two are equal, the previous rounding value stays.
        /// </summary>
        private void tbLevFakturaTotal_Leave(object sender, EventArgs e)
        {
            Decimal _Sum = 0, _Total = 0;
            Decimal.TryParse(TbxInvoiceSum.Value.ToString(), out _Sum);
            Decimal.TryParse(TbxInvoiceTotal.Value.ToString(), out _Total);
            if (_Sum != _Total)
            {
                TbxRoundingAmount.Value = ((_Sum - _Total) * -1);
            }
        }

        private void FakPrompt_3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel and every other result close without checks.
            if (DialogResult == DialogResult.OK)
            {
                bool allow_proceed = true;
                string _Message = "";
                // #3
                allow_proceed = FinanceFunctions.CheckFinancePeriode(DateTime.Parse(cbBilagsDato.Text), ref _Message);
                // DateTime.Parse above throws if the voucher date text does not parse. When the
                // period is closed, the message comes back through _Message and the close is
                // cancelled.
                if (!allow_proceed)
                {
                    LandaroMessageBox.Show("finans perioder", _Message, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                }
                // #4
                if (allow_proceed && tbEksterntBilagsNr.Text == "")
                {
                    // An empty external number needs explicit consent; No keeps the dialog open.
                    if (LandaroMessageBox.Show("Kreditor (Ekst. faktura nr.) er IKKE angivet", "Vil du fortsætte?",
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        allow_proceed = false;
                        e.Cancel = true;
                    }
                    else
                    {
                        allow_proceed = true;
                    }
                }
                // #5
                if (allow_proceed && tbEksterntBilagsNr.Text != "")
                {
                    // Looks for earlier postings with the same external number for this creditor.
                    // Only the first match is shown, and its number and date fall back to the
                    // values set just before if the fields do not parse.
                    DataTable dtTmp = DBKreditorpostFunc.GetKrePosterByEksBilag(kreditor_no, tbEksterntBilagsNr.Text);
                    if (dtTmp.Rows.Count > 0)
                    {
                        Int32 _BilagsNr = -1;
                        Int32.TryParse(dtTmp.Rows[0]["BilagsNr"].ToString(), out _BilagsNr);
                        DateTime _Dato = new DateTime(2000, 1, 1);
                        DateTime.TryParse(dtTmp.Rows[0]["Dato"].ToString(), out _Dato);
                        if (LandaroMessageBox.Show("Kreditor (Ekst. faktura nr.) findes i forvejen på denne kreditor!" + "\n" + "Bilagsnr: " + _BilagsNr.ToString() + "\n" + "Dato: " + _Dato.ToShortDateString() + "\n" + "\n" + "Vil du fortsætte?", "www.erp-vendor.example",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            allow_proceed = false;
                            e.Cancel = true;
                        }
                        else
                        {
                            allow_proceed = true;
                        }
                    }
                    else
                    {
                        allow_proceed = true;
                    }
                }
                // #6
                if (allow_proceed)
                {
                    // The rounding is recomputed here because the Leave handler may not have run
                    // if OK was pressed while the total field still had focus.
                    Decimal _Sum = 0, _Total = 0, _Rounding = 0;
                    Decimal.TryParse(TbxInvoiceSum.Value.ToString(), out _Sum);
                    Decimal.TryParse(TbxInvoiceTotal.Value.ToString(), out _Total);
                    Decimal.TryParse(TbxRoundingAmount.Value.ToString(), out _Rounding);
                    if (_Sum != _Total)
                    {
                        _Rounding = ((_Sum - _Total) * -1);
                        TbxRoundingAmount.Value = _Rounding;
                    }
                    // _Rounding holds the recomputed amount when the totals differ, otherwise the
                    // value the field had when OK was pressed.
                    if (_Rounding != 0)
                    {
                        if (LandaroMessageBox.Show("Er det rigtigt der skal afrundes " + _Rounding + "?", "Afrunding af fakturatotal",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            // Cancelling keeps the dialog open with all values intact, so the user
                            // can correct the total.
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
    }
}
