/*
 * Keeps each journal grid line consistent with its posting type and account type, and sets up the
 * layout of three lookup drop-downs. line_update is the entry point: a change of posting type
 * re-signs the amount and recomputes the due date, while a change of amount derives the posting
 * type from the amount's sign, refreshes the tax code on new lines and recomputes the due date,
 * after which the line tax is recalculated. The posting type lives both in the row's post_type
 * cell and in the cb_post_type combo, and most methods read the combo, so the two are kept in
 * step. Most cell writes go through set_cell_value, which skips unchanged values and logs
 * conversion failures.
 */
using Landaro.DAL;
using Landaro.DAL.Kassekladde_ClassLibrary;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.Functions.Finance_Functions_ClassLibrary;
using NorraRix.Kassekladde_ClassLibrary;
using Landaro.GemDocuments;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;
using System.Windows.Forms;
using Z.BulkOperations;
using Landaro.DAL.KKnote_ClassLibrary;
using Landaro.DAL.Reminder_ClassLibrary;
using static NorraRix.TaxOptionsAndRatesFuncDB;
using NorraRix.TaxReports;
using Landaro.finans.Journal_ClassLibrary;
using GlobalFormLib.GlobalMessageBox_Classlib;


namespace NorraRix
{
    public partial class JournalEntry2023 : Form
    {
        #region journal_layout

        /// <summary>
        /// Looks up the exchange rate for the currency code in the active row's Valuta cell and
        /// writes it to the Kurs cell of the given row. The database connection is held only for
        /// the lookup, and the rate is passed as text and checked as decimal by set_cell_value.
        /// </summary>
        private void update_VALUTA_code(UltraGridRow _row)
        {
            string _post_type = "";
            if (cb_post_type.Value != null)
                _post_type = cb_post_type.Value.ToString();

            string _DType = "";
            if (grid.ActiveRow.Cells["DType"] != null)
                _DType = grid.ActiveRow.Cells["DType"].Text;

            using (db_conn db = new db_conn(this.Name))
            {
                string _valuta = grid.ActiveRow.Cells["Valuta"].Text;

                set_cell_value(_row.Cells["Kurs"], Landaro.DAL.db_currency_func.get_currency_rate(_valuta, db.da).ToString(), typeof(decimal));
            }
        }

