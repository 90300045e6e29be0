/*
 * Loads and prepares the closing (ultimo) and opening (primo) balance rows shown in two grids of
 * the year-end form. After resetting form state and unbinding both grids, it does further work
 * only in the Eksisterende mode, reading stored results for the period before the selected one and
 * for the selected period itself. When the earlier period has no stored rows and the first period
 * is selected, a dialog offers two choices: zero-amount rows plus an opening journal to be booked
 * later, or zero-amount rows plus zero-value finance postings that are linked back to the rows at
 * once. When the selected period has no stored rows, opening rows are computed in memory per
 * account from the earlier closing amounts and Finans account balances between the primo and
 * ultimo dates. Messages for the user collect in _error_load, and _beforeInDB and _NowInDB record
 * which periods already had stored rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.finance_primo_class;
using Landaro.Functions;
using Landaro.Utilities.Rights;
using Landaro.Functions.Model;
using Landaro.Utilities.report_builder;
using Landaro.Utilities.Enities;
using Landaro.BusinessLogic;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace NorraRix
{
    public partial class finance_close_year_new01 : Form
    {
        /// <summary>
        /// _metode decides whether anything beyond the reset runs, and its integer value is stored
        /// on every built row as primo_run_type. da carries all reads and currency-rate lookups,
        /// while cn is only handed to create_finance_journal when an opening journal is made.
        /// </summary>
        private void GetData(FinansDanPrimoPoster _metode, SqlDataAdapter da, SqlConnection cn)
        {
            // The reset runs on every call. Any mode other than Eksisterende therefore leaves the
            // closed-year box cleared, BtnRun disabled, the run text empty and both grids unbound.
            cbClosedYear.CheckState = CheckState.Unchecked;
            BtnRun.Enabled = false;
            tbRunText.Text = "";

            // Both flags start false. They are set true below only when stored rows are found for
            // the earlier period (_beforeInDB) or for the selected one (_NowInDB).
            _NowInDB = false;
            _beforeInDB = false;

            // Both lists end up null here. Inside the Eksisterende branch, each is reassigned from
            // make_finance_primo_list_from_table before it is read or added to.
            finance_primo_list_primo = new List<finance_primo_data>();
            finance_primo_list_primo = null;

            finance_primo_list_ultimo = new List<finance_primo_data>();
            finance_primo_list_ultimo = null;

            // Clearing DataSource, DataMember and bindings detaches each grid from the lists being
            // replaced. SetDataBinding near the end attaches the new lists.
            gridFinansPrimoUltimoBalance.DataSource = null;
            gridFinansPrimoUltimoBalance.DataMember = null;
            gridFinansPrimoUltimoBalance.DataBindings.Clear();

            gridFinansUltimoBalance.DataSource = null;
            gridFinansUltimoBalance.DataMember = null;
            gridFinansUltimoBalance.DataBindings.Clear();

            _runWaitForm.settext1("Loading.. [ " + _metode + " ] ", 500);
            
            // This number is written into primo_run_type on each row built below. On a later load,
            // cbPrimoMetode.SelectedIndex is set straight from that stored number, so the combo
            // position picked equals the enum's integer value.
            int _primo_sikring = (int)_metode;

            // Only the Eksisterende mode loads or builds anything; with any other value the method
            // ends after the reset above.
            if (_metode == FinansDanPrimoPoster.Eksisterende)
            {
                int _primo_period_ultimo_id = 0;

                // The ultimo source is the entry one position before the selected one in
                // finance_period_list_primo. Example: SelectedIndex 3 reads entry 2, while
                // SelectedIndex 0 (first period) or -1 (nothing selected) leaves the id at 0.
                if (cbPrimoPeriode.SelectedIndex - 1 >= 0)
                {
                    int _id = finance_period_list_primo[cbPrimoPeriode.SelectedIndex - 1].id;
                    int.TryParse(_id.ToString(), out _primo_period_ultimo_id);
                }
                else
                    _primo_period_ultimo_id = 0;

                // Stored closing results for that earlier period. With id 0 this reads whatever is
                // stored under period id 0, which is where both dialog paths below write their
                // rows.
                _dtFinansUltimoKonti = db_finance_period_func.get_finance_period_this_result( _primo_period_ultimo_id, da); // id til primoperiode ultimo

                finance_primo_list_ultimo = new List<finance_primo_data>();
                finance_primo_list_ultimo = null;

                // The converted list decides the branch: an empty list means no stored closing
                // figures for the earlier period.
                finance_primo_list_ultimo = list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);

                if (finance_primo_list_ultimo.Count() == 0)
                {
                    _beforeInDB = false;

                    // The dialog is offered only for the first period. With nothing selected (-1)
                    // and no stored rows, nothing is created and the ultimo grid is bound to an
                    // empty list.
                    if (cbPrimoPeriode.SelectedIndex == 0) // ultimo is first period: ab ovo finance data..
                    {
                        // Custom captions rename Yes to "Kladde" and No to "(0)Post". Cancel keeps
                        // its default and leads to the "#" branch at the end.
                        MessageBoxButton_caption_Landaro mb = new MessageBoxButton_caption_Landaro();
                        mb.use_MessageBoxButtonYes_caption = true;
                        mb.MessageBoxButtonYes_caption = "Kladde";
                        mb.MessageBoxButtonNo_caption = "(0)Post";
                        // Yes builds zero rows and an opening journal to be booked later. No
                        // builds zero rows and zero-value postings, then links them back to the
                        // rows at once. Cancel only sets _error_load to "#".
                        DialogResult dr = MessageBoxLandaroUtil.Show_caption("Åbningsposter!", "Systemet/regnskabet mangler åbningsposter\n\n[Kladde]=Oprette åbningskladde?\n- Systemmet opretter en åbningkladde,\nsom skal bogføres inden årsafslutning\nkan fortsættes!\n\n[(0)Post]=Oprette finansposter m/beløb 0?\n- Systemmet danner en finanspost pr. konto.\nÅrsafslutning kan fortsættes med næste regnskabsår.\n\n[Fortryd]=Fortryd årsafslutning?\nDet er VIGTIGT at åbningstal stemmer!\nså hvis du ikke er sikker på dette valg,\nså fortryd årsafslutning!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, mb);

                        if (dr == DialogResult.Yes) // vi ønsker danpost finansposter, de skal efterfølgende bogføres som normal skal
                        {
                            // With no accounts in finance_account_list, the Yes path creates
                            // nothing and leaves _error_load unchanged.
                            if (finance_account_list.Count() > 0)
                            {
                                // One zero-amount row is built per account. An exception for one
                                // account is shown in a message box, that account is skipped, and
                                // the loop goes on.
                                foreach (Landaro.Utilities.Enities.finance_account_class.finance_account_data _dr in finance_account_list)
                                {
                                    try
                                    {
                                        // konto valutta
                                        string _account_no = _dr.KontoNr;
                                        // A null account currency falls back to the standard
                                        // currency. An empty string is kept here and only replaced
                                        // when valuta is set further down.
                                        String _konto_valuta = (_dr.Valuta != null ? _dr.Valuta : GlobalVar.ActiveStdValuta);
                                        // Both arms fetch the rate of _konto_valuta, since the
                                        // second arm runs only when it equals the standard
                                        // currency.
                                        decimal _kurs = (_konto_valuta != GlobalVar.ActiveStdValuta ? db_currency_func.get_currency_rate(_konto_valuta, da) : db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da));

                                        // priomo behandlingen
                                        decimal _ultimoBel = 0;
                                        decimal _primoBel = 0;

                                        //finance_primo_data
                                        finance_primo_data _fpd = new finance_primo_data();

                                        // konto type
                                        finance_account_type _acc_type = finance_account_type.Finans;
                                        // An empty KontoType keeps the Finans default; otherwise
                                        // the enum value whose description matches the text is
                                        // used.
                                        if (_dr.KontoType.ToString() != "")
                                            _acc_type = SystemEnums.GetEnumFromDescription<finance_account_type>(_dr.KontoType.ToString());

                                        _fpd.account_type = (int)_acc_type;
                                        _fpd.Company = GlobalVar.ActiveId;

                                        // The dialog is only reached with SelectedIndex 0, so this
                                        // id is 0 here and the new rows are stored under period id
                                        // 0.
                                        _fpd.finance_period_id = _primo_period_ultimo_id;

                                        _fpd.account_no = _account_no;

                                        // Start and end are both the primo date, unlike the
                                        // computed primo rows further down, which end on the
                                        // ultimo date.
                                        _fpd.start_date = dtmPrimoDate.DateTime;
                                        _fpd.end_date = dtmPrimoDate.DateTime;

                                        // _ultimoBel and _primoBel are never changed from 0 in
                                        // this loop, so both arms give zero amounts for every
                                        // account type.
                                        if (_acc_type == finance_account_type.Finans || _acc_type == finance_account_type.Bank)
                                        {
                                            _fpd.amount = _ultimoBel;
                                            _fpd.amount_primo = _primoBel;
                                            _fpd.amount_ultimo = (_primoBel + _ultimoBel);
                                        }
                                        else
                                        {
                                            _fpd.amount = 0;
                                            _fpd.amount_primo = 0;
                                            _fpd.amount_ultimo = 0;
                                        }

                                        _fpd.text = "Åbningsposter: " + cbPrimoPeriode.Text;
                                        _fpd.account_text = _dr.Beskrivelse;

                                        // konto type
                                        finance_balance_account_type _acc_type2 = finance_balance_account_type.Balance;
                                        // An empty Type keeps the Balance default.
                                        if (_dr.Type.ToString() != "")
                                            _acc_type2 = SystemEnums.GetEnumFromDescription<finance_balance_account_type>(_dr.Type.ToString());

                                        _fpd.type = (int)_acc_type2;
                                        _fpd.created_date = System.DateTime.Today;
                                        _fpd.modified_date = System.DateTime.Today;
                                        _fpd.is_closed = 0;

                                        // Records which mode produced the row; the later load
                                        // reads it back into cbPrimoMetode.
                                        _fpd.primo_run_type = _primo_sikring;

                                        // Whichever arm runs, the currency amounts are zero and
                                        // finans_post_id and TransAkt start at 0. On the No path,
                                        // a row with finans_post_id 0 is one that still needs a
                                        // posting.
                                        if (_fpd.account_type == 0 || _fpd.account_type == 2)
                                        {
                                            _fpd.is_closed = 0;
                                            _fpd.primo_run_type = _primo_sikring;

                                            _fpd.amount_VAL = _ultimoBel;
                                            _fpd.amount_primo_VAL = _primoBel;
                                            _fpd.amount_ultimo_VAL = (_primoBel + _ultimoBel);

                                            // An account whose currency text is empty gets the
                                            // standard currency on the row.
                                            _fpd.valuta = (_konto_valuta != "" ? _konto_valuta : GlobalVar.ActiveStdValuta);
                                            _fpd.kurs = _kurs;
                                            _fpd.finans_post_id = 0;
                                            _fpd.TransAkt = 0;
                                        }
                                        else
                                        {
                                            _fpd.is_closed = 0;
                                            _fpd.primo_run_type = _primo_sikring;

                                            _fpd.amount_VAL = 0;
                                            _fpd.amount_primo_VAL = 0;
                                            _fpd.amount_ultimo_VAL = 0;

                                            _fpd.valuta = (_konto_valuta != "" ? _konto_valuta : GlobalVar.ActiveStdValuta);
                                            _fpd.kurs = _kurs;

                                            _fpd.finans_post_id = 0;
                                            _fpd.TransAkt = 0;
                                        }

                                        // The rows are added to the list just converted from the
                                        // empty table, so the list holds only these new rows.
                                        finance_primo_list_ultimo.Add(_fpd);
                                    }
                                    catch (Exception err)
                                    {
                                        MessageBox.Show("Error " + err.Message);
                                    }
                                }

                                // Sort key is balance type, then account-number length, then the
                                // number as text, so digit-only numbers of equal type order
                                // numerically. Example: "30", "200", "1010" stay in that order
                                // instead of "1010", "200", "30".
                                finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

                                // The new rows go into the table loaded above. AcceptChanges then
                                // clears their row state before each row is inserted one by one.
                                _dtFinansUltimoKonti = list_converter.convert_list_to_datatable_insert(finance_primo_list_ultimo, _dtFinansUltimoKonti);
                                _dtFinansUltimoKonti.AcceptChanges();

                                // poster finanspost(en) i ledger Kalde
                                bool _ok = false;

                                try
                                {
                                    // All inserts run in one tracking transaction. Any exception
                                    // rolls all of them back and leaves _ok false, so no journal
                                    // is made and no message is added.
                                    BookingFuncs.StartTracking();

                                    for (int i = 0; i <= _dtFinansUltimoKonti.Rows.Count - 1; i++)
                                        DbFunctionsAll.DoInsertTA(_dtFinansUltimoKonti, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                    BookingFuncs.CommitTransAction();

                                    //load igen
                                    _dtFinansUltimoKonti = db_finance_period_func.get_finance_period_this_result(_primo_period_ultimo_id, da); // id til primoperiode ultimo

                                    finance_primo_list_ultimo = new List<finance_primo_data>();
                                    finance_primo_list_ultimo = null;

                                    finance_primo_list_ultimo = list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);

                                    // _ok turns true only when re-reading period 0 after commit
                                    // returns rows, so success rests on what the database holds,
                                    // not on the insert calls.
                                    if (finance_primo_list_ultimo.Count() > 0)
                                        _ok = true;
                                    else
                                        _ok = false;
                                }
                                catch
                                {
                                    BookingFuncs.RollBackTracking();
                                    _ok = false;
                                }

                                // sade fint poste(en)
                                if (_ok == true)
                                {
                                    // The opening journal is looked up by its fixed name,
                                    // "#-Åbningskladde " plus the period text. If one exists, no
                                    // second one is made and _ok stays true, so the message below
                                    // is still added.
                                    DataTable dtkeep = db_ledger_journal_func.get_ledger_journal_opening("#-Åbningskladde " + cbPrimoPeriode.Text, da);
                                    if (dtkeep.Rows.Count == 0)
                                    {
                                        if (finance_primo_list_ultimo.Count() > 0)
                                        {
                                            try
                                            {
                                                // _ok is reset here so the message below appears
                                                // only when create_finance_journal succeeds and its
                                                // transaction commits.
                                                _ok = false;

                                                BookingFuncs.StartTracking();

                                                // A new GUID per run goes into unique_guid_tmp.
                                                Guid _journal_guid = Guid.NewGuid();

                                                LandaroKasseKladde _kladde = new LandaroKasseKladde();
                                                _kladde.InUse = false;
                                                _kladde.Company = GlobalVar.ActiveId;
                                                // This name has the same form as the lookup strings
                                                // above and in the first-period check further down.
                                                // Changing one without the others breaks those
                                                // lookups.
                                                _kladde.Kladddenavn = "#-Åbningskladde " + cbPrimoPeriode.Text;
                                                _kladde.Username = "";
                                                _kladde.Standing = false;
                                                _kladde.Keep = false;
                                                _kladde.LastBookedDate = System.DateTime.Today;
                                                _kladde.NummerSerieName = "";
                                                _kladde.UdligningerPopup = false;
                                                _kladde.MType = null;
                                                _kladde.MKonto = null;
                                                _kladde.Auto_F5 = false;
                                                _kladde.external_annex_col = false;
                                                _kladde.manual_number_series = false;
                                                _kladde.project = false;
                                                _kladde.post_type_col = false;
                                                _kladde.annex_no_current = 0;
                                                _kladde.annex_no_min = 0;
                                                _kladde.annex_no_max = 0;
                                                _kladde.unique_guid_tmp = _journal_guid.ToString();
                                                _kladde.Auto_F5_MKonto = false;
                                                _kladde.valuta_col = true;
                                                _kladde.dim_col = false;

                                                int _new_journal_no = 0;

                                                // Commit on true, rollback on false; an exception
                                                // also rolls back and leaves _ok false.
                                                if (db_ledger_journal_func.create_finance_journal(_kladde, true, out _new_journal_no, da, cn))
                                                {
                                                    BookingFuncs.CommitTransAction();
                                                    _ok = true;
                                                }
                                                else
                                                {
                                                    BookingFuncs.RollBackTracking();
                                                    _ok = false;
                                                }
                                            }
                                            catch
                                            {
                                                BookingFuncs.RollBackTracking();
                                                _ok = false;
                                            }
                                        }
                                    }
                                }

                                // This text is appended only when _ok is still true.
                                if (_ok)
                                    _error_load += "Danprimo poster: #Åbningskladde er nu oprettet,\n" +
                                               "men den skal bogføres inden regnskabsperioder afsluttes!\n\n" +
                                               "Gå til [Finans][Dagligt][Kassekladde] og vælg [#-Åbningskladde " + cbPrimoPeriode.Text + "]";
                            }
                        }
                        else if (dr == DialogResult.No) // vi ønsker 0-finanspost finansposter, disse skal IKKE efterfølgende bogføres
                        {
                            // _ok is declared outside the account check. With no accounts it stays
                            // false and this path ends with the "#" marker.
                            bool _ok = false;

                            if (finance_account_list.Count() > 0)
                            {
                                // Rows are built exactly as on the Yes path: one per account, all
                                // amounts zero, stored under period id 0, and an exception only
                                // skips that account.
                                foreach (Landaro.Utilities.Enities.finance_account_class.finance_account_data _dr in finance_account_list)
                                {
                                    try
                                    {
                                        // konto valutta
                                        string _account_no = _dr.KontoNr;
                                        String _konto_valuta = (_dr.Valuta != null ? _dr.Valuta : GlobalVar.ActiveStdValuta);
                                        decimal _kurs = (_konto_valuta != GlobalVar.ActiveStdValuta ? db_currency_func.get_currency_rate(_konto_valuta, da) : db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da));

                                        decimal _ultimoBel = 0;
                                        decimal _primoBel = 0;

                                        //finance_primo_data
                                        finance_primo_data _fpd = new finance_primo_data();

                                        // konto type
                                        finance_account_type _acc_type = finance_account_type.Finans;
                                        if (_dr.KontoType.ToString() != "")
                                            _acc_type = SystemEnums.GetEnumFromDescription<finance_account_type>(_dr.KontoType.ToString());

                                        _fpd.account_type = (int)_acc_type;
                                        _fpd.Company = GlobalVar.ActiveId;

                                        _fpd.finance_period_id = _primo_period_ultimo_id;

                                        _fpd.account_no = _account_no;

                                        _fpd.start_date = dtmPrimoDate.DateTime;
                                        _fpd.end_date = dtmPrimoDate.DateTime;

                                        if (_acc_type == finance_account_type.Finans || _acc_type == finance_account_type.Bank)
                                        {
                                            _fpd.amount = _ultimoBel;
                                            _fpd.amount_primo = _primoBel;
                                            _fpd.amount_ultimo = (_primoBel + _ultimoBel);
                                        }
                                        else
                                        {
                                            _fpd.amount = 0;
                                            _fpd.amount_primo = 0;
                                            _fpd.amount_ultimo = 0;
                                        }

                                        _fpd.text = "Åbningsposter: " + cbPrimoPeriode.Text;
                                        _fpd.account_text = _dr.Beskrivelse;

                                        // konto type
                                        finance_balance_account_type _acc_type2 = finance_balance_account_type.Balance;
                                        if (_dr.Type.ToString() != "")
                                            _acc_type2 = SystemEnums.GetEnumFromDescription<finance_balance_account_type>(_dr.Type.ToString());

                                        _fpd.type = (int)_acc_type2;
                                        _fpd.created_date = System.DateTime.Today;
                                        _fpd.modified_date = System.DateTime.Today;
                                        _fpd.is_closed = 0;

                                        _fpd.primo_run_type = _primo_sikring;

                                        if (_fpd.account_type == 0 || _fpd.account_type == 2)
                                        {
                                            _fpd.is_closed = 0;
                                            _fpd.primo_run_type = _primo_sikring;

                                            _fpd.amount_VAL = _ultimoBel;
                                            _fpd.amount_primo_VAL = _primoBel;
                                            _fpd.amount_ultimo_VAL = (_primoBel + _ultimoBel);

                                            _fpd.valuta = (_konto_valuta != "" ? _konto_valuta : GlobalVar.ActiveStdValuta);
                                            _fpd.kurs = _kurs;
                                            _fpd.finans_post_id = 0;
                                            _fpd.TransAkt = 0;
                                        }
                                        else
                                        {
                                            _fpd.is_closed = 0;
                                            _fpd.primo_run_type = _primo_sikring;

                                            _fpd.amount_VAL = 0;
                                            _fpd.amount_primo_VAL = 0;
                                            _fpd.amount_ultimo_VAL = 0;

                                            _fpd.valuta = (_konto_valuta != "" ? _konto_valuta : GlobalVar.ActiveStdValuta);
                                            _fpd.kurs = _kurs;

                                            _fpd.finans_post_id = 0;
                                            _fpd.TransAkt = 0;
                                        }

                                        finance_primo_list_ultimo.Add(_fpd);
                                    }
                                    catch (Exception err)
                                    {
                                        MessageBox.Show("Error " + err.Message);
                                    }
                                }

                                // Same ordering as the Yes path. The rows are then inserted in one
                                // tracking transaction and period 0 is read back to set _ok.
                                finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

                                _dtFinansUltimoKonti = list_converter.convert_list_to_datatable_insert(finance_primo_list_ultimo, _dtFinansUltimoKonti);
                                _dtFinansUltimoKonti.AcceptChanges();

                                // poster finanspost(en) i ledger Kalde
                                try
                                {
                                    BookingFuncs.StartTracking();

                                    for (int i = 0; i <= _dtFinansUltimoKonti.Rows.Count - 1; i++)
                                        DbFunctionsAll.DoInsertTA(_dtFinansUltimoKonti, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                    BookingFuncs.CommitTransAction();

                                    //load igen
                                    _dtFinansUltimoKonti = db_finance_period_func.get_finance_period_this_result(_primo_period_ultimo_id, da); // id til primoperiode ultimo

                                    finance_primo_list_ultimo = new List<finance_primo_data>();
                                    finance_primo_list_ultimo = null;

                                    finance_primo_list_ultimo = list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);

                                    if (finance_primo_list_ultimo.Count() > 0)
                                        _ok = true;
                                    else
                                        _ok = false;
                                }
                                catch
                                {
                                    BookingFuncs.RollBackTracking();
                                    _ok = false;
                                }
                            }

                            // sade fint poste(en)
                            if (_ok == true)
                            {
                                // poster finanspost(en) i ledger Kalde
                                long _transakt = -1;

                                // The TransAkt taken next is shared by every posting built below,
                                // and the read-back finds them by it; the GUID is shared too.
                                int _momskode = 0;
                                Guid UUID = Guid.NewGuid();

                                // find TransAkt
                                _transakt = GlobalFunctions.Get_Next_TransAkt();

                                // find momskode i standardværdi /klientprogram vises
                                if (GlobalVar.tax_code_list != null)
                                {
                                    // The tax code is the company's zero-rate code whose
                                    // lower-cased short code is "momsfri". It is used only when
                                    // exactly one such code matches; otherwise, or with
                                    // tax_code_list null, 0 is kept.
                                    List<Landaro.Utilities.Enities.tax_code_class.tax_code_data> tax_code_list_filter = new List<Landaro.Utilities.Enities.tax_code_class.tax_code_data>();
                                    tax_code_list_filter = GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId
                                                                                        && x.vat_rate == 0
                                                                                        && x.vat_short_code.ToLower() == "momsfri").ToList();

                                    if (tax_code_list_filter.Count == 1)
                                        _momskode = tax_code_list_filter[0].id;
                                }

                                List<Landaro.Utilities.Enities.finance_transactions.finance_transaction> _list2 = new List<Landaro.Utilities.Enities.finance_transactions.finance_transaction>();

                                // Rows come from the re-read list, so only rows stored in the
                                // database get postings.
                                for (int i = 0; i < finance_primo_list_ultimo.Count; i++)
                                {
                                    // A posting is made only for rows with no posting yet
                                    // (finans_post_id 0), type 1 and account_type 0. Other rows
                                    // get no posting but are still rewritten by the update below.
                                    if (finance_primo_list_ultimo[i].finans_post_id == 0 && finance_primo_list_ultimo[i].type == 1 && finance_primo_list_ultimo[i].account_type == 0)
                                    {
                                        _runWaitForm.settext1("Åbningspost finanspost.. [ konto " + finance_primo_list_ultimo[i].account_no + " ] " + finance_primo_list_ultimo[i].account_text, 50);

                                        Landaro.Utilities.Enities.finance_transactions.finance_transaction _ft = new Landaro.Utilities.Enities.finance_transactions.finance_transaction();

                                        _ft.Company = GlobalVar.ActiveId;
                                        _ft.Dato = finance_primo_list_ultimo[i].start_date;
                                        _ft.BilagsNr = 0;
                                        _ft.doc_type = 0;
                                        _ft.KontoNr = finance_primo_list_ultimo[i].account_no;
                                        // Tekst is "#_" followed by the row text and the account
                                        // number in brackets.
                                        _ft.Tekst = "#_" + finance_primo_list_ultimo[i].text + " (F: " + finance_primo_list_ultimo[i].account_no + " B:0)";
                                        _ft.Valuta = finance_primo_list_ultimo[i].valuta;
                                        _ft.PostType = "K";
                                        _ft.PosteringsListeNr = 0; // intet bilagsnr stilet i udsigt !!

                                        _ft.Dim = "";

                                        //valutta
                                        //konto valutta
                                        String _valuta = finance_primo_list_ultimo[i].valuta;

                                        // The rate starts at 100 and stays there unless the
                                        // currency list has an entry for a foreign currency. A
                                        // found rate that fails to parse becomes 0, since
                                        // decimal.TryParse writes 0 on failure.
                                        decimal _kurs = 100;

                                        // Both currency arms write zero amounts and zero VAT. They
                                        // differ only in the rate, which is 100 for the standard
                                        // currency.
                                        if (_valuta != GlobalVar.ActiveStdValuta)
                                        {
                                            if (GlobalVar.currency_list != null)
                                            {
                                                if (GlobalVar.currency_list.Count() > 0)
                                                {
                                                    Landaro.Utilities.Enities.currency_class.currency_data _kurs_data = GlobalVar.currency_list.Where(x => x.Valuta == _valuta).FirstOrDefault();

                                                    if (_kurs_data != null)
                                                        decimal.TryParse(_kurs_data.Kurs.ToString(), out _kurs);
                                                    else
                                                        _kurs = 100;
                                                }
                                            }
                                            else
                                                _kurs = 100;

                                            _ft.Kurs = _kurs;

                                            _ft.BelobRV = 0;
                                            _ft.BelobVAL = 0;

                                            _ft.MomsbelobRV = 0;
                                            _ft.MomsbelobVAL = 0;
                                        }
                                        else if (_valuta == GlobalVar.ActiveStdValuta)
                                        {
                                            _ft.Kurs = _kurs;

                                            _ft.BelobRV = 0;
                                            _ft.BelobVAL = 0;

                                            _ft.MomsbelobRV = 0;
                                            _ft.MomsbelobVAL = 0;
                                        }

                                        _ft.MomsPct = 0;
                                        _ft.Eksternt_BilagsNr = "";
                                        _ft.TransAkt = _transakt;

                                        // MomsKode stays null, while tax_code ends up as the
                                        // "momsfri" id or 0 from the lookup above.
                                        _ft.MomsKode = null;
                                        _ft.unique_guid = UUID.ToString();

                                        _ft.AppUsers_id = GlobalVar._CurrentUserId;

                                        _ft.line_post_type = "finance";
                                        _ft.tax_code = 0;
                                        _ft.proj_hvd_id = 0;
                                        _ft.employee_id = 0;
                                        _ft.art_id = 0;

                                        _ft.tax_code = _momskode;

                                        // Postings are created already closed.
                                        _ft.Closed = true;

                                        _list2.Add(_ft);
                                    }
                                }

                                // Posting runs only when at least one row qualified. The read-back
                                // below runs unless posting failed.
                                bool _ok_post = true;

                                if (_list2.Count() > 0)
                                {

                                    // _hasError records that the else-branch already rolled back,
                                    // so the catch does not roll back a second time if an
                                    // exception comes after it.
                                    bool _hasError = false;

                                    try
                                    {
                                        // Posting uses SqlTracking for its transaction, not
                                        // BookingFuncs, so it commits separately from the row
                                        // inserts above and the row update below.
                                        SqlTracking.StartTrackingOpen();

                                        foreach (Landaro.Utilities.Enities.finance_transactions.finance_transaction _trans in _list2)
                                        {
                                            // The first failing create stops the loop, and
                                            // postings created before it in the same transaction
                                            // are rolled back with it.
                                            if (!db_finance_poster_func.create_finance_transaction(_trans))
                                            {
                                                _ok_post = false;
                                                break;
                                            }
                                        }

                                        if (_ok_post)
                                            SqlTracking.CommitTransAction();
                                        else
                                        {
                                            _hasError = true;
                                            SqlTracking.RollBackTracking();
                                        }
                                    }
                                    catch
                                    {
                                        _ok_post = false;

                                        if (!_hasError)
                                            SqlTracking.RollBackTracking();
                                    }
                                }


                                // With an empty _list2, _ok_post is still true here, so the
                                // read-back runs for a TransAkt that got no postings.
                                if (_ok_post)
                                using (db_conn db = new db_conn())
                                {
                                    // Postings are read back by the shared TransAkt to learn the
                                    // ids the database gave them. This read runs only when the
                                    // posting above did not fail.
                                    DataTable dt = db_finance_poster_func.get_all_finans_poster_by_transaktid(_transakt, db.da);

                                    // Posting rows are matched to list rows by account number
                                    // only. As soon as one posting row exists, the inner loop sets
                                    // is_closed to 1 on every list row, matched or not; if none
                                    // come back, no row is closed or linked.
                                    foreach (DataRow _row in dt.Rows)
                                    {
                                        string _konto_nr = "";
                                        int _post_id = 0;

                                        _konto_nr = _row["KontoNr"].ToString();
                                        int.TryParse(_row["id"].ToString(), out _post_id);

                                        for (int i = 0; i < finance_primo_list_ultimo.Count; i++)
                                        {
                                            finance_primo_list_ultimo[i].is_closed = 1;

                                            if (finance_primo_list_ultimo[i].account_no == _konto_nr)
                                            {
                                                _runWaitForm.settext1("Åbningspost.. [ konto " + _konto_nr + " ] " + finance_primo_list_ultimo[i].account_text, 50);

                                                // Matched rows get zero amounts, the posting id and
                                                // the TransAkt. Their finans_post_id is then no
                                                // longer 0, so the posting filter above would skip
                                                // them.
                                                finance_primo_list_ultimo[i].amount = 0;
                                                finance_primo_list_ultimo[i].amount_VAL = 0;

                                                finance_primo_list_ultimo[i].amount_ultimo = 0;
                                                finance_primo_list_ultimo[i].amount_ultimo_VAL = 0;

                                                finance_primo_list_ultimo[i].finans_post_id = _post_id;
                                                finance_primo_list_ultimo[i].TransAkt = _transakt;
                                            }
                                        }
                                    }

                                    // The table is emptied and refilled from the updated list.
                                    // Each row is then written with DoUpdateTA, using the "id"
                                    // column as key.
                                    _dtFinansUltimoKonti.Clear();
                                    _dtFinansUltimoKonti = list_converter.convert_list_to_datatable_insert(finance_primo_list_ultimo, _dtFinansUltimoKonti);
                                    _dtFinansUltimoKonti.AcceptChanges();

                                    // An empty table here means the list was empty; the error
                                    // message is appended instead of running an update.
                                    if (_dtFinansUltimoKonti.Rows.Count > 0)
                                    { 
                                        try
                                        {
                                            BookingFuncs.StartTracking();

                                            for (int i = 0; i < _dtFinansUltimoKonti.Rows.Count; i++)
                                            {
                                                // The progress text indexes the list with the
                                                // table's row number, which relies on the table rows
                                                // being in list order.
                                                _runWaitForm.settext1("Åbningspost primo.. [ konto " + finance_primo_list_ultimo[i].account_no + " ] " + finance_primo_list_ultimo[i].account_text, 50);

                                                DbFunctionsAll.DoUpdateTA(_dtFinansUltimoKonti, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                            }

                                            BookingFuncs.CommitTransAction();
                                            // On commit, _error_load is replaced, not appended, so
                                            // earlier text in it is dropped.
                                            _error_load = "Åbningsposter er oprettet!" + Environment.NewLine + Environment.NewLine + "#Dette skærmbillede lukkes ned!";
                                        }
                                        catch
                                        {
                                            // A failed update rolls back and adds no message. The
                                            // postings were committed earlier in their own
                                            // transaction and are not rolled back here.
                                            BookingFuncs.RollBackTracking();
                                        }
                                    }
                                    else
                                        _error_load += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                                }
                                else
                                    _error_load += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                            }
                            else if (_ok == false)
                                _error_load = "#";

                        }
                        else
                            _error_load = "#";

                        // Resets the custom button captions after any of the three answers.
                        if (mb.use_MessageBoxButtonYes_caption)
                            MessageBoxLandaroUtil.nulstil_caption();
                    }
                }
                else if (finance_primo_list_ultimo.Count() > 0) // ultimo not first period..
                {
                    // Stored closing rows exist for the earlier period. When the first period is
                    // selected, these are rows under id 0, so this is the branch a later load
                    // takes once either dialog path has stored its rows.
                    _beforeInDB = true;

                    string ultimoDato = "";

                    // som default to regnskabsperioden og ikke dagens dato
                    if (cbPrimoPeriode.SelectedIndex > 0)
                    {
                        ultimoDato = finance_period_list_primo[cbPrimoPeriode.SelectedIndex - 1].year_text;
                    }
                    else if (cbPrimoPeriode.SelectedIndex == 0)
                    {
                        // åbningskladde findes og er ikke bogført
                        DataTable dt = db_ledger_journal_func.get_ledger_journal_opening("#-Åbningskladde " + cbPrimoPeriode.Text, da);

                        // Exactly one matching journal adds the reminder to book it; zero or
                        // several matches add nothing.
                        if (dt.Rows.Count == 1)
                        {
                            _error_load += "Danprimo poster: #Åbningskladde er ikke bogført,\n" +
                                           "Den skal bogføres inden regnskabsperioder kan afsluttes!\n\n" +
                                           "Gå til [Finans][Dagligt][Kassekladde] og vælg [#-Åbningskladde " + cbPrimoPeriode.Text + "]";
                        }
                    }
                }

                // Same three-key ordering as before the inserts. The ultimo grid is bound to the
                // sorted list, cleared of selection, and has its first row activated when there is
                // one.
                finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

                gridFinansUltimoBalance.SetDataBinding(finance_primo_list_ultimo, "");

                gridFinansUltimoBalance.Selected.Rows.Clear();
                gridFinansUltimoBalance.ActiveRow = null;

                if (gridFinansUltimoBalance.Rows.Count > 0)
                {
                    gridFinansUltimoBalance.Rows[0].Activate();
                    gridFinansUltimoBalance.Rows[0].Selected = true;
                }


                // The primo side reads the selected period itself, not the one before it. Example:
                // SelectedIndex 3 reads entry 3, and only -1 gives id 0, so the first period uses
                // its own id here.
                int _primo_period_primo_id = 0;

                if (cbPrimoPeriode.SelectedIndex >= 0)
                {
                    int _id = finance_period_list_primo[cbPrimoPeriode.SelectedIndex].id;
                    int.TryParse(_id.ToString(), out _primo_period_primo_id);
                }
                else
                    _primo_period_primo_id = 0;

                // _NowInDB and the branch below depend on whether this period already has stored
                // rows.
                _dtFinansPrimoKonti = db_finance_period_func.get_finance_period_this_result( _primo_period_primo_id, da); // id til primoperiode primo

                finance_primo_list_primo = new List<finance_primo_data>();
                finance_primo_list_primo = null;

                finance_primo_list_primo = list_converter.make_finance_primo_list_from_table(_dtFinansPrimoKonti);

                //sikring
                if (finance_primo_list_primo.Count() == 0)
                {
                    // No stored rows: new primo rows are computed per account in memory, and this
                    // method does not write them to the database.
                    _NowInDB = false;

                    cbClosedYear.CheckState = CheckState.Unchecked;

                    //priomo i listen + dato på primo er regnskabsperioden: find primo dato = 1-x-x
                    if (finance_account_list.Count() > 0)
                    {
                        // A failure for one account shows a message box and skips that account.
                        // This includes non-numeric last-year result text when cbAkkumuleret is
                        // unchecked.
                        foreach (Landaro.Utilities.Enities.finance_account_class.finance_account_data _dr in finance_account_list)
                        {
                            try
                            {
                                string _account_no = _dr.KontoNr;

                                // konto valutta
                                String _konto_valuta = (_dr.Valuta != null ? _dr.Valuta : GlobalVar.ActiveStdValuta);
                                decimal _kurs = (_konto_valuta != GlobalVar.ActiveStdValuta ? db_currency_func.get_currency_rate(_konto_valuta, da) : db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da));


                                _runWaitForm.settext1("Primopost beregnes [ konto " + _account_no + " ] " + _dr.Beskrivelse);

                                decimal _ultimoBel = 0;
                                decimal _primoBel = 0;

                                // slå ultimo op og lav primo
                                foreach (finance_primo_data fd in finance_primo_list_ultimo)
                                {
                                    // The first ultimo row with the same account number supplies
                                    // the carried-over amounts; an account with no ultimo row
                                    // starts at 0.
                                    if (fd.account_no == _account_no)
                                    {
                                        // Both arms read the same fields: amount_ultimo becomes
                                        // _ultimoBel and amount_ultimo_VAL becomes _primoBel,
                                        // whatever the row's currency.
                                        if (fd.valuta == _konto_valuta)
                                        {
                                            // A null amount counts as 0; a value goes through its
                                            // text and decimal.Parse.
                                            _ultimoBel = (fd.amount_ultimo.HasValue ? decimal.Parse(fd.amount_ultimo.ToString()) : 0);
                                            _primoBel = (fd.amount_ultimo_VAL.HasValue ? decimal.Parse(fd.amount_ultimo_VAL.ToString()) : 0);
                                        }
                                        else
                                        {
                                            _ultimoBel = (fd.amount_ultimo.HasValue ? decimal.Parse(fd.amount_ultimo.ToString()) : 0);
                                            _primoBel = (fd.amount_ultimo_VAL.HasValue ? decimal.Parse(fd.amount_ultimo_VAL.ToString()) : 0);
                                        }

                                        break;
                                    }
                                }

                                decimal _kontoBelob = 0;
                                decimal _kontoBelobVAL = 0;

                                //finance_primo_data
                                finance_primo_data _fpd = new finance_primo_data();

                                // konto type
                                finance_account_type _acc_type = finance_account_type.Finans;
                                if (_dr.KontoType.ToString() != "")
                                    _acc_type = SystemEnums.GetEnumFromDescription<finance_account_type>(_dr.KontoType.ToString());

                                _fpd.account_type = (int)_acc_type;
                                _fpd.Company = GlobalVar.ActiveId;

                                _fpd.finance_period_id = _primo_period_primo_id;

                                _fpd.account_no = _account_no;

                                _fpd.start_date = dtmPrimoDate.DateTime;
                                // These rows span the primo date to the ultimo date, unlike the
                                // one-day opening rows built by the dialog paths.
                                _fpd.end_date = dtmUltimoDate.DateTime;

                                //Seneste resultat og egenkapital, skal håndteres efter evt akkumuleret eller ej
                                if (_acc_type == finance_account_type.Finans)
                                {
                                    // The period movement (_kontoBelob) is computed only for
                                    // Finans accounts. Bank accounts keep 0, so their ultimo
                                    // equals the carried-over amount.
                                    _kontoBelob = 0;
                                    _kontoBelobVAL = 0;

                                    // The year-result account (_kontoAarResultat) takes the
                                    // last-year result from tbLastYearResult. Whether it is added
                                    // to the account's own balance or replaces it depends on
                                    // cbAkkumuleret.
                                    if (_account_no == _kontoAarResultat)
                                    {
                                        if (cbAkkumuleret.Checked) // lastyearresult belastes første gang...
                                        {
                                            _kontoBelob = db_finance_poster_func.GetKontoSaldo(_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);

                                            decimal _saldo = 0;
                                            // Text that does not parse counts as 0 here. Example:
                                            // a balance of 1,500 and text "2000" give 3,500 for
                                            // both the base and the currency amount.
                                            decimal.TryParse(tbLastYearResult.Text, out _saldo);
                                            _kontoBelob = _kontoBelob + _saldo;
                                            _kontoBelobVAL = _kontoBelob;
                                        }
                                        else
                                        {
                                            // Empty text gives 0. Any other text must be a valid
                                            // decimal, or Convert.ToDecimal throws and the catch
                                            // below skips the account.
                                            _kontoBelob = (tbLastYearResult.Text != "" ? Convert.ToDecimal(tbLastYearResult.Text) : 0);
                                            _kontoBelobVAL = _kontoBelob;
                                        }
                                    }
                                    else
                                    {
                                        // An empty or standard currency uses the base balance for
                                        // both amounts.
                                        if (_konto_valuta == "" || _konto_valuta == GlobalVar.ActiveStdValuta)
                                        {
                                            _kontoBelob = db_finance_poster_func.GetKontoSaldo(_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                            _kontoBelobVAL = _kontoBelob;
                                        }
                                        else if (_konto_valuta != "" && _konto_valuta != GlobalVar.ActiveStdValuta)
                                        {
                                            _kontoBelob = db_finance_poster_func.GetKontoSaldo(_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                            // A foreign-currency account takes its base balance
                                            // and its balance in its own currency from two
                                            // GetKontoSaldo overloads. The amount from
                                            // GetKontoSaldo_not_valuta is then converted and added
                                            // to the currency amount.
                                            _kontoBelobVAL = db_finance_poster_func.GetKontoSaldo(_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);

                                            //valutta bel calc
                                            decimal _kurs1 = 0;

                                            // The rate stays 0 when currency_list exists but is
                                            // empty, which skips the conversion. It is 100 when
                                            // the list is null or has no entry for the currency.
                                            if (GlobalVar.currency_list != null)
                                            {
                                                if (GlobalVar.currency_list.Count() > 0)
                                                {
                                                    Landaro.Utilities.Enities.currency_class.currency_data _kurs_data = GlobalVar.currency_list.Where(x => x.Valuta == _konto_valuta).FirstOrDefault();

                                                    if (_kurs_data != null)
                                                        decimal.TryParse(_kurs_data.Kurs.ToString(), out _kurs1);
                                                    else
                                                        _kurs1 = 100;
                                                }
                                            }
                                            else
                                                _kurs1 = 100;

                                            decimal _amount_val = 0;

                                            _amount_val = db_finance_poster_func.GetKontoSaldo_not_valuta(_account_no, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);

                                            if (_amount_val != 0 && _kurs1 > 0)
                                            {
                                                // The amount is divided by the rate over 100 and
                                                // rounded to 2 places away from zero. Example: 1,000
                                                // at rate 745 gives 1000 / 7.45 = 134.2281...,
                                                // stored as 134.23; at rate 100 the amount is
                                                // unchanged.
                                                _amount_val = Math.Round(_amount_val / (_kurs1 / 100), 2, MidpointRounding.AwayFromZero);
                                                _kontoBelobVAL += _amount_val;
                                            }

                                        }
                                    }
                                }

                                // For Finans and Bank accounts, primo is the carried-over ultimo
                                // and the new ultimo adds this period's movement. Example: carried
                                // 5,000 and movement 1,200 give primo 5,000 and ultimo 6,200;
                                // other account types get zeros.
                                if (_acc_type == finance_account_type.Finans || _acc_type == finance_account_type.Bank)
                                {
                                    _fpd.amount = _kontoBelob;
                                    _fpd.amount_primo = _ultimoBel;
                                    _fpd.amount_ultimo = (_ultimoBel + _kontoBelob);
                                }
                                else
                                {
                                    _fpd.amount = 0;
                                    _fpd.amount_primo = 0;
                                    _fpd.amount_ultimo = 0;
                                }

                                // The text names the next-year period when tbNextYearPeriode has
                                // text, otherwise the selected period.
                                _fpd.text = ((tbNextYearPeriode.Text) != "" ? "Primo: " + tbNextYearPeriode.Text : "Primo: " + cbPrimoPeriode.Text);
                                _fpd.account_text = _dr.Beskrivelse;

                                // konto type
                                finance_balance_account_type _acc_type2 = finance_balance_account_type.Balance;
                                if (_dr.Type.ToString() != "")
                                    _acc_type2 = SystemEnums.GetEnumFromDescription<finance_balance_account_type>(_dr.Type.ToString());

                                _fpd.type = (int)_acc_type2;
                                _fpd.created_date = System.DateTime.Today;
                                _fpd.modified_date = System.DateTime.Today;
                                _fpd.is_closed = 0;

                                _fpd.primo_run_type = _primo_sikring;

                                if (_acc_type == finance_account_type.Finans || _acc_type == finance_account_type.Bank)
                                {
                                    _fpd.is_closed = 0;
                                    _fpd.primo_run_type = _primo_sikring;

                                    // Currency amounts follow the same pattern, using the carried
                                    // amount_ultimo_VAL and the currency movement. The rate stored
                                    // is _kurs from get_currency_rate, not _kurs1.
                                    _fpd.amount_VAL = _kontoBelobVAL;
                                    _fpd.amount_primo_VAL = _primoBel;
                                    _fpd.amount_ultimo_VAL = (_primoBel + _kontoBelobVAL);

                                    _fpd.valuta = (_konto_valuta != "" ? _konto_valuta : GlobalVar.ActiveStdValuta);
                                    _fpd.kurs = _kurs;
                                    _fpd.finans_post_id = 0;
                                    _fpd.TransAkt = 0;
                                }
                                else
                                {
                                    _fpd.is_closed = 0;
                                    _fpd.primo_run_type = _primo_sikring;

                                    _fpd.amount_VAL = 0;
                                    _fpd.amount_primo_VAL = 0;
                                    _fpd.amount_ultimo_VAL = 0;

                                    _fpd.valuta = (_konto_valuta != "" ? _konto_valuta : GlobalVar.ActiveStdValuta);
                                    _fpd.kurs = _kurs;

                                    _fpd.finans_post_id = 0;
                                    _fpd.TransAkt = 0;
                                }

                                // Rows are added to the list converted from the empty table, so
                                // the grid shows only these computed rows.
                                finance_primo_list_primo.Add(_fpd);
                            }
                            catch (Exception err)
                            {
                                MessageBox.Show("Error " + err.Message);
                            }
                        }
                    }
                }
                else
                {
                    // Stored primo rows exist, so nothing is recomputed and the rows are shown as
                    // read.
                    _NowInDB = true;

                    //mis listen + dato på primo er regnskabsperioden: find primo dato = 1-x-x
                    foreach (finance_primo_data fd in finance_primo_list_primo)
                    {
                        // The first closed row checks cbClosedYear and stops the scan. Until then,
                        // each open row sets cbPrimoMetode from its primo_run_type (null gives 0),
                        // so the last open row before the stop, or the last row if none is closed,
                        // decides the combo.
                        if (fd.is_closed == 1)
                        {
                            cbClosedYear.CheckState = CheckState.Checked;
                            break;
                        }
                        else // find metode hvis de lige er oprettet
                        {
                            cbPrimoMetode.SelectedIndex = (fd.primo_run_type == null ? 0 : (int)fd.primo_run_type);
                        }
                    }
                }

                // Same ordering as the ultimo list. The list is then bound to the primo grid, with
                // the first row activated and selected when there is one.
                finance_primo_list_primo = finance_primo_list_primo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

                gridFinansPrimoUltimoBalance.SetDataBinding(finance_primo_list_primo, "");

                gridFinansPrimoUltimoBalance.Selected.Rows.Clear();
                gridFinansPrimoUltimoBalance.ActiveRow = null;

                if (gridFinansPrimoUltimoBalance.Rows.Count > 0)
                {
                    gridFinansPrimoUltimoBalance.Rows[0].Activate();
                    gridFinansPrimoUltimoBalance.Rows[0].Selected = true;

                    // BtnRun stays disabled on both arms; nothing in this method enables it.
                    BtnRun.Enabled = false;
                }
                else
                    BtnRun.Enabled = false;

            }
        }
    }
}
