/*
 * Closes a fiscal year by turning the form's per-account primo rows into opening finance posts for
 * the next year, and holds two small row-edit-template handlers. MakePrimoUltimoTal reads
 * finance_primo_list_primo; if any row is already saved it asks for confirmation, deletes the
 * opening posts made earlier and recomputes every row from ledger balances plus the prior year's
 * ultimo list. It then writes one finance transaction per primo balance account inside a
 * SqlTracking transaction and reads the new posts back to link each row to its post id. Finally it
 * marks the year's period rows closed and stores the primo rows and period rows in a second
 * BookingFuncs transaction. The wait form, the result message and the close of the form depend on
 * two flags: _ok and _runok.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MenuToolLib;
using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.DAL;
using Landaro.ImportDef;
using Landaro.GemDocuments;
using SplashScreen;
using Enities = Landaro.Utilities.Enities;

namespace NorraRix
{
    public partial class finance_close_year_old : Form
    {
        /// <summary>
        /// Runs the year-end close for the period chosen in cbPrimoPeriode, between dtmPrimoDate
        /// and dtmUltimoDate. Only the PrimoPoster method does any work. For any other _metode the
        /// wait form opens and closes, the prepared success message is shown and the form closes,
        /// because both flags stay true. The da adapter serves the balance and currency reads,
        /// while the deletes use their own db_conn.
        /// </summary>
        private void MakePrimoUltimoTal(FinansDanPrimoPoster _metode, SqlDataAdapter da)
        {
            // _ok is cleared on user cancel or on any write failure. _runok is cleared when an
            // earlier close is being redone, so in that case the form stays open even after
            // success.
            bool _ok = true;
            bool _runok = true;
            // The success text is built first and sent in the final message box. Later steps may
            // clear it, which suppresses the box, or replace or extend it with an error text.
            string _msg = "Årsafslutning " + cbPrimoPeriode.Text + " er afsluttet!" + Environment.NewLine;
            _msg = _msg + Environment.NewLine + "Resultat [" + this.tbLastYearResult.Text + " er overført til konto: (" + _kontoAarResultat + ")]";
            // With an empty primo list nothing happens at all: no wait form, no message and no
            // close.
            if (finance_primo_list_primo.Count() > 0)
            {
                // The wait form is created here and disposed at the end of this block, so every
                // path inside must reach the close at the bottom.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Skift regnskabsår ]..", 500);

                if (_metode == FinansDanPrimoPoster.PrimoPoster)
                {
                    bool _update = false;
                    // A row with a positive id already exists in the database, so this year was
                    // closed before. That switches the later save from insert to update.
                    if (finance_primo_list_primo.Where(x=>x.id>0).Count()>0)
                    {
                        DialogResult result = DialogResult.No;
                        //Vi skal finde ud af om der findes peroder som er afsluttet i datoområdet??
                        int _init_start_row = cbPrimoPeriode.SelectedIndex;
                        // Rebuilt below as a "[year]-[year]" list of later periods that are
                        // already closed and would need closing again.
                        _missing_year_to_close = "";
                        string _bapos = "";
                        // Keeps the value from before the loop, so it can be restored if the user
                        // answers No.
                        if (_is_year_close_when_it_was_closed != "")
                            _bapos = _is_year_close_when_it_was_closed;
                        // Walks the period list once. Rows before the selected index are ignored.
                        // The selected row records its year text, and the rows after it are
                        // checked in order. Example: selected index 1, rows 2 and 3 closed, row 4
                        // open, which gives "[y2]-[y3]" and the loop stops at row 4.
                        for (int rowCtr = 0; rowCtr < finance_period_list_primo.Count(); rowCtr++)
                        {
                            if (rowCtr == 0) _is_year_close_when_it_was_closed = "";
                            // Only the selected row sets _is_year_close_when_it_was_closed. It is
                            // cleared once on the first row, so after the loop it holds the selected
                            // year's text, or "" if the selected index is not in the list.
                            if (rowCtr == _init_start_row)//initialrow for udskrifter
                            {
                                _is_year_close_when_it_was_closed = finance_period_list_primo[rowCtr].year_text;
                            }
                            else if (rowCtr > _init_start_row)
                            {
                                //markere som efterfølgende åren er afsluttet
                                if (finance_period_list_primo[rowCtr].is_closed == 1)//is_closed
                                {
                                    // The first entry has no leading separator and later entries
                                    // are prefixed with "-", so the list reads "[a]-[b]-[c]".
                                    if (_missing_year_to_close == "")
                                        _missing_year_to_close = _missing_year_to_close + "[" + finance_period_list_primo[rowCtr].year_text + "]";
                                    else
                                        _missing_year_to_close = _missing_year_to_close + "-[" + finance_period_list_primo[rowCtr].year_text + "]";
                                }
                                else if (finance_period_list_primo[rowCtr].is_closed == 0)//is_closed
                                {
                                    // The first open period after the selected one ends the scan,
                                    // so closed periods after a gap are not listed. Rows whose
                                    // is_closed is neither 0 nor 1 neither add to the list nor
                                    // stop the scan.
                                    break;
                                }
                            }
                        }
                        // The warning lists the later closed periods only when there are some.
                        // Otherwise the shorter confirmation is shown.
                        if (_missing_year_to_close != "")
                            result = MessageBoxLandaroUtil.Show("Information", "Du er ved at årsafslutte en regnskabsperiode,\nsom tidligere er afsluttet!." +
                                                                                   "\nDet betyder at alle efterfølgende regnskabsperioder," +
                                                                                   "\nskal afsluttes på ny." +
                                                                                   "\nFølgende regnskabsperiode(r) bør også afsluttes:" +
                                                                                   "\n" + _missing_year_to_close + "" +
                                                                                   "\n\nEr du sikker på du vil fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        else
                            result = MessageBoxLandaroUtil.Show("Information", "Du er ved at årsafslutte en regnskabsperiode,\nsom tidligere er afsluttet!." +
                                                                                        "\n\nEr du sikker på du vil fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        // Yes means redo the close: the earlier opening posts are removed, amounts
                        // are recomputed and rows are later updated by id instead of inserted.
                        if (result == DialogResult.Yes)
                        {
                            _runok = false;
                            _update = true;
                            List<finance_primo_class.finance_primo_data> _finance_primo_list_primo_test = new List<finance_primo_class.finance_primo_data>();
                            // Selects rows already linked to a transaction. Only the first row's
                            // TransAkt is used below, because one close writes all of its posts
                            // under a single TransAkt.
                            _finance_primo_list_primo_test = finance_primo_list_primo.Where(x => x.TransAkt != null && x.TransAkt != 0).ToList();

                            if (_finance_primo_list_primo_test.Count()>0)
                            {
                                long _tp_TransAkt = 0;
                                // Nullable check dog her
                                _tp_TransAkt = _finance_primo_list_primo_test[0].TransAkt.Value;

                                // With no positive TransAkt there is nothing to delete, and
                                // recalculation is skipped too. _update still stays true, so the
                                // rows are updated later with their current amounts.
                                if (_tp_TransAkt > 0)
                                {
                                    _runWaitForm.settext1("Sletter tidligere primo finansposter.. [ Skift regnskabsår ]..", 500);
                                    using (db_conn conn_tr = new db_conn())
                                    {
                                        // Deletes every finance post of the previous close through
                                        // its own connection, before any amount is recomputed.
                                        db_finance_poster_func.delete_all_finans_poster_by_transaktid(_tp_TransAkt, conn_tr.da);
                                    }
                                    // Recomputes each primo row. Its link to the old post is
                                    // cleared, its period balance is taken from the ledger, and
                                    // its opening amount is taken from the matching ultimo row.
                                    for (int i = 0; i < finance_primo_list_primo.Count; i++)
                                    {
                                        _runWaitForm.settext1("Genberegner åbningspost.. [ konto " + finance_primo_list_primo[i].account_no + " ] " + finance_primo_list_primo[i].account_text, 50);
                                        finance_primo_list_primo[i].finans_post_id = 0;
                                        finance_primo_list_primo[i].TransAkt = 0;
                                        finance_primo_list_primo[i].is_closed = 0;
                                        // A row with a null account_type is treated as a balance
                                        // account, the same default the transaction loop further
                                        // down uses.
                                        finance_account_type _type = finance_account_type.finance_account_type_balance;
                                        //  Nullable Check here:
                                        if (finance_primo_list_primo[i].account_type != null)
                                            _type = (finance_account_type)finance_primo_list_primo[i].account_type;

                                        string _konto_number = finance_primo_list_primo[i].account_no;
                                        //Saldo
                                        decimal _saldo = 0.00M;
                                        decimal _saldo_VAL = 0.00M;
                                        // A null currency falls back to the active standard
                                        // currency, so _konto_valuta is only empty if the row
                                        // holds an empty string.
                                        string _konto_valuta = finance_primo_list_primo[i].valuta != null ? finance_primo_list_primo[i].valuta : GlobalVar.ActiveStdValuta;
                                        // Both branches fetch the rate for _konto_valuta, because
                                        // in the second branch it already equals ActiveStdValuta.
                                        decimal _konto_rate = (_konto_valuta != GlobalVar.ActiveStdValuta)
                                                                    ? db_currency_func.get_currency_rate(_konto_valuta, da)
                                                                    : db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);
                                        // Only balance accounts get a period balance. Header and
                                        // other types keep _saldo at 0 here.
                                        if (_type == finance_account_type.finance_account_type_balance)//balance
                                        {
                                            // The configured year-result account is fed from the
                                            // last-year result field instead of from postings
                                            // alone.
                                            if (_konto_number == _kontoAarResultat)
                                            {
                                                //Her er det den automatisk resultatkonto, som vi skal håndtere
                                                if (cbAkkumuleret.Checked)
                                                {
                                                    // In accumulated mode the account's own balance for
                                                    // the period is added to the typed result. Example:
                                                    // balance 500 and field "1200" give 1700.
                                                    _saldo = db_finance_poster_func.GetKontoSaldo(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    decimal _tp_lastyearamount = 0.00M;
                                                    // A field that does not parse leaves
                                                    // _tp_lastyearamount at 0, so only the ledger
                                                    // balance is kept.
                                                    decimal.TryParse(tbLastYearResult.Text, out _tp_lastyearamount);
                                                    _saldo = _saldo + _tp_lastyearamount;
                                                    _saldo_VAL = _saldo;
                                                }
                                                else
                                                {
                                                    // Non-numeric or empty text gives 0, as with
                                                    // the TryParse used above.
                                                    decimal.TryParse(this.tbLastYearResult.Text, out _saldo);
                                                    // In non-accumulated mode the result account carries
                                                    // exactly the typed result, in both the standard and
                                                    // the foreign amount.
                                                    _saldo_VAL = _saldo;
                                                }
                                            }
                                            else
                                            {
                                                // For a standard-currency account both amounts are
                                                // the same standard-currency balance.
                                                if (_konto_valuta == "" || _konto_valuta == GlobalVar.ActiveStdValuta)
                                                {
                                                    _saldo = db_finance_poster_func.GetKontoSaldo(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    _saldo_VAL = _saldo;
                                                }
                                                else if (_konto_valuta != "" && _konto_valuta != GlobalVar.ActiveStdValuta)
                                                {
                                                    // For a foreign-currency account _saldo is the
                                                    // standard-currency balance and _saldo_VAL is the
                                                    // balance of posts in that currency. Postings in
                                                    // other currencies are converted and added below.
                                                    _saldo = db_finance_poster_func.GetKontoSaldo(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    _saldo_VAL = db_finance_poster_func.GetKontoSaldo(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);
                                                    decimal _tp_saldo_val_kurs = 0.00M;
                                                    // The divisor starts at 0. If the currency list
                                                    // exists but is empty, it stays 0 and the conversion
                                                    // below is skipped. A missing list or an unknown
                                                    // currency gives 100, which leaves amounts
                                                    // unchanged.
                                                    if (GlobalVar.currency_list != null)
                                                    {
                                                        if (GlobalVar.currency_list.Count() > 0)
                                                        {
                                                            Enities.currency_class.currency_data _tp_currency = GlobalVar.currency_list.Where(x => x.Valuta == _konto_valuta).FirstOrDefault();
                                                            if (_tp_currency != null)
                                                                decimal.TryParse(_tp_currency.Kurs.ToString(), out _tp_saldo_val_kurs);
                                                            else _tp_saldo_val_kurs = 100.00M;
                                                        }
                                                    }
                                                    else
                                                        _tp_saldo_val_kurs = 100.00M;
                                                    decimal _saldo_val_not_used = 0.00M;
                                                    _saldo_val_not_used = db_finance_poster_func.GetKontoSaldo_not_valuta(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);
                                                    // Only a nonzero remainder with a positive rate is
                                                    // converted, which also rules out dividing by zero.
                                                    if (_saldo_val_not_used != 0.00M && _tp_saldo_val_kurs > 0.00M)
                                                    {
                                                        // The rate is per 100 units. Example: 745.00 with a
                                                        // rate of 745 gives 745 / 7.45 = 100.00, rounded to
                                                        // 2 decimals with halves rounded away from zero.
                                                        _saldo_val_not_used = Math.Round(_saldo_val_not_used / (_tp_saldo_val_kurs / 100.00M), 2, MidpointRounding.AwayFromZero);
                                                        _saldo_VAL = _saldo_VAL + _saldo_val_not_used;
                                                    }
                                                }
                                            }
                                        }
                                        //Hent Primo Saldo fra Ultimo til valgt år
                                        decimal _primo_saldo = 0.00M;
                                        decimal _primo_saldo_VAL = 0.00M;
                                        // Takes the prior year's closing amounts from the first
                                        // ultimo row with the same account number. Later rows for
                                        // that account are ignored because of the break.
                                        foreach (var _fp in finance_primo_list_ultimo)
                                        {
                                            if (_fp.account_no == _konto_number)
                                            {
                                                // Both branches read amount_ultimo and
                                                // amount_ultimo_VAL, so the currency match does not
                                                // change the values taken. Null amounts become 0.
                                                if (_fp.valuta == _konto_valuta)//Har den valutakode
                                                {
                                                    _primo_saldo = _fp.amount_ultimo.HasValue ? decimal.Parse(_fp.amount_ultimo.ToString()) : 0.00M;
                                                    _primo_saldo_VAL = _fp.amount_ultimo_VAL.HasValue ? decimal.Parse(_fp.amount_ultimo_VAL.ToString()) : 0.00M;
                                                }
                                                else
                                                {//har den ikke valutakoden - så mangler der en post som skal laves efter
                                                    //Vi skal bruge samme añ_saldo som RV
                                                    _primo_saldo = _fp.amount_ultimo.HasValue ? decimal.Parse(_fp.amount_ultimo.ToString()) : 0.00M;
                                                    _primo_saldo_VAL = _fp.amount_ultimo_VAL.HasValue ? decimal.Parse(_fp.amount_ultimo_VAL.ToString()) : 0.00M;

                                                }
                                                break;
                                            }
                                        }
                                        // Balance and header rows get opening plus movement.
                                        // Example: primo 1000 and saldo 250 give ultimo 1250.
                                        // Every other account type is zeroed.
                                        if (_type == finance_account_type.finance_account_type_balance || _type == finance_account_type.finance_account_type_header)
                                        {
                                            finance_primo_list_primo[i].amount = _saldo;
                                            finance_primo_list_primo[i].amount_primo = _primo_saldo;
                                            finance_primo_list_primo[i].amount_ultimo = _primo_saldo + _saldo;
                                        }
                                        else
                                        {
                                            finance_primo_list_primo[i].amount = 0.00M;
                                            finance_primo_list_primo[i].amount_primo = 0.00M;
                                            finance_primo_list_primo[i].amount_ultimo = 0.00M;
                                        }
                                        finance_primo_list_primo[i].modified_date = DateTime.Today;
                                        // The same type split applies to the foreign-currency
                                        // amounts. Currency, rate and cleared post links are set
                                        // for every row, whatever its type.
                                        if (_type == finance_account_type.finance_account_type_balance || _type == finance_account_type.finance_account_type_header)
                                        {
                                            finance_primo_list_primo[i].amount_VAL = _saldo_VAL;
                                            finance_primo_list_primo[i].amount_primo_VAL = _primo_saldo_VAL;
                                            finance_primo_list_primo[i].amount_ultimo_VAL = _primo_saldo_VAL + _saldo_VAL;
                                            //Vi får 2 Amounts fra primo = 1.000 i DKK og 1.000 i udenlandsk valuta
                                            //Sæt valuta
                                            finance_primo_list_primo[i].valuta = (_konto_valuta != "") ? _konto_valuta : GlobalVar.ActiveStdValuta;
                                            finance_primo_list_primo[i].kurs = _konto_rate;//sæt kurs;
                                            finance_primo_list_primo[i].finans_post_id = 0;
                                            finance_primo_list_primo[i].TransAkt = 0;
                                        }
                                        else
                                        {
                                            finance_primo_list_primo[i].amount_VAL = 0.00M;
                                            finance_primo_list_primo[i].amount_primo_VAL = 0.00M;
                                            finance_primo_list_primo[i].amount_ultimo_VAL = 0.00M;
                                            //Vi får 2 Amounts fra primo = 1.000 i DKK og 1.000 i udenlandsk valuta
                                            //Sæt valuta
                                            finance_primo_list_primo[i].valuta = (_konto_valuta != "") ? _konto_valuta : GlobalVar.ActiveStdValuta;
                                            finance_primo_list_primo[i].kurs = _konto_rate;//sæt kurs;
                                            finance_primo_list_primo[i].finans_post_id = 0;
                                            finance_primo_list_primo[i].TransAkt = 0;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On No, a year text held before the scan is restored. Otherwise the
                            // list of later years is cleared, while the selected year text from
                            // the scan stays. _ok and _msg are cleared so nothing is written and
                            // no message appears.
                            if (_bapos != "")
                                _is_year_close_when_it_was_closed = _bapos;
                            else _missing_year_to_close = "";
                            _ok = false;
                            _msg = "";
                        }
                    }
                    // Reached on a first close, or after Yes on a repeat close. The new opening
                    // posts and the period updates are written here.
                    if (_ok)
                    {
                        //Koden vil starte her og bare opdatere!
                        finance_account_type _type = finance_account_type.Default;
                        finance_balance_account_type _bal_type = finance_balance_account_type.Default;
                        long _TransAkt = 0;
                        // One GUID and one TransAkt tag every post of this close, so the whole
                        // batch can be fetched or deleted as a unit.
                        System.Guid _unique_guid = System.Guid.NewGuid();
                        // Create finance_transactions
                        _TransAkt = Landaro.Functions.GlobalFunctions.Get_Next_TransAkt();
                        int stdmoms_kode = 0;
                        List<Enities.tax_code_class.tax_code_data> _tax_code_list = new List<Enities.tax_code_class.tax_code_data>();
                        // The zero-rate tax code is used only when exactly one code for the active
                        // company matches. Otherwise tax_code stays 0 on every post.
                        _tax_code_list = GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId && x.vat_rate == 0.00M && x.vat_short_code.ToLower() == "momsfri").ToList();
                        if (_tax_code_list.Count == 1)
                            stdmoms_kode = _tax_code_list[0].id;
                        // 1 Create Transaction
                        if (_TransAkt > 0 && _unique_guid.ToString() != "")
                        {
                            List<Enities.finance_transactions.finance_transaction> _fipl = new List<Enities.finance_transactions.finance_transaction>();
                            for (int i = 0; i < finance_primo_list_primo.Count; i++)
                            {
                                _type = finance_primo_list_primo[i].account_type != null ? (finance_account_type)finance_primo_list_primo[i].account_type : finance_account_type.finance_account_type_balance;
                                _bal_type = (finance_balance_account_type)finance_primo_list_primo[i].type;


                                // Only balance accounts whose row type is primo get a post. Other
                                // rows are not posted, but they are still marked closed and saved
                                // later.
                                if (_type == finance_account_type.finance_account_type_balance && _bal_type== finance_balance_account_type.finance_balance_account_type_primo)
                                {
                                    Enities.finance_transactions.finance_transaction _fip = new Enities.finance_transactions.finance_transaction();
                                    _fip.Company = GlobalVar.ActiveId;
                                    // The post is dated one year after the row's start date, the
                                    // first day of the following year for a year that starts on a
                                    // period start.
                                    _fip.Dato = finance_primo_list_primo[i].start_date.AddYears(1);
                                    _fip.BilagsNr = 0;
                                    _fip.doc_type = 0;
                                    _fip.KontoNr = finance_primo_list_primo[i].account_no;
                                    _fip.Tekst = "#_" + finance_primo_list_primo[i].text + " (F: " + finance_primo_list_primo[i].account_no + " B:0)";
                                    string _valuta = finance_primo_list_primo[i].valuta;
                                    _fip.Valuta = _valuta;
                                    _fip.PostType = "K";
                                    _fip.PosteringsListeNr = 0;
                                    _fip.Dim = "";
                                    //Kurs
                                    decimal _kurs = 100.00M;
                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        if (GlobalVar.currency_list != null)
                                        {
                                            if (GlobalVar.currency_list.Count() > 0)
                                            {
                                                Enities.currency_class.currency_data _tp_currency = GlobalVar.currency_list.Where(x => x.Valuta == _valuta).FirstOrDefault();
                                                if (_tp_currency != null)
                                                    decimal.TryParse(_tp_currency.Kurs.ToString(), out _kurs);
                                                else _kurs = 100.00M;
                                            }
                                        }
                                        else
                                            _kurs = 100.00M;
                                    }
                                    _fip.Kurs = _kurs;
                                    // The opening amounts of the new year are this row's ultimo
                                    // amounts, so after a recalculation they equal primo + saldo.
                                    _fip.BelobRV = finance_primo_list_primo[i].amount_ultimo;
                                    _fip.BelobVAL = finance_primo_list_primo[i].amount_ultimo_VAL;
                                    _fip.MomsbelobRV = 0.00M;
                                    _fip.MomsbelobVAL = 0.00M;
                                    _fip.MomsPct = 0.00M;
                                    _fip.Eksternt_BilagsNr = "";
                                    _fip.TransAkt = _TransAkt;
                                    _fip.MomsKode = null;
                                    _fip.unique_guid = _unique_guid.ToString();
                                    _fip.AppUsers_id = GlobalVar._CurrentUserId;
                                    _fip.line_post_type = "finance";
                                    _fip.tax_code = stdmoms_kode;
                                    _fip.proj_hvd_id = 0;
                                    _fip.employee_id = 0;
                                    _fip.art_id = 0;
                                    _fipl.Add(_fip);
                                }
                            }
                            if (_fipl.Count() > 0)
                            {
                                bool _ok_to_commit = true;
                                bool _rollbacked = false;
                                // All posts are created in one tracked transaction. The first
                                // failed create stops the loop and rolls back the whole batch, so
                                // no partial set of opening posts stays behind.
                                try
                                {
                                    SqlTracking.StartTrackingOpen();
                                    foreach (Enities.finance_transactions.finance_transaction fip in _fipl)
                                    {
                                        if (!db_finance_poster_func.create_finance_transaction(fip))
                                        {
                                            _ok_to_commit = false;
                                            break;
                                        }                                       
                                    }
                                    if (_ok_to_commit)
                                        SqlTracking.CommitTransAction();
                                    else
                                    {
                                        _rollbacked = true;
                                        SqlTracking.RollBackTracking();
                                    }
                                }
                                catch
                                {
                                    _ok_to_commit = false;
                                    // _rollbacked prevents a second rollback when the exception
                                    // comes after the rollback in the try block.
                                    if (!_rollbacked)
                                        SqlTracking.RollBackTracking();
                                }
                                // A failed batch clears _ok and the success text. The later steps
                                // still run, but the period update is then skipped because it is
                                // gated on _ok.
                                if (!_ok_to_commit)
                                {
                                    _ok = false;
                                    _msg = "";
                                }
                            }
                            //2 Fetch new created Finans Posts for Update
                            DataTable _dt_fin_posts = db_finance_poster_func.get_all_finans_poster_by_transaktid(_TransAkt, da);
                            // Each post is matched to rows by account number. The matching rows
                            // take its id, TransAkt and amounts, and every other row is only
                            // marked closed. With several posts for one account, the last one read
                            // wins. With no posts, is_closed is left as it was.
                            foreach (DataRow _dr in _dt_fin_posts.Rows)
                            {
                                string _kontonr = "";
                                decimal _belob = 0.00M;
                                decimal _belob_val = 0.00M;
                                int _id = 0;
                                _kontonr = _dr["KontoNr"].ToString();
                                decimal.TryParse(_dr["BelobRV"].ToString(), out _belob);
                                decimal.TryParse(_dr["BelobVAL"].ToString(), out _belob_val);
                                int.TryParse(_dr["id"].ToString(), out _id);
                                for (int i = 0; i < finance_primo_list_primo.Count; i++)
                                {
                                    if (finance_primo_list_primo[i].account_no == _kontonr)
                                    {
                                        _runWaitForm.settext1("Åbningspost.. [ konto " + _kontonr + " ] " + finance_primo_list_primo[i].account_text, 50);
                                        finance_primo_list_primo[i].finans_post_id = _id;
                                        finance_primo_list_primo[i].TransAkt = _TransAkt;
                                        finance_primo_list_primo[i].is_closed = 1;
                                        finance_primo_list_primo[i].amount = _belob;
                                        finance_primo_list_primo[i].amount_VAL = _belob_val;
                                        finance_primo_list_primo[i].amount_ultimo = _belob;
                                        finance_primo_list_primo[i].amount_ultimo_VAL = _belob_val;
                                    }
                                    else
                                    {
                                        finance_primo_list_primo[i].is_closed = 1;
                                    }
                                }
                            }

                            // -------- opdater afslut status på Periode
                            DataTable _dt_finance_period_update = new DataTable();
                            _dt_finance_period_update = db_get_empty_tables_func.get_empty_table(da, "finance_period");
                            List<Enities.finance_period_class.finance_period_data> _fpdl = new List<Enities.finance_period_class.finance_period_data>();
                            _fpdl = null;
                            // Selects the periods whose start date lies in the closed year,
                            // ordered by month. They are closed only if everything before
                            // succeeded.
                            _fpdl = GlobalVar.finance_period_list.Where(x => x.start_date >= dtmPrimoDate.DateTime && x.start_date <= dtmUltimoDate.DateTime).OrderBy(x => x.month).ToList();
                            if (_ok && _fpdl.Count() > 0)
                            {
                                foreach (var _fpd in _fpdl)
                                {
                                    _fpd.is_closed = 1;
                                    // With cbSidsteYearPerioder checked, ordinary months get
                                    // status_type 1. The months numbered 0 and 100, and all months
                                    // when the box is unchecked, get 0.
                                    if (cbSidsteYearPerioder.Checked && _fpd.month != 0 && _fpd.month != 100)
                                        _fpd.status_type = 1;
                                    else _fpd.status_type = 0;
                                }
                                _dt_finance_period_update = list_converter.convert_list_to_datatable_insert(_fpdl, _dt_finance_period_update);
                            }
                            // The primo table is rebuilt from the updated list, so it reflects the
                            // amounts and post links set above.
                            _dtFinansPrimoKonti.Clear();
                            _dtFinansPrimoKonti = list_converter.convert_list_to_datatable_insert(finance_primo_list_primo, _dtFinansPrimoKonti);
                            _dtFinansPrimoKonti.AcceptChanges();
                            // Both tables must have rows. Otherwise nothing is saved, an error
                            // text is added to the message, and _ok stays as it is.
                            if (_dtFinansPrimoKonti.Rows.Count > 0 && _dt_finance_period_update.Rows.Count > 0)
                            {
                                try
                                {
                                    // The primo rows and the period rows are written in one
                                    // tracked transaction on the global connection, so they are
                                    // saved together or not at all.
                                    BookingFuncs.StartTracking();
                                    for (int i = 0; i < _dtFinansPrimoKonti.Rows.Count; i++)
                                    {
                                        // Rows are inserted on a first close and updated by id
                                        // when an earlier close is being redone.
                                        if (!_update)
                                            DbFunctionsAll.DoInsertTA(_dtFinansPrimoKonti, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        else if (_update)
                                            DbFunctionsAll.DoUpdateTA(_dtFinansPrimoKonti, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    for (int i = 0; i < _dt_finance_period_update.Rows.Count; i++)
                                    {
                                        DbFunctionsAll.DoUpdateTA(_dt_finance_period_update, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    // The commit happens only after both tables are written.
                                    BookingFuncs.CommitTransAction();
                                }
                                catch
                                {
                                    // The exception is not rethrown; an error message is shown
                                    // instead and the form stays open.
                                    BookingFuncs.RollBackTracking();
                                    // The error text replaces the success message, and the form
                                    // stays open because _ok is false.
                                    _ok = false;
                                    _msg = "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                                }
                            }
                            else
                                _msg = _msg + Environment.NewLine + "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                        }

                    }
                }
                //primo to Ultimo gennemført!
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                // The wait form is closed and disposed on every path that opened it, including
                // cancel and failure.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // An empty message, as after a No answer, means no message box is shown.
                if (_msg != "")
                    MessageBoxLandaroUtil.Show("Besked", _msg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbRunText.Text = "";
                // The form closes only on full success of a first close. After a repeat close,
                // _runok keeps it open.
                if (_ok && _runok)
                    this.Close();
            }
        }

        /// <summary>
        /// Event for save the line data in the rowedittemplate.
        /// </summary>
        private void buSaveLine_Click(object sender, EventArgs e)
        {
            // Copies the row's result value into its ultimo cell, so saving the template always
            // sets ultimo to the result.
            gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobUltimo"].Value = gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobResultat"].Value;
            // Close(true) here and Close(false) in buCancelLine_Click are the only difference
            // between saving and cancelling the template.
            this.rowEditTemplateLine.Close(true);
        }

        /// <summary>
        /// Event for cancel the line data in the rowedittemplate
        /// </summary>
        private void buCancelLine_Click(object sender, EventArgs e)
        {
            // Closes the template with false, the cancel counterpart of buSaveLine_Click, and no
            // cell value is copied.
            this.rowEditTemplateLine.Close(false);
        }
    }
}
