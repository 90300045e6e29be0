/*
 * Part of the journal-entry form: it spreads one journal line over several monthly lines, lays out
 * the account, customer, creditor, currency and dimension dropdowns, and reacts to post type
 * changes. Accrual_Click reads the active row, asks the user for start month, duration, offset
 * account and debit/credit through a prompt dialog, then fills the grid's template add row once
 * per month and commits each line through line_update and cancel_update_addrow. The
 * InitializeLayout handlers hide every column of a dropdown band and then show a fixed set in
 * order, chosen by the active row's DType. Most handlers act on the shared grid's ActiveRow, so
 * they do nothing when no row is active.
 */
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Utilities = Landaro.Utilities;
namespace NorraRix
{
    public partial class JournalEntry2023 : Form
    {

        /// <summary>
        /// Builds the accrual lines for the active row; any exception anywhere in the method is
        /// caught and logged instead of reaching the user.
        /// </summary>
        private void Accrual_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ActiveRow != null)
                {
                    // Kept in a local because ActiveRow is moved to the template add row for each
                    // new line, and the source values must still be read from this row afterwards.
                    UltraGridRow _SelectedRow = grid.ActiveRow;
                    Prompt_Journal_accrual pja2 = new Prompt_Journal_accrual();
                    DateTime startMonth;
                    // TryParse leaves startMonth at DateTime.MinValue when the cell is empty or
                    // not a date; the numeric TryParse calls below likewise fall back to 0.
                    DateTime.TryParse(Convert.ToString(grid.ActiveRow.Cells["Dato"].Value), out startMonth);
                    pja2.CbStartMonth.DateTime = startMonth;

                    decimal momsBeloeb;
                    decimal.TryParse(Convert.ToString(grid.ActiveRow.Cells["Moms"].Value), out momsBeloeb);

                    decimal regnskabsBeloeb;
                    decimal.TryParse(Convert.ToString(grid.ActiveRow.Cells["Belob"].Value), out regnskabsBeloeb);

                    // Debit/credit is only a default for the dialog, taken from the sign of the
                    // amount without VAT; e.g. Belob -500 and Moms -100 give -400, so "C" is
                    // preselected. The user may change it before pressing OK.
                    decimal remain = regnskabsBeloeb - momsBeloeb;
                    if (remain < 0) pja2.RbDebitCredit.Value = "C";
                    else pja2.RbDebitCredit.Value = "D";

                    // From here remain is only a size; the sign of the new lines comes from the
                    // debit/credit choice.
                    remain = Math.Abs(remain);

                    DialogResult dialogResult = pja2.ShowDialog();
                    if (dialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        int mktonr;
                        // The row's own account becomes Mkonto on each new line, while the
                        // dialog's offset account goes into DKontoNr, so the accrual lines post
                        // the opposite way round from the source line.
                        int.TryParse(Convert.ToString(grid.ActiveRow.Cells["DKontoNr"].Value), out mktonr);

                        int bilags_nr;
                        int.TryParse(Convert.ToString(grid.ActiveRow.Cells["BilagsNr"].Value), out bilags_nr);

                        int line_no;
                        // The new lines are numbered upward from the source line's number, one per
                        // month.
                        int.TryParse(Convert.ToString(grid.ActiveRow.Cells["line_no"].Value), out line_no);

                        DateTime accrual_start_month = pja2.CbStartMonth.DateTime;
                        int accrual_duration;
                        int.TryParse(Convert.ToString(pja2.TbxDuration.Value), out accrual_duration);
                        int offset_acount;
                        int.TryParse(Convert.ToString(pja2.CbOffsetAccount.Value), out offset_acount);

                        // The VAT code is taken from the offset account, not from the source line,
                        // and is then looked up in the in-memory list for the active company.
                        int TaxCode = get_line_TAX_code("Finans", offset_acount.ToString());
                        Landaro.Utilities.EF.tax_code vatCode = new Landaro.Utilities.EF.tax_code();
                        vatCode = Landaro.Functions.InMemoryLists.VatCodes().Where(x => x.Company == Landaro.Utilities.GlobalVar.ActiveId && x.id == TaxCode).FirstOrDefault();

                        decimal _total_amount = 0;
                        decimal dbl_var;
                        decimal.TryParse(Convert.ToString(vatCode.vat_rate), out dbl_var);
                        // Three cases: with a zero rate the amount without VAT is spread; with a
                        // rate but no VAT on the source line the amount is grossed up, e.g. 1000
                        // at rate 25 gives 1000 * 125 / 100 = 1250; with both a rate and VAT on
                        // the line the booked amount is spread unchanged.
                        if (vatCode.vat_rate == 0)
                            _total_amount = remain;
                        else
                        {
                            if (vatCode.vat_rate != 0 && momsBeloeb == 0)
                                _total_amount = regnskabsBeloeb * ((100 + dbl_var) / 100);
                            else
                                _total_amount = regnskabsBeloeb;

                        }

                        string debit_credit = Convert.ToString(pja2.RbDebitCredit.Value);
                        // Each monthly amount is the total divided by the duration, rounded to two
                        // decimals with halves away from zero and made positive; e.g. 1250 over 12
                        // gives 104.17.
                        decimal accrual_amount = Math.Abs(Math.Round(_total_amount / accrual_duration, 2, MidpointRounding.AwayFromZero));
                        // Remainder left by rounding; it is added to the last generated line so
                        // the lines sum to the size of _total_amount. It can be negative, e.g. 200
                        // over 3 gives 66.67 each and a remainder of -0.01.
                        decimal remain_amount = Math.Abs(_total_amount) - accrual_amount * accrual_duration;

                        // A pending new row is cancelled first so its half-entered values do not
                        // mix with the generated lines.
                        if (grid.ActiveRow.IsAddRow)
                            cancel_update_addrow("CancelUpdate");
                        if (grid.Rows.Count > 0)
                        {
                            // Month counter; it also marks the last iteration, which takes the
                            // rounding remainder.
                            int i = 0;
                            // The cell-update handler is detached while lines are filled in
                            // programmatically and attached again after the loop, and the wait
                            // form is closed, also when the loop throws.
                            this.grid.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_AfterCellUpdate);
                            this._runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                            this._runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Periodisering. [ Opretterlinjer]..");
                            // Grows by one dot per generated line so the wait form shows progress.
                            string c0 = "";
                            try
                            {
                            // A do-while, so the body runs at least once even if the duration read
                            // from the dialog is below one.
                            do
                            {
                                c0 = c0 + ".";
                                _runWaitForm.SetLoaderText("Periodisering." + c0);
                                performance.use_stopwatch = false;
                                performance.stopwatch("Accrual_Click loop [ 0 ]", true, true);
                                // Each line is entered through the template add row, which makes
                                // the grid create a new row for it.
                                grid.ActiveRow = this.grid.Rows.TemplateAddRow;

                                if (grid.ActiveRow != null)
                                {
                                    // Month i after the start, so the dates run start, start + 1
                                    // month, and so on up to duration - 1 months.
                                    DateTime tmpStartMonth = accrual_start_month.AddMonths(i);
                                    grid.ActiveRow.Cells["Company"].Value = _SelectedRow.Cells["Company"].Value;
                                    grid.ActiveRow.Cells["KladdeId"].Value = _SelectedRow.Cells["KladdeId"].Value;
                                    // Pre-increment: the first generated line gets the source
                                    // line's number plus one.
                                    grid.ActiveRow.Cells["line_no"].Value = ++line_no;
                                    performance.stopwatch("Accrual_Click loop [ 1 ]", false, true);
                                    grid.ActiveRow.Cells["Dato"].Value = tmpStartMonth;
                                    grid.ActiveRow.Cells["BilagsNr"].Value = bilags_nr;
                                    grid.ActiveRow.Cells["Eksternt_BilagsNr"].Value = _SelectedRow.Cells["Eksternt_BilagsNr"].Value;
                                    grid.ActiveRow.Cells["DType"].Value = _SelectedRow.Cells["DType"].Value;
                                    grid.ActiveRow.Cells["DKontoNr"].Value = offset_acount;
                                    grid.ActiveRow.Cells["Tekst"].Value = _SelectedRow.Cells["Tekst"].Value;
                                    performance.stopwatch("Accrual_Click loop [ 2 ]", false, true);
                                    // Dimension and project fields are copied only when those
                                    // features are on, as the columns are not used otherwise.
                                    if (LicenseUtils.Dimensions)
                                        grid.ActiveRow.Cells["Dim"].Value = _SelectedRow.Cells["Dim"].Value;
                                    if (kk_settings.project)
                                    {
                                        grid.ActiveRow.Cells["proj_hvd_id"].Value = _SelectedRow.Cells["proj_hvd_id"].Value;
                                        grid.ActiveRow.Cells["art_id"].Value = _SelectedRow.Cells["art_id"].Value;
                                        grid.ActiveRow.Cells["employee_id"].Value = _SelectedRow.Cells["employee_id"].Value;
                                    }
                                    performance.stopwatch("Accrual_Click loop [ 3 ]", false, true);
                                    // Only on the last month is the remainder added; e.g. 104.17 *
                                    // 12 = 1250.04 leaves -0.04, so the twelfth line becomes
                                    // 104.13 and the twelve lines sum to 1250.
                                    if (remain_amount != 0 && i == accrual_duration - 1)
                                    {
                                        accrual_amount = accrual_amount + remain_amount;
                                    }

                                    // In debit/credit mode the amount goes into one of the two
                                    // columns and the other is cleared to DBNull, so a line never
                                    // carries both.
                                    if (GlobalVar.UseDebitCredit)
                                    {
                                        if (debit_credit.ToUpper() == "D")
                                        {
                                            grid.ActiveRow.Cells["BelobDebit"].Value = accrual_amount;
                                            grid.ActiveRow.Cells["BelobKredit"].Value = DBNull.Value;
                                        }
                                        else if (debit_credit.ToUpper() == "C")
                                        {
                                            grid.ActiveRow.Cells["BelobDebit"].Value = DBNull.Value;
                                            grid.ActiveRow.Cells["BelobKredit"].Value = accrual_amount;
                                        }
                                    }
                                    performance.stopwatch("Accrual_Click loop [ 4 ]", false, true);
                                    // Belob is always set as well, positive for debit and negated
                                    // for credit, so it matches the debit/credit columns.
                                    if (debit_credit.ToUpper() == "D")
                                        grid.ActiveRow.Cells["Belob"].Value = accrual_amount;
                                    else if (debit_credit.ToUpper() == "C")
                                        grid.ActiveRow.Cells["Belob"].Value = accrual_amount * -1;
                                    performance.stopwatch("Accrual_Click loop [ 5 ]", false, true);
                                    grid.ActiveRow.Cells["post_type"].Value = _SelectedRow.Cells["post_type"].Value;
                                    grid.ActiveRow.Cells["tax_code"].Value = vatCode.id;
                                    grid.ActiveRow.Cells["Mkonto"].Value = mktonr;
                                    grid.ActiveRow.Cells["MType"].Value = "Finans";
                                    performance.stopwatch("Accrual_Click loop [ 6 ]", false, true);
                                    // line_update runs with the "grid" approach before the commit,
                                    // so the row's derived values are filled in before it is
                                    // stored.
                                    line_update(grid.ActiveRow, upd_line_approach.post_type, "grid");
                                    performance.stopwatch("Accrual_Click loop [ 7 ]", false, true);
                                    // Commits the row; cancel_update_addrow only updates it when
                                    // the row_update flag is set.
                                    cancel_update_addrow("Update");
                                    performance.stopwatch("Accrual_Click loop [ 8 ]", false, true);
                                }
                                i = i + 1;
                            }
                            while (i < accrual_duration);
                            // Leaves the cursor on the empty add row once all lines are created.
                            grid.ActiveRow = this.grid.Rows.TemplateAddRow;
                            _runWaitForm.SetLoaderText("Periodisering [ Færdig ]", 200);
                            }
                            finally
                            {
                                this.grid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_AfterCellUpdate);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp passed to the logger has slashes and spaces turned into
                // underscores and colons removed, which keeps it usable as part of a file name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry2023.cs Accrual_Click (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Runs the account search on the form's UI thread through Invoke; any exception from it is
        /// caught and discarded.
        /// </summary>
        private void Account_assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    LineSearch.MethodInvoker_code(Account_LineSearch, Landaro.Utilities.AutoCompleteColumn.Account_no);

                }));
            }
            catch (Exception ex)
            {
                string TryError = ex.Message;
            }
        }
        /// <summary>
        /// Same as the account handler but for the offset account search column.
        /// </summary>
        private void OffsetAccount_assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    LineSearch.MethodInvoker_code(OffsetAccount_LineSearch, Landaro.Utilities.AutoCompleteColumn.OffsetAccount_no);

                }));
            }
            catch (Exception ex)
            {
                string TryError = ex.Message;
            }
        }
        /// <summary>
        /// Chooses the dropdown layout from the active row's DType, compared in lower case; other
        /// DType values, or no active row or cell, leave the layout as it is.
        /// </summary>
        private void CbAccountOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (grid.ActiveRow != null && grid.ActiveCell != null)
            {
                switch (grid.ActiveRow.Cells["DType"].Text.ToLower())
                {
                    case "finans":
                        FinancialOnLines_InitializeLayout(e);
                        break;
                    case "debitor":
                        CustomersOnLines_InitializeLayout(e);
                        break;
                    case "kreditor":
                        CreditorsOnLines_InitializeLayout(e);
                        break;
                }
            }
        }
        /// <summary>
        /// Lays out the financial account dropdown: every column is hidden and kept out of the
        /// column chooser, then account number, name and account type are shown in that order.
        /// </summary>
        private void FinancialOnLines_InitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            int visPos = 0;

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // Each column is also passed to GridFilter.@default as it is hidden.
            for (int i = 0; i <= band.Columns.Count - 1; ++i)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            // visPos starts at 0 and is raised before each shown column, so the visible positions
            // are 1, 2 and 3.
            visPos++;
            band.Columns["account_no"].Header.Caption = "Konto";
            band.Columns["account_no"].Width = 80;
            band.Columns["account_no"].Header.VisiblePosition = visPos;
            band.Columns["account_no"].Hidden = false;
            band.Columns["account_no"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Match;
            band.Columns["account_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            visPos++;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 350;
            band.Columns["Beskrivelse"].Header.VisiblePosition = visPos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Match;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            visPos++;
            band.Columns["KontoType"].Header.Caption = "Konto type";
            band.Columns["KontoType"].Width = 100;
            band.Columns["KontoType"].Header.VisiblePosition = visPos;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Match;
            band.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }
        /// <summary>
        /// Same pattern for customers, but the four listed columns stay available in the column
        /// chooser so the user can show them again.
        /// </summary>
        private void CustomersOnLines_InitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            int visPos = 0;

            string[] systemColumns = { "DebitorNr", "Navn", "SECVR", "DebitorNr_02" };
            for (int i = 0; i <= band.Columns.Count - 1; ++i)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Key.Equals is used as the predicate, so the match is an exact, case-sensitive
                // comparison of the column key.
                if (systemColumns.Any(band.Columns[i].Key.Equals)) band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            visPos++;
            band.Columns["DebitorNr"].Width = 100;
            band.Columns["DebitorNr"].Header.VisiblePosition = visPos;
            band.Columns["DebitorNr"].Hidden = false;
            band.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visPos++;
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = visPos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visPos++;
            band.Columns["SECVR"].Width = 100;
            band.Columns["SECVR"].Header.VisiblePosition = visPos;
            band.Columns["SECVR"].Hidden = false;
            band.Columns["SECVR"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visPos++;
            band.Columns["DebitorNr_02"].Width = 100;
            band.Columns["DebitorNr_02"].Header.VisiblePosition = visPos;
            band.Columns["DebitorNr_02"].Hidden = false;
            band.Columns["DebitorNr_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            band.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            band.Columns["Navn"].Header.Caption = "DebitorNavn";
            band.Columns["SECVR"].Header.Caption = "CVR-Nr";
            band.Columns["DebitorNr_02"].Header.Caption = "Sekundær Nr";
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }
        /// <summary>
        /// Creditor version of the layout, with three visible columns and the same column chooser
        /// rule.
        /// </summary>
        private void CreditorsOnLines_InitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            int visPos = 0;

            string[] systemColumns = { "KreditorNr", "Navn", "SECVR" };
            for (int i = 0; i <= band.Columns.Count - 1; ++i)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                if (systemColumns.Any(band.Columns[i].Key.Equals)) band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            visPos++;
            band.Columns["KreditorNr"].Width = 100;
            band.Columns["KreditorNr"].Header.VisiblePosition = visPos;
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visPos++;
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = visPos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visPos++;
            band.Columns["SECVR"].Width = 100;
            band.Columns["SECVR"].Header.VisiblePosition = visPos;
            band.Columns["SECVR"].Hidden = false;
            band.Columns["SECVR"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            band.Columns["KreditorNr"].Header.Caption = "KreditorNr.";
            band.Columns["Navn"].Header.Caption = "KreditorNavn";
            band.Columns["SECVR"].Header.Caption = "CVR-Nr";
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }
        /// <summary>
        /// The offset account is always a financial account, so the financial layout is used
        /// whatever the row's DType.
        /// </summary>
        private void CbOffsetAccountOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (grid.ActiveRow != null && grid.ActiveCell != null)
                FinancialOnLines_InitializeLayout(e);
        }

        /// <summary>
        /// "Update" commits the active row only when row_update is set; "CancelUpdate" cancels the
        /// pending edit on the KasseKladde table through the binding source; any other string does
        /// nothing.
        /// </summary>
        private void cancel_update_addrow(string action)
        {
            switch (action)
            {
                case "Update":
                    if (row_update) grid.ActiveRow.Update();
                    break;
                case "CancelUpdate":
                    // The cancel only runs when a row is active, so calling this with no active
                    // row is harmless.
                    if (grid.ActiveRow != null)
                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsKladdeLinjer, _dsKasseKladde, "KasseKladde", 1, true, "id");

                    break;
            }
        }

        /// <summary>
        /// Shows only currency and rate in the currency dropdown; both columns are set to
        /// Activation.Disabled so their cells cannot be edited from the dropdown.
        /// </summary>
        private void cbValuta_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int visPos = 0;
            cbValuta.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbValuta.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; ++i)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            visPos++;
            band.Columns["Valuta"].Header.Caption = "Valuta";
            band.Columns["Valuta"].Width = 50;
            band.Columns["Valuta"].Header.VisiblePosition = visPos;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Valuta"].CellActivation = Activation.Disabled;
            visPos++;
            band.Columns["Kurs"].Header.Caption = "Kurs";
            band.Columns["Kurs"].Width = 90;
            band.Columns["Kurs"].Header.VisiblePosition = visPos;
            band.Columns["Kurs"].Hidden = false;
            band.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Kurs"].CellActivation = Activation.Disabled;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
        }

        private void cbValuta_AfterCloseUp(object sender, EventArgs e)
        {

        }

        private void cbValuta_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows only the Value column, captioned as the dimension, with the other columns hidden.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int visPos = 0;
            cbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; ++i)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            visPos++;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 100;
            band.Columns["Value"].Header.VisiblePosition = visPos;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Value"].CellActivation = Activation.Disabled;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
        }

        private void cbDimension_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            try
            {
                if (cbDimension.ActiveRow != null)
                {
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Hands the column chooser setup for the line grid to GridColumnChooser, passing the form
        /// name, a 300 by 100 size and the window title.
        /// </summary>
        private void BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, gridFinansLinje, this.Name, e, df_grid_display_lines, new Size(300, 100), false, "Kassekladde linjer");
        }

        /// <summary>
        /// Applies a post type picked in the combo to the active line.
        /// </summary>
        private void cb_post_type_ValueChanged(object sender, EventArgs e)
        {
            if (grid.ActiveRow != null)
            {
                string cbValue = "";
                if (cb_post_type.Value != null) cbValue = cb_post_type.Value.ToString();

                string post_type = "";
                try
                {
                    // Reading the cell is wrapped in its own try so a missing column leaves
                    // post_type empty instead of stopping the handler.
                    if (grid.ActiveRow != null && grid.ActiveRow.Cells["post_type"].Value != null)
                    {
                        post_type = grid.ActiveRow == null ? "" : Convert.ToString(grid.ActiveRow.Cells["post_type"].Value);
                    }
                }
                catch
                {
                }




                // Work is done only when the combo value differs from the row's stored post type,
                // so setting the same value again, or the row loading its own value, changes
                // nothing.
                if (grid.ActiveRow != null && cb_post_type.Value != null && cbValue != post_type)
                {
                    try
                    {

                        string active_dtype = "";
                        string active_posttype = "";

                        // DType is read as display text while the post type is the combo's raw
                        // value, and the comparisons below use exact case.
                        if (grid.ActiveRow.Cells["DType"] != null) active_dtype = grid.ActiveRow.Cells["DType"].Text;
                        if (cb_post_type.Value != null) active_posttype = cb_post_type.Value.ToString();

                        // The "checkbox" approach tells line_update that the change came from the
                        // post type control rather than from the grid.
                        line_update(grid.ActiveRow, upd_line_approach.post_type, "checkbox");

                        // update_post_type runs only when post type and DType disagree: "finance"
                        // on a non-"Finans" line, or any other post type on a "Finans" line.
                        if ((active_posttype == "finance" && active_dtype != "Finans") || (active_posttype != "finance" && active_dtype == "Finans"))
                            update_post_type(grid.ActiveRow);

                        cancel_update_addrow("Update");
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry2023.cs cb_post_type_ValueChanged (#FULL)", ex, "");
                    }
                }
            }
        }

        /// <summary>
        /// Ends the pending edit so it reaches the table, then RejectChanges reverts every
        /// uncommitted change in the KasseKladde table, not only the temporary row, before the grid
        /// leaves edit mode.
        /// </summary>
        private void remove_tmp_row()
        {
            _bsKladdeLinjer.EndEdit();
            _dsKasseKladde.Tables["KasseKladde"].RejectChanges();
            grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }
    }
}
