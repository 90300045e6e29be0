/*
 * Closes a financial year by posting opening balances dated one year after each primo row's start
 * date, then saving the primo rows and the states of the year's periods. When the primo list
 * already holds rows with database ids, the user must confirm a re-close; the earlier opening
 * postings are then deleted and every primo row's amounts are recomputed from account balances and
 * the previous ultimo list. Next, one posting is built for each asset balance account, all sharing
 * a single new TransAkt and guid, and the postings are inserted in a tracked transaction. They are
 * read back by TransAkt so each primo row can be linked to its posting id, and the periods in the
 * primo–ultimo range are marked closed. Finally the primo rows are inserted on a first close, or
 * updated by id on a re-close, together with the period updates in a second tracked transaction;
 * the form closes itself only after a first close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using ToolLib;
using SplashScreen;
using Landaro.BusinessLogic;
using static Landaro.Utilities.Enities.finance_transactions;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.finance_period_class;
using static Landaro.Utilities.Enities.finance_primo_class;
using Landaro.Utilities.EF;
using System.Data.Entity;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Landaro.Utilities.Enities.other_company_permissions;
using static Landaro.Utilities.Enities.tax_code_class;

namespace NorraRix
{
    public partial class finance_close_year_new01 : Form
    {
        /// <summary>
        /// Works on the form's shared lists and tables. Only the ClosingYears mode does any work,
        /// but the wait form and the final message are handled for every mode. The adapter da is
        /// used for balance, rate and read-back queries, not for the tracked saves.
        /// </summary>
        private void MakePrimoUltimoTal(FinansDanPrimoPoster _metode, SqlDataAdapter da)
       {
            // do_close becomes false only when the user cancels a re-close; it then blocks the
            // posting, the message box and the closing of the form.
            bool do_close = true;
            // Stays true unless a re-close is confirmed. It picks insert or update for the primo
            // rows and decides whether the form closes at the end.
            bool first_close = true;

            // The success text is built before any work is done. It is cleared only on cancel and
            // later failures only append error lines to it, so the user can see success text
            // followed by an error notice.
            string closeYearStr = "Årsafslutning " + cbPrimoPeriode.Text + " er afsluttet!" + Environment.NewLine;
            closeYearStr += Environment.NewLine + "Resultat [" + tbLastYearResult.Text + " er overført til konto: (" + _kontoAarResultat + ")]";
            // With an empty primo list nothing happens at all: no wait form, no message, and
            // tbRunText is left as it is.
            if (finance_primo_list_primo.Count() > 0)
            {

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Skift regnskabsår ]..", 500);
                if (_metode == FinansDanPrimoPoster.ClosingYears)
                {
                    bool is_closed = false;
                    // Primo rows that already have database ids mean the selected year was closed
                    // before, so a confirmation and a re-close are needed. If no row has an id,
                    // the code goes straight to posting as a first close.
                    if (finance_primo_list_primo.Count(x => x.id > 0) > 0)
                    {
                        DialogResult response = DialogResult.No;
                        int curr_selected_indx = cbPrimoPeriode.SelectedIndex;
                        _missing_year_to_close = "";
                        var _close_year_text = "";
                        // Keeps the field's earlier value so the cancel branch can put it back
                        // after the loop below has overwritten it.
                        if (_is_year_close_when_it_was_closed != "") _close_year_text = _is_year_close_when_it_was_closed;

                        int max_year_to_close_indx = 0;
                        // Rows before the selected index are skipped. Later rows that are already
                        // closed are collected, and the scan stops at the first later row that is
                        // still open. With selected index 1 and rows 2 and 3 closed and row 4
                        // open, for year texts A and B the result is "[A]-[B]".
                        for (int i = 0; i < finance_period_list_primo.Count(); i++)
                        {
                            // This is cleared once on the first pass, so after the loop it holds
                            // the selected year's text.
                            if (i == 0) _is_year_close_when_it_was_closed = "";
                            if (i == curr_selected_indx)
                            {
                                _is_year_close_when_it_was_closed = finance_period_list_primo[i].year_text;
                                continue;
                            }
                            else if(i > curr_selected_indx)
                            {

                                // Only is_closed values 1 and 0 are acted on. Any other value is
                                // passed over without stopping the scan.
                                if(finance_period_list_primo[i].is_closed == 1)
                                {
                                    if (_missing_year_to_close == "") _missing_year_to_close = _missing_year_to_close + @"[" + finance_period_list_primo[i].year_text +"]";
                                    else _missing_year_to_close = _missing_year_to_close + @"-[" + finance_period_list_primo[i].year_text + @"]";
                                }
                                else if (finance_period_list_primo[i].is_closed == 0)
                                { 
                                    //OK næste perioden der skal lukkes
                                    max_year_to_close_indx = i;
                                    break;
                                }
                            }

                        }

                        // The longer warning lists every later closed year found above, because
                        // those years would have to be closed again after this one.
                        if(_missing_year_to_close != "")  response = MessageBoxLandaroUtil.Show("Information", "Du er ved at årsafslutte en regnskabsperiode,\nsom tidligere er afsluttet!.\n" +
                            "Det betyder at alle efterfølgende regnskabsperioder,\nskal afsluttes på ny.\n" +
                            "Følgende regnskabsperiode(r) bør også afsluttes:\n" + _missing_year_to_close + "\n\nEr du sikker på du vil fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                       else response = MessageBoxLandaroUtil.Show("Information", "Du er ved at årsafslutte en regnskabsperiode,\nsom tidligere er afsluttet!.\n\nEr du sikker på du vil fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if ( response == DialogResult.Yes)
                        {
                            // first_close = false switches the save step to updating the primo
                            // rows instead of inserting them.
                            first_close = false;
                            is_closed = true;
                            List<finance_primo_data> primo_TransAktS = new List<finance_primo_data>();
                            // Rows with a non-zero TransAkt are the ones that point to opening
                            // postings written by an earlier close.
                            primo_TransAktS = (finance_primo_list_primo.Where(x => x.TransAkt != 0)).ToList();
                            if (primo_TransAktS.Count() > 0)
                            {
                                //Start --> Slet eventuelle primoposter. --> Efter år afslutning skal der oprettes en ny
                                List<long> TransAktS = new List<long>();
                                foreach (finance_primo_data p in primo_TransAktS)
                                {
                                    long _TransAkt = 0;
                                    // The id is parsed from text, so only values that parse as
                                    // positive are kept. Duplicates are dropped because many primo
                                    // rows share one TransAkt.
                                    long.TryParse(Convert.ToString(p.TransAkt), out _TransAkt );
                                    if (_TransAkt > 0 && !TransAktS.Contains(_TransAkt)) TransAktS.Add(_TransAkt);
                                }
                                // When no positive TransAkt is found, nothing is deleted and the
                                // rows are not recalculated, but the re-close still goes on to
                                // post and update.
                                if (TransAktS.Count > 0)
                                {
                                    _runWaitForm.settext1("Sletter tidligere primo finansposter.. [ Skift regnskabsår ]..", 500);
                                    using (db_conn acc = new db_conn())
                                    {                      
                                        // The date of the first linked row, plus one year, is used
                                        // to clear the old postings for every account. This is the
                                        // same date rule the new postings use when they are built.
                                        DateTime NewPrimoDate =  primo_TransAktS[0].start_date.AddYears(1);
                                        foreach (long TransAkt in TransAktS)
                                        {
                                            // Deletes every finance posting with this TransAkt
                                            // through the connection's own adapter. The returned
                                            // flag is not checked.
                                            bool del = db_finance_poster_func.delete_all_finans_poster_by_transaktid(TransAkt, acc.da);
                                        }


                                        // This second pass removes, for the active company, every
                                        // posting on the new opening date that has voucher number
                                        // 0. That is the shape of the opening postings created
                                        // below, so it also catches such rows that carry a
                                        // different TransAkt.
                                        using (LandaroFinanceEntities context = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                                        {
                                            IQueryable<Landaro.Utilities.EF.Finansposter> removeFinansposter = context.Finansposter.Where(wo => wo.BilagsNr == 0 && wo.Dato == NewPrimoDate && wo.Company == GlobalVar.ActiveId);
                                         context.Finansposter.RemoveRange(removeFinansposter);
                                            context.SaveChanges();
                                        }
                                    }
                                    //Slut --> Slet eventuelle primoposter.
                                    //Start --> Gå igennem alle primorecords og genberegn
                                    for (int i = 0; i < finance_primo_list_primo.Count; i++)
                                    {
                                        _runWaitForm.settext1("Genberegner åbningspost.. [ konto " + finance_primo_list_primo[i].account_no + " ]");

                                        //Is this close set to 0 first
                                        finance_primo_list_primo[i].finans_post_id = 0;
                                        finance_primo_list_primo[i].TransAkt = 0;    //Skal sikre at der oprettes en ny transaktionsid ved primoposteringen.
                                        finance_primo_list_primo[i].is_closed = 0;

                                        finance_account_type _acc_type = finance_account_type.Balance;
                                        // A null account_type is treated as a balance account,
                                        // both here and when the postings are built.
                                        if (finance_primo_list_primo[i].account_type != null) _acc_type = (finance_account_type)finance_primo_list_primo[i].account_type;
                                        string _konto_number = finance_primo_list_primo[i].account_no;
                                        decimal konto_saldoRV = 0.00M;
                                        decimal konto_saldoVAL = 0.00M;
                                        string _konto_valuta = finance_primo_list_primo[i].valuta != null ? finance_primo_list_primo[i].valuta : GlobalVar.ActiveStdValuta;
                                        // Uses the rate of the account's own currency, or of the
                                        // standard currency when the account has none. The rate is
                                        // saved on the primo row as kurs.
                                        decimal konto_saldo_kurs = _konto_valuta != GlobalVar.ActiveStdValuta ? db_currency_func.get_currency_rate(_konto_valuta, da) : db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);

                                        //Get saldo
                                        if (_acc_type == finance_account_type.Balance || _acc_type == finance_account_type.PaymentAccount)
                                        {
                                            // The year-result account is not summed from its
                                            // postings alone. Its balance comes from the result
                                            // text shown on the form, optionally added to the
                                            // account's own balance for the period.
                                            if (_konto_number == _kontoAarResultat)
                                            {
                                                if (cbAkkumuleret.Checked)
                                                {
                                                    // In accumulated mode the account's balance for the
                                                    // primo–ultimo range is added to the parsed year
                                                    // result. With a balance of 500 and result text
                                                    // "1200" the amount is 1700, and the currency amount
                                                    // is the same.
                                                    konto_saldoRV = db_finance_poster_func.GetKontoSaldo(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    decimal curr_resutat = 0.00M;
                                                    decimal.TryParse(tbLastYearResult.Text, out curr_resutat);
                                                    konto_saldoRV = konto_saldoRV + curr_resutat;
                                                    konto_saldoVAL = konto_saldoRV;
                                                }
                                                else
                                                {
                                                    // Non-numeric or empty text gives 0, as with the
                                                    // TryParse of the accumulated branch.
                                                    decimal.TryParse(tbLastYearResult.Text, out konto_saldoRV);
                                                    konto_saldoVAL = konto_saldoRV;
                                                }
                                            }
                                            else
                                            {
                                                // An empty or standard currency means the local and
                                                // currency balances are the same figure.
                                                if (_konto_valuta == "" || _konto_valuta == GlobalVar.ActiveStdValuta)
                                                {
                                                    konto_saldoRV = db_finance_poster_func.GetKontoSaldo(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    konto_saldoVAL = konto_saldoRV;
                                                }
                                                else if (_konto_valuta != "" && _konto_valuta != GlobalVar.ActiveStdValuta)
                                                {
                                                    
                                                    // For a foreign-currency account the local balance
                                                    // and the balance in the account's currency are
                                                    // fetched separately. Then postings on the account
                                                    // that are not in that currency are converted and
                                                    // added to the currency figure.
                                                    konto_saldoRV = db_finance_poster_func.GetKontoSaldo(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                    konto_saldoVAL = db_finance_poster_func.GetKontoSaldo(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);
                                                    decimal currency_rate = 0.00M;
                                                    // The rate is looked up in the cached currency list.
                                                    // It falls back to 100 when the list is null or has
                                                    // no entry for the currency. An empty list leaves
                                                    // the rate at 0, which skips the conversion below.
                                                    if (GlobalVar.currency_list != null)
                                                    {
                                                        if (GlobalVar.currency_list.Count() > 0)
                                                        {
                                                            Landaro.Utilities.Enities.currency_class.currency_data cd = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == _konto_valuta);
                                                            if (cd != null) decimal.TryParse(cd.Kurs.ToString(), out currency_rate);
                                                            else currency_rate = 100.00M;
                                                        }
                                                    }
                                                    else currency_rate = 100.00M;

                                                    decimal belob_diff = 0.00M;
                                                    belob_diff = db_finance_poster_func.GetKontoSaldo_not_valuta(_konto_number, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);
                                                    if (belob_diff != 0.00M && currency_rate > 0.00M )
                                                    {
                                                        // Rates are per 100 units, so the amount is divided
                                                        // by rate/100 and rounded to two decimals, away from
                                                        // zero. With a difference of 745.00 and a rate of
                                                        // 745.00, this gives 745 / 7.45 = 100.00 added to
                                                        // the currency balance.
                                                        belob_diff = Math.Round(belob_diff / (currency_rate / 100.00M), 2, MidpointRounding.AwayFromZero);
                                                        konto_saldoVAL = konto_saldoVAL + belob_diff;
                                                    }
                                                }

                                            }
                                        }

                                        //Primo benløb
                                        decimal primo_beloebRV = 0;
                                        decimal primo_beloebVAL = 0;
                                        // The opening amount is the closing amount of the same
                                        // account in the ultimo list. Whatever the currency, the
                                        // first entry with a matching account number supplies both
                                        // values, and the loop stops there. If no entry matches,
                                        // both stay 0.
                                        foreach (finance_primo_data pd in finance_primo_list_ultimo)
                                        {
                                            if (pd.account_no == _konto_number)
                                            {
                                                if (pd.valuta == _konto_valuta)
                                                {
                                                    primo_beloebRV = (pd.amount_ultimo != null ? decimal.Parse(pd.amount_ultimo.ToString()) : 0.00M);
                                                    primo_beloebVAL = (pd.amount_ultimo_VAL != null ? decimal.Parse(pd.amount_ultimo_VAL.ToString()) : 0.00M);
                                                }
                                                else
                                                {
                                                    primo_beloebRV = (pd.amount_ultimo != null ? decimal.Parse(pd.amount_ultimo.ToString()) : 0.00M);
                                                    primo_beloebVAL = (pd.amount_ultimo_VAL != null ? decimal.Parse(pd.amount_ultimo_VAL.ToString()) : 0.00M);
                                                }
                                                break;
                                            }
                                        }

                                        // Only balance and payment accounts carry amounts into the
                                        // new year. For example, an opening amount of 1000 plus a
                                        // period balance of 250 gives an ultimo of 1250. Every
                                        // other account type is set to zero.
                                        if (_acc_type == finance_account_type.Balance || _acc_type == finance_account_type.PaymentAccount)
                                        {
                                            finance_primo_list_primo[i].amount = (decimal?)konto_saldoRV;
                                            finance_primo_list_primo[i].amount_primo = (decimal?)primo_beloebRV;
                                            finance_primo_list_primo[i].amount_ultimo = primo_beloebRV + konto_saldoRV;
                                        }
                                        else
                                        {
                                            finance_primo_list_primo[i].amount = (decimal?)(0.00M);
                                            finance_primo_list_primo[i].amount_primo = (decimal?)(0.00M);
                                            finance_primo_list_primo[i].amount_ultimo = (decimal?)(0.00M);
                                        }
                                        // Stamps the recalculated row with today's date, without a
                                        // time part.
                                        finance_primo_list_primo[i].modified_date = DateTime.Today;

                                        if (_acc_type == finance_account_type.Balance || _acc_type == finance_account_type.PaymentAccount)
                                        {
                                            finance_primo_list_primo[i].amount_VAL = (decimal?)konto_saldoVAL;
                                            finance_primo_list_primo[i].amount_primo_VAL = (decimal?)primo_beloebVAL;
                                            finance_primo_list_primo[i].amount_ultimo_VAL = primo_beloebVAL + konto_saldoVAL;
                                            // An empty currency is stored as the standard
                                            // currency, so later steps always see a currency code.
                                            finance_primo_list_primo[i].valuta = _konto_valuta != "" ? _konto_valuta : GlobalVar.ActiveStdValuta;
                                            finance_primo_list_primo[i].kurs = (decimal?)konto_saldo_kurs;
                                            finance_primo_list_primo[i].finans_post_id = 0;
                                            finance_primo_list_primo[i].TransAkt = 0;    //Skal sikre at der oprettes en ny transaktionsid ved primoposteringen.
                                        }
                                        else
                                        {
                                            finance_primo_list_primo[i].amount_VAL = (decimal?)(0.00M);
                                            finance_primo_list_primo[i].amount_primo_VAL = (decimal?)(0.00M);
                                            finance_primo_list_primo[i].amount_ultimo_VAL = (decimal?)(0.00M);
                                            finance_primo_list_primo[i].valuta = _konto_valuta != "" ? _konto_valuta : GlobalVar.ActiveStdValuta;
                                            finance_primo_list_primo[i].kurs = (decimal?)konto_saldo_kurs;
                                            finance_primo_list_primo[i].finans_post_id = 0;
                                            finance_primo_list_primo[i].TransAkt = 0;    //Skal sikre at der oprettes en ny transaktionsid ved primoposteringen.
                                        }
                                    }
                                    //Slut --> Gå igennem alle primorecords og genberegn
                                }
                            }
                        }
                        else
                        {
                            if (_close_year_text != "") _is_year_close_when_it_was_closed = _close_year_text;
                            else _missing_year_to_close = "";
                            do_close = false;
                            closeYearStr = "";
                        }
                    }

                    // Reached on a first close, or on a confirmed re-close, for the ClosingYears
                    // mode.
                    if (do_close)
                    {
                        //Get tax_code_list
                        finance_account_type _kontoType = finance_account_type.Balance;
                        finance_balance_account_type _kontoBalanceType = finance_balance_account_type.Assets;
                        long TransAkt = 0;
                        Guid unique_guid = Guid.NewGuid();
                        // One TransAkt and one guid are shared by every opening posting. That
                        // shared TransAkt is what lets the read-back below find them all, and what
                        // lets a later re-close delete them as a group.
                        TransAkt = GlobalFunctions.Get_Next_TransAkt();
                        int tax_code_int = 0;
                        List<tax_code_data> tax_code_list = new List<tax_code_data>();
                        // The VAT-free tax code is taken only when exactly one code for the active
                        // company has rate 0 and short code "momsfri", compared in lower case. If
                        // there are none, or several, tax_code is 0.
                        tax_code_list = (GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId && x.vat_rate == 0.00M && x.vat_short_code.ToLower() == "momsfri")).ToList();
                        if (tax_code_list.Count == 1) tax_code_int = tax_code_list[0].id;


                        // The guid string is never empty, so in practice this check only requires
                        // a positive TransAkt from the generator.
                        if (TransAkt > 0 && unique_guid.ToString() != "")
                        {
                            List<finance_transaction> FinansTransactionsList = new List<finance_transaction>();
                                             
                            for (int i = 0; i < finance_primo_list_primo.Count; i++)
                            {
                                _kontoType = finance_primo_list_primo[i].account_type != null ? (finance_account_type)finance_primo_list_primo[i].account_type : finance_account_type.Balance;
                                // The balance type is cast from type with no null fallback. Only
                                // accounts that are both balance accounts and assets get an
                                // opening posting.
                                _kontoBalanceType = (finance_balance_account_type)finance_primo_list_primo[i].type;
                                if (_kontoType == finance_account_type.Balance && _kontoBalanceType == finance_balance_account_type.Assets) 
                                {
                                    //Brug primo benløb til end årsposteringer.
                                    finance_transaction NewFinance_transaction = new finance_transaction();
                                    NewFinance_transaction.Company = GlobalVar.ActiveId;
                                    // Dated one year after the row's start date, with voucher
                                    // number 0. This matches the filter the re-close path uses to
                                    // remove old opening postings.
                                    NewFinance_transaction.Dato = finance_primo_list_primo[i].start_date.AddYears(1);
                                    NewFinance_transaction.BilagsNr = 0;
                                    NewFinance_transaction.doc_type = 0;
                                    NewFinance_transaction.KontoNr = finance_primo_list_primo[i].account_no;
                                    // Builds a marked text from the account text and number. For
                                    // text "Bank" and account "5820" it gives "#_Bank (F: 5820
                                    // B:0)".
                                    NewFinance_transaction.Tekst = "#_" + finance_primo_list_primo[i].text + " (F: " + finance_primo_list_primo[i].account_no + " B:" + "0"+")";
                                    string _valuta = finance_primo_list_primo[i].valuta;
                                    NewFinance_transaction.Valuta = _valuta;
                                    NewFinance_transaction.PostType = "K";
                                    NewFinance_transaction.PosteringsListeNr = 0;
                                    NewFinance_transaction.Dim = "";

                                    // Foreign currencies take their rate from the cached list. A
                                    // missing entry, a null list or an empty list all leave the
                                    // default of 100, which is also used for the standard
                                    // currency.
                                    decimal _konto_saldo_kurs = 100.00M;
                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        if (GlobalVar.currency_list != null)
                                        {
                                            if (GlobalVar.currency_list.Count() > 0)
                                            {
                                                Landaro.Utilities.Enities.currency_class.currency_data cd = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == _valuta);
                                                if (cd != null) decimal.TryParse(cd.Kurs.ToString(), out _konto_saldo_kurs);
                                                else _konto_saldo_kurs = 100.00M;
                                            }
                                        }
                                        else _konto_saldo_kurs = 100.00M;
                                    }

                                    decimal primo_beloebRV = 0;
                                    decimal primo_beloebVAL = 0;
                                    decimal primo_beloebnyRV = 0;
                                    decimal.TryParse(Convert.ToString(finance_primo_list_primo[i].amount), out primo_beloebRV);
                                    decimal.TryParse(Convert.ToString(finance_primo_list_primo[i].amount_primo), out primo_beloebVAL);
                                    decimal.TryParse(Convert.ToString(finance_primo_list_primo[i].amount_ultimo), out primo_beloebnyRV);
                                    NewFinance_transaction.Kurs = _konto_saldo_kurs;
                                    // The posted amounts are the row's ultimo values. On a
                                    // re-close these are the recalculated opening plus balance; on
                                    // a first close they are whatever the row held when it was
                                    // loaded.
                                    NewFinance_transaction.BelobRV = finance_primo_list_primo[i].amount_ultimo;
                                    NewFinance_transaction.BelobVAL = finance_primo_list_primo[i].amount_ultimo_VAL;
                                    NewFinance_transaction.MomsbelobRV = 0.00M;
                                    NewFinance_transaction.MomsbelobVAL =  0.00M;
                                    NewFinance_transaction.MomsPct = 0.00M;
                                    NewFinance_transaction.Eksternt_BilagsNr = "";
                                    NewFinance_transaction.TransAkt = TransAkt;     
                                    NewFinance_transaction.MomsKode = null;
                                    NewFinance_transaction.unique_guid = unique_guid.ToString();
                                    NewFinance_transaction.AppUsers_id = GlobalVar._CurrentUserId;
                                    NewFinance_transaction.line_post_type = "finance";
                                    NewFinance_transaction.tax_code = tax_code_int;
                                    NewFinance_transaction.proj_hvd_id = 0;
                                    NewFinance_transaction.employee_id = 0;
                                    NewFinance_transaction.art_id = 0;
                                    FinansTransactionsList.Add(NewFinance_transaction);
                                }
                            }

                            // NoErrors also decides, further down, whether the periods are marked
                            // closed. A failed or thrown insert therefore leaves the periods
                            // unchanged.
                            bool NoErrors = true;
                            if (FinansTransactionsList.Count() > 0)
                            {
                                bool transCancel = false;
                                try
                                {
                                    // All postings are inserted in one tracked transaction. If any
                                    // insert returns false, the loop stops and everything is
                                    // rolled back, so none of the postings remain.
                                    SqlTracking.StartTrackingOpen();

                                    foreach (finance_transaction ft in FinansTransactionsList)
                                    {
                                        if (!db_finance_poster_func.create_finance_transaction(ft))
                                        {
                                            NoErrors = false;
                                            break;
                                        }
                                    }

                                    if (NoErrors)
                                        SqlTracking.CommitTransAction();
                                    else
                                    {
                                        transCancel = true;
                                        SqlTracking.RollBackTracking();
                                    }
                                }
                                catch
                                {
                                    NoErrors = false;
                                    // transCancel stops a second rollback when an exception is
                                    // thrown after the rollback for a failed insert has already
                                    // run.
                                    if(!transCancel)
                                        SqlTracking.RollBackTracking();
                                }
                            }

                            // The postings are read back by the shared TransAkt to get their
                            // database ids. This runs even after a rollback, and in that case the
                            // rows found depend on what is left in the database under that
                            // TransAkt.
                            DataTable dt = db_finance_poster_func.get_all_finans_poster_by_transaktid(TransAkt, da);

                            // Each posting row is matched to primo rows by account number. Every
                            // primo row whose account matches gets the posting's id, its TransAkt
                            // and its amounts. If no rows come back, no primo row is marked closed
                            // here.
                            foreach (DataRow r in dt.Rows)
                            {
                                //Found the corresponding finance_poost_id
                                string KontoInFinansPoster = "";
                                decimal BelobRVInFinansPoster = 0.00M;
                                decimal BelobVALInFinansPoster = 0.00M;
                                int finans_primo_posteringsId = 0;
                                KontoInFinansPoster = r["KontoNr"].ToString();
                                decimal.TryParse(r["BelobRV"].ToString(), out BelobRVInFinansPoster);
                                decimal.TryParse(r["BelobVAL"].ToString(), out BelobVALInFinansPoster);
                                int.TryParse(r["id"].ToString(), out finans_primo_posteringsId);
                                for (int i = 0; i < finance_primo_list_primo.Count; i++)
                                {
                                    if (finance_primo_list_primo[i].account_no == KontoInFinansPoster)
                                    {
                                        //Found the corresponding transaktion in finans_primo_list_primo
                                        _runWaitForm.settext1("Åbningspost.. [ konto " + KontoInFinansPoster + " ] " + finance_primo_list_primo[i].account_text, 50);
                                        finance_primo_list_primo[i].finans_post_id = finans_primo_posteringsId;
                                        finance_primo_list_primo[i].TransAkt = TransAkt;    //Skal sikre at der oprettes en ny transaktionsid ved primoposteringen.
                                        // Every primo row is marked closed while any posting row
                                        // is processed. Accounts without their own posting are
                                        // closed as well, but they keep their recalculated amounts
                                        // and zeroed links.
                                        finance_primo_list_primo[i].is_closed = 1;
                                        // amount and amount_ultimo both take the posted local
                                        // amount, and the currency fields take the posted currency
                                        // amount. amount_primo is left as it was.
                                        finance_primo_list_primo[i].amount = BelobRVInFinansPoster;
                                        finance_primo_list_primo[i].amount_VAL = BelobVALInFinansPoster;
                                        finance_primo_list_primo[i].amount_ultimo = BelobRVInFinansPoster;
                                        finance_primo_list_primo[i].amount_ultimo_VAL = BelobVALInFinansPoster;
                                    }
                                    else
                                    {
                                        finance_primo_list_primo[i].is_closed = 1;
                                    }
                                }
                            }

                            DataTable dtFinance_Period = new DataTable();
                            dtFinance_Period = db_get_empty_tables_func.get_empty_table(da,"finance_period");
                            List<finance_period_data> _finance_period_list = new List<finance_period_data>();
                            _finance_period_list = null;
                            // Picks the cached periods whose start date lies between the primo and
                            // ultimo dates, inclusive, in month order.
                            _finance_period_list = (GlobalVar.finance_period_list.Where(x => x.start_date >= dtmPrimoDate.DateTime && x.start_date <= dtmUltimoDate.DateTime).OrderBy(o => o.month)).ToList();
                            // Periods are marked closed only when posting succeeded. If it failed,
                            // the table keeps whatever get_empty_table returned, and the check at
                            // the save step decides what happens next.
                            if (NoErrors && _finance_period_list.Count() > 0)
                            {
                                foreach (finance_period_data fp in _finance_period_list)
                                {
                                    fp.is_closed = 1;
                                    // When the last-periods box is checked, ordinary months get
                                    // status_type 1. Months 0 and 100 always get 0, as do all
                                    // months when the box is not checked.
                                    if (cbSidsteYearPerioder.Checked && fp.month != 0 && fp.month != 100) fp.status_type = 1;
                                    else fp.status_type = 0;
                                }
                                dtFinance_Period = list_converter.convert_list_to_datatable_insert<finance_period_data>(_finance_period_list, dtFinance_Period);
                            }

                            // The table is rebuilt from the updated primo list, so the save below
                            // writes the values set by the recalculation and the read-back.
                            _dtFinansPrimoKonti.Clear();
                            _dtFinansPrimoKonti = list_converter.convert_list_to_datatable_insert<finance_primo_data>(finance_primo_list_primo, _dtFinansPrimoKonti);
                            _dtFinansPrimoKonti.AcceptChanges();
                            // Both tables must have rows before anything is saved. Otherwise
                            // nothing is written to the database, and only an error line is added
                            // to the message.
                            if (_dtFinansPrimoKonti.Rows.Count > 0 && dtFinance_Period.Rows.Count > 0)
                            {
                                try
                                {
                                    // The primo rows and the period rows are saved in one tracked
                                    // transaction, so either all of them are stored or none are.
                                    BookingFuncs.StartTracking();

                                    for (int i=0; i < _dtFinansPrimoKonti.Rows.Count; i++)
                                    {
                                        // On a first close the primo rows are inserted, because
                                        // they do not exist in the database yet. On a re-close
                                        // they are updated by id.
                                        if (first_close) DbFunctionsAll.DoInsertTA(_dtFinansPrimoKonti, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        else DbFunctionsAll.DoUpdateTA(_dtFinansPrimoKonti, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    for (int i = 0; i < dtFinance_Period.Rows.Count; i++)
                                    {
                                        // Period rows always exist already, so they are updated by
                                        // id on both a first close and a re-close.
                                        DbFunctionsAll.DoUpdateTA(dtFinance_Period, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    BookingFuncs.CommitTransAction();
                                }
                                catch
                                {
                                    // On any exception the whole save is rolled back, and an error
                                    // line telling the user to check the opening manually is added
                                    // to the success text.
                                    BookingFuncs.RollBackTracking();
                                    closeYearStr = closeYearStr + Environment.NewLine + "Der opstod en fejl under opdatering af primoperiode!" + "\n Tjek åbning manuelt!";
                                }
                            }
                            else closeYearStr = closeYearStr + Environment.NewLine + "Der opstod en fejl under opdatering af primoperiode!" + "\n Tjek åbning manuelt!";

                        }

                    }
                }

                // The wait form is closed and disposed on every path that created it, including
                // the cancel path.
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // No message box appears after a cancel, because the text was cleared in that
                // branch.
                if (closeYearStr != "") MessageBoxLandaroUtil.Show("Besked", closeYearStr, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbRunText.Text = "";
                // The form closes only after a first close. After a re-close or a cancel it stays
                // open.
                if (do_close && first_close) this.Close();
            }

        }

    }
}
