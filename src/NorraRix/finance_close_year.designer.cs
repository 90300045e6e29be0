using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

using Utilities = Landaro.Utilities;
namespace NorraRix
{
    public partial class finance_close_year : Form
    {
        private void GetData(FinansDanPrimoPoster _metode, SqlDataAdapter da, SqlConnection cn)
        {
            cbClosedYear.CheckState = CheckState.Unchecked;
            try
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            }
            catch { }
            tbRunText.Text = "";
            _NowInDB = false;//reset
            _beforeInDB = false;//reset

            finance_primo_list_primo = new List<finance_primo_class.finance_primo_data>();
            finance_primo_list_primo = null;
            finance_primo_list_ultimo = new List<finance_primo_class.finance_primo_data>();
            finance_primo_list_ultimo = null;

            gridFinansPrimoUltimoBalance.DataSource = null;
            gridFinansPrimoUltimoBalance.DataMember = null;
            gridFinansPrimoUltimoBalance.DataBindings.Clear();

            gridFinansUltimoBalance.DataSource = null;
            gridFinansUltimoBalance.DataMember = null;
            gridFinansUltimoBalance.DataBindings.Clear();

            this._runWaitForm.settext1("Loading.. [ " + _metode + " ] ");

            int _int = (int)_metode;

            //Beregn ultimo saldo til oprettelse af primoperiode
            if (_metode == FinansDanPrimoPoster.FromLastYearResult)//Fra seneste regnskabsperiode
            {
                int _valgt_finans_periode_id_primo = 0;
                if (cbPrimoPeriode.SelectedIndex - 1 >= 0)
                {
                    int.TryParse(finance_period_list_primo[cbPrimoPeriode.SelectedIndex - 1].id.ToString(), out _valgt_finans_periode_id_primo);
                }
                else
                {
                    _valgt_finans_periode_id_primo = 0;
                }

                _dtFinansUltimoKonti = Landaro.DAL.db_finance_period_func.get_finance_period_this_result(_valgt_finans_periode_id_primo, da);
                finance_primo_list_ultimo = new List<finance_primo_class.finance_primo_data>();
                finance_primo_list_ultimo = null;
                finance_primo_list_ultimo = Landaro.Utilities.list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);

