/*
 * Closes a fiscal year in a Windows Forms dialog and fills in opening balances for the next one.
 * The close method checks whether the selected year was closed before and asks the user to confirm
 * a reclose. On a reclose it deletes the earlier opening postings and recomputes each primo line
 * from account balances and the ultimo list. It then posts one opening transaction for the debit
 * balance lines, reads the stored postings back onto the lines, and saves the primo rows and the
 * year's periods in a tracked transaction. The period selection handler moves the date pickers and
 * the ultimo combo box to match the chosen primo period, and the close method reads those dates
 * for its balance and period queries. The shared lists finance_primo_list_primo,
 * finance_primo_list_ultimo and finance_period_list_primo are read and changed in place along the
 * way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using SplashScreen;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.finance_primo_class;
using static Landaro.Utilities.Enities.finance_period_class;
using static Landaro.Utilities.Enities.finance_transactions;
using ToolLib;
using static Landaro.Utilities.Enities.currency_class;
using static Landaro.Utilities.Enities.tax_code_class;

namespace NorraRix
{
    public partial class finance_close_year : Form
    {
        /// <summary>
        /// Builds the opening balances for the next fiscal year, posts them as one transaction,
        /// marks the primo lines and the year's periods as closed, and then closes the form on
        /// success.
        /// </summary>
        private void MakePrimoUltimoTal(FinansDanPrimoPoster _metode, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Stays true unless the user declines to close an already closed year; it gates both
            // the posting and closing the form.
            bool _error = true;
            // Set false when an already closed year is reclosed, so the form stays open
            // afterwards.
            bool _cont = true;
            // The success message is built before any work is done. Later steps either append an
            // error line to it, replace it with an error, or blank it on cancel, and it is shown
            // at the end only when it is not empty.
            String _msgText = "Årsafslutning " + cbPrimoPeriode.Text + " er afsluttet!" + System.Environment.NewLine;
            // The result text is inserted exactly as typed in the box, and _kontoAarResultat is
            // the same account number that the balance branch below matches to give the year's
            // result.
            _msgText += System.Environment.NewLine + @"Resultat [" + tbLastYearResult.Text + @" er overført til konto: (" + _kontoAarResultat + ")]";

            // Nothing is done, not even the wait form, when there are no primo lines.
            if (finance_primo_list_primo.Count() > 0)
            {
                // The wait form created here is closed and disposed both on the normal path and in
                // the catch below, so any exit from the try block shuts it.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1(@"Loading.. [ Skift regnskabsår ]..", 500);
                // This try block only manages the wait form: any exception closes and disposes it
                // and is rethrown unchanged, so neither the message box nor Close runs.
                try
                {

                // Only the PrimoPoster method does any work. For any other value the wait form
                // opens and closes, the initial success message is still shown, and the form
                // closes, since both flags stay true.
                if (_metode == FinansDanPrimoPoster.PrimoPoster)
                {
                    // Becomes true only after a confirmed reclose. The save step uses it to choose
                    // between updating primo rows by id and inserting them.
                    bool _tjekOverskredet = false;

                    // Lines with a database id mean this year was closed before, so the user must
                    // confirm a reclose.
                    if (finance_primo_list_primo.Where(x => x.id > 0).Count() > 0)
                    {
                        DialogResult svar = DialogResult.No;
                        // The selected combo index is used directly as a position in
                        // finance_period_list_primo, so the combo items and that list are read in
                        // the same order.
                        int _thisIndex = this.cbPrimoPeriode.SelectedIndex;

                        _missing_year_to_close = "";
                        // The old marker is kept here before the loop overwrites it, so that
                        // cancelling can put it back.
                        string _temp_missing_year_to_close = "";
                        if (_is_year_close_when_it_was_closed != "")
                        {
                            _temp_missing_year_to_close = _is_year_close_when_it_was_closed;
                        }
                        // Periods after the selected one are scanned in order; closed ones are
                        // listed for the warning and the scan stops at the first open one.
                        int _find_missing_year_close_index = 0;
                        // Example: with periods [2020 closed, 2021 closed, 2022 closed, 2023 open]
                        // and index 0 selected, the marker becomes the 2020 year text, the list
                        // becomes "[2021]-[2022]", and the scan stops at index 3.
                        for (int i = 0; i < finance_period_list_primo.Count(); i++)
                        {
                            // The marker is reset on the first pass, so after the loop it holds
                            // only the selected period's year text. With an empty period list the
                            // loop does not run and the marker keeps its old value.
                            if (i == 0) _is_year_close_when_it_was_closed = "";
                            if (i == _thisIndex)
                            {
                                _is_year_close_when_it_was_closed = finance_period_list_primo[i].year_text;
                            }
                            else if (i > _thisIndex)
                            {
                                // A later period whose is_closed is neither 1 nor 0 is passed over
                                // without being listed and without stopping the scan.
                                if (finance_period_list_primo[i].is_closed == 1)
                                {
                                    // The first year text is added bare and later ones get a "-"
                                    // prefix, so two periods read as [a]-[b].
                                    if (_missing_year_to_close == "")
                                        _missing_year_to_close += "[" + finance_period_list_primo[i].year_text + "]";
                                    else
                                        _missing_year_to_close += "-[" + finance_period_list_primo[i].year_text + "]";
                                }
                                else if (finance_period_list_primo[i].is_closed == 0)
                                {
                                    _find_missing_year_close_index = i;
                                    break;
                                }
                            }
                        }
                        // The longer warning, which lists the later closed periods, is used only
                        // when at least one closed period was found before the first open one.
                        if (_missing_year_to_close != "")
                        {
                            svar = MessageBoxLandaroUtil.Show("Information", "Du er ved at årsafslutte en regnskabsperiode,\n" +
                                                                        "som tidligere er afsluttet!.\n" +
                                                                        "Det betyder at alle efterfølgende regnskabsperioder,\n" +
                                                                        "skal afsluttes på ny.\n" +
                                                                        "Følgende regnskabsperiode(r) bør også afsluttes:\n" +
                                                                        _missing_year_to_close +
                                                                        "\n\nEr du sikker på du vil fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            svar = MessageBoxLandaroUtil.Show("Information", "Du er ved at årsafslutte en regnskabsperiode,\n" +
                                                                        "som tidligere er afsluttet!.\n" +
                                                                        "\nEr du sikker på du vil fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        }

                        // Yes recomputes and reposts the year. No skips the recompute, the posting
                        // and the save together.
                        if (svar == DialogResult.Yes)
                        {
                            // A reclose updates the existing primo rows instead of inserting new
                            // ones, see the insert/update choice below.
                            _cont = false;
                            _tjekOverskredet = true;

                            List<finance_primo_class.finance_primo_data> prim_list = new List<finance_primo_class.finance_primo_data>();
                            // The transaction number of the earlier opening entries is taken from
                            // the first line that has one; all postings with that number are
                            // deleted before recomputing.
                            prim_list = finance_primo_list_primo.Where(x => x.TransAkt != null && x.TransAkt != 0).ToList();
                            // When no line carries a transaction number, nothing is deleted and no
                            // line is recomputed. The lines still go on to be posted and then
                            // saved by update, because _tjekOverskredet is already true.
                            if (prim_list.Count() > 0)
                            {
                                long _TrandAkt = 0;
                                _TrandAkt = prim_list[0].TransAkt.Value;
                                if (_TrandAkt > 0)
                                {
                                    _runWaitForm.settext1(@"Sletter tidligere primo finansposter.. [ Skift regnskabsår ]..", 500);

                                    using (db_conn dbc = new db_conn())
                                    {
                                        // The earlier postings are deleted on a separate db_conn,
                                        // before posting tracking is started at the write step
                                        // below.
                                        db_finance_poster_func.delete_all_finans_poster_by_transaktid(_TrandAkt, dbc.da);
                                    }
                                    // Each line is recomputed in place in the shared list. The
                                    // posting step and the save step both read these new values
                                    // afterwards.
                                    for (int i = 0; i < finance_primo_list_primo.Count; i++)
                                    {
                                        _runWaitForm.settext1(@"Genberegner åbningspost.. [ konto " + finance_primo_list_primo[i].account_no + @" ] " + finance_primo_list_primo[i].account_text, 50);
                                        // Post id, transaction number and closed flag are cleared
                                        // so the lines look unposted until the new entries are
                                        // written.
                                        finance_primo_list_primo[i].finans_post_id = 0;
                                        finance_primo_list_primo[i].TransAkt = 0;
                                        finance_primo_list_primo[i].is_closed = 0;

                                        finance_account_type _type = default(finance_account_type);
                                        if (finance_primo_list_primo[i].account_type != null)
                                        {
                                            _type = (finance_account_type)finance_primo_list_primo[i].account_type;
                                        }
                                        string _konto = finance_primo_list_primo[i].account_no;

                                        decimal _beloDK = 0;
                                        decimal _beloVal = 0;

                                        // A line without a currency is treated as the standard
                                        // currency.
                                        string _konto_valuta = (finance_primo_list_primo[i].valuta != null) ? finance_primo_list_primo[i].valuta : GlobalVar.ActiveStdValuta;

                                        decimal _kurs = 0;
                                        // Both arms fetch the rate for the line's own currency,
                                        // since the second arm runs only when that currency is the
                                        // standard one. The rate is stored on the line as kurs.
                                        _kurs = (_konto_valuta != GlobalVar.ActiveStdValuta) ? db_currency_func.get_currency_rate(_konto_valuta, da) : db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);

                                        // Only Balance lines get this year's amounts here. For
                                        // other types both amounts stay 0, so an Account line ends
                                        // up with only its ultimo figures from the ultimo list.
                                        if (_type == finance_account_type.Balance)
                                        {
                                            // The year-result account receives the year's result
                                            // instead of its own balance; with the accumulate box
                                            // checked the result is added on top of the account's
                                            // existing balance.
                                            if (_konto == _kontoAarResultat)
                                            {
                                                if (cbAkkumuleret.Checked == true)
                                                {
                                                    // The account's balance between the dates in the
                                                    // primo and ultimo pickers.
                                                    _beloDK = db_finance_poster_func.GetKontoSaldo(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    decimal _last_year_result = 0;
                                                    // TryParse leaves the result at 0 for empty or
                                                    // unparsable text, so the account keeps only its
                                                    // balance.
                                                    decimal.TryParse(tbLastYearResult.Text, out _last_year_result);
                                                    // Example: a balance of 10000.00 plus a parsed
                                                    // result of 2500.00 gives 12500.00, which is used
                                                    // for both the standard and the currency amount.
                                                    _beloDK = _beloDK + _last_year_result;
                                                    _beloVal = _beloDK;
                                                }
                                                else
                                                {
                                                    // Non-numeric or empty text gives 0, as in the
                                                    // accumulated branch above.
                                                    decimal.TryParse(tbLastYearResult.Text, out _beloDK);
                                                    // For the result account the currency amount always
                                                    // equals the standard amount, whatever the account's
                                                    // currency.
                                                    _beloVal = _beloDK;
                                                }
                                            }
                                            else
                                            {
                                                // Lines in the standard currency, or with empty
                                                // currency text, use one balance for both amounts.
                                                if ((_konto_valuta == "") || (_konto_valuta == GlobalVar.ActiveStdValuta))
                                                {
                                                    _beloDK = db_finance_poster_func.GetKontoSaldo(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    _beloVal = _beloDK;
                                                }
                                                else if ((_konto_valuta != "") && (_konto_valuta != GlobalVar.ActiveStdValuta))
                                                {
                                                    _beloDK = db_finance_poster_func.GetKontoSaldo(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    // The overload that also takes the currency code
                                                    // gives the balance in the account's own currency.
                                                    // _beloDK above stays the standard-currency balance.
                                                    _beloVal = db_finance_poster_func.GetKontoSaldo(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);

                                                    decimal _kurs_val = 0;
                                                    // If the list exists but is empty, the rate stays 0
                                                    // and the conversion step below is skipped.
                                                    if (GlobalVar.currency_list != null)
                                                    {
                                                        if (GlobalVar.currency_list.Count() > 0)
                                                        {
                                                            // The first currency list entry with a matching code
                                                            // supplies the rate. If there is no entry the rate
                                                            // is 100, and if Kurs fails to parse, TryParse sets
                                                            // it to 0, which skips the conversion.
                                                            currency_class.currency_data _currency_data_edit = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == _konto_valuta);
                                                            if (_currency_data_edit != null)
                                                                decimal.TryParse(_currency_data_edit.Kurs.ToString(), out _kurs_val);
                                                            else
                                                                _kurs_val = 100;
                                                        }
                                                    }
                                                    else
                                                        _kurs_val = 100;

                                                    decimal _diff_val = 0;
                                                    // Postings on this account made in another currency
                                                    // are added to the currency balance after conversion
                                                    // at the account currency's rate.
                                                    _diff_val = db_finance_poster_func.GetKontoSaldo_not_valuta(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);
                                                    // A zero rate would divide by zero, so the
                                                    // adjustment is skipped when the rate is not
                                                    // positive or there is nothing to convert.
                                                    if (_diff_val != 0 && _kurs_val > 0)
                                                    {
                                                        // Kurs is quoted per 100 units, so dividing by
                                                        // Kurs/100 turns an amount into the account
                                                        // currency; with Kurs 745.00, 1000.00 becomes 134.23
                                                        // after rounding to two decimals away from zero.
                                                        _diff_val = Math.Round((_diff_val / (_kurs_val / 100)), 2, MidpointRounding.AwayFromZero);
                                                        _beloVal += _diff_val;
                                                    }
                                                }
                                            }
                                        }

                                        // Both ultimo amounts stay 0 when the account is not found
                                        // in the ultimo list.
                                        decimal _beloDK_ultimo = 0;
                                        decimal _beloVal_ultimo = 0;
                                        // Only the first matching account in the ultimo list is
                                        // used; both branches read the same fields, so the
                                        // currency does not change the outcome.
                                        foreach (finance_primo_class.finance_primo_data p in finance_primo_list_ultimo)
                                        {
                                            if (p.account_no == _konto)
                                            {
                                                if (p.valuta == _konto_valuta)
                                                {
                                                    // Nullable amounts are turned to text and parsed
                                                    // back, and null gives 0.
                                                    _beloDK_ultimo = (p.amount_ultimo != null) ? decimal.Parse(p.amount_ultimo.ToString()) : 0;
                                                    _beloVal_ultimo = (p.amount_ultimo_VAL != null) ? decimal.Parse(p.amount_ultimo_VAL.ToString()) : 0;
                                                }
                                                else
                                                {
                                                    _beloDK_ultimo = (p.amount_ultimo != null) ? decimal.Parse(p.amount_ultimo.ToString()) : 0;
                                                    _beloVal_ultimo = (p.amount_ultimo_VAL != null) ? decimal.Parse(p.amount_ultimo_VAL.ToString()) : 0;
                                                }
                                                break;
                                            }
                                        }

                                        // Only balance and account types carry amounts forward;
                                        // other account types are reset to zero so no opening
                                        // entry is built from them.
                                        if (_type == finance_account_type.Balance || _type == finance_account_type.Account)
                                        {
                                            finance_primo_list_primo[i].amount = _beloDK;
                                            finance_primo_list_primo[i].amount_primo = _beloDK_ultimo;
                                            // The new ultimo is the previous ultimo plus this
                                            // year's movement, e.g. 500.00 carried in plus 200.00
                                            // movement gives 700.00.
                                            finance_primo_list_primo[i].amount_ultimo = (_beloDK_ultimo + _beloDK);
                                        }
                                        else
                                        {
                                            finance_primo_list_primo[i].amount = 0;
                                            finance_primo_list_primo[i].amount_primo = 0;
                                            finance_primo_list_primo[i].amount_ultimo = 0;
                                        }
                                        // The modified date is set on every line, whatever its
                                        // type.
                                        finance_primo_list_primo[i].modified_date = DateTime.Today;

                                        // The currency amounts follow the same type rule as the
                                        // standard amounts above. Empty currency text is replaced
                                        // by the standard currency, and the rate fetched above is
                                        // stored on every line.
                                        if (_type == finance_account_type.Balance || _type == finance_account_type.Account)
                                        {
                                            finance_primo_list_primo[i].amount_VAL = _beloVal;
                                            finance_primo_list_primo[i].amount_primo_VAL = _beloVal_ultimo;
                                            finance_primo_list_primo[i].amount_ultimo_VAL = (_beloVal_ultimo + _beloVal);
                                            finance_primo_list_primo[i].valuta = (_konto_valuta != "") ? _konto_valuta : GlobalVar.ActiveStdValuta;
                                            finance_primo_list_primo[i].kurs = _kurs;
                                            finance_primo_list_primo[i].finans_post_id = 0;
                                            finance_primo_list_primo[i].TransAkt = 0;
                                        }
                                        else
                                        {
                                            finance_primo_list_primo[i].amount_VAL = 0;
                                            finance_primo_list_primo[i].amount_primo_VAL = 0;
                                            finance_primo_list_primo[i].amount_ultimo_VAL = 0;
                                            finance_primo_list_primo[i].valuta = (_konto_valuta != "") ? _konto_valuta : GlobalVar.ActiveStdValuta;
                                            finance_primo_list_primo[i].kurs = _kurs;
                                            finance_primo_list_primo[i].finans_post_id = 0;
                                            finance_primo_list_primo[i].TransAkt = 0;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On cancel the previous reclose marker is restored, and no message is
                            // shown.
                            if (_temp_missing_year_to_close != "")
                                _is_year_close_when_it_was_closed = _temp_missing_year_to_close;
                            else
                                _missing_year_to_close = "";
                            // Clearing _error skips the posting and saving block and keeps the
                            // form open.
                            _error = false;
                            _msgText = "";
                        }
                    }

                    // Reached on a first close, where no line had a database id, or after a
                    // confirmed reclose.
                    if (_error == true)
                    {
                        finance_account_type _kontoType = default(finance_account_type);
                        finance_balance_account_type _typeBalance = default(finance_balance_account_type);
                        long _TransAktPrimoDB = 0;

                        // One GUID is created for each run and is stamped on every opening posting
                        // of this close.
                        Guid _guidPrimo = System.Guid.NewGuid();

                        // If the next transaction number is not positive, the posting block is
                        // skipped and the message is left as it is. On a first close the success
                        // message then shows and the form closes.
                        _TransAktPrimoDB = GlobalFunctions.Get_Next_TransAkt();
                        int _taxCode = 0;

                        // The opening entries use the company's VAT-free code with 0.00 percent;
                        // if there is not exactly one such code, tax code 0 is used.
                        List<tax_code_data> tax_code_list_no_vat = GlobalVar.tax_code_list.Where(
                        z => z.Company == GlobalVar.ActiveId && z.vat_rate == new decimal(0, 0, 0, false, 2) &&
                        z.vat_short_code.ToLower() == "momsfri").ToList();

                        // Zero matches, or more than one, leave _taxCode at 0.
                        if (tax_code_list_no_vat.Count == 1)
                            _taxCode = tax_code_list_no_vat[0].id;

                        // A fresh transaction number and one shared GUID tie all opening entries
                        // of this close together, which is what a later reclose deletes by.
                        if (_TransAktPrimoDB > 0 && _guidPrimo.ToString() != "")
                        {
                            List<finance_transactions.finance_transaction> _trans_list = new List<finance_transactions.finance_transaction>();

                            for (int i = 0; i < finance_primo_list_primo.Count; i++)
                            {
                                _kontoType = finance_primo_list_primo[i].account_type != null ? (finance_account_type)finance_primo_list_primo[i].account_type : default(finance_account_type);
                                // The debit or credit side comes from the line's type field, which
                                // is cast without a null check.
                                _typeBalance = (finance_balance_account_type)finance_primo_list_primo[i].type;

                                // Only debit balance accounts get an opening posting.
                                if (_kontoType == finance_account_type.Balance && _typeBalance == finance_balance_account_type.Debit_Balance)
                                {
                                    finance_transactions.finance_transaction _trans = new finance_transaction();
                                    _trans.Company = GlobalVar.ActiveId;
                                    // The opening entry is dated one year after the line's start
                                    // date, i.e. the first day of the next year.
                                    _trans.Dato = finance_primo_list_primo[i].start_date.AddYears(1);
                                    // Opening entries have no voucher number, document type or
                                    // posting list number, and they have an empty dimension.
                                    _trans.BilagsNr = 0;
                                    _trans.doc_type = 0;
                                    _trans.KontoNr = finance_primo_list_primo[i].account_no;
                                    // Example: a line with text "Bank" on account 1000 gives the
                                    // text "#_Bank (F: 1000 B:0)".
                                    _trans.Tekst = @"#_" + finance_primo_list_primo[i].text + @" (F: " + finance_primo_list_primo[i].account_no + @" B:0)";
                                    string _valuta = finance_primo_list_primo[i].valuta;
                                    _trans.Valuta = _valuta;
                                    _trans.PostType = "K";
                                    _trans.PosteringsListeNr = 0;
                                    _trans.Dim = "";

                                    // The literal is 100.00 (10000 scaled by two decimals); it
                                    // stays the rate for the standard currency and for any
                                    // currency without a currency list entry count of zero.
                                    decimal _kurs = new decimal(10000, 0, 0, false, 2);
                                    // Kurs is read through its text form. A failed parse sets
                                    // _kurs to 0, a missing entry or a null list gives 100, and a
                                    // non-null empty list keeps the literal.
                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        if (GlobalVar.currency_list != null)
                                        {
                                            if (GlobalVar.currency_list.Count() > 0)
                                            {
                                                currency_class.currency_data _currency_data_edit = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == _valuta);
                                                if (_currency_data_edit != null)
                                                    decimal.TryParse(_currency_data_edit.Kurs.ToString(), out _kurs);
                                                else
                                                    _kurs = 100;
                                            }
                                        }
                                        else
                                            _kurs = 100;
                                    }
                                    _trans.Kurs = _kurs;

                                    // The posted amounts are the new ultimo values, that is
                                    // carried-in plus this year's movement, in both the standard
                                    // and the account currency.
                                    _trans.BelobRV = finance_primo_list_primo[i].amount_ultimo;
                                    _trans.BelobVAL = finance_primo_list_primo[i].amount_ultimo_VAL;
                                    _trans.MomsbelobRV = 0;
                                    _trans.MomsbelobVAL = 0;
                                    _trans.MomsPct = 0;
                                    _trans.Eksternt_BilagsNr = "";
                                    _trans.TransAkt = _TransAktPrimoDB;
                                    // MomsKode is left null, while the VAT-free code chosen above
                                    // goes into tax_code.
                                    _trans.MomsKode = null;
                                    _trans.unique_guid = _guidPrimo.ToString();

                                    // Each posting records the current user's id.
                                    _trans.AppUsers_id = GlobalVar._CurrentUserId;

                                    _trans.line_post_type = "finance";
                                    _trans.tax_code = _taxCode;

                                    _trans.proj_hvd_id = 0;
                                    _trans.employee_id = 0;

                                    _trans.art_id = 0;

                                    _trans_list.Add(_trans);
                                }
                            }

                            // Stays true when there are no debit balance lines, so the read-back
                            // and save steps still run with an empty posting set.
                            bool _posteringer_ok = true;
                            if (_trans_list.Count() > 0)
                            {
                                bool _fejlen_tjek = true;
                                bool _rollback_is_done = false;
                                // All postings are written in one tracked transaction; a single
                                // failure rolls back every opening entry.
                                try
                                {
                                    // A tracked transaction is opened here and is ended by either
                                    // the commit or the rollback below.
                                    SqlTracking.StartTrackingOpen();
                                    foreach (finance_transactions.finance_transaction trans in _trans_list)
                                    {
                                        // A false return marks a failed posting, and the loop
                                        // stops there, so later postings are not attempted.
                                        if (!db_finance_poster_func.create_finance_transaction(trans))
                                        {
                                            _fejlen_tjek = false;
                                            break;
                                        }
                                    }

                                    if (_fejlen_tjek)
                                        SqlTracking.CommitTransAction();
                                    else
                                    {
                                        _rollback_is_done = true;
                                        SqlTracking.RollBackTracking();
                                    }
                                }
                                catch
                                {
                                    _fejlen_tjek = false;
                                    // The flag stops a second rollback when the failure was
                                    // already handled inside the try block.
                                    if (!_rollback_is_done)
                                        SqlTracking.RollBackTracking();
                                }
                                _posteringer_ok = _fejlen_tjek;
                            }

                            // On failure the success message is replaced and the form stays open.
                            // The primo lines and periods are not saved in this case.
                            if (!_posteringer_ok)
                            {
                                _msgText = "Der opstod en fejl under bogføring af primoposter!\n Tjek åbning manuelt!";
                                _cont = false;
                            }
                            else
                            {
                            DataTable _PrimoDataFinansPoster;
                            // The stored postings are read back so each primo line gets the post
                            // id and the amounts as actually saved.
                            _PrimoDataFinansPoster = db_finance_poster_func.get_all_finans_poster_by_transaktid(_TransAktPrimoDB, da);

                            foreach (DataRow dr in _PrimoDataFinansPoster.Rows)
                            {
                                string _konto = "";
                                Decimal _beloDk = 0;
                                Decimal _beloVal = 0;
                                int _postId = 0;
                                // Each field is read as text and parsed, so a missing or
                                // unparsable value becomes 0.
                                _konto = dr["KontoNr"].ToString();
                                Decimal.TryParse(dr["BelobRV"].ToString(), out _beloDk);
                                Decimal.TryParse(dr["BelobVAL"].ToString(), out _beloVal);
                                int.TryParse(dr["id"].ToString(), out _postId);

                                // Each stored posting is applied to every primo line with the same
                                // account number, so duplicate account lines all receive the same
                                // post id and amounts.
                                for (int i = 0; i < finance_primo_list_primo.Count; i++)
                                {
                                    if (finance_primo_list_primo[i].account_no == _konto)
                                    {
                                        _runWaitForm.settext1(@"Åbningspost.. [ konto " + _konto + @" ] " + finance_primo_list_primo[i].account_text, 50);
                                        finance_primo_list_primo[i].finans_post_id = _postId;
                                        finance_primo_list_primo[i].TransAkt = _TransAktPrimoDB;

                                        finance_primo_list_primo[i].is_closed = 1;
                                        finance_primo_list_primo[i].amount = _beloDk;
                                        finance_primo_list_primo[i].amount_VAL = _beloVal;
                                        // Ultimo amounts are overwritten with the stored posting
                                        // amounts, so the saved primo line matches what was
                                        // actually booked.
                                        finance_primo_list_primo[i].amount_ultimo = _beloDk;
                                        finance_primo_list_primo[i].amount_ultimo_VAL = _beloVal;
                                    }
                                    else
                                    {
                                        // Every line is marked closed, including those with no
                                        // posting.
                                        finance_primo_list_primo[i].is_closed = 1;
                                    }
                                }
                            }

                            DataTable _dtFinansPeriod = new DataTable();
                            // An empty table with the finance_period layout is fetched to receive
                            // the converted period rows.
                            _dtFinansPeriod = db_get_empty_tables_func.get_empty_table(da, "finance_period");

                            List<finance_period_class.finance_period_data> _finans_period = new List<finance_period_class.finance_period_data>();
                            _finans_period = null;
                            // All periods whose start falls within the closed year are marked
                            // closed, ordered by month.
                            _finans_period = GlobalVar.finance_period_list.Where(x => x.start_date >= dtmPrimoDate.DateTime && x.start_date <= dtmUltimoDate.DateTime).OrderBy(x => x.month).ToList();

                            if (_finans_period.Count() > 0)
                            {
                                foreach (finance_period_class.finance_period_data fp in _finans_period)
                                {
                                    fp.is_closed = 1;
                                    // Months 0 and 100 are kept at status 0 even when the
                                    // last-year periods box is checked.
                                    if (cbSidsteYearPerioder.Checked && fp.month != 0 && fp.month != 100)
                                        fp.status_type = 1;
                                    else
                                        fp.status_type = 0;
                                }
                                // The periods are converted into rows of that empty table, and the
                                // save step below writes them by id.
                                _dtFinansPeriod = list_converter.convert_list_to_datatable_insert<finance_period_class.finance_period_data>(_finans_period, _dtFinansPeriod);
                            }

                            // The primo table is emptied and refilled from the updated list.
                            // AcceptChanges marks the new rows unchanged before the explicit
                            // per-row insert or update calls.
                            _dtFinansPrimoKonti.Clear();
                            _dtFinansPrimoKonti = list_converter.convert_list_to_datatable_insert<finance_primo_class.finance_primo_data>(finance_primo_list_primo, _dtFinansPrimoKonti);
                            _dtFinansPrimoKonti.AcceptChanges();

                            // Primo rows and periods are saved together in one tracked
                            // transaction; if either table is empty nothing is saved and the user
                            // is told to check the opening manually.
                            if (_dtFinansPrimoKonti.Rows.Count > 0 && _dtFinansPeriod.Rows.Count > 0)
                            {
                                try
                                {
                                    // The tracking started here supplies the connection and
                                    // transaction that DoInsertTA and DoUpdateTA receive through
                                    // GlobalVar.
                                    BookingFuncs.StartTracking();
                                    for (int i = 0; i < _dtFinansPrimoKonti.Rows.Count; i++)
                                    {
                                        // New rows are inserted on a first close and updated by id
                                        // on a reclose.
                                        if (!_tjekOverskredet)
                                            DbFunctionsAll.DoInsertTA(_dtFinansPrimoKonti, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        else if (_tjekOverskredet)
                                            DbFunctionsAll.DoUpdateTA(_dtFinansPrimoKonti, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    // Period rows are always updated by id and never inserted.
                                    for (int i = 0; i < _dtFinansPeriod.Rows.Count; i++)
                                    {
                                        DbFunctionsAll.DoUpdateTA(_dtFinansPeriod, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    BookingFuncs.CommitTransAction();
                                }
                                catch
                                {
                                    // The rollback covers both primo rows and periods. The error
                                    // replaces the success message, and clearing _cont keeps the
                                    // form open.
                                    BookingFuncs.RollBackTracking();
                                    _msgText = "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                                    _cont = false;
                                }
                            }
                            else
                                _msgText += System.Environment.NewLine + "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                            }
                        }
                    }
                }
                }
                catch
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    throw;
                }
                // Reached after every path that does not throw, including the handled posting and
                // save failures, so the final wait text is shown in those cases too.
                _runWaitForm.settext1(@"Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                if (_msgText != "")
                    MessageBoxLandaroUtil.Show("Besked", _msgText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // The run text box is cleared whatever the outcome.
                tbRunText.Text = "";

                // The form closes only after a completed first-time close.
                if (_error == true && _cont == true)
                    Close();
            }
        }
        #region finance_primo_line
            /// <summary>
            /// Needs an active row in the primo grid, since its cells are read and written
            /// directly.
            /// </summary>
            private void buSaveLine_Click(object sender, EventArgs e)
            {
                // Saving the line copies the result value into the ultimo cell of the active row.
                this.gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobUltimo"].Value = this.gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobResultat"].Value;
                // Closing with true keeps the edits made in the row edit template.
                rowEditTemplateLine.Close(true);
            }

            private void buCancelLine_Click(object sender, EventArgs e)
            {
                // Closing with false drops the edits made in the row edit template.
                rowEditTemplateLine.Close(false);
            }
        #endregion //finance_primo_line

        /// <summary>
        /// Moves the primo, previous-year and next-year date pickers and the ultimo combo box to
        /// match the chosen primo period. The close method later reads dtmPrimoDate for its balance
        /// and period queries.
        /// </summary>
        private void cbPrimoPeriode_SelectionChanged(object sender, EventArgs e)
        {
            // The selected index is used directly as a list position, so a selection must exist
            // when this runs.
            dtmPrimoDate.DateTime = finance_period_list_primo[this.cbPrimoPeriode.SelectedIndex].start_date;
            try
            {
                // The following-year date is set only when a later period exists.
                if (finance_period_list_primo.Count() > this.cbPrimoPeriode.SelectedIndex + 1)
                    dtmPrimoDateAfter.DateTime = finance_period_list_primo[this.cbPrimoPeriode.SelectedIndex + 1].start_date;
            }
            catch (Exception ex)
            {
                // Any exception here is logged with a name built from the current time, with
                // slashes and spaces turned into underscores and colons removed, and the handler
                // then carries on.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansCloseYear.cs cbPrimoPeriode_SelectionChanged (#dtmPrimoDateAfter)", ex, "");
            }
            // The first period has no previous year, so the before-date is cleared.
            if (this.cbPrimoPeriode.SelectedIndex > 0)
                dtmPrimoDateBefore.DateTime = finance_period_list_primo[this.cbPrimoPeriode.SelectedIndex - 1].start_date;
            else
                dtmPrimoDateBefore.Value = null;
            // The ultimo selection follows the primo selection by index.
            cbUltimoPeriode.SelectedIndex = this.cbPrimoPeriode.SelectedIndex;
        }

    }
}
