/*
 * Checks creditor payment rows in the gridPoster grid against the rules for their payment method,
 * and handles the form's buttons, F5 account search and grid layout. CheckThisCreditorPayment
 * reads cells of one row, appends a Danish error message to its ErrorText cell through
 * MakeNewErrorText and returns whether the row may be paid. The grouping handlers stamp one new
 * GUID into the pay_together cell of every row flagged for payment, and the ungroup handler clears
 * all rows sharing the active row's GUID. The mark and unmark handlers set a flag cell on each row
 * the filter leaves visible and then pass that row to DoubleClickRow or DoubleClickLineRow.
 */
using System;
using System.Dynamic;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;

namespace Landaro.Shared_forms
{
    public partial class CreditorPayments : Form
    {
        #region members

        /// <summary>
        /// Returns true only for a card, SWIFT or giro row whose required fields pass their checks.
        /// Each of those branches first sets retVal to true and then clears it at the first failing
        /// check, skipping the checks after it, so one call appends at most one error message. Any
        /// other payment method leaves retVal false without a message. Any exception thrown while
        /// reading cells is swallowed and reported as an invalid row, with no further error text.
        /// </summary>
        private bool CheckThisCreditorPayment(UltraGridRow _thisRow)
        {
            BetalingsForm _betalingsForm = 0;
            bool retVal = false;
            int i = 0;
            try
            {
                // If the cell is not an integer, TryParse leaves i at 0 and that 0 is cast to
                // BetalingsForm as it is.
                int.TryParse(_thisRow.Cells["Betalingsform"].Value.ToString(), out i);
                _betalingsForm = (BetalingsForm)i;
                if (_betalingsForm == BetalingsForm.Kort)
                {
                    retVal = true;
                    decimal _Belob = 0.00M;
                    decimal.TryParse(_thisRow.Cells["PayBelobVAL"].Value.ToString(), out _Belob);
                    string _bankRegNr = _thisRow.Cells["BankRegNr"].Value.ToString();
                    int _bankRegNrInt = 0;
                    int.TryParse(_thisRow.Cells["BankRegNr"].Value.ToString(), out _bankRegNrInt);
                    // The registration number must be at least 4 characters and parse to a
                    // positive int. For example, "0400" has length 4 and parses to 400, so it
                    // passes. "123" fails on length, and "abcd" parses to 0 and fails too.
                    if (_bankRegNr.Length < 4 || _bankRegNrInt <= 0)
                    {
                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i registeringsnummer");
                        retVal = false;
                    }
                    // The account number is checked only when the registration number passed, so a
                    // row gets one message, not two.
                    if (retVal)
                    {
                        string _bankAccountNo = _thisRow.Cells["BankKontoNr"].Value.ToString();
                        long _bankAccountNoLong = 0;
                        // The value is parsed as long because a 10-digit account such as
                        // 4000123456 is larger than int.MaxValue (2147483647). Only positivity is
                        // checked here, not length.
                        long.TryParse(_thisRow.Cells["BankKontoNr"].Value.ToString(), out _bankAccountNoLong);

                        if (_bankAccountNoLong <= 0)
                        {
                            _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i kontonummer");
                            retVal = false;
                        }
                    }
                }
                if (_betalingsForm == BetalingsForm.Swift)
                {
                    retVal = true;
                    decimal _Belob = 0.00M;
                    decimal.TryParse(_thisRow.Cells["PayBelobVAL"].Value.ToString(), out _Belob);
                    string _bankSwitft = _thisRow.Cells["BankSWITFT"].Value.ToString();
                    string _banIBAN = _thisRow.Cells["BankIBAN"].Value.ToString();
                    // SWIFT and IBAN are only required to be non-empty. A DBNull cell value gives
                    // "" from ToString and is rejected here.
                    if (_bankSwitft == "")
                    {
                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i switftnummer");
                        retVal = false;
                    }
                    if (retVal && _banIBAN == "")
                    {
                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i ibannummer");
                        retVal = false;
                    }
                }
                else if (_betalingsForm == BetalingsForm.Giro)
                {
                    retVal = true;
                    decimal _Belob = 0.00M;
                    decimal.TryParse(_thisRow.Cells["PayBelobVAL"].Value.ToString(), out _Belob);
                    int _BankOcrArtId = -1;
                    // int.TryParse writes 0 when it fails, so a non-numeric cell ends up as 0
                    // rather than the -1 it was initialised to. It then reaches the
                    // unsupported-type branch unless some FI_KortType equals 0.
                    int.TryParse(_thisRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);
                    if (_BankOcrArtId == (int)FI_KortType.Fl_5_Fri)
                    {
                        string _bankCreditorNo = _thisRow.Cells["BankCreditorNoOCR"].Value.ToString();
                        int _bankCreditorNoInt = 0;
                        int.TryParse(_bankCreditorNo, out _bankCreditorNoInt);
                        // The creditor FI number must have at least 7 characters and parse to a
                        // positive int. A value longer than 10 digits, or above 2147483647, fails
                        // the parse, gives 0 and is rejected.
                        if (_bankCreditorNo.Length < 7 || _bankCreditorNoInt <= 0)
                        {
                            _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i kreditor FI kontonummer");
                            retVal = false;
                        }
                        if (retVal)
                        {
                            string _FIKNr = _thisRow.Cells["FIK_ID"].Value.ToString();
                            long _FIKNrInt = 0;
                            long.TryParse(_FIKNr, out _FIKNrInt);
                            // A positive result also means the whole FIK_ID text parsed as a
                            // number. A 15- or 16-digit value fits in long, whose maximum has 19
                            // digits.
                            if (_FIKNrInt <= 0)
                            {
                                _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer");
                                retVal = false;
                            }
                            if (retVal)
                            {
                                // For this OCR type the identifier must be exactly 15 characters.
                                // The first 14 are passed to CalcCheckCiffer, and the row passes
                                // only if the returned string equals the full FIK_ID text.
                                if (_FIKNr.Length == 15)
                                {
                                    string _newCheckCifer = GlobalFunctionsFunc.CalcCheckCiffer(_thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 14));
                                    if (_FIKNr != _newCheckCifer)
                                    {
                                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer (checkciffer)");
                                        retVal = false;
                                    }
                                }
                                else
                                {
                                    _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer (Skal være 15 ciffer langt)");
                                    retVal = false;
                                }
                            }
                        }
                    }

                    else if (_BankOcrArtId == (int)FI_KortType.Fl_5_Struktureret)
                    {
                        string _bankCreditorNo = _thisRow.Cells["BankCreditorNoOCR"].Value.ToString();
                        int _bankCreditorNoInt = 0;
                        int.TryParse(_bankCreditorNo, out _bankCreditorNoInt);
                        if (_bankCreditorNo.Length < 7 || _bankCreditorNoInt <= 0)
                        {
                            _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i kreditor FI kontonummer");
                            retVal = false;
                        }
                        if (retVal)
                        {
                            string _FIKNr = _thisRow.Cells["FIK_ID"].Value.ToString();
                            long _FIKNrInt = 0;
                            long.TryParse(_FIKNr, out _FIKNrInt);
                            if (_FIKNrInt <= 0)
                            {
                                _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer");
                                retVal = false;
                            }
                            if (retVal)
                            {
                                if (_FIKNr.Length == 16)
                                {
                                    string _newCheckCifer = GlobalFunctionsFunc.CalcCheckCiffer(_thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 15));
                                    if (_FIKNr != _newCheckCifer)
                                    {
                                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer (checkciffer)");
                                        retVal = false;
                                    }
                                }
                                else
                                {
                                    _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer (Skal være 16 ciffer langt)");
                                    retVal = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- FI Type understøttes ikke i Landaro bankmodul");
                        retVal = false;
                    }
                }
            }
            catch (Exception)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// The button is disabled before the work starts and is not re-enabled in this handler.
        /// _kladdeName is cleared first so that a name left from an earlier run cannot make this
        /// run report success. Success requires CreateKasseKladde to return true and to have set a
        /// non-empty name. The success message also shows _fileName.
        /// </summary>
        private void buDanKladde_Click(object sender, EventArgs e)
        {
            buDanKladde.Enabled = false;
            _kladdeName = "";
            if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]) && _kladdeName != "")
            {
                LandaroMessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!\nBankfil " + _fileName + " er dannet.", @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes.", @"www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// F5 on an editable combo opens the account search over _dtFinans, matching the typed text
        /// against KontoNr. The wait form is shown even when the table is already loaded. The
        /// accounts are fetched only while the table has no rows, so _dtFinans must be non-null
        /// before the first F5.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo account = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && account.ReadOnly == false)
            {
                //Dialog for showing and reading data from _dtFinans -> search of finanskonti
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                if (_dtFinans.Rows.Count == 0)
                    _dtFinans = DBFinansKontiFunc.GetAllFianskontiList();
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _dialogResult = DialogResult.None;
                string _selectedAccount = F5_search.search_of_accounts(_dtFinans, account.Text, ref _dialogResult, "KontoNr");
                // The combo text changes only when the dialog closed with OK and returned a
                // non-empty account.
                if (_dialogResult == DialogResult.OK && _selectedAccount != "")
                    account.Text = _selectedAccount;
            }
        }