                if (finance_primo_list_ultimo.Count() == 0)//Ny primo periode, ingen åbningsposter!
                {
                    _beforeInDB = false;
                    if (cbPrimoPeriode.SelectedIndex == 0)
                    {
                        //Hvis primo periode er 0, ingen primoperiode, opret primoperiode.
                        Landaro.Utilities.Enities.MessageBoxButton_caption_Landaro _caption = new Landaro.Utilities.Enities.MessageBoxButton_caption_Landaro();
                        _caption.use_MessageBoxButtonYes_caption = true;
                        _caption.MessageBoxButtonYes_caption = "Kladde";
                        _caption.MessageBoxButtonNo_caption = "(0)Post";
                        DialogResult dr1 = Landaro.Utilities.MessageBoxLandaroUtil.Show_caption("Åbningsposter!",
                             "Systemet/regnskabet mangler åbningsposter" + "\n" +

                                "\n" + "[Kladde]=Oprette åbningskladde?" +
                                "\n" + "- Systemmet opretter en åbningkladde," +
                                "\n" + "som skal bogføres inden årsafslutning" +
                                "\n" + "kan fortsættes!" +

                                "\n" +
                                "\n" + "[(0)Post]=Oprette finansposter m/beløb 0?" +
                                "\n" + "- Systemmet danner en finanspost pr. konto." +
                                "\n" + "Årsafslutning kan fortsættes med næste regnskabsår." +

                                "\n" +
                                "\n" + "[Fortryd]=Fortryd årsafslutning?" +
                                "\n" + "Det er VIGTIGT at åbningstal stemmer!" +
                                "\n" + "så hvis du ikke er sikker på dette valg," +
                                "\n" + "så fortryd årsafslutning!",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, _caption);
                        if (dr1 == DialogResult.Yes)//Opret åbningskladde
                        {

                            //Forslag til åbningskladde
                            if (finance_account_list.Count() > 0)
                            {
                                foreach (Landaro.Utilities.Enities.finance_account_class.finance_account_data _item in finance_account_list)
                                {
                                    try
                                    {
                                        string _konto = _item.KontoNr;
                                        string _konto_valuta = _item.Valuta != null ? _item.Valuta : Utilities.GlobalVar.ActiveStdValuta;
                                        decimal _konto_valuta_kurs = _konto_valuta != Utilities.GlobalVar.ActiveStdValuta ? Landaro.DAL.db_currency_func.get_currency_rate(_konto_valuta, da) : Landaro.DAL.db_currency_func.get_currency_rate(Utilities.GlobalVar.ActiveStdValuta, da);
                                        decimal _amount = 0.00m;
                                        decimal _amount_Val = 0.00m;

                                        Landaro.Utilities.Enities.finance_primo_class.finance_primo_data data = new finance_primo_class.finance_primo_data();

                                        Landaro.Utilities.finance_account_type _account_tmp = 0;
                                        if (_item.KontoType.ToString() != "")
                                            _account_tmp = _item.KontoType.ToString().GetEnumFromDescription<Landaro.Utilities.finance_account_type>();
                                        data.account_type = (int)_account_tmp;
                                        data.Company = Utilities.GlobalVar.ActiveId;
                                        data.finance_period_id = _valgt_finans_periode_id_primo;
                                        data.account_no = _konto;
                                        data.start_date = dtmPrimoDate.DateTime;
                                        data.end_date = dtmPrimoDate.DateTime;
                                        if (_account_tmp == finance_account_type.Balance || _account_tmp == finance_account_type.Closing2)
                                        {
                                            data.amount = _amount;
                                            data.amount_primo = _amount_Val;
                                            data.amount_ultimo = _amount_Val + _amount;
                                        }
                                        else
                                        {
                                            data.amount = 0.00m;
                                            data.amount_primo = 0.00m;
                                            data.amount_ultimo = 0.00m;
                                        }
                                        data.text = "Åbningsposter: " + cbPrimoPeriode.Text;
                                        data.account_text = _item.Beskrivelse;
                                        Landaro.Utilities.finance_balance_account_type _balance_account = 0;
                                        if (_item.Type.ToString() != "")
                                            _balance_account = _item.Type.ToString().GetEnumFromDescription<Landaro.Utilities.finance_balance_account_type>();
                                        data.type = (int)_balance_account;
                                        data.created_date = DateTime.Today;
                                        data.modified_date = DateTime.Today;
                                        data.is_closed = 0;
                                        data.primo_run_type = _int;
                                        if (data.account_type == 0 || data.account_type == 2)
                                        {
                                            data.is_closed = 0;
                                            data.primo_run_type = _int;
                                            data.amount_VAL = _amount;
                                            data.amount_primo_VAL = _amount_Val;
                                            data.amount_ultimo_VAL = _amount_Val + _amount;
                                            data.valuta = _konto_valuta != "" ? _konto_valuta : Utilities.GlobalVar.ActiveStdValuta;
                                            data.kurs = _konto_valuta_kurs;
                                            data.finans_post_id = 0;
                                            data.TransAkt = 0;
                                        }
                                        else
                                        {
                                            data.is_closed = 0;
                                            data.primo_run_type = _int;
                                            data.amount_VAL = 0.00m;
                                            data.amount_primo_VAL = 0.00m;
                                            data.amount_ultimo_VAL = 0.00m;
                                            data.valuta = _konto_valuta != "" ? _konto_valuta : Utilities.GlobalVar.ActiveStdValuta;
                                            data.kurs =(decimal) _konto_valuta_kurs;
                                            data.finans_post_id =0;
                                            data.TransAkt =0;
                                        }
                                        finance_primo_list_ultimo.Add(data);
                                    }
                                    catch (Exception ex2)
                                    {
                                        MessageBox.Show("Error " + ex2.Message);
                                    }
                                }

                                finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type)
                                    .ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

                                _dtFinansUltimoKonti = new DataTable();
                                _dtFinansUltimoKonti = Landaro.Utilities.list_converter.convert_list_to_datatable_insert<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data>(finance_primo_list_ultimo, _dtFinansUltimoKonti);
                                _dtFinansUltimoKonti.AcceptChanges();
                                bool _bresult = false;
                                try
                                {
                                    Landaro.BusinessLogic.BookingFuncs.StartTracking();

                                    for (int _int1 = 0; _int1 <= _dtFinansUltimoKonti.Rows.Count - 1; _int1++)
                                    {

                                        ToolLib.DbFunctionsAll.DoInsertTA(_dtFinansUltimoKonti, _int1, 1, true, Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                                    }

                                    Landaro.BusinessLogic.BookingFuncs.CommitTransAction();

                                    _dtFinansUltimoKonti = Landaro.DAL.db_finance_period_func.get_finance_period_this_result(_valgt_finans_periode_id_primo, da);
                                    finance_primo_list_ultimo = new List<finance_primo_class.finance_primo_data>();
                                    finance_primo_list_ultimo = null;
                                    finance_primo_list_ultimo = Landaro.Utilities.list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);

                                    if (finance_primo_list_ultimo.Count() > 0)
                                        _bresult = true;
                                    else _bresult = false;
                                }
                                catch
                                {
                                    Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                    _bresult = false;
                                    _error_load += "Der opstod en fejl under oprettelse af åbningsposter!\n Tjek åbning manuelt!";
                                }

                                if (_bresult)
                                {
                                    DataTable _cassekladde_dt = Landaro.DAL.db_ledger_journal_func.get_ledger_journal_opening(
                                        "#-Åbningskladde " + cbPrimoPeriode.Text, da);

                                    if (_cassekladde_dt.Rows.Count == 0)//Hvis ikke "#-Åbningskladde" findes, opret kassekladde
                                    {
                                        if (finance_primo_list_ultimo.Count() > 0)
                                        {
                                            try
                                            {
                                                _bresult = false;
                                                Landaro.BusinessLogic.BookingFuncs.StartTracking();
                                                bool DANePrimo = true;
                                                System.Guid _unique_guid_tmp = System.Guid.NewGuid();
                                                Landaro.Utilities.LandaroKasseKladde _kklade = new Landaro.Utilities.LandaroKasseKladde();
                                                _kklade.InUse = false;
                                                _kklade.Company = Utilities.GlobalVar.ActiveId;
                                                _kklade.Kladddenavn = "#-Åbningskladde " + cbPrimoPeriode.Text;
                                                _kklade.Username = "";
                                                _kklade.InUse = false;
                                                _kklade.Standing = false;
                                                _kklade.Keep = false;
                                                _kklade.LastBookedDate = DateTime.Today;
                                                _kklade.NummerSerieName = "";
                                                _kklade.UdligningerPopup = false;
                                                _kklade.MType = null;
                                                _kklade.MKonto = null;
                                                _kklade.Auto_F5 = false;
                                                _kklade.external_annex_col = false;
                                                _kklade.manual_number_series = false;
                                                _kklade.project = false;
                                                _kklade.post_type_col = false;
                                                _kklade.annex_no_current = 0;
                                                _kklade.annex_no_min = 0;
                                                _kklade.annex_no_max = 0;
                                                _kklade.unique_guid_tmp = _unique_guid_tmp.ToString();
                                                _kklade.Auto_F5_MKonto = false;
                                                _kklade.valuta_col = true;
                                                _kklade.dim_col = false;
                                                int ktoplanid = 0;

                                                if (Landaro.DAL.db_ledger_journal_func.create_finance_journal(_kklade, DANePrimo, out ktoplanid, da, cn))
                                                {
                                                    Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                                                    _bresult = true;
                                                }
                                                else
                                                {
                                                    Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                                    _bresult = false;
                                                }
                                            }
                                            catch
                                            {
                                                Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                                _bresult = false;
                                            }
                                        }
                                    }
                                    _error_load += "Danprimo poster: #Åbningskladde er nu oprettet,\nmen den skal bogføres inden regnskabsperioder afsluttes!" +
                                        "\n\nGå til [Finans][Dagligt][Kassekladde] og vælg [#-Åbningskladde " + cbPrimoPeriode.Text + "]";
                                }

                            }
                        }
                        else if (dr1 == DialogResult.No)//opret primobeløb som 0 poster
                        {
                            //Forslag til åbningsposter
                            bool _reopen_bresult = false;
                            if (finance_account_list.Count() > 0)
                            {
                                foreach (Landaro.Utilities.Enities.finance_account_class.finance_account_data _item in finance_account_list)
                                {
                                    try
                                    {
                                        string _konto = _item.KontoNr;
                                        string _konto_valuta = _item.Valuta != null ? _item.Valuta : Utilities.GlobalVar.ActiveStdValuta;
                                        decimal _konto_valuta_kurs = _konto_valuta != Utilities.GlobalVar.ActiveStdValuta ? Landaro.DAL.db_currency_func.get_currency_rate(_konto_valuta, da) : Landaro.DAL.db_currency_func.get_currency_rate(Utilities.GlobalVar.ActiveStdValuta, da);
                                        decimal _amount = 0.00m;
                                        decimal _amount_Val = 0.00m;

                                        Landaro.Utilities.Enities.finance_primo_class.finance_primo_data data = new finance_primo_class.finance_primo_data();

                                        Landaro.Utilities.finance_account_type _account_tmp = 0;
                                        if (_item.KontoType.ToString() != "")
                                            _account_tmp = _item.KontoType.ToString().GetEnumFromDescription<Landaro.Utilities.finance_account_type>();
                                        data.account_type = (int)_account_tmp;
                                        data.Company = Utilities.GlobalVar.ActiveId;
                                        data.finance_period_id = _valgt_finans_periode_id_primo;
                                        data.account_no = _konto;
                                        data.start_date = dtmPrimoDate.DateTime;
                                        data.end_date = dtmPrimoDate.DateTime;
                                        if (_account_tmp == finance_account_type.Balance || _account_tmp == finance_account_type.Closing2)
                                        {
                                            data.amount = _amount;
                                            data.amount_primo = _amount_Val;
                                            data.amount_ultimo = _amount_Val + _amount;
                                        }
                                        else
                                        {
                                            data.amount = 0.00m;
                                            data.amount_primo = 0.00m;
                                            data.amount_ultimo = 0.00m;
                                        }
                                        data.text = "Åbningsposter: " + cbPrimoPeriode.Text;
                                        data.account_text = _item.Beskrivelse;
                                        Landaro.Utilities.finance_balance_account_type _balance_account = 0;
                                        if (_item.Type.ToString() != "")
                                            _balance_account = _item.Type.ToString().GetEnumFromDescription<Landaro.Utilities.finance_balance_account_type>();
                                        data.type = (int)_balance_account;
                                        data.created_date = DateTime.Today;
                                        data.modified_date = DateTime.Today;
                                        data.is_closed = 0;
                                        data.primo_run_type = _int;
                                        if (data.account_type == 0 || data.account_type == 2)
                                        {
                                            data.is_closed = 0;
                                            data.primo_run_type = _int;
                                            data.amount_VAL = _amount;
                                            data.amount_primo_VAL = _amount_Val;
                                            data.amount_ultimo_VAL = _amount_Val + _amount;
                                            data.valuta = _konto_valuta != "" ? _konto_valuta : Utilities.GlobalVar.ActiveStdValuta;
                                            data.kurs =(decimal) _konto_valuta_kurs;
                                            data.finans_post_id =0;
                                            data.TransAkt =0;
                                        }
                                        else
                                        {
                                            data.is_closed = 0;
                                            data.primo_run_type = _int;
                                            data.amount_VAL = 0.00m;
                                            data.amount_primo_VAL = 0.00m;
                                            data.amount_ultimo_VAL = 0.00m;
                                            data.valuta = _konto_valuta != "" ? _konto_valuta : Utilities.GlobalVar.ActiveStdValuta;
                                            data.kurs =(decimal) _konto_valuta_kurs;
                                            data.finans_post_id =0;
                                            data.TransAkt =0;
                                        }
                                        finance_primo_list_ultimo.Add(data);
                                    }
                                    catch (Exception ex2)
                                    {
                                        MessageBox.Show("Error " + ex2.Message);
                                    }
                                }

                                finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type)
                                    .ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

                                _dtFinansUltimoKonti = new DataTable();
                                _dtFinansUltimoKonti = Landaro.Utilities.list_converter.convert_list_to_datatable_insert<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data>(finance_primo_list_ultimo, _dtFinansUltimoKonti);
                                _dtFinansUltimoKonti.AcceptChanges();

                                try
                                {
                                    Landaro.BusinessLogic.BookingFuncs.StartTracking();

                                    for (int _int1 = 0; _int1 <= _dtFinansUltimoKonti.Rows.Count - 1; _int1++)
                                    {
                                        ToolLib.DbFunctionsAll.DoInsertTA(_dtFinansUltimoKonti, _int1, 1, true, Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                                    }

                                    Landaro.BusinessLogic.BookingFuncs.CommitTransAction();

                                    _dtFinansUltimoKonti = Landaro.DAL.db_finance_period_func.get_finance_period_this_result(_valgt_finans_periode_id_primo, da);
                                    finance_primo_list_ultimo = new List<finance_primo_class.finance_primo_data>();
                                    finance_primo_list_ultimo = null;
                                    finance_primo_list_ultimo = Landaro.Utilities.list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);

                                    if (finance_primo_list_ultimo.Count() > 0)
                                        _reopen_bresult = true;
                                    else _reopen_bresult = false;
                                }
                                catch
                                {
                                    Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                    _reopen_bresult = false;
                                }

                            }

                            if (_reopen_bresult)
                            {
                                long _transakt_tmp = -1;
                                System.Guid LandaroGuid;
                                int momskode = 0;

                                LandaroGuid = System.Guid.NewGuid();
                                _transakt_tmp = Landaro.Functions.GlobalFunctions.Get_Next_TransAkt();

                                if (Landaro.Utilities.GlobalVar.tax_code_list != null)
                                {
                                    List<Landaro.Utilities.Enities.tax_code_class.tax_code_data> _selected_tax_code = new List<tax_code_class.tax_code_data>();
                                    _selected_tax_code = Landaro.Utilities.GlobalVar.tax_code_list.Where(
                                        x => x.Company == Landaro.Utilities.GlobalVar.ActiveId
                                            && x.vat_rate == 0.00m && x.vat_short_code.ToLower() == "momsfri").ToList();

                                    if (_selected_tax_code.Count == 1)
                                        momskode = _selected_tax_code[0].id;
                                }

                                List<Landaro.Utilities.Enities.finance_transactions.finance_transaction> _transactionsObj = new List<Landaro.Utilities.Enities.finance_transactions.finance_transaction>();


                                for (int _temp_int = 0; _temp_int < finance_primo_list_ultimo.Count; _temp_int++)
                                {
                                    if (finance_primo_list_ultimo[_temp_int].finans_post_id == 0
                                        && finance_primo_list_ultimo[_temp_int].type == 1
                                        && finance_primo_list_ultimo[_temp_int].account_type == 0)
                                    {
                                        _runWaitForm.settext1("Åbningspost finanspost.. [ konto " + finance_primo_list_ultimo[_temp_int].account_no + " ] " + finance_primo_list_ultimo[_temp_int].account_text);

                                        Landaro.Utilities.Enities.finance_transactions.finance_transaction _temp_obj = new Landaro.Utilities.Enities.finance_transactions.finance_transaction();

                                        _temp_obj.Company = Utilities.GlobalVar.ActiveId;
                                        _temp_obj.Dato = finance_primo_list_ultimo[_temp_int].start_date;
                                        _temp_obj.BilagsNr = 0;
                                        _temp_obj.doc_type = 0;
                                        _temp_obj.KontoNr = finance_primo_list_ultimo[_temp_int].account_no;
                                        _temp_obj.Tekst = "#_" + finance_primo_list_ultimo[_temp_int].text + " (F: " + finance_primo_list_ultimo[_temp_int].account_no + " B:0)";
                                        string _valuta = finance_primo_list_ultimo[_temp_int].valuta;
                                        _temp_obj.Valuta = _valuta;
                                        _temp_obj.PostType = "K";
                                        _temp_obj.PosteringsListeNr = 0;
                                        _temp_obj.Dim = "";
                                        decimal decGBPKurs = 100.00m;
                                        if (_valuta != Utilities.GlobalVar.ActiveStdValuta)
                                        {
                                            if (Utilities.GlobalVar.currency_list != null)
                                            {
                                                if (Utilities.GlobalVar.currency_list.Count() > 0)
                                                {
                                                    Landaro.Utilities.Enities.currency_class.currency_data _selected_currency = Utilities.GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == _valuta);
                                                    if (_selected_currency != null)
                                                        decimal.TryParse(_selected_currency.Kurs.ToString(), out decGBPKurs);
                                                    else
                                                        decGBPKurs = 100.00m;
                                                }
                                            }
                                            else
                                                decGBPKurs = 100.00m;
                                            _temp_obj.Kurs = decGBPKurs;
                                            _temp_obj.BelobRV = 0.00m;
                                            _temp_obj.BelobVAL = 0.00m;
                                            _temp_obj.MomsbelobRV = 0.00m;
                                            _temp_obj.MomsbelobVAL = 0.00m;
                                        }
                                        else
                                            if (_valuta == Utilities.GlobalVar.ActiveStdValuta)
                                            {
                                                _temp_obj.Kurs = decGBPKurs;
                                                _temp_obj.BelobRV = 0.00m;
                                                _temp_obj.BelobVAL = 0.00m;
                                                _temp_obj.MomsbelobRV = 0.00m;
                                                _temp_obj.MomsbelobVAL = 0.00m;
                                            }
                                        _temp_obj.MomsPct = 0.00m;
                                        _temp_obj.Eksternt_BilagsNr = "";
                                        _temp_obj.TransAkt = _transakt_tmp;
                                        _temp_obj.MomsKode = null;
                                        _temp_obj.unique_guid = LandaroGuid.ToString();
                                        _temp_obj.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        _temp_obj.line_post_type = "finance";
                                        _temp_obj.tax_code = 0;
                                        _temp_obj.proj_hvd_id = 0;
                                        _temp_obj.employee_id = 0;
                                        _temp_obj.art_id = 0;
                                        _temp_obj.tax_code = momskode;
                                        _temp_obj.Closed = true;

                                        _transactionsObj.Add(_temp_obj);
                                    }
                                }

                                if (_transactionsObj.Count() > 0)
                                {
                                    bool errorV = true;
                                    bool _errorOpen = false;
                                    try
                                    {
                                        Landaro.Utilities.SqlTracking.StartTrackingOpen();
                                        foreach (Landaro.Utilities.Enities.finance_transactions.finance_transaction _item in _transactionsObj)
                                        {
                                            if (!Landaro.DAL.db_finance_poster_func.create_finance_transaction(_item))
                                            {
                                                errorV = false;
                                                break;
                                            }
                                        }
                                        if (errorV)
                                            Landaro.Utilities.SqlTracking.CommitTransAction();
                                        else
                                        {
                                            _errorOpen = true;
                                            Landaro.Utilities.SqlTracking.RollBackTracking();
                                        }
                                    }
                                    catch { errorV = false; if(!_errorOpen)Landaro.Utilities.SqlTracking.RollBackTracking(); }
                                    if (errorV)
                                    using (db_conn cn1 = new db_conn())
                                    {
                                        DataTable _dt_tmp = Landaro.DAL.db_finance_poster_func.get_all_finans_poster_by_transaktid(_transakt_tmp, cn1.da);
                                        foreach (DataRow _row in _dt_tmp.Rows)
                                        {
                                            string _account = "";
                                            int _id = 0;
                                            _account = _row["KontoNr"].ToString();
                                            int.TryParse(_row["id"].ToString(), out _id);
                                            for (int _temp_int = 0; _temp_int < finance_primo_list_ultimo.Count; _temp_int++)
                                            {
                                                finance_primo_list_ultimo[_temp_int].is_closed = 1;
                                                if (finance_primo_list_ultimo[_temp_int].account_no == _account)
                                                {
                                                    _runWaitForm.settext1("Åbningspost.. [ konto " + _account + " ] " + finance_primo_list_ultimo[_temp_int].account_text);

                                                    finance_primo_list_ultimo[_temp_int].amount = 0.00m;
                                                    finance_primo_list_ultimo[_temp_int].amount_VAL = 0.00m;
                                                    finance_primo_list_ultimo[_temp_int].amount_ultimo = 0.00m;
                                                    finance_primo_list_ultimo[_temp_int].amount_ultimo_VAL = 0.00m;
                                                    finance_primo_list_ultimo[_temp_int].finans_post_id = _id;//ej 0 =poster m/beløb 0
                                                    finance_primo_list_ultimo[_temp_int].TransAkt = _transakt_tmp;
                                                }
                                            }
                                        }
                                        _dtFinansUltimoKonti.Clear();
                                        _dtFinansUltimoKonti = Landaro.Utilities.list_converter.convert_list_to_datatable_insert<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data>(finance_primo_list_ultimo, _dtFinansUltimoKonti);
                                        _dtFinansUltimoKonti.AcceptChanges();

                                        if (_dtFinansUltimoKonti.Rows.Count > 0)
                                        {
                                            try
                                            {
                                                Landaro.BusinessLogic.BookingFuncs.StartTracking();
                                                for (int _int1 = 0; _int1 < _dtFinansUltimoKonti.Rows.Count; _int1++)
                                                {
                                                    _runWaitForm.settext1("Åbningspost primo.. [ konto " + finance_primo_list_ultimo[_int1].account_no + " ] " + finance_primo_list_ultimo[_int1].account_text);

                                                    ToolLib.DbFunctionsAll.DoUpdateTA(_dtFinansUltimoKonti, _int1, 1, true, "id", Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                                                }
                                                Landaro.BusinessLogic.BookingFuncs.CommitTransAction();

                                                _error_load += "Åbningsposter er oprettet!" + Environment.NewLine + Environment.NewLine +
                                                                    "#Dette skærmbillede lukkes ned!";
                                            }
                                            catch
                                            {
                                                Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                                _error_load += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                                            }
                                        }
                                        else
                                            _error_load += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                                    }
                                    else
                                        _error_load += "Der opstod en fejl under oprettelse af åbningsposter!\n Tjek åbning manuelt!";
                                }
                            }
                            else if (!_reopen_bresult)
                            {
                                _error_load = "#";
                            }

                        }
                        else _error_load = "#";

