/*
 * Bank reconciliation form logic that prepares ledger journal lines, checks imported rows, and
 * writes the selected lines to the KasseKladde table. New lines take their defaults from
 * set_insert_default, due dates from customer or supplier payment terms, and tax codes from the
 * finance account list. val_import_data checks imported account numbers against AccountList and
 * logs each miss to _dtNotValFileLines. The create-journal handler copies every selected line in
 * Insert_Items into a new entity, saves in batches, then clears the journal grid and returns to
 * the first tab. The other handlers change the Selected flags or flip bank line signs, and most of
 * them end with RefreshGrids.
 */
using System;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.DAL;
using Landaro.Utilities.EF;
using System.Collections.Generic;
using System.Linq;
using Landaro.Functions;
using Landaro.Parameters;
using System.Data.OleDb;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Landaro.ImportDef;
using Landaro.ImportDef.DTO;
using ToolLib;
using GemBox.Spreadsheet;
using System.Data.Entity;
using System.Drawing;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
namespace Landaro.Bank
{
    public partial class BankReconciliation : Form
    {
        /// <summary>
        /// Returns default(DateTime), which is 0001-01-01, when _item is null or its post_type
        /// matches none of the values tested below.
        /// </summary>
        private DateTime update_due_date(LedgerJournal_Line _item)
        {
            
            DateTime FinalDueDate = new DateTime();
            if (_item != null)
            {
                // Invoices and credit notes start from the line date, which is replaced only when
                // a payment term is found for the account.
                if (_item.post_type == "invoice" || _item.post_type == "credit note")
                {
                    string type = _item.DType;
                    string account_no = _item.DKontoNr;
                    string PaymentTermsId = "";
                    // Only the exact type strings "Debitor" and "Kreditor" look up terms. Any
                    // other type leaves PaymentTermsId empty, so the due date stays the line date.
                    if (type == "Debitor")
                        PaymentTermsId = Convert.ToString(CustomerList.Where(w => w.DebitorNr == account_no).FirstOrDefault()?.Betalingskode);
                    else if (type == "Kreditor")
                        PaymentTermsId = Convert.ToString(SupplierList.Where(w => w.KreditorNr == account_no).FirstOrDefault()?.Betalingskode);

                    FinalDueDate = _item.Dato;
                    if (!String.IsNullOrEmpty(PaymentTermsId))
                    {
                        int payment_id = 0;
                        // If the term code is not numeric, payment_id stays 0 and the lookup
                        // searches for id 0.
                        Int32.TryParse(PaymentTermsId, out payment_id);
                        BETALBET _pb = PaymentTermsList.Where(w => w.id == payment_id).FirstOrDefault();
                        if (_pb != null)
                            FinalDueDate = GlobalFunctionsFunc.GetdueDate(_pb, _item.Dato);
                    }
                }
                else if (_item.post_type == "deposit" || _item.post_type == "payout" || _item.post_type == "")
                {
                    // Deposits, payouts and lines with an empty post_type fall due on their own
                    // date. "finance" lines below get today's date instead.
                    FinalDueDate = _item.Dato;
                }
                else if (_item.post_type == "finance")
                    FinalDueDate = DateTime.Now.Date;



            }
            return FinalDueDate;
        }

        /// <summary>
        /// Starts from the default no-VAT code and keeps it if no account matches. When an account
        /// does match, TryParse overwrites tax, so a null or non-numeric tax_code yields 0 rather
        /// than the default.
        /// </summary>
        private int get_line_TAX_code(string _type, string _no)
        {

            int tax = finance_settings.default_no_vat;
            try
            {
                int AccountNo;
                // A non-numeric _no parses to 0, so it only matches an account numbered 0.
                Int32.TryParse(_no, out AccountNo);
                FinansKonti fk = AccountList.Where(w => w.account_no == AccountNo).FirstOrDefault();
                if (fk != null)
                    Int32.TryParse(Convert.ToString(fk.tax_code), out tax);
            }
            catch
            {

            }
            return tax;
        }