        /// <summary>
        /// Same as account_KeyDown, except that the search matches the typed text against the
        /// Beskrivelse column.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo account = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && account.ReadOnly == false)
            {
                //Dialog for showing and reading data from _dtFinans -> search of finanskonti
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                if (_dtFinans.Rows.Count == 0)
                    _dtFinans = DBFinansKontiFunc.GetAllFianskontiList();
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _dialogResult = DialogResult.None;
                string _selectedAccount = F5_search.search_of_accounts(_dtFinans, account.Text, ref _dialogResult, "Beskrivelse");
                if (_dialogResult == DialogResult.OK && _selectedAccount != "")
                    account.Text = _selectedAccount;
            }
        }

        #endregion

        #region Check data

        /// <summary>
        /// Runs only when more than one row is selected, yet both passes walk all gridPoster rows
        /// and act on those whose MakeThisCreditorLine and MakeCreditorLineIsOk cells both parse as
        /// true. The first pass requires all such rows to share one Betalingsform. The second gives
        /// them one shared GUID. With one or no selected rows nothing happens and no message is
        /// shown.
        /// </summary>
        private void mark_lines_pay_together_Click(object sender, EventArgs e)
        {
            int _count = 0;
            bool _procceedPayment = true;
            if (gridPoster.Selected.Rows.Count > 0)
            {
                if (gridPoster.Selected.Rows.Count > 1)
                {
                    _procceedPayment = true;
                    int _activeBetFormFirst = 0;
                    foreach (UltraGridRow _row in gridPoster.Rows)
                    {
                        bool _MakeThisLine = false;
                        bool.TryParse(_row.Cells["MakeThisCreditorLine"].Value.ToString(), out _MakeThisLine);
                        bool _MakeThisLineIsOk = false;
                        bool.TryParse(_row.Cells["MakeCreditorLineIsOk"].Value.ToString(), out _MakeThisLineIsOk);
                        int _activeBetForm = 0;
                        int.TryParse(_row.Cells["Betalingsform"].Value.ToString(), out _activeBetForm);

                        // A reference of 0 counts as unset. With qualifying methods 0, 2, 2 in
                        // that order, the reference becomes 2 at the second row and the check
                        // passes. With 2, 0, the 0 row differs from the reference and stops
                        // grouping.
                        if (_activeBetFormFirst == 0 && _MakeThisLine && _MakeThisLineIsOk)
                            _activeBetFormFirst = _activeBetForm; 
                        if (_MakeThisLine && _MakeThisLineIsOk && _activeBetForm != _activeBetFormFirst)
                        {
                            _procceedPayment = false;
                            break;
                        }
                    }
                    if (_procceedPayment)
                    {
                        // One GUID per click, so rows grouped by different clicks stay in separate
                        // payment groups.
                        Guid _guidID = Guid.NewGuid();
                        foreach (UltraGridRow _row in gridPoster.Rows)
                        {
                            bool _MakeThisLine = false;
                            bool.TryParse(_row.Cells["MakeThisCreditorLine"].Value.ToString(), out _MakeThisLine);
                            bool _MakeThisLineIsOk = false;
                            bool.TryParse(_row.Cells["MakeCreditorLineIsOk"].Value.ToString(), out _MakeThisLineIsOk);
                            //save pay_together-GUID;s in gridview
                            if (_MakeThisLine && _MakeThisLineIsOk)
                            {
                                _count++;
                                _row.Cells["pay_together"].Value = _guidID.ToString();
                                // Leaving edit mode pushes the new cell value out of any open cell
                                // editor before the next row is handled.
                                gridPoster.PerformAction(UltraGridAction.ExitEditMode);
                            }
                        }
                        LandaroMessageBox.Show("Antal poster markeret/samlet: " + _count.ToString());
                    }
                    else
                    {
                        LandaroMessageBox.Show("De markerede poster kan ikke samles?\n" +
                                            "Alle markerede poster skal have samme betalingstype!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Requires exactly one selected row, but takes the GUID from ActiveRow. Every row carrying
        /// that GUID has its pay_together cleared, which dissolves the whole group. An active row
        /// with an empty GUID changes nothing.
        /// </summary>
        private void delete_together_payment_Click(object sender, EventArgs e)
        {
            if (gridPoster.Selected.Rows.Count == 1)
            {
                string _guidID = "";
                if (gridPoster.ActiveRow != null)
                {
                    _guidID = gridPoster.ActiveRow.Cells["pay_together"].Value.ToString();
                    if (_guidID != "")
                    {
                        foreach (UltraGridRow _row in gridPoster.Rows)
                        {
                            if (_row.Cells["pay_together"].Value.ToString() == _guidID)
                            {
                                _row.Cells["pay_together"].Value = "";
                                gridPoster.PerformAction(UltraGridAction.ExitEditMode);
                            }
                        }
                        gridPoster.Refresh();
                    }
                }
            }
            else
            {
                LandaroMessageBox.Show("For at afmarkere samle betalinger, må der kun være markeret en linje!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Init gridlayouts

        /// <summary>
        /// Every column is first hidden, disabled and unsortable. Then only Description is shown,
        /// captioned "Bank", 170 wide and sorted ascending, so the dropdown lists bank names alone.
        /// </summary>
        private void cbBankFormat_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _visiblePosition = 0;
            cbBankFormat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbBankFormat.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
            // Description therefore gets visible position 1.
            _visiblePosition = _visiblePosition + 1;

            band.Columns["Description"].Header.Caption = "Bank";
            band.Columns["Description"].Width = 170;
            band.Columns["Description"].Header.VisiblePosition = _visiblePosition;
            band.Columns["Description"].Hidden = false;

            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Description"].NullText = " ";
            band.Columns["Description"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;



            // A click selects the whole row and only one row can be selected, which suits a
            // single-choice dropdown without headers.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            e.Layout.Bands[0].ColHeadersVisible = false;

        }

        #endregion

        #region Eventhandling

        /// <summary>
        /// Each row the filter leaves visible gets MakeThisDebitor set to false before being handed
        /// to DoubleClickRow, so the marking is done by the row handler. Every row, filtered or
        /// not, is then updated, committing its cell changes. Activating the filter row afterwards
        /// moves focus back to it.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow _nextRow in gridDebitor.Rows)
            {
                if (_nextRow.IsFilteredOut == false)
                {
                    _nextRow.Cells["MakeThisDebitor"].Value = false;
                    DoubleClickRow(_nextRow);
                }
                _nextRow.Update();
            }
            gridDebitor.Refresh();
            gridDebitor.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Same as buMarkAllFrom_Click, but it sets MakeThisDebitor to true before calling
        /// DoubleClickRow and refreshes each row as well.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {

            foreach (UltraGridRow _nextRow in gridDebitor.Rows)
            {
                if (_nextRow.IsFilteredOut == false)
                {
                    _nextRow.Cells["MakeThisDebitor"].Value = true;
                    DoubleClickRow(_nextRow);
                }
                _nextRow.Update();
                _nextRow.Refresh();
            }
            gridDebitor.Refresh();
            gridDebitor.Rows.FilterRow.Activate();

        }

        /// <summary>
        /// Same pattern on gridPoster: MakeThisCreditorLine is set to false, then each visible row
        /// goes to DoubleClickLineRow, and every row is updated and refreshed.
        /// </summary>
        private void buMarkAllFrom02_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow _nextRow in gridPoster.Rows)
            {
                if (_nextRow.IsFilteredOut == false)
                {
                    _nextRow.Cells["MakeThisCreditorLine"].Value = false;
                    DoubleClickLineRow(_nextRow);
                }
                _nextRow.Update();
                _nextRow.Refresh();
            }
            gridPoster.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Sets MakeThisCreditorLine to true on each visible row before DoubleClickLineRow, and
        /// refreshes the grid once at the end instead of per row.
        /// </summary>
        private void buUnmarkAllFrom02_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow _nextRow in gridPoster.Rows)
            {
                if (_nextRow.IsFilteredOut == false)
                {
                    _nextRow.Cells["MakeThisCreditorLine"].Value = true;
                    DoubleClickLineRow(_nextRow);
                }
            }
            gridPoster.Refresh();
            gridPoster.Rows.FilterRow.Activate();
        }

        #endregion

        /// <summary>
        /// components is disposed only on an explicit dispose (disposing true), not during
        /// finalisation, and the base Form is then always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