                        if (_caption.use_MessageBoxButtonYes_caption)
                            Utilities.MessageBoxLandaroUtil.nulstil_caption();
                    }
                }
                else if (finance_primo_list_ultimo.Count() > 0)
                {
                    _beforeInDB = true;
                    string _dpp_text = "";

                    if (cbPrimoPeriode.SelectedIndex > 0)//Begge har data
                    {
                        _dpp_text = finance_period_list_primo[cbPrimoPeriode.SelectedIndex - 1].year_text;
                    }
                    else if (cbPrimoPeriode.SelectedIndex == 0)//Har kun Ultimo 
                    {
                        DataTable _cassekladde_dt = Landaro.DAL.db_ledger_journal_func.get_ledger_journal_opening(
                                "#-Åbningskladde " + cbPrimoPeriode.Text, da);
                        if (_cassekladde_dt.Rows.Count == 1)
                        {
                            _error_load += "Danprimo poster: #Åbningskladde er ikke bogført,\nDen skal bogføres inden regnskabsperioder kan afsluttes!" +
                                "\n\nGå til [Finans][Dagligt][Kassekladde] og vælg [#-Åbningskladde " + cbPrimoPeriode.Text + "]";
                        }
                    }
                }

                finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type)
                                .ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

                gridFinansUltimoBalance.SetDataBinding(finance_primo_list_ultimo, "");
                gridFinansUltimoBalance.Selected.Rows.Clear();
                gridFinansUltimoBalance.ActiveRow = null;
                if (gridFinansUltimoBalance.Rows.Count > 0)
                {
                    gridFinansUltimoBalance.Rows[0].Activate();
                    gridFinansUltimoBalance.Rows[0].Selected = true;
                }

                int _id_tmp = 0;
                if (cbPrimoPeriode.SelectedIndex >= 0)
                {
                    _id_tmp = finance_period_list_primo[cbPrimoPeriode.SelectedIndex].id;
                }
                else
                {
                    _id_tmp = 0;
                }

                _dtFinansPrimoKonti = Landaro.DAL.db_finance_period_func.get_finance_period_this_result(_id_tmp, da);
                
                finance_primo_list_primo = new List<finance_primo_class.finance_primo_data>();
                finance_primo_list_primo = null;
                finance_primo_list_primo = Landaro.Utilities.list_converter.make_finance_primo_list_from_table(_dtFinansPrimoKonti);

                if (finance_primo_list_primo.Count() == 0)//Ny primo periode, ingen åbningsposter!
                {
                    _NowInDB = false;
                    cbClosedYear.CheckState = CheckState.Unchecked;

                    if (finance_account_list.Count() > 0)
                    {
                        foreach (Landaro.Utilities.Enities.finance_account_class.finance_account_data _item in finance_account_list)
                        {
                            try
                            {
                                string _konto = _item.KontoNr;
                                string _konto_valuta = _item.Valuta != null ? _item.Valuta : Utilities.GlobalVar.ActiveStdValuta;
                                decimal _konto_valuta_kurs = _konto_valuta != Utilities.GlobalVar.ActiveStdValuta ? Landaro.DAL.db_currency_func.get_currency_rate(_konto_valuta, da) : Landaro.DAL.db_currency_func.get_currency_rate(Utilities.GlobalVar.ActiveStdValuta, da);

                                this._runWaitForm.settext1("Primopost beregnes [ konto " + _konto + " ] " + _item.Beskrivelse);

                                decimal _primo_amount = 0.00m;
                                decimal _primo_amount_Val = 0.00m;
                                foreach (Landaro.Utilities.Enities.finance_primo_class.finance_primo_data primoSaldo in this.finance_primo_list_ultimo)
                                {
                                    if (primoSaldo.account_no == _konto)
                                    {
                                        if (primoSaldo.valuta == _konto_valuta)
                                        {
                                            _primo_amount = primoSaldo.amount_ultimo.HasValue ? decimal.Parse(primoSaldo.amount_ultimo.ToString()) : 0.00m;
                                            _primo_amount_Val = primoSaldo.amount_ultimo_VAL.HasValue ? decimal.Parse(primoSaldo.amount_ultimo_VAL.ToString()) : 0.00m;
                                        }
                                        else
                                        {
                                            _primo_amount = primoSaldo.amount_ultimo.HasValue ? decimal.Parse(primoSaldo.amount_ultimo.ToString()) : 0.00m;
                                            _primo_amount_Val = primoSaldo.amount_ultimo_VAL.HasValue ? decimal.Parse(primoSaldo.amount_ultimo_VAL.ToString()) : 0.00m;
                                        }
                                        break;
                                    }
                                }

                                decimal _amount = 0.00m;
                                decimal _amount_Val = 0.00m;

                                Landaro.Utilities.Enities.finance_primo_class.finance_primo_data data = new finance_primo_class.finance_primo_data();

                                Landaro.Utilities.finance_account_type _account_tmp = 0;
                                if (_item.KontoType.ToString() != "")
                                    _account_tmp = _item.KontoType.ToString().GetEnumFromDescription<Landaro.Utilities.finance_account_type>();
                                data.account_type = (int)_account_tmp;
                                data.Company = Utilities.GlobalVar.ActiveId;
                                data.finance_period_id = _id_tmp;
                                data.account_no = _konto;
                                data.start_date = dtmPrimoDate.DateTime;
                                data.end_date = dtmUltimoDate.DateTime;
                                if (_account_tmp == finance_account_type.Balance)
                                {
                                    _amount = 0.00m;
                                    _amount_Val = 0.00m;
                                    if (_konto == _kontoAarResultat)
                                    {
                                        if (cbAkkumuleret.Checked)
                                        {
                                            _amount = Landaro.DAL.db_finance_poster_func.GetKontoSaldo(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                            decimal _lastyear_amount_Val = 0.00m;
                                            decimal.TryParse(tbLastYearResult.Text, out _lastyear_amount_Val);
                                            _amount += _lastyear_amount_Val;
                                            _amount_Val = _amount;
                                        }
                                        else
                                        {
                                            _amount = tbLastYearResult.Text != "" ? Convert.ToDecimal(tbLastYearResult.Text) : 0.00m;
                                            _amount_Val = _amount;
                                        }
                                    }
                                    else
                                    {
                                        if (_konto_valuta == "" || _konto_valuta == Utilities.GlobalVar.ActiveStdValuta)
                                        {
                                            _amount = Landaro.DAL.db_finance_poster_func.GetKontoSaldo(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                            _amount_Val = _amount;
                                        }
                                        else
                                            if (_konto_valuta != "" && _konto_valuta != Utilities.GlobalVar.ActiveStdValuta)
                                            {
                                                _amount = Landaro.DAL.db_finance_poster_func.GetKontoSaldo(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, da);
                                                _amount_Val = Landaro.DAL.db_finance_poster_func.GetKontoSaldo(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);

                                                decimal _currency_kurs = 0.00m;
                                                if (Utilities.GlobalVar.currency_list != null)
                                                {
                                                    if (Utilities.GlobalVar.currency_list.Count() > 0)
                                                    {
                                                        Landaro.Utilities.Enities.currency_class.currency_data _selected_currency = Utilities.GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == _konto_valuta);
                                                        if (_selected_currency != null)
                                                            decimal.TryParse(_selected_currency.Kurs.ToString(), out _currency_kurs);
                                                        else
                                                            _currency_kurs = 100.00m;
                                                    }
                                                }
                                                else
                                                    _currency_kurs = 100.00m;

                                                decimal _temp_amount_Val = 0.00m;
                                                _temp_amount_Val = Landaro.DAL.db_finance_poster_func.GetKontoSaldo_not_valuta(_konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, false, _konto_valuta, da);
                                                if (_temp_amount_Val != 0.00m && _currency_kurs > 0.00m)
                                                {
                                                    _temp_amount_Val = Math.Round(_temp_amount_Val / (_currency_kurs / 100.00m), 2, MidpointRounding.AwayFromZero);
                                                    _amount_Val += _temp_amount_Val;
                                                }
                                            }
                                    }
                                }

                                if (_account_tmp == finance_account_type.Balance || _account_tmp == finance_account_type.Closing2)
                                {
                                    data.amount = _amount;
                                    data.amount_primo = _primo_amount;
                                    data.amount_ultimo = _primo_amount + _amount;
                                }
                                else
                                {
                                    data.amount = 0.00m;
                                    data.amount_primo = 0.00m;
                                    data.amount_ultimo = 0.00m;
                                }
                                data.text = tbNextYearPeriode.Text != "" ? "Primo: " + tbNextYearPeriode.Text : "Primo: " + cbPrimoPeriode.Text;
                                data.account_text = _item.Beskrivelse;
                                Landaro.Utilities.finance_balance_account_type _balance_account = 0;
                                if (_item.Type.ToString() != "")
                                    _balance_account = _item.Type.ToString().GetEnumFromDescription<Landaro.Utilities.finance_balance_account_type>();
                                data.type = (int)_balance_account;
                                data.created_date = DateTime.Today;
                                data.modified_date = DateTime.Today;
                                data.is_closed = 0;
                                data.primo_run_type = _int;
                                if (data.account_type == 0 || data.account_type == 2)
                                {
                                    data.is_closed = 0;
                                    data.primo_run_type = _int;
                                    data.amount_VAL = _amount_Val;
                                    data.amount_primo_VAL = _primo_amount_Val;
                                    data.amount_ultimo_VAL = _primo_amount_Val + _amount_Val;
                                    data.valuta = _konto_valuta != "" ? _konto_valuta : Utilities.GlobalVar.ActiveStdValuta;
                                    data.kurs = (decimal)_konto_valuta_kurs;
                                    data.finans_post_id = 0;
                                    data.TransAkt = 0;
                                }
                                else
                                {
                                    data.is_closed = 0;
                                    data.primo_run_type = _int;
                                    data.amount_VAL =0.00m;
                                    data.amount_primo_VAL =0.00m;
                                    data.amount_ultimo_VAL =0.00m;
                                    data.valuta = _konto_valuta != "" ? _konto_valuta : Utilities.GlobalVar.ActiveStdValuta;
                                    data.kurs = (decimal)_konto_valuta_kurs;
                                    data.finans_post_id = 0;
                                    data.TransAkt = 0;
                                }
                                finance_primo_list_primo.Add(data);
                            }
                            catch (Exception ex2)
                            {
                                MessageBox.Show("Error " + ex2.Message);
                            }
                        }
                    }
                }
                else
                {
                    _NowInDB = true;
                    //Få info om kontoplan allerede bogført i gamle regnskabsperiode
                    foreach (Landaro.Utilities.Enities.finance_primo_class.finance_primo_data _item in finance_primo_list_primo)
                    {
                        if (_item.is_closed == 1)//Lukket regnskabsår!
                        {
                            cbClosedYear.CheckState = CheckState.Checked;
                            break;
                        }
                        else
                        {
                            cbPrimoMetode.SelectedIndex = _item.primo_run_type == null ? 0 : _item.primo_run_type.Value;
                        }
                    }
                }

                finance_primo_list_primo = finance_primo_list_primo.OrderBy(x => x.type)
                                .ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

                gridFinansPrimoUltimoBalance.SetDataBinding(finance_primo_list_primo, "");
                gridFinansPrimoUltimoBalance.Selected.Rows.Clear();
                gridFinansPrimoUltimoBalance.ActiveRow = null;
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
            }
        }
    }
}