        /// <summary>
        /// Builds a blank finance-to-finance line dated today. The debit account comes from
        /// CbJournalAccount and the contra account from CbBankAcounts, and it uses the company's
        /// standard currency and the no-VAT tax code. Amount fields are left at their type
        /// defaults.
        /// </summary>
        private LedgerJournal_Line set_insert_default()
        {
            LedgerJournal_Line _return = new LedgerJournal_Line();
            _return.Company = GlobalVar.ActiveId;
            _return.KladdeId = kk_settings.Id;
            _return.Dato = DateTime.Now.Date;
            _return.DType = "Finans";
            object objJournalAccount = CbJournalAccount.Value;
            _return.DKontoNr = Convert.ToString(objJournalAccount);

            _return.Tekst = "";
            _return.MType = "Finans";

            object objBankAccount = CbBankAcounts.Value;
            _return.Mkonto = Convert.ToString(objBankAccount);
            _return.Dim = "";
            _return.Valuta = GlobalVar.ActiveStdValuta;
            _return.Kurs = 100;
            _return.post_type = "finance";
            _return.line_note = "";
            _return.tax_code = finance_settings.default_no_vat;

            return _return;
        }

        /// <summary>
        /// Checks only mapped columns whose target name is non-empty and flagged for data. Only the
        /// DKontoNr and Mkonto targets are validated, compared case-insensitively. The loop
        /// continues after a failure, so every bad account in the row is logged, not just the
        /// first.
        /// </summary>
        private bool val_import_data(DataRow _drFrom, List<ColumnSettings> SettingCollumn)
        {
            bool _data_okay = true;
            foreach (ColumnSettings col in SettingCollumn)
            {
                string ToColumName = col.ToFeltNavn;
                bool dataTo = col.DataToColoumn;
                if (ToColumName != "" && dataTo == true)
                {
                    string _input_value = _drFrom[col.FromFeltNavn].ToString();

                    if (ToColumName.ToLower() == "DKontoNr".ToLower())
                    {
                        int account_no;
                        var account_string = _drFrom[col.FromFeltNavn];
                        // A blank or non-numeric source value parses to 0 and is rejected unless
                        // an account 0 exists.
                        Int32.TryParse(Convert.ToString(account_string), out account_no);

                        int count = AccountList.Where(w => w.account_no == account_no).Count();

                        if (count == 0)
                        {
                            _data_okay = false;
                            // Each log row holds the raw source value, a message naming the
                            // offending value, and the current time.
                            _dtNotValFileLines.Rows.Add(_drFrom[col.FromFeltNavn].ToString(), "(" + account_string + ") --- Finanskonto på konto finde ikke --- ", DateTime.Now);

                        }
                    }
                    else if (ToColumName.ToLower() == "Mkonto".ToLower())
                    {
                        int account_no;
                        var account_string = _drFrom[col.FromFeltNavn];
                        Int32.TryParse(Convert.ToString(account_string), out account_no);

                        int count = AccountList.Where(w => w.account_no == account_no).Count();

                        if (count == 0)
                        {
                            _data_okay = false;
                            _dtNotValFileLines.Rows.Add(_drFrom[col.FromFeltNavn].ToString(), "(" + account_string + ") --- Finanskonto på modkonto finde ikke --- ", DateTime.Now);

                        }
                    }

                }

            }
            return _data_okay;
        }
        /// <summary>
        /// Returns to the first tab, enabling it and setting both SelectedTab and ActiveTab.
        /// Nothing happens if it is already selected.
        /// </summary>
        private void BtnGoToReconcile_Click(object sender, EventArgs e)
        {
            if (TcGrids.SelectedTab.Index != 0)
            {
                TcGrids.Tabs[0].Enabled = true;
                TcGrids.SelectedTab = TcGrids.Tabs[0];
                TcGrids.ActiveTab = TcGrids.Tabs[0];
            }
        }

