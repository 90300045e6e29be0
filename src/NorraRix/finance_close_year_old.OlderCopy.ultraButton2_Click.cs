/*
 * Builds the opening-balance rows for the next financial year from the chart of accounts and shows
 * them in the balance grid. The button handler walks finance_account_list, finds or creates a row
 * in finance_primo_list_primo for each account, and takes the opening amount from the matching
 * closing row in finance_primo_list_ultimo. For accounts whose type is DB it also queries the
 * account balance over the selected primo/ultimo dates, converting foreign-currency postings where
 * needed. New rows with any nonzero amount are written to finance_primo through Entity Framework,
 * while existing rows are changed in memory only. Afterwards the list is sorted and rebound to the
 * grid, and both year-result text boxes are refreshed from the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using GlobalFormLib;
using Infragistics.Win.UltraWinEditors;

namespace NorraRix
{
    public partial class finance_close_year_old : Form
    {
        /// <summary>
        /// Runs on the button click and works only when both the account list and the primo list
        /// already hold rows; with either empty it does nothing. The form fields
        /// finance_account_list, finance_primo_list_ultimo, finance_period_list_primo and the date
        /// pickers must be loaded beforehand. The primo list is both read and rebuilt here, so a
        /// second click updates the rows the first click created or loaded. tbLastYearResult is
        /// read during the loop and overwritten at the end, so consecutive clicks can compute the
        /// year-result account from different inputs.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            // The run type is fixed to Auto here, and its integer value is stamped into
            // primo_run_type on every row this run creates or updates.
            FinansDanPrimoPoster _runningPrimoType = 0;
            _runningPrimoType = FinansDanPrimoPoster.Auto;
            Int32 _runningPrimorun = ((Int32)_runningPrimoType);

            // These are declared once for the whole loop and reset for each account before use, so
            // a value from one account never carries into the next.
            Int32 _primo_rowIndex = -1;
            Decimal current_result = 0.00M;
            Decimal current_result_val = 0.00M;

            // An empty primo list also blocks the run. Rows cannot be created from scratch unless
            // at least one primo row already exists.
            if (finance_account_list.Count() > 0 && finance_primo_list_primo.Count() > 0)
            {
                Int32 periode_id = 0;
                // The combo box index is used directly as an index into finance_period_list_primo,
                // so the two must list periods in the same order. With nothing selected, new rows
                // get period id 0.
                if (cbPrimoPeriode.SelectedIndex >= 0)
                    Int32.TryParse(finance_period_list_primo[cbPrimoPeriode.SelectedIndex].id.ToString(), out periode_id);
                else
                    periode_id = 0;

                // A single database connection serves every balance and rate query in this run and
                // is disposed when the block ends. The Entity Framework saves further down open
                // their own contexts.
                using (db_conn sConn = new db_conn())
                {
                    // The wait form is kept in a field so it can be updated from inside the loop
                    // and closed after the grid is rebound. The 100 and 0 arguments are passed
                    // through to the wait form's own methods.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    this._runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Updateing.. [ Primopost beregnes ]..", 0);

                    // Each account is handled inside its own try block. A failure shows a message
                    // box and the loop moves on to the next account, so one bad account does not
                    // stop the others. It can, however, leave that account's row only partly
                    // updated.
                    foreach (finance_account_class.finance_account_data account in finance_account_list)
                    {
                        try
                        {
                            String current_account_no = account.KontoNr;
                            // A missing currency falls back to the active standard currency.
                            // Because of this, every later comparison treats a null currency the
                            // same as the local one.
                            String current_valuta = account.Valuta != null ? account.Valuta : GlobalVar.ActiveStdValuta;
                            // Both branches of the condition look up the rate of current_valuta on
                            // the shared connection. The result is stored on the row as kurs and
                            // does not enter any of the amount calculations below.
                            Decimal _rate = (current_valuta != GlobalVar.ActiveStdValuta) ? db_currency_func.get_currency_rate(current_valuta, sConn.da) : db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, sConn.da);

                            if( current_account_no == "7153")
                            {
                                Console.WriteLine("_konto_number=79407");
                            }

                            // FindIndex returns the position of the first primo row with this
                            // account number, or -1. That result decides whether the existing row
                            // is updated in place or a new row is built and saved.
                            _primo_rowIndex = -1;
                            _primo_rowIndex = finance_primo_list_primo.FindIndex(a => a.account_no == current_account_no);

                            if (_primo_rowIndex >= 0)
                            {
                                Decimal current_amount = 0.00M;
                                Decimal current_amount_val = 0.00M;

                                // Only the first closing row with the same account number is used,
                                // because of the break. Its amount_ultimo and amount_ultimo_VAL
                                // become the opening amounts. If no closing row matches, both
                                // opening amounts stay at zero. Both currency branches read the
                                // same fields.
                                foreach (finance_primo_class.finance_primo_data current_row in finance_primo_list_ultimo)
                                {
                                    if (current_row.account_no == current_account_no)
                                    {
                                        if (current_row.valuta == current_valuta)
                                        {
                                            current_amount = (current_row.amount_ultimo == null) ? 0.00M : decimal.Parse(current_row.amount_ultimo.ToString());
                                            current_amount_val = (current_row.amount_ultimo_VAL == null) ? 0.00M : decimal.Parse(current_row.amount_ultimo_VAL.ToString());
                                        }
                                        else
                                        {
                                            current_amount = (current_row.amount_ultimo == null) ? 0.00M : decimal.Parse(current_row.amount_ultimo.ToString());
                                            current_amount_val = (current_row.amount_ultimo_VAL == null) ? 0.00M : decimal.Parse(current_row.amount_ultimo_VAL.ToString());
                                        }

                                        break;
                                    }
                                }


                                // The result for the period is reset here. It is computed only for
                                // DB accounts, so accounts of any other type keep a zero result.
                                current_result = 0.00M;
                                current_result_val = 0.00M;
                                finance_account_type _account_type = 0;
                                // An empty KontoType leaves _account_type at the enum's zero
                                // value. Otherwise the enum member is found through its
                                // description text.
                                if (account.KontoType.ToString() != "")
                                    _account_type = SystemEnums.GetEnumFromDescription<finance_account_type>(account.KontoType.ToString());

                                finance_primo_list_primo[_primo_rowIndex].account_type = (Int32)_account_type;

                                if (_account_type == finance_account_type.DB)
                                {
                                    current_result = 0.00M;
                                    current_result_val = 0.00M;

                                    // The year-result account is handled apart from the other
                                    // accounts. Its result comes wholly or partly from the
                                    // last-year text box instead of only from its postings.
                                    if (current_account_no == _kontoAarResultat)
                                    {
                                        // In accumulated mode the posted balance for the period is
                                        // added to the text box value. TryParse leaves
                                        // last_year_result at zero when the text is not a number.
                                        // For example, a balance of 1,000.00 plus a text of 250.00
                                        // gives a result of 1,250.00.
                                        if (cbAkkumuleret.Checked == true)
                                        {

                                            current_result = db_finance_poster_func.GetKontoSaldo(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, sConn.da);
                                            Decimal last_year_result = new decimal(0.00);
                                            decimal.TryParse(tbLastYearResult.Text, out last_year_result);
                                            current_result = current_result + last_year_result;
                                            current_result_val = current_result;
                                        }
                                        else
                                        {
                                            // Here only the text box value is used.
                                            // Convert.ToDecimal throws on text that is not
                                            // numeric, and the per-account catch then reports the
                                            // error.
                                            current_result = tbLastYearResult.Text != "" ? Convert.ToDecimal(tbLastYearResult.Text) : 0.00M;
                                            current_result_val = current_result;
                                        }
                                    }
                                    else
                                    {
                                        // For local-currency accounts the base and currency
                                        // amounts are the same balance, so one query fills both.
                                        if (current_valuta == "" || current_valuta == GlobalVar.ActiveStdValuta)
                                        {
                                            current_result = db_finance_poster_func.GetKontoSaldo(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, sConn.da);
                                            current_result_val = current_result;
                                        }
                                        else if (current_valuta != "" && current_valuta != GlobalVar.ActiveStdValuta)
                                        {
                                            // For foreign-currency accounts the base balance and
                                            // the currency balance come from two separate queries.
                                            // The currency amount is then extended with a
                                            // converted amount from GetKontoSaldo_not_valuta.
                                            current_result = db_finance_poster_func.GetKontoSaldo(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, sConn.da);
                                            current_result_val = db_finance_poster_func.GetKontoSaldo(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, current_valuta, sConn.da);

                                            // The rate starts at zero. A currency entry found in
                                            // GlobalVar.currency_list supplies its Kurs, and
                                            // TryParse leaves zero if Kurs does not parse. No
                                            // matching entry, or a null list, gives 100. A list
                                            // that exists but is empty leaves the rate at zero,
                                            // and the conversion below is then skipped.
                                            decimal kurs = new decimal(0.00);
                                            if (GlobalVar.currency_list != null)
                                            {
                                                if (GlobalVar.currency_list.Count() > 0)
                                                {
                                                    currency_class.currency_data current_currency = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == current_valuta);
                                                    if (current_currency != null)
                                                        decimal.TryParse(current_currency.Kurs.ToString(), out kurs);
                                                    else
                                                        kurs = 100.00M;
                                                }
                                            }
                                            else
                                                kurs = 100.00M;

                                            decimal calc_amount = new decimal(0);
                                            calc_amount = db_finance_poster_func.GetKontoSaldo_not_valuta(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, current_valuta, sConn.da);
                                            if (calc_amount != 0.00M)
                                            {
                                                if (kurs > 0.00M)
                                                {
                                                    // The rate is per 100 units, so the amount is
                                                    // divided by rate/100 and rounded to two decimals
                                                    // with midpoint values away from zero. For example,
                                                    // with a rate of 745.00 an amount of 1,000.00
                                                    // becomes 1,000 / 7.45 = 134.23. With the fallback
                                                    // rate of 100 the amount is unchanged.
                                                    calc_amount = Math.Round(calc_amount / (kurs / 100), 2, MidpointRounding.AwayFromZero);
                                                    current_result_val = current_result_val + calc_amount;
                                                }
                                            }
                                        }


                                    }
                                }


                                // Only DB accounts and accounts with the zero-valued type None
                                // keep amounts. Every other type is zeroed. The closing amount is
                                // the opening amount plus the result, so an opening of 500.00 and
                                // a result of 120.00 give 620.00.
                                if (_account_type == finance_account_type.DB || _account_type == finance_account_type.None)
                                {
                                    finance_primo_list_primo[_primo_rowIndex].amount = current_result;
                                    finance_primo_list_primo[_primo_rowIndex].amount_primo = current_amount;
                                    finance_primo_list_primo[_primo_rowIndex].amount_ultimo = current_amount + current_result;
                                }
                                else
                                {
                                    finance_primo_list_primo[_primo_rowIndex].amount = 0.00M;
                                    finance_primo_list_primo[_primo_rowIndex].amount_primo = 0.00M;
                                    finance_primo_list_primo[_primo_rowIndex].amount_ultimo = 0.00M;
                                }

                                // The row text uses the next-year period text when one has been
                                // typed, and otherwise the text of the selected primo period.
                                finance_primo_list_primo[_primo_rowIndex].text = tbNextYearPeriode.Text != "" ? "Primo: " + tbNextYearPeriode.Text : "Primo: " + cbPrimoPeriode.Text;
                                finance_primo_list_primo[_primo_rowIndex].account_text = account.Beskrivelse;

                                // As with the account type, an empty Type string leaves the
                                // balance type at the enum's zero value. The result is stored as
                                // an integer and is the first sort key for the grid.
                                finance_balance_account_type _type = 0;
                                if (account.Type.ToString() != "")
                                    _type = SystemEnums.GetEnumFromDescription<finance_balance_account_type>(account.Type.ToString());

                                finance_primo_list_primo[_primo_rowIndex].type = (Int32)_type;
                                // The currency amounts follow the same rule as the base amounts:
                                // closing equals opening plus result for DB and None accounts, and
                                // zero otherwise. Currency and rate are set in both branches.
                                if (_account_type == finance_account_type.DB || _account_type == finance_account_type.None)
                                {
                                    finance_primo_list_primo[_primo_rowIndex].primo_run_type = _runningPrimorun;
                                    finance_primo_list_primo[_primo_rowIndex].amount_VAL = current_result_val;
                                    finance_primo_list_primo[_primo_rowIndex].amount_primo_VAL = current_amount_val;
                                    finance_primo_list_primo[_primo_rowIndex].amount_ultimo_VAL = current_amount_val + current_result_val;
                                    // An empty currency code is stored as the active standard
                                    // currency, so saved rows never carry an empty valuta.
                                    finance_primo_list_primo[_primo_rowIndex].valuta = current_valuta != "" ? current_valuta : GlobalVar.ActiveStdValuta;
                                    finance_primo_list_primo[_primo_rowIndex].kurs = _rate;
                                }
                                else
                                {
                                    finance_primo_list_primo[_primo_rowIndex].primo_run_type = _runningPrimorun;
                                    finance_primo_list_primo[_primo_rowIndex].amount_VAL = 0.00M;
                                    finance_primo_list_primo[_primo_rowIndex].amount_primo_VAL = 0.00M;
                                    finance_primo_list_primo[_primo_rowIndex].amount_ultimo_VAL = 0.00M;
                                    finance_primo_list_primo[_primo_rowIndex].valuta = current_valuta != "" ? current_valuta : GlobalVar.ActiveStdValuta;
                                    finance_primo_list_primo[_primo_rowIndex].kurs = _rate;
                                }
                            }
                            else
                            {
                                // The wait form names each account that gets a new row. Accounts
                                // whose row is only updated show no progress text.
                                _runWaitForm.settext1("Primopost beregnes [ konto " + current_account_no + " ] " + account.Beskrivelse);
                                Decimal current_amount = 0.00M;
                                Decimal current_amount_val = 0.00M;

                                // The opening amounts are taken the same way as in the update
                                // branch: from the first closing row for this account, or zero
                                // when none exists.
                                foreach (finance_primo_class.finance_primo_data current_row in finance_primo_list_ultimo)
                                {
                                    if (current_row.account_no == current_account_no)
                                    {
                                        if (current_row.valuta == current_valuta)
                                        {
                                            current_amount = (current_row.amount_ultimo == null) ? 0.00M : decimal.Parse(current_row.amount_ultimo.ToString());
                                            current_amount_val = (current_row.amount_ultimo_VAL == null) ? 0.00M : decimal.Parse(current_row.amount_ultimo_VAL.ToString());
                                        }
                                        else
                                        {
                                            current_amount = (current_row.amount_ultimo == null) ? 0.00M : decimal.Parse(current_row.amount_ultimo.ToString());
                                            current_amount_val = (current_row.amount_ultimo_VAL == null) ? 0.00M : decimal.Parse(current_row.amount_ultimo_VAL.ToString());
                                        }

                                        break;
                                    }
                                }

                                current_result = 0.00M;
                                current_result_val = 0.00M;

                                // A new row gets the active company, the selected period id and
                                // the current primo/ultimo dates. The existing rows in the update
                                // branch keep whatever values they already had for these fields.
                                finance_primo_class.finance_primo_data new_row = new finance_primo_class.finance_primo_data();
                                finance_account_type _account_type = 0;
                                if (account.KontoType.ToString() != "")
                                    _account_type = SystemEnums.GetEnumFromDescription<finance_account_type>(account.KontoType.ToString());

                                new_row.account_type = ((Int32)_account_type);
                                new_row.Company = GlobalVar.ActiveId;
                                new_row.finance_period_id = periode_id;
                                new_row.account_no = current_account_no;
                                new_row.start_date = dtmPrimoDate.DateTime;
                                new_row.end_date = dtmUltimoDate.DateTime;

                                // The result calculation for the new row matches the update branch
                                // step for step, including the year-result account, the
                                // local-currency case and the foreign-currency conversion.
                                if (_account_type == finance_account_type.DB)
                                {
                                    current_result = 0.00M;
                                    current_result_val = 0.00M;

                                    if (current_account_no == _kontoAarResultat)
                                    {
                                        if (cbAkkumuleret.Checked == true)
                                        {
                                            current_result = db_finance_poster_func.GetKontoSaldo(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, sConn.da);
                                            Decimal last_year_result = new decimal(0.00);
                                            // As in the update branch, text that does not parse
                                            // adds zero to the posted balance.
                                            decimal.TryParse(tbLastYearResult.Text, out last_year_result);
                                            current_result = current_result + last_year_result;
                                            current_result_val = current_result;
                                        }
                                        else
                                        {
                                            // Non-numeric text throws here. The catch then skips
                                            // saving this account, and its new row is never added
                                            // to the list.
                                            current_result = tbLastYearResult.Text != "" ? Convert.ToDecimal(tbLastYearResult.Text) : 0.00M;
                                            current_result_val = current_result;
                                        }
                                    }
                                    else
                                    {
                                        if (current_valuta == "" || current_valuta == GlobalVar.ActiveStdValuta)
                                        {
                                            current_result = db_finance_poster_func.GetKontoSaldo(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, sConn.da);
                                            current_result_val = current_result;
                                        }
                                        else if (current_valuta != "" && current_valuta != GlobalVar.ActiveStdValuta)
                                        {
                                            current_result = db_finance_poster_func.GetKontoSaldo(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, sConn.da);
                                            current_result_val = db_finance_poster_func.GetKontoSaldo(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, current_valuta, sConn.da);

                                            decimal kurs = new decimal(0.00);
                                            if (GlobalVar.currency_list != null)
                                            {
                                                if (GlobalVar.currency_list.Count() > 0)
                                                {
                                                    // The lookup matches on the currency code alone. The
                                                    // first entry with that code supplies the rate.
                                                    currency_class.currency_data current_currency = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == current_valuta);
                                                    if (current_currency != null)
                                                        decimal.TryParse(current_currency.Kurs.ToString(), out kurs);
                                                    else
                                                        kurs = 100.00M;
                                                }
                                            }
                                            else
                                                kurs = 100.00M;

                                            decimal calc_amount = new decimal(0);
                                            calc_amount = db_finance_poster_func.GetKontoSaldo_not_valuta(current_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, current_valuta, sConn.da);
                                            if (calc_amount != 0.00M)
                                            {
                                                if (kurs > 0.00M)
                                                {
                                                    // The same per-100 conversion applies here. A rate
                                                    // of 50.00 turns 200.00 into 200 / 0.5 = 400.00.
                                                    calc_amount = Math.Round(calc_amount / (kurs / 100), 2, MidpointRounding.AwayFromZero);
                                                    current_result_val = current_result_val + calc_amount;
                                                }
                                            }
                                        }
                                    }
                                }
                               
                                
                                // The new row's closing amount is its opening amount plus its
                                // result, and it is zero for account types other than DB and None.
                                if (_account_type == finance_account_type.DB || _account_type == finance_account_type.None)
                                {
                                    new_row.amount = current_result;
                                    new_row.amount_primo = current_amount;
                                    new_row.amount_ultimo = current_amount + current_result;
                                }
                                else
                                {
                                    new_row.amount = 0.00M;
                                    new_row.amount_primo = 0.00M;
                                    new_row.amount_ultimo = 0.00M;
                                }

                                new_row.text = tbNextYearPeriode.Text != "" ? "Primo: " + tbNextYearPeriode.Text : "Primo: " + cbPrimoPeriode.Text;
                                new_row.account_text = account.Beskrivelse;
                                finance_balance_account_type _type = 0;
                                if (account.Type.ToString() != "")
                                    _type = SystemEnums.GetEnumFromDescription<finance_balance_account_type>(account.Type.ToString());

                                new_row.type = ((Int32)_type);
                                // Only the date part is stored for creation and modification. The
                                // row starts as not closed.
                                new_row.created_date = DateTime.Today;
                                new_row.modified_date = DateTime.Today;
                                new_row.is_closed = 0;
                                new_row.primo_run_type = _runningPrimorun;

                                // New rows start with no linked posting: finans_post_id and
                                // TransAkt are set to zero in both branches.
                                if (_account_type == finance_account_type.DB || _account_type == finance_account_type.None)
                                {
                                    new_row.is_closed = 0;
                                    new_row.primo_run_type = _runningPrimorun;
                                    new_row.amount_VAL = current_result_val;
                                    new_row.amount_primo_VAL = current_amount_val;
                                    new_row.amount_ultimo_VAL = current_amount_val + current_result_val;
                                    new_row.valuta = current_valuta != "" ? current_valuta : GlobalVar.ActiveStdValuta;
                                    new_row.kurs = _rate;
                                    new_row.finans_post_id = 0;
                                    new_row.TransAkt = 0;
                                }
                                else
                                {
                                    new_row.is_closed = 0;
                                    new_row.primo_run_type = _runningPrimorun;
                                    new_row.amount_VAL = 0.00M;
                                    new_row.amount_primo_VAL = 0.00M;
                                    new_row.amount_ultimo_VAL = 0.00M;
                                    new_row.valuta = current_valuta != "" ? current_valuta : GlobalVar.ActiveStdValuta;
                                    new_row.kurs = _rate;
                                    new_row.finans_post_id = 0;
                                    new_row.TransAkt = 0;
                                }

                                // The row joins the in-memory list before the save check below. It
                                // is therefore shown in the grid even when it is not written, or
                                // when the save fails.
                                finance_primo_list_primo.Add(new_row);

                                // Only rows with a nonzero result, opening or closing amount are
                                // saved. Rows that are all zero are shown in the grid
                                // but never written.
                                if (new_row.amount != 0.00M || new_row.amount_primo != 0.00M || new_row.amount_ultimo != 0.00M)
                                {
                                    // Each saved row uses its own context and its own SaveChanges
                                    // call. A database error here is caught by the per-account
                                    // handler, so the rows saved before it stay committed.
                                    using (LandaroFinanceEntities db = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                                    {
                                        // The entity gets a field-by-field copy of the list row,
                                        // so the database row and the grid row hold the same
                                        // values at the moment of saving.
                                        finance_primo primo_new_row = new finance_primo();
                                        primo_new_row.finance_period_id = new_row.finance_period_id;
                                        primo_new_row.Company = new_row.Company;
                                        primo_new_row.account_no = new_row.account_no;
                                        primo_new_row.start_date = new_row.start_date;
                                        primo_new_row.end_date = new_row.end_date;
                                        primo_new_row.amount = new_row.amount;
                                        primo_new_row.amount_primo = new_row.amount_primo;
                                        primo_new_row.amount_ultimo = new_row.amount_ultimo;
                                        primo_new_row.text = new_row.text;
                                        primo_new_row.account_text = new_row.account_text;
                                        primo_new_row.type = new_row.type;
                                        primo_new_row.account_type = new_row.account_type;
                                        primo_new_row.created_date = new_row.created_date;
                                        primo_new_row.modified_date = new_row.modified_date;
                                        primo_new_row.is_closed = new_row.is_closed;
                                        primo_new_row.primo_run_type = new_row.primo_run_type;
                                        primo_new_row.amount_VAL = new_row.amount_VAL;
                                        primo_new_row.amount_primo_VAL = new_row.amount_primo_VAL;
                                        primo_new_row.amount_ultimo_VAL = new_row.amount_ultimo_VAL;
                                        primo_new_row.valuta = new_row.valuta;
                                        primo_new_row.finans_post_id = new_row.finans_post_id;
                                        primo_new_row.TransAkt = new_row.TransAkt;
                                        primo_new_row.kurs = new_row.kurs;

                                        db.finance_primo.Add(primo_new_row);
                                        db.SaveChanges();
                                    }
                                }


                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error " + ex.Message);
                        }

                    }


                    // Update grid after primo
                    gridFinansPrimoUltimoBalance.DataSource = null;
                    
                    // Sorting by the length of the account number before the number itself gives
                    // numeric order for accounts made only of digits. For example, "99" comes
                    // before "100", which plain string order would reverse. Rows of the same type
                    // stay grouped together.
                    finance_primo_list_primo = finance_primo_list_primo
                                .OrderBy(x => x.type)
                                .ThenBy(x => x.account_no.Length)
                                .ThenBy(x => x.account_no)
                                .ToList();
                    // The grid is bound to the newly sorted list. Clearing the data source first
                    // makes the grid drop its old rows before the rebinding.
                    gridFinansPrimoUltimoBalance.SetDataBinding(finance_primo_list_primo, "");
                    gridFinansPrimoUltimoBalance.Selected.Rows.Clear();
                    gridFinansPrimoUltimoBalance.ActiveRow = null;

                    // When the grid has rows, the first one is activated and selected. In both
                    // branches the add tool ends up disabled.
                    if (gridFinansPrimoUltimoBalance.Rows.Count > 0)
                    {
                        gridFinansPrimoUltimoBalance.Rows[0].Activate();
                        gridFinansPrimoUltimoBalance.Rows[0].Selected = true;

                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    }

                    Decimal yearResult_before = new Decimal(0.00);
                    // The period before the current dates is stored in tbThisYearResult. The
                    // current primo/ultimo period is stored in tbLastYearResult, which the
                    // year-result account reads on the next click.
                    yearResult_before = db_finance_poster_func.get_year_result_operations(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime, true, GlobalVar.ActiveStdValuta, sConn.da);
                    tbThisYearResult.Text = yearResult_before.ToString("#,##0.00");

                    Decimal yearResult_after = new Decimal(0.00);
                    yearResult_after = db_finance_poster_func.get_year_result_operations(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, true, GlobalVar.ActiveStdValuta, sConn.da);
                    tbLastYearResult.Text = yearResult_after.ToString("#,##0.00");

                    // The 500 and 1000 arguments are passed to the wait form's own methods before
                    // it is closed and disposed.
                    _runWaitForm.settext1("Loading.. Opdatering fædig..", 500);

                    _runWaitForm.CloseWaitForm(1000);
                    this._runWaitForm.Dispose();
                }
            }
        }

        private void bu_0_records_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Frees the designer's component container when disposing is requested and then lets the
        /// base form release its own resources.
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