        /// <summary>
        /// Forces the sign of Belob to match the posting type and account type, keeping the
        /// magnitude. Invoice makes debitor lines positive and kreditor lines negative, deposit
        /// makes both negative, payout makes both positive, and credit note makes debitor lines
        /// negative and kreditor lines positive. Finans lines and unknown types are left as they
        /// are.
        /// </summary>
        private void update_amount_on_post_type(UltraGridRow _row, string value)
        {
            string _post_type = "";
            if (cb_post_type.Value != null)
                _post_type = cb_post_type.Value.ToString().ToLower();

            // With value "grid" (any case) the row's post_type is the source and is copied into
            // cb_post_type; any other value copies the combo into the row. value must not be null,
            // because ToLower is called on it.
            if (value.ToLower() == "grid")
            {
                _post_type = _row.Cells["post_type"].Value.ToString().ToLower();
                cb_post_type.Value = _row.Cells["post_type"].Value;
            }
            else
                _row.Cells["post_type"].Value = cb_post_type.Value;

            // Empty or unparsable Belob text leaves _temp at 0, so the line is rewritten as 0.
            // Taking the absolute value lets each rule below only pick a sign: Belob "-250" gives
            // _amount 250, which an invoice on a debitor line writes back as 250.
            string _DType = _row.Cells["DType"].Text.ToString();

            decimal _temp = 0;
            decimal.TryParse(_row.Cells["Belob"].Text, out _temp);
            decimal _amount = Math.Abs(_temp);

            // The posting type was lowercased above and DType is lowercased in each branch, so the
            // labels match whatever case the combo or grid holds.
            switch (_post_type)
            {
                case "invoice":
                    switch (_DType.ToLower())
                    {
                        case "finans":
                            //ingen regler her endnu.
                            break;
                        case "debitor":
                            set_cell_value(_row.Cells["Belob"], _amount.ToString(), typeof(decimal));
                            // When the debit/credit column pair is enabled, the unsigned amount
                            // goes into exactly one of the two columns and the other is cleared
                            // directly rather than through set_cell_value; debitor invoices go on
                            // the debit side.
                            if (GlobalVar.UseDebitCredit == true)
                            {
                                set_cell_value(_row.Cells["BelobDebit"], _amount.ToString(), typeof(decimal));
                                _row.Cells["BelobKredit"].SetValue(DBNull.Value, false, false);
                            }
                            // The post_type cell is passed as the changed cell, so update_TAX_code
                            // only acts if that cell's DataChanged flag is set and the grid has an
                            // active row.
                            update_TAX_code(_row.Cells["post_type"], _row);
                            break;
                        case "kreditor":
                            // Kreditor invoices are stored negative and posted on the credit side:
                            // _amount 250 becomes Belob -250 and BelobKredit 250, with BelobDebit
                            // cleared.
                            set_cell_value(_row.Cells["Belob"], (_amount * -1).ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit == true)
                            {
                                _row.Cells["BelobDebit"].SetValue(DBNull.Value, false, false);
                                set_cell_value(_row.Cells["BelobKredit"], _amount.ToString(), typeof(decimal));
                            }
                            update_TAX_code(_row.Cells["post_type"], _row);
                            break;
                        default: break;
                    }

                    break;
                // Deposits are negative for both debitor and kreditor lines and go on the credit
                // side.
                case "deposit":
                    switch (_DType.ToLower())
                    {
                        case "finans":
                            //ingen regler her endnu.
                            break;
                        case "debitor":
                            set_cell_value(_row.Cells["Belob"], (_amount * -1).ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit == true)
                            {
                                _row.Cells["BelobDebit"].SetValue(DBNull.Value, false, false);
                                set_cell_value(_row.Cells["BelobKredit"], _amount.ToString(), typeof(decimal));
                            }
                            update_TAX_code(_row.Cells["post_type"], _row);
                            break;
                        case "kreditor":
                            set_cell_value(_row.Cells["Belob"], (_amount * -1).ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit == true)
                            {
                                _row.Cells["BelobDebit"].SetValue(DBNull.Value, false, false);
                                set_cell_value(_row.Cells["BelobKredit"], _amount.ToString(), typeof(decimal));
                            }
                            update_TAX_code(_row.Cells["post_type"], _row);
                            break;
                        default: break;
                    }

                    break;
                // Payouts are positive for both account types and go on the debit side.
                case "payout":
                    switch (_DType.ToLower())
                    {
                        case "finans":
                            //ingen regler her endnu.
                            break;
                        case "debitor":
                            set_cell_value(_row.Cells["Belob"], _amount.ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit == true)
                            {
                                set_cell_value(_row.Cells["BelobDebit"], _amount.ToString(), typeof(decimal));
                                _row.Cells["BelobKredit"].SetValue(DBNull.Value, false, false);
                            }
                            update_TAX_code(_row.Cells["post_type"], _row);
                            break;
                        case "kreditor":
                            set_cell_value(_row.Cells["Belob"], _amount.ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit == true)
                            {
                                set_cell_value(_row.Cells["BelobDebit"], _amount.ToString(), typeof(decimal));
                                _row.Cells["BelobKredit"].SetValue(DBNull.Value, false, false);
                            }
                            update_TAX_code(_row.Cells["post_type"], _row);
                            break;
                        default: break;
                    }
                    break;
                // Credit notes reverse the invoice signs: debitor lines become negative credits
                // and kreditor lines positive debits.
                case "credit note":
                    switch (_DType.ToLower())
                    {
                        case "finans":
                            //ingen regler her endnu.
                            break;
                        case "debitor":
                            set_cell_value(_row.Cells["Belob"], (_amount * -1).ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit == true)
                            {
                                _row.Cells["BelobDebit"].SetValue(DBNull.Value, false, false);
                                set_cell_value(_row.Cells["BelobKredit"], _amount.ToString(), typeof(decimal));
                            }
                            update_TAX_code(_row.Cells["post_type"], _row);
                            break;
                        case "kreditor":
                            set_cell_value(_row.Cells["Belob"], _amount.ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit == true)
                            {
                                set_cell_value(_row.Cells["BelobDebit"], _amount.ToString(), typeof(decimal));
                                _row.Cells["BelobKredit"].SetValue(DBNull.Value, false, false);
                            }
                            update_TAX_code(_row.Cells["post_type"], _row);
                            break;
                        default: break;
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Derives the line's due date from the posting type in cb_post_type, writes it to the
        /// due_date cell and the cal_due_date control, and returns it. Invoices and credit notes
        /// offset the entry date by the account's payment code through
        /// GlobalFunctionsFunc.GetdueDate, deposits, payouts and an empty type use the entry date,
        /// and finance uses today.
        /// </summary>
        private DateTime update_due_date(UltraGridRow _row)
        {
            using (db_conn db = new db_conn(this.Name))
            {
                // Starts at DateTime.MinValue; that value is returned for a null row and is
                // written to the grid when the posting type matches none of the branches below.
                DateTime _due_date = new DateTime();

                if (_row != null)
                {
                    string _post_type = "";
                    if (cb_post_type.Value != null)
                        _post_type = cb_post_type.Value.ToString();

                    DateTime _dato = new DateTime();
                    // An empty or unparsable dato leaves _dato at DateTime.MinValue, which then
                    // feeds the payment-code calculation.
                    DateTime.TryParse(_row.Cells["dato"].Value.ToString(), out _dato);

                    DateTime _due_date_in_grid = new DateTime();
                    DateTime.TryParse(_row.Cells["due_date"].Value.ToString(), out _due_date_in_grid);

                    // These comparisons are case-sensitive, unlike update_amount_on_post_type, so
                    // the combo value must be exactly lower case for a branch to match.
                    if (_post_type == "invoice" || _post_type == "credit note")
                    {
                        string _DType = _row.Cells["DType"].Text; 
                        string _DKontoNr = _row.Cells["DKontoNr"].Value.ToString();
                        DataTable _Konto = new DataTable();
                        // DType is matched with a capital first letter here; any other account
                        // type leaves _Konto as an empty table, so the due date falls back to the
                        // entry date.
                        if (_DType == "Debitor")
                        {
                            _Konto = db_debitor_func.get_debitor_by_debitor_no(_DKontoNr, db.da);
                        }
                        else if (_DType == "Kreditor")
                        {
                            _Konto = db_creditor_func.get_creditor_by_no(_DKontoNr, db.da);
                        }

                        if (_Konto.Rows.Count != 0)
                        {
                            int _payment_code = 0;
                            // A missing or non-numeric Betalingskode becomes 0 before it is passed
                            // to GetdueDate.
                            int.TryParse(_Konto.Rows[0]["Betalingskode"].ToString(), out _payment_code);
                            _due_date = GlobalFunctionsFunc.GetdueDate(_payment_code, _dato);
                        }
                        else
                            _due_date = _dato;
                    }
                    else if (_post_type == "deposit" || _post_type == "payout" || _post_type == "")
                    {
                        // For these types the due date equals the entry date; if dato cannot be
                        // parsed, TryParse sets _due_date to DateTime.MinValue.
                        if (_row.Cells["dato"].Value != null)
                            DateTime.TryParse(_row.Cells["dato"].Value.ToString(), out _due_date);

                    }
                    else if (_post_type == "finance")
                    {
                        // Finance lines use today's date without time, independent of the line's
                        // entry date.
                        _due_date = DateTime.Now.Date;
                    }

                    // The date goes through set_cell_value as text, so the cell is written only
                    // when its string form differs; the calendar control is set every time.
                    set_cell_value(_row.Cells["due_date"], _due_date.ToString(), typeof(DateTime));
                    cal_due_date.Value = _due_date;
                }
                return _due_date;
            }
        }

        /// <summary>
        /// Sets the line's tax_code cell. It runs only when the grid has an active data row and
        /// either no changed cell is given, which forces a refresh, or the given cell has changed
        /// data. DType is read from the active row while codes are written to _row. Ends by
        /// clearing mk_manuel_changed.
        /// </summary>
        private void update_TAX_code(UltraGridCell CellChanged, UltraGridRow _row)
        {
            if (grid.ActiveRow != null && grid.ActiveRow.Index != -1)
            {
                if (CellChanged == null || CellChanged.DataChanged == true )
                {
                    string _DType = "";
                    if (grid.ActiveRow.Cells["DType"] != null)
                        _DType = grid.ActiveRow.Cells["DType"].Text;

                    string _post_type = "";
                    if (cb_post_type.Value != null)
                        _post_type = cb_post_type.Value.ToString();

                    // Exact, case-sensitive match on the capitalised account type; every other
                    // account type takes the else branch.
                    if (_DType == "Finans")
                    {
                        string _DKontoNr = _row.Cells["DKontoNr"].Text;
                        string _MKonto = _row.Cells["Mkonto"].Text;

                        // While an opening finance journal is loaded, Finans lines keep whatever
                        // tax code they already have, because this default is never written in
                        // that state.
                        int _mkonto_vat_code = finance_settings.default_no_vat;

                        if (_opening_finance_journal == false)
                        {
                            _mkonto_vat_code = get_line_TAX_code(_DType, _DKontoNr);

                            // A zero or negative code from get_line_TAX_code counts as no code, so
                            // 0 falls back to default_no_vat.
                            if (_mkonto_vat_code <= 0)
                                _mkonto_vat_code = finance_settings.default_no_vat;
                        }

                        if (_opening_finance_journal == false)
                        {
                            set_cell_value(_row.Cells["tax_code"], Convert.ToString(_mkonto_vat_code), typeof(int));
                        }
                    }
                    else
                    {
                        // Only invoices and credit notes carry an account-derived tax code; every
                        // other posting type, including an empty combo, gets the no-VAT default.
                        if (_post_type != "invoice" && _post_type != "credit note")
                        {
                            set_cell_value(_row.Cells["tax_code"], Convert.ToString(finance_settings.default_no_vat), typeof(int));
                        }
                        else
                        {
                            //ALLE ANDRE TRANSAKTIONER.
                            bool is_kredit = false;
                            bool is_debet = false;

                            string _DKontoNr = _row.Cells["DKontoNr"].Text;
                            string _MKonto = _row.Cells["Mkonto"].Text;

                            // Fills is_kredit and is_debet from the sign of the active row's
                            // Belob; exactly one of them is true on return.
                            decimal _Beloeb = is_debit_or_credit(ref is_kredit, ref is_debet);

                            #region update vatcode

                            // This branch needs both a non-zero amount and a counter account in
                            // Mkonto.
                            if (_Beloeb != 0 && !string.IsNullOrEmpty(_MKonto))
                            {
                                // For a Debitor or Kreditor line one of these four flags is always
                                // true, because one sign flag is always set; together they only
                                // rule out other account types.
                                bool case_1 = _DType == "Debitor" & is_kredit == true;
                                bool case_2 = _DType == "Debitor" & is_debet == true;
                                bool case_3 = _DType == "Kreditor" & is_debet == true;
                                bool case_4 = _DType == "Kreditor" & is_kredit == true;

                                int _mkonto_vat_code = get_line_TAX_code(_DType, _DKontoNr);

                                int _grid_vat_code = 0;

                                // A null or non-numeric tax_code reads as 0, so an empty cell
                                // differs from any non-zero account code and is overwritten; when
                                // both are 0 the else-if below fills in default_no_vat.
                                int.TryParse(Convert.ToString(_row.Cells["tax_code"].Value), out _grid_vat_code);

                                // Any mismatch on a debitor or kreditor line replaces the grid
                                // code with the account's code, so a hand-picked code on these
                                // lines does not survive a refresh.
                                if (case_1 && (_grid_vat_code != _mkonto_vat_code) || (case_2 && _grid_vat_code != _mkonto_vat_code) || case_3 && _grid_vat_code != _mkonto_vat_code || case_4 && _grid_vat_code != _mkonto_vat_code)
                                {
                                    //ændret på Final Kreditorkonto / debitorkonto i grid.
                                    set_cell_value(_row.Cells["tax_code"], Convert.ToString(_mkonto_vat_code), typeof(int));

                                }
                                else if (string.IsNullOrEmpty(_row.Cells["tax_code"].Value.ToString()))
                                {
                                    set_cell_value(_row.Cells["tax_code"], Convert.ToString(finance_settings.default_no_vat), typeof(int));
                                }
                            }
                            //DEBITOR, KREDITOR men uden Final Konto. Man kan så sætte sin egen momskonto som normalt.
                            else
                            {
                                // With a zero amount or no Mkonto, debitor and kreditor lines
                                // still take the account's code, even a zero or negative one;
                                // other account types get the no-VAT default.
                                if (_DType == "Debitor" || _DType == "Kreditor")
                                {
                                    int _mkonto_vat_code = get_line_TAX_code(_DType, _DKontoNr);
                                    set_cell_value(_row.Cells["tax_code"], Convert.ToString(_mkonto_vat_code), typeof(int));
                                }
                                else
                                    set_cell_value(_row.Cells["tax_code"], Convert.ToString(finance_settings.default_no_vat), typeof(int));
                            }
                            #endregion
                        }
                    }
                    // Reset after every refresh that passed the guard, whichever branch ran.
                    mk_manuel_changed = false;
                }

            }
        }

        /// <summary>
        /// Chooses the posting type from the account type and the sign of the active row's amount
        /// and stores it in both the post_type cell and cb_post_type. A stored type is kept while
        /// still compatible with the sign: a positive debitor amount allows invoice or payout, a
        /// negative one deposit or credit note, a negative kreditor amount invoice or deposit, a
        /// positive one payout or credit note. Returns the type derived from the sign alone, or an
        /// empty string for Finans lines and zero amounts.
        /// </summary>
        private string update_post_type(UltraGridRow _row)
        {
            string post_type = "";

            if (_row != null)
            {
                bool is_kredit = false;
                bool is_debet = false;
                string _DType = _row.Cells["DType"].Text;
                string _DKontoNr = _row.Cells["DKontoNr"].Text;
                // Mkonto is read from the active row rather than from _row.
                string _MKonto = grid.ActiveRow.Cells["Mkonto"].Text;


                // Finans lines always become finance in both places and leave the method before
                // any amount is read.
                if (_DType == "Finans")
                {
                    set_cell_value(_row.Cells["post_type"], "finance", typeof(string));
                    cb_post_type.Value = "finance";
                    return post_type;
                }

                // The sign comes from grid.ActiveRow's Belob, so _row has to be the active row for
                // the result to fit it.
                decimal _Beloeb = is_debit_or_credit(ref is_kredit, ref is_debet);

                if (_Beloeb != 0)
                {
                    bool case_1 = false;
                    bool case_2 = false;
                    bool case_3 = false;
                    bool case_4 = false;
                    bool case_5 = false;
                    bool case_6 = false;
                    bool case_7 = false;
                    bool case_8 = false;

                    if (string.IsNullOrEmpty(_MKonto))
                    {
                        //giver ikke mening med momskonti.
                        case_1 = _DType == "Debitor" & is_debet == true;
                        case_2 = _DType == "Debitor" & is_kredit == true;
                        case_5 = _DType == "Kreditor" & is_kredit == true;
                        case_7 = _DType == "Kreditor" & is_debet == true;


                    }
                    else
                    {
                        case_1 = _DType == "Debitor" & is_debet == true;
                        case_2 = _DType == "Debitor" & is_kredit == true;
                        case_5 = _DType == "Kreditor" & is_kredit == true;
                        case_7 = _DType == "Kreditor" & is_debet == true;
                    }

                    // Example: a Kreditor line with Belob -400 sets case_5, so the derived type is
                    // invoice.
                    if (case_1) post_type = "invoice";
                    else if (case_2) post_type = "deposit";
                    else if (case_3) post_type = "payout";
                    else if (case_4) post_type = "credit note";
                    else if (case_5) post_type = "invoice";
                    else if (case_6) post_type = "deposit";
                    else if (case_7) post_type = "payout";
                    else if (case_8) post_type = "credit note";

                    // A stored type is replaced only when it is not one of the two types allowed
                    // for the sign: a Debitor line with Belob 300 (case_1) and stored payout stays
                    // payout, but a stored deposit becomes invoice. This write bypasses
                    // set_cell_value.
                    if (_row.Cells["post_type"].Value != null)
                    {
                        string _temp = _row.Cells["post_type"].Value.ToString();

                        if (case_1 && (_temp != "invoice" && _temp != "payout"))
                            _row.Cells["post_type"].Value = "invoice";
                        else if (case_2 && (_temp != "deposit" && _temp != "credit note"))
                            _row.Cells["post_type"].Value = "deposit";
                        else if (case_3 && (_temp != "payout" && _temp != "invoice"))
                            _row.Cells["post_type"].Value = "payout";
                        else if (case_4 && (_temp != "credit note" && _temp != "deposit"))
                            _row.Cells["post_type"].Value = "credit note";
                        else if (case_5 && (_temp != "invoice" && _temp != "deposit"))
                            _row.Cells["post_type"].Value = "invoice";
                        else if (case_6 && (_temp != "deposit" && _temp != "invoice"))
                            _row.Cells["post_type"].Value = "deposit";
                        else if (case_7 && (_temp != "payout" && _temp != "credit note"))
                            _row.Cells["post_type"].Value = "payout";
                        else if (case_8 && (_temp != "credit note" && _temp != "payout"))
                            _row.Cells["post_type"].Value = "credit note";
                    }
                    else
                        _row.Cells["post_type"].Value = post_type;


                    // The combo gets the same check separately, so row and combo can end up
                    // holding different but compatible types.
                    if (cb_post_type.Value != null)
                    {
                        string _temp = cb_post_type.Value.ToString();

                        if (case_1 && (_temp != "invoice" && _temp != "payout"))
                            cb_post_type.Value = "invoice";
                        else if (case_2 && (_temp != "deposit" && _temp != "credit note"))
                            cb_post_type.Value = "deposit";
                        else if (case_3 && (_temp != "payout" && _temp != "invoice"))
                            cb_post_type.Value = "payout";
                        else if (case_4 && (_temp != "credit note" && _temp != "deposit"))
                            cb_post_type.Value = "credit note";
                        else if (case_5 && (_temp != "invoice" && _temp != "deposit"))
                            cb_post_type.Value = "invoice";
                        else if (case_6 && (_temp != "deposit" && _temp != "invoice"))
                            cb_post_type.Value = "deposit";
                        else if (case_7 && (_temp != "payout" && _temp != "credit note"))
                            cb_post_type.Value = "payout";
                        else if (case_8 && (_temp != "credit note" && _temp != "payout"))
                            cb_post_type.Value = "credit note";
                    }
                    else
                        cb_post_type.Value = post_type;
                }
                else
                {
                    // With a zero or unparsable amount the type follows the account type alone and
                    // is written to the active row; this finans branch is reached only for a DType
                    // that lowercases to finans but is not spelled exactly Finans.
                    if (_DType.ToLower() == "debitor")
                    {
                        set_cell_value(grid.ActiveRow.Cells["post_type"], "deposit", typeof(string));
                        cb_post_type.Value = "deposit";
                    }
                    else if (_DType.ToLower() == "kreditor")
                    {
                        set_cell_value(grid.ActiveRow.Cells["post_type"], "payout", typeof(string));
                        cb_post_type.Value = "payout";
                    }
                    else if (_DType.ToLower() == "finans")
                    {
                        set_cell_value(grid.ActiveRow.Cells["post_type"], "finance", typeof(string));
                        cb_post_type.Value = "finance";
                    }
                }


            }
            return post_type;
        }

        /// <summary>
        /// Parses Belob of the active row, treating empty or invalid text as 0, and sets exactly
        /// one flag: negative amounts are credit, zero and positive amounts debit. Returns the
        /// parsed amount so callers can test for zero.
        /// </summary>
        private decimal is_debit_or_credit(ref bool is_kredit, ref bool is_debet)
        {
            decimal _Beloeb = 0;
            decimal.TryParse(grid.ActiveRow.Cells["Belob"].Text, out _Beloeb);

            if (_Beloeb < 0)
            {
                is_kredit = true;
                is_debet = false;
            }
            else
            {
                is_kredit = false;
                is_debet = true;
            }

            return _Beloeb;
        }

        /// <summary>
        /// Dispatches a line change by its kind and then recalculates the line's tax; the due_date,
        /// VAT_code and account_type kinds only reach the tax step. Any exception is logged with
        /// the change kind and swallowed, leaving the remaining steps of that call undone.
        /// </summary>
        private void line_update(UltraGridRow _row, upd_line_approach _approach, string value = null)
        {
            try
            {

                if (_row != null)
                {
                    string _DKontoNr = _row.Cells["DKontoNr"].Text.ToString();

                    if (_approach == upd_line_approach.due_date)
                    {
                    }
                    else if (_approach == upd_line_approach.post_type)
                    {
                        // Runs only when the combo holds a value that differs from the row's
                        // post_type; value is passed on, so "grid" makes the row the source of the
                        // type.
                        if (_row != null && cb_post_type.Value != null && !object.Equals(cb_post_type.Value, _row.Cells["post_type"].Value))
                        {
                            update_amount_on_post_type(_row, value);
                            update_due_date(_row);
                        }
                    }
                    else if (_approach == upd_line_approach.VAT_code)
                    {
                    }
                    else if (_approach == upd_line_approach.amount)
                    {
                        // Order matters: the posting type must be derived from the new amount
                        // first, because the tax code and due date steps both read it from
                        // cb_post_type.
                        update_post_type(_row);
                        // The tax code is forced with a null changed cell only on the add row;
                        // existing lines keep theirs on an amount change.
                        if (_row.IsAddRow)
                            update_TAX_code(null, _row);
                        update_due_date(_row);
                    }
                    else if (_approach == upd_line_approach.account_type)
                    {

                    }

                    decimal _vat_percent = 0;
                    decimal _vat_amount = 0;
                    decimal _base_amount = 0;

                    // Both branches do the same thing: CalcTax runs whenever tax_code is non-null,
                    // whatever Belob holds.
                    if (_row.Cells["Belob"].Text != "")
                    {
                        if (_row.Cells["tax_code"].Value != null)
                            CalcTax(ref _vat_amount, ref _vat_percent, ref _base_amount, _row);
                    }
                    else
                    {
                        if (_row.Cells["tax_code"].Value != null)
                            CalcTax(ref _vat_amount, ref _vat_percent, ref _base_amount, _row);
                    }

                }
            

            }
            catch (Exception ex)
            {
                // The timestamp text has slashes, spaces and colons replaced before it is passed
                // to the logger.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry2023.cs line_update (#line_update)", ex, _approach.ToString());
            }

        }

        /// <summary>
        /// Writes a string into a grid cell only when it differs from the cell's current value
        /// text. Convert.ChangeType acts as a check: if the text cannot be converted to _value_type
        /// with the current culture it throws, the cell keeps its old value and the error is logged
        /// with the column key and value. The cell receives the string itself; null clears it.
        /// </summary>
        private void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string temp = "";
                if (_cell.Value != null)
                    temp = _cell.Value.ToString();

                // A null cell compares as an empty string, so writing "" to an empty cell does
                // nothing, while a null _value never equals temp and always reaches the clearing
                // branch.
                if (temp != _value)
                {
                    if (_value != null)
                    {
                        Convert.ChangeType(_value, _value_type);
                        _cell.Value = _value;
                    }
                    else
                    {
                        _cell.SetValue(null, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry2023.cs set_cell_value (#_cell)", ex, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type);
            }
        }

        #endregion

        #region GRID CONFIGURATION

        /// <summary>
        /// Shapes the text-archive drop-down: single-row selection by click, every column hidden
        /// with a filter row applied, then only shortcut (Genvej, centred) and text (Tekst) shown
        /// in that order.
        /// </summary>
        private void cbTextArchiv_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _position = 0;
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand ugb = e.Layout.Bands[0];
            for (int c = 0; c <= ugb.Columns.Count - 1; c++)
            {
                ugb.Columns[c].Hidden = true;
                GridFilter.ApplyFilterRowToGrid(ugb.Columns[c]);
            }

            // The position counter is incremented before use, so the first visible column gets
            // position 1.
            _position++;
            ugb.Columns["shortcut"].Header.Caption = "Genvej";
            ugb.Columns["shortcut"].Width = 50;
            ugb.Columns["shortcut"].Header.VisiblePosition = _position;
            ugb.Columns["shortcut"].Hidden = false;
            ugb.Columns["shortcut"].CellAppearance.TextHAlign = HAlign.Center;

            _position++;
            ugb.Columns["text"].Header.Caption = "Tekst";
            ugb.Columns["text"].Width = 150;
            ugb.Columns["text"].Header.VisiblePosition = _position;
            ugb.Columns["text"].Hidden = false;
            ugb.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
        }

        /// <summary>
        /// Configures the project drop-down only when kk_settings.project is on; otherwise its
        /// default layout stays. All columns are made read-only, hidden and unsortable, then
        /// project, debitor number, debitor name and description are shown in that order, with only
        /// the project column showing an ascending sort indicator.
        /// </summary>
        private void cb_proj_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (kk_settings.project == true)
            {

                int _position = 0;
                cb_proj.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                cb_proj.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


                UltraGridBand ugb = e.Layout.Bands[0];
                for (int c = 0; c <= ugb.Columns.Count - 1; c++)
                {
                    ugb.Columns[c].CellActivation = Activation.Disabled;
                    ugb.Columns[c].Hidden = true;
                    GridFilter.ApplyFilterRowToGrid(ugb.Columns[c]);
                    ugb.Columns[c].SortIndicator = SortIndicator.Disabled;
                }

                _position++;
                ugb.Columns["BilagsNr"].Header.Caption = "Projekt";
                ugb.Columns["BilagsNr"].Width = 80;
                ugb.Columns["BilagsNr"].Header.VisiblePosition = _position;
                ugb.Columns["BilagsNr"].Hidden = false;
                ugb.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
                // Null values display as a single space instead of the default null text.
                ugb.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                ugb.Columns["BilagsNr"].NullText = " ";
                ugb.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;
                
                _position++;
                ugb.Columns["FakKundeNr"].Header.Caption = "DebitorNr";
                ugb.Columns["FakKundeNr"].Width = 80;
                ugb.Columns["FakKundeNr"].Header.VisiblePosition = _position;
                ugb.Columns["FakKundeNr"].Hidden = false;
                ugb.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
                ugb.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                ugb.Columns["FakKundeNr"].NullText = " ";
                ugb.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;

                _position++;
                ugb.Columns["FakKundeNavn"].Header.Caption = "Debitor navn";
                ugb.Columns["FakKundeNavn"].Width = 150;
                ugb.Columns["FakKundeNavn"].Header.VisiblePosition = _position;
                ugb.Columns["FakKundeNavn"].Hidden = false;
                ugb.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
                ugb.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                ugb.Columns["FakKundeNavn"].NullText = " ";
                ugb.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;

                _position++;
                ugb.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
                ugb.Columns["ProjBeskrivelse"].Width = 150;
                ugb.Columns["ProjBeskrivelse"].Header.VisiblePosition = _position;
                ugb.Columns["ProjBeskrivelse"].Hidden = false;
                ugb.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
                ugb.Columns["ProjBeskrivelse"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                ugb.Columns["ProjBeskrivelse"].NullText = " ";
                ugb.Columns["ProjBeskrivelse"].SortIndicator = SortIndicator.None;

                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


            }
        }

        /// <summary>
        /// Configures cb_art's drop-down under the same project setting, showing only the text
        /// column, captioned Art, with an ascending sort indicator.
        /// </summary>
        private void cb_art_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (kk_settings.project == true)
            {
                int _position = 0;
                cb_art.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                cb_art.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


                UltraGridBand ugb = e.Layout.Bands[0];
                for (int c = 0; c <= ugb.Columns.Count - 1; c++)
                {
                    ugb.Columns[c].CellActivation = Activation.Disabled;
                    ugb.Columns[c].Hidden = true;
                    GridFilter.ApplyFilterRowToGrid(ugb.Columns[c]);
                    ugb.Columns[c].SortIndicator = SortIndicator.Disabled;
                }

                _position++;
                ugb.Columns["text"].Header.Caption = "Art";
                ugb.Columns["text"].Width = 150;
                ugb.Columns["text"].Header.VisiblePosition = _position;
                ugb.Columns["text"].Hidden = false;
                ugb.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
                ugb.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                ugb.Columns["text"].NullText = " ";
                ugb.Columns["text"].SortIndicator = SortIndicator.Ascending;

                // Single-row selection by click, as in the other drop-downs.
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            }
        }

        #endregion
    }
}