        /// <summary>
        /// Copies the selected journal lines into new KasseKladde entities and saves them. Any
        /// exception closes the wait form and is passed to the error dialog, including a missing
        /// active row in CbJournal on the next line.
        /// </summary>
        private void BtnCreateJournal_Click(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn())
            {

                try
                {
                    decimal _sum_book_items = 0.00m;
                    string JournalName = Convert.ToString(CbJournal.ActiveRow.Cells["NummerSerieName"].Value);
                    // Without a configured journal id, nothing is written and an information box
                    // is shown instead.
                    if (_BankReconciliationSettings.JournalId > 0)
                    {
                        LandaroFinanceEntities context = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities"));

                        _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();

                        _runWaitForm.SetLoaderText("Loading.. [ Opretter kladdeposter ]..");
                        int count = 0;
                        int _bilags_nr = 0;
                        // Only lines with Selected set are written. The total passed to the
                        // progress counter is recounted on every iteration.
                        foreach (LedgerJournal_Line _lj_line in Insert_Items.Where(w => w.Selected))
                        {
                            count++;
                            wait_form.set_counter(count, Insert_Items.Where(w => w.Selected).Count(), ref _runWaitForm, "Opretter kladdelinje: ", "");
                            _sum_book_items += _lj_line.Belob;


                            object objJournalAccount = CbJournalAccount.Value;
                            object objBankAccount = CbBankAcounts.Value;

                            // Copies the line field by field. Fields of LedgerJournal_Line not
                            // listed here, such as Selected, do not reach the database.
                            KasseKladde _kk = new KasseKladde() { Dato = _lj_line.Dato,
                                DType = _lj_line.DType,
                                DKontoNr = _lj_line.DKontoNr,
                                Tekst = _lj_line.Tekst,
                                MomsKode = _lj_line.MomsKode,
                                MType = _lj_line.MType,
                                Belob = _lj_line.Belob,
                                Mkonto = _lj_line.Mkonto,
                                Dim = _lj_line.Dim,
                                BilagsNr = _lj_line.BilagsNr,
                                KladdeId = _lj_line.KladdeId,
                                Company = _lj_line.Company,
                                Kurs = _lj_line.Kurs,
                                Valuta = _lj_line.Valuta,
                                Moms = _lj_line.Moms,
                                Netto = _lj_line.Netto,
                                post_type = _lj_line.post_type,
                                due_date = _lj_line.due_date,
                                BelobRV = _lj_line.BelobRV,
                                NettoRV = _lj_line.NettoRV,
                                line_no = _lj_line.line_no,
                                tax_code = _lj_line.tax_code,
                                unique_guid_line = _lj_line.unique_guid_line
                            };

                            context.KasseKladde.Add(_kk);

                            // Every 500 added lines, the pending batch is saved and a fresh
                            // context replaces the old one, which keeps each context's tracked set
                            // small. For example, 1,250 selected lines save at 500 and 1,000, and
                            // the final save writes the last 250.
                            if (count % 500 == 0)
                            {
                                _runWaitForm.BringToFront();
                                _runWaitForm.SetLoaderText("Gemmer linjer...");
                                EF_Save.LandaroFinanceContext(context);
                                context = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities"));
                            }

                            _bilags_nr = _lj_line.BilagsNr;
                        }
                        // The closing save writes the remainder. When the count is an exact
                        // multiple of 500, this context holds no additions.
                        EF_Save.LandaroFinanceContext(context);

                        
                        _runWaitForm.SetLoaderText("Opret kladde. Succesfuldt..  [ 'ok' ]");

                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();

                        // The button stays disabled until BtnShowJounalLines rebuilds the list and
                        // enables it again.
                        BtnCreateJournal.Enabled = false;

                        tbFileName.Text = "";
                        GridJournal.DataSource = null;

                        if (TcGrids.SelectedTab.Index != 0)
                        {
                            TcGrids.Tabs[0].Enabled = true;
                            TcGrids.SelectedTab = TcGrids.Tabs[0];
                            TcGrids.ActiveTab = TcGrids.Tabs[0];

                        }

                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Kladdeposter oprettet", "De valgte linjer er oprettet i kassekladden.", "Bankafstemning", "Bankafstemning " + DateTime.Now.Date.ToString(), new Size(300, 200));

                    }
                    else
                        LandaroMessageBox.Show("Valg af kladde mangler!\neller\nmodkonto findes ikke", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception EX)
                {
                    // Batches already handed to EF_Save before a failure are not undone here. Only
                    // the wait form is cleaned up, and only if it still exists and is not
                    // disposed.
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();
                    }

                    Log_files.DebugErrorDialoge("", EX);
                }
            }
        }


