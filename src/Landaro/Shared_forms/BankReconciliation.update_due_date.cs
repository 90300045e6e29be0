/*
 * Supports the bank reconciliation form by preparing journal lines and posting them to the cash
 * journal. Helpers work out a line's due date and tax code, build a default finance line, and
 * check imported rows against AccountList. Button handlers rebuild the journal grid, flip the sign
 * of bank file amounts and set the Selected flag on Insert_Items by period or for all lines.
 * BtnCreateJournal_Click copies the selected Insert_Items into KasseKladde entities and saves them
 * in batches. The code shares the form's lists (CustomerList, SupplierList, PaymentTermsList,
 * AccountList, Insert_Items, FileItemList, SelectedFileItems), and most handlers end with
 * RefreshGrids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Parameters;
using Landaro.DAL.LedgerJournal_ClassLibrary;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms
{
    public partial class BankReconciliation : Form
    {
        /// <summary>
        /// Chooses a due date by post type. For invoices and credit notes it finds the customer or
        /// supplier by account number, takes its Betalingskode, parses it to an int, finds the
        /// payment term with that id and passes the term's Nr and the line date to GetdueDate. If
        /// any step finds nothing, the line date is used. Deposit, payout and empty types use the
        /// line date, and finance uses today.
        /// </summary>
        private DateTime update_due_date(LedgerJournal_Line _item)
        {

            // This stays DateTime.MinValue for a null item or an unlisted post type, so callers
            // can receive 01-01-0001.
            DateTime _due_date = new DateTime();
            if (_item!=null)
            {
                if (_item.post_type=="invoice" || _item.post_type=="credit note")
                {
                    string _DType= _item.DType;
                    string account_no = _item.DKontoNr;
                    string payment_id_str = "";
                    // A DType other than Debitor or Kreditor leaves the payment code empty, so the
                    // line date is kept.
                    if (_DType == "Debitor")
                    {
                        // An account number that is not in the list gives an empty payment code.
                        payment_id_str = Convert.ToString(CustomerList.Where(w => w.DebitorNr == account_no).FirstOrDefault()?.Betalingskode);
                    }
                    else if (_DType == "Kreditor")
                    {
                        payment_id_str = Convert.ToString(SupplierList.Where(w => w.KreditorNr == account_no).FirstOrDefault()?.Betalingskode);
                    }
                    // The line date is the fallback whenever the payment term lookup below finds
                    // nothing.
                    _due_date = _item.Dato;
                    if (!string.IsNullOrEmpty(payment_id_str))
                     {
                        int payment_id = 0;
                        // A code that does not parse leaves payment_id at 0, so the search then
                        // looks for a term with id 0; "14" parses to 14.
                        int.TryParse(payment_id_str, out payment_id);
                        BETALBET _payment_term = PaymentTermsList.Where(w => w.id == payment_id).FirstOrDefault();
                        if (_payment_term != null)
                        {
                            // The term's Nr, not its id, is what GetdueDate receives.
                            _due_date = GlobalFunctionsFunc.GetdueDate(_payment_term.Nr, _item.Dato);
                        }
                    }

                }
                else if (_item.post_type == "deposit" || _item.post_type == "payout" || _item.post_type == "")
                {
                    _due_date = _item.Dato;
                }
                else if (_item.post_type == "finance")
                {
                    // Finance lines ignore Dato and are always due today.
                    _due_date = DateTime.Now.Date;
                }
            }
            return _due_date;
        }

        /// <summary>
        /// Returns the tax code of the account in AccountList whose number matches _no, or the
        /// default no-VAT code when no account matches. If the account's tax_code does not parse as
        /// an int, TryParse sets the result to 0, so 0 is returned instead of the default.
        /// </summary>
        private int get_line_TAX_code(string _type, string _no)
        {

            int _tax_code = Landaro.Parameters.finance_settings.default_no_vat;

            // Any exception during the lookup is swallowed, and whatever _tax_code holds at that
            // moment is returned.
            try
            {
                int AccountNo;
                // A non-numeric _no parses to 0, so the lookup then searches for account 0.
                int.TryParse(_no, out AccountNo);
                FinansKonti _account = AccountList.Where(w => w.account_no == AccountNo).FirstOrDefault();
                if (_account!=null)
                {
                    int.TryParse(Convert.ToString( _account.tax_code), out _tax_code);
                }
        
            }
            catch 
            {
            }
            return _tax_code;
        }

        /// <summary>
        /// Builds a new finance line for the active company and the journal in kk_settings. It is
        /// dated today, posts from the selected journal account to the selected bank account, and
        /// uses the standard currency and the default no-VAT code. Amount and voucher number keep
        /// their type defaults.
        /// </summary>
        private LedgerJournal_Line set_insert_default()
        {
            LedgerJournal_Line _item = new LedgerJournal_Line
            {
                Company = GlobalVar.ActiveId
                    , KladdeId = kk_settings.Id
                    , Dato = DateTime.Now.Date
                    , DType = "Finans"
            };
            var JournalAccount = CbJournalAccount.Value;
            _item.DKontoNr = Convert.ToString(JournalAccount);
            _item.Tekst = "";
            _item.MType = "Finans";
            var BankAccount = CbBankAcounts.Value;
            _item.Mkonto = Convert.ToString(BankAccount);
            _item.Dim = "";
            _item.Valuta = GlobalVar.ActiveStdValuta;
            _item.Kurs = 100;
            // Post type "finance" makes update_due_date give this line today's date.
            _item.post_type = "finance";
            _item.line_note = "";
            _item.tax_code = finance_settings.default_no_vat;
            return _item;
        }
        /// <summary>
        /// Checks the active column mappings that target DKontoNr or Mkonto: each source value must
        /// parse to an account number found in AccountList. Each failure logs the value, a message
        /// and the time to _dtNotValFileLines and makes the result false. Checking goes on after a
        /// failure, so one row can log two errors. Returns true when no mapping is checked.
        /// </summary>
        private bool val_import_data(DataRow _drFrom, List<ColumnSettings> SettingCollumn)
        {
            bool validate = true;
            foreach (ColumnSettings _item in SettingCollumn)
            {
                string ToColumn = _item.ToFeltNavn;
                bool Active = _item.DataToColoumn;
                if (ToColumn != "" & Active)
                {
                    var a = _drFrom[_item.FromFeltNavn].ToString();
                    // Both sides are lower-cased, so the target column name matches regardless of
                    // case.
                    if (ToColumn.ToLower() == "DKontoNr".ToLower())
                    {
                        
                        int AccountNo;
                        var _account_no = _drFrom[_item.FromFeltNavn];
                        // A non-numeric value parses to 0 and passes only if account 0 exists.
                        int.TryParse(Convert.ToString(_account_no), out AccountNo);
                        if (AccountList.Where(w => w.account_no == AccountNo).Count()==0)
                        {
                            validate = false;
                            _dtNotValFileLines.Rows.Add(new Object[] { _drFrom[_item.FromFeltNavn].ToString(), "(" + _account_no + ") --- Finanskonto på konto finde ikke --- ", System.DateTime.Now });
                        }
                    }
                    else if (ToColumn.ToLower() == "Mkonto".ToLower())
                    {
                        int AccountNo;
                        var _account_no = _drFrom[_item.FromFeltNavn];
                        int.TryParse(Convert.ToString(_account_no), out AccountNo);
                        if (AccountList.Where(w => w.account_no == AccountNo).Count() == 0)
                        {
                            validate = false;
                            _dtNotValFileLines.Rows.Add(new Object[] { _drFrom[_item.FromFeltNavn].ToString(), "(" + _account_no + ") --- Finanskonto på modkonto finde ikke --- ", System.DateTime.Now });
                        }
                    }
                }
            }

            return validate;
        }

        /// <summary>
        /// Returns to the first tab. The tab is enabled before it is made selected and active.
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
        /// Runs only when _BankReconciliationSettings.JournalId is above 0. Each selected
        /// Insert_Items line is copied field by field into a new KasseKladde and added to the
        /// context, with a wait form showing progress. Afterwards the button is disabled, the file
        /// name and journal grid are cleared, the first tab is shown and a popup confirms. Any
        /// exception closes the wait form and shows its message.
        /// </summary>
        private void BtnCreateJournal_Click(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn())
            {
                try
                {
                    decimal Saldo = 0.0m;

                    // With no active journal row, kk_row is null, the cell read throws and the
                    // catch below reports it.
                    UltraGridRow kk_row = CbJournal.ActiveRow;
                    string sNummerSerieName = Convert.ToString(kk_row.Cells["NummerSerieName"].Value);
                    if (_BankReconciliationSettings.JournalId>0)
                    {
                        LandaroFinanceEntities _arkafinEntites = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities"));
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Loading.. [ Opretter kladdeposter ]..");


                        int counter = 0;

                        // This is a deferred LINQ query, so the Count() inside the loop re-runs
                        // the filter over Insert_Items on each line.
                        IEnumerable<LedgerJournal_Line> _selected_fileitemlist = Insert_Items.Where(w => w.Selected == true);

                        foreach (LedgerJournal_Line _item in _selected_fileitemlist)
                        {
                            counter ++;
                            wait_form.set_counter(counter,_selected_fileitemlist.Count(), ref _runWaitForm, "Opretter kladdelinje: ");

                            Saldo = Saldo + _item.Belob;

                            var _JournalAccount = CbJournalAccount.Value;
                            var _BankAccount = CbBankAcounts.Value;
                           
                            // Selected is not copied, and due_date is taken as already computed on
                            // the line.
                            KasseKladde _Tar = new KasseKladde
                            {
                                Dato = _item.Dato
                                , DType = _item.DType
                                , DKontoNr = _item.DKontoNr
                                , Tekst = _item.Tekst
                                , MomsKode = _item.MomsKode
                                , MType = _item.MType
                                , Belob = _item.Belob
                                , Mkonto = _item.Mkonto
                                , Dim = _item.Dim
                                , BilagsNr = _item.BilagsNr
                                , KladdeId = _item.KladdeId
                                , Company = _item.Company
                                , Kurs = _item.Kurs
                                , Valuta = _item.Valuta
                                , Moms = _item.Moms
                                , Netto = _item.Netto
                                , post_type = _item.post_type
                                , due_date = _item.due_date
                                , BelobRV = _item.BelobRV
                                , NettoRV = _item.NettoRV
                                , line_no = _item.line_no
                                , tax_code = _item.tax_code
                                , unique_guid_line = _item.unique_guid_line
                            };

                            _arkafinEntites.KasseKladde.Add(_Tar);

                            // Example: with 1,200 selected lines, saves happen at 500 and 1,000,
                            // and the final save writes the last 200. A fresh context after each
                            // save keeps the number of tracked entities bounded.
                            if (counter % 500 == 0)
                            {
                                _runWaitForm.BringToFront();
                                _runWaitForm.SetLoaderText("Gemmer linjer...");

                                // Batches saved here stay saved if a later line throws, because
                                // the catch does not undo them.
                                EF_Save.LandaroFinanceContext(_arkafinEntites);
                                _arkafinEntites = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities"));
                            }

                            string bilagsnr = Convert.ToString(_item.BilagsNr);
                        }
                        // This saves the remaining lines; when the count is a multiple of 500 the
                        // new context is empty.
                        EF_Save.LandaroFinanceContext(_arkafinEntites);


                        _runWaitForm.SetLoaderText("Opret kladde. Succesfuldt..  [ 'ok' ]");
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // Lines cannot be posted again until BtnShowJounalLines_Click rebuilds the
                        // list and re-enables this button.
                        BtnCreateJournal.Enabled = false;
                        tbFileName.Text = "";
                        GridJournal.DataSource = null;

                        if (TcGrids.SelectedTab.Index != 0)
                        {
                            TcGrids.Tabs[0].Enabled = true;
                            TcGrids.SelectedTab = TcGrids.Tabs[0];
                            TcGrids.ActiveTab = TcGrids.Tabs[0];
                        }

                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Kladdeposter oprettet", "De valgte linjer er oprettet i kassekladden."
                            , "Bankafstemning", "Bankafstemning " + DateTime.Now.Date.ToString(), new Size(300, 200));
                        

                    }
                    else
                    {
                        // Shown when JournalId is 0 or less.
                        LandaroMessageBox.Show("Valg af kladde mangler!\neller\nmodkonto findes ikke", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
                catch (Exception ex)
                {
                    // The null-conditional handles an exception raised before any wait form was
                    // assigned.
                    _runWaitForm?.Dispose();
                    LandaroMessageBox.Show(ex.Message, "Bankafstemning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Requires a journal and a journal account. Any missing fields are listed by their label
        /// texts in a popup. Otherwise the grid is unbound, the ledger layout and row handlers
        /// replace whatever was attached, BuildJournalLineList(true) fills it, and posting is
        /// enabled.
        /// </summary>
        private void BtnShowJounalLines_Click(object sender, EventArgs e)
        {

            List<string> _missing_fields = new List<string>();
            int _journal_id;
            // An empty or non-numeric value parses to 0 and is reported as a missing journal.
            int.TryParse(Convert.ToString(CbJournal.Value), out _journal_id);
            if (_journal_id == 0) { _missing_fields.Add(label4.Text); }
            if (string.IsNullOrEmpty(Convert.ToString(CbJournalAccount.Value))) { _missing_fields.Add(label18.Text); }

            if (_missing_fields.Count > 0)
            {
                string _missing_fields_str = "";
                foreach (string item in _missing_fields)
                {
                    _missing_fields_str = _missing_fields_str + item + Environment.NewLine;
                }

                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Vis Kladdeposter", "Kan ikke vise Kladdeposter før der er valgt:" + Environment.NewLine + _missing_fields_str
                    , "Bankafstemning", "Bankafstemning " + DateTime.Now.Date.ToString(), new Size(300, 200));
            }
            else
            {
                GridJournal.DataSource = null;

                // Removing both layout handlers and the row handler before adding leaves each
                // attached once, even after repeated clicks. Removing a handler that is not
                // attached does nothing.
                GridJournal.InitializeLayout -= new InitializeLayoutEventHandler(GridJournal_InitializeLayout_File);
                GridJournal.InitializeLayout -= new InitializeLayoutEventHandler(GridJournal_InitializeLayout_Ledger);
                GridJournal.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridJournal_InitializeRow);

                GridJournal.InitializeLayout += new InitializeLayoutEventHandler(GridJournal_InitializeLayout_Ledger);
                GridJournal.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridJournal_InitializeRow);

                BuildJournalLineList(true);

                BtnCreateJournal.Enabled = true;
            }

        }

        private void CbxChangeSign_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSignFileItemList();
        }

        /// <summary>
        /// Negates the amount of every bank file line, but only when no line is selected for
        /// reconciliation and none is reconciled. Otherwise it reverts the checkbox and explains
        /// why. The CheckedChanged handler is detached for the whole run, so setting Checked here
        /// does not call this method again.
        /// </summary>
        private void ChangeSignFileItemList()
        {
            CbxChangeSign.CheckedChanged -= new EventHandler(CbxChangeSign_CheckedChanged);

            if (SelectedFileItems.Count == 0 && FileItemList.Where(w => w.Reconciled == true).Any() == false)
            {
                foreach (BankReconciliation_Line _local_item in FileItemList)
                {
                    if (_local_item.Reconciled == false)
                    {
                        // Example: -250.00 becomes 250.00, and a second toggle restores -250.00.
                        _local_item.Belob = _local_item.Belob * -1;
                    }
                }
            }
            else
            {
                // Reverting the box keeps it matching the unchanged amounts; the detached handler
                // prevents a second pass.
                CbxChangeSign.Checked = !CbxChangeSign.Checked;
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Skift fortegn", "Det er ikke muligt at skift fortegn når der er afstemte bankposter eller bankposter valgt til afstemning"
                                        , "Bankafstemning", "Bankafstemning " + DateTime.Now.Date.ToString(), new Size(300, 200));
            }

            // RefreshGrids runs on both branches, so the grids show the current amounts.
            RefreshGrids();


            CbxChangeSign.CheckedChanged += new EventHandler(CbxChangeSign_CheckedChanged);
        }

        /// <summary>
        /// Opens a date range dialog that defaults to the start of last month through today. It
        /// hides the dialog's two checkboxes and passes the fiscal year start, which is MinValue if
        /// GlobalVar.FromYear does not parse. On OK, lines dated within the inclusive range are
        /// selected and all others are deselected. The grids refresh even when the dialog is
        /// cancelled.
        /// </summary>
        private void BtnSelectInPeriod_Click(object sender, EventArgs e)
        {
            SelectFromToDates _frmDates = new SelectFromToDates();

            _frmDates.dtpListStartDate.DateTime = (DateTime)DatesClass.GetStartOfLastMonth();
            _frmDates.dtpListSlutDate.DateTime = DateTime.Today;

            _frmDates.cb_01.Visible = false; _frmDates.cb_01.Checked = false;
            _frmDates.cb_02.Visible = false; _frmDates.cb_02.Checked = false;

            _frmDates._thisMode = "thismonth";
            DateTime FiscalYear_start = new DateTime();
            DateTime.TryParse(GlobalVar.FromYear, out FiscalYear_start);
            _frmDates.ThisFiscalYear_start = FiscalYear_start;

            if (_frmDates.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (LedgerJournal_Line item in Insert_Items)
                {
                    // The bounds are midnight dates, so a Dato carrying a time of day on the end
                    // date falls after the bound and is deselected.
                    if (item.Dato >= _frmDates.dtpListStartDate.DateTime.Date && item.Dato <= _frmDates.dtpListSlutDate.DateTime.Date)
                    {
                        item.Selected = true;
                    }
                    else
                    {
                        item.Selected = false;
                    }
                }
            }
            RefreshGrids();
        }

        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {

            // Marks every line in Insert_Items for posting, regardless of date.
            foreach (LedgerJournal_Line item in Insert_Items)
            {
                item.Selected = true;
            }

            RefreshGrids();
       
        }

        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            // Clears the posting mark on every line in Insert_Items.
            foreach (LedgerJournal_Line item in Insert_Items)
            {
                item.Selected = false;
            }

            RefreshGrids();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is null when the form has none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