        /// <summary>
        /// Refuses to build the journal list until a journal and a journal account are chosen,
        /// listing the label text of each missing field.
        /// </summary>
        private void BtnShowJounalLines_Click(object sender, EventArgs e)
        {
            List<string> MissingFelter = new List<string>();
            // int.Parse is outside any try block, so a null or non-numeric CbJournal value throws
            // here rather than being reported as missing.
            if (int.Parse(Convert.ToString(CbJournal.Value)) == 0)
                MissingFelter.Add(label4.Text);
            if (String.IsNullOrEmpty(Convert.ToString(CbJournalAccount.Value)))
                MissingFelter.Add(label18.Text);
            
            if (MissingFelter.Count > 0)
            {
                String recList = "";
                foreach (string f in MissingFelter)
                {
                    recList = recList + f + Environment.NewLine;

                }

                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Vis Kladdeposter", "Kan ikke vise Kladdeposter før der er valgt:" + Environment.NewLine + recList, "Bankafstemning", "Bankafstemning " + DateTime.Now.Date.ToString(), new Size(300, 200));

            }
            else
            {
                GridJournal.DataSource = null;
                // Both layout handlers and the row handler are removed before the ledger ones are
                // attached. Repeated clicks therefore never stack duplicate subscriptions, and
                // removing a handler that is not attached does nothing.
                GridJournal.InitializeLayout -= new InitializeLayoutEventHandler(GridJournal_InitializeLayout_File);
                GridJournal.InitializeLayout -= new InitializeLayoutEventHandler(GridJournal_InitializeLayout_Ledger);
                GridJournal.InitializeRow -= new InitializeRowEventHandler(GridJournal_InitializeRow);
                GridJournal.InitializeLayout += new InitializeLayoutEventHandler(GridJournal_InitializeLayout_Ledger);

                GridJournal.InitializeRow += new InitializeRowEventHandler(GridJournal_InitializeRow);
                BuildJournalLineList(true);
                BtnCreateJournal.Enabled = true;
            }
        }


        private void CbxChangeSign_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSignFileItemList();
        }

        /// <summary>
        /// The CheckedChanged handler is detached first, so reverting the checkbox below does not
        /// call this method again.
        /// </summary>
        private void ChangeSignFileItemList()
        {
            CbxChangeSign.CheckedChanged -= CbxChangeSign_CheckedChanged;

            // Signs are flipped only when no bank line is selected and none is reconciled.
            // Otherwise the checkbox is put back to its previous state and a popup explains why.
            if (SelectedFileItems.Count == 0 && !FileItemList.Where(w => w.Reconciled == true).Any())
                foreach (BankReconciliation_Line line in FileItemList)
                {
                    if (!line.Reconciled)
                        line.Belob = line.Belob * -1;
                }
            else
            {
                CbxChangeSign.Checked = !CbxChangeSign.Checked;
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Skift fortegn", "Det er ikke muligt at skift fortegn når der er afstemte bankposter eller bankposter valgt til afstemning", "Bankafstemning", "Bankafstemning " + DateTime.Now.Date.ToString(), new Size(300, 200));

            }

            // The grids are refreshed in both branches, and the handler is reattached only after
            // the checkbox has its final value.
            RefreshGrids();

            CbxChangeSign.CheckedChanged += CbxChangeSign_CheckedChanged;

        }

        /// <summary>
        /// Opens a date-range dialog that defaults to the start of last month through today, then
        /// selects exactly the lines inside the range and deselects all others.
        /// </summary>
        private void BtnSelectInPeriod_Click(object sender, EventArgs e)
        {
            SelectFromToDates tmp = new SelectFromToDates();

            tmp.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
            tmp.dtpListSlutDate.DateTime = DateTime.Today;

            tmp.cb_01.Visible = false;
            tmp.cb_01.Checked = false;
            tmp.cb_02.Visible = false;
            tmp.cb_02.Checked = false;
            tmp._thisMode = "thismonth";

            DateTime _FiscalYear_start;
            // If FromYear does not parse, the fiscal year start passed to the dialog is
            // DateTime.MinValue.
            DateTime.TryParse(GlobalVar.FromYear, out _FiscalYear_start);
            tmp.ThisFiscalYear_start = _FiscalYear_start;


            DialogResult _DR = tmp.ShowDialog();
            if (_DR == DialogResult.OK)
            {
                foreach (LedgerJournal_Line _line in Insert_Items)
                {
                    // Both bounds are inclusive but are date-only, so a Dato carrying a time of
                    // day on the end date falls outside the range. Cancelling leaves the selection
                    // unchanged, but the grids still refresh.
                    if (_line.Dato >= tmp.dtpListStartDate.DateTime.Date && _line.Dato <= tmp.dtpListSlutDate.DateTime.Date)
                        _line.Selected = true;
                    else
                        _line.Selected = false;
                }
            }

            RefreshGrids();

        }

        /// <summary>
        /// Selects every line in Insert_Items, so the next journal creation writes all of them.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (LedgerJournal_Line _line in Insert_Items)
            {
                _line.Selected = true;
            }

            RefreshGrids();
        }

        /// <summary>
        /// Clears every selection, so creating the journal afterwards adds no lines.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (LedgerJournal_Line _line in Insert_Items)
            {
                _line.Selected = false;
            }
            RefreshGrids();
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then defers to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
