/*
 * Posts a sales journal to the ledger, but only after SysKladdeInBlanceSales confirms that the
 * journal balances; otherwise it returns false and posts nothing. Each journal row is handled by
 * its DType. A "Finans" row becomes one finance record. A "Debitor" row becomes a finance record
 * on the debtor's collective account, plus an exchange-difference record when needed, plus an open
 * debtor post. Every record written in one call shares the same transaction number and GUID, both
 * produced at the start. Any exception is logged and turns the result into false, and an optional
 * wait form shows progress throughout.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using SplashScreen;
using ToolLib;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true only when the balance check passes and every row is processed without an
        /// exception. The out values are set even on failure. _unique_guid is always a fresh GUID,
        /// and _transAktNo keeps any number already fetched before the exception.
        /// </summary>
        public bool book_system_sales_draft(string transtype,
                                            DateTime forfaldsdato,
                                            int plist,
                                            out long _transAktNo,
                                            out Guid _unique_guid,
                                            bool with_moms,
                                            string _eksternBilagNo,
                                            int _bogf_bilagsNr,
                                            Landaro.Utilities.FakturaCreatedFrom _createdFrom,
                                            bool show_loader,
                                            string _debName,
                                            decimal _moms_procent,
                                            SqlDataAdapter da)
        {
            bool _retval = false;
            _transAktNo = 0;
            // One GUID per call ties together all finance and debtor records written below, so
            // they can be found as a single posting.
            _unique_guid = Guid.NewGuid();

            int _Mom = -1; //Ingen moms


            // The balance check runs before anything else. When it fails, no wait form is shown,
            // no transaction number is taken and no rows are read.
            if (Landaro.DAL.db_system_kladde_func.SysKladdeInBlanceSales(da))
            {
                if (show_loader)
                {
                    // _runWaitForm is a class field, not a local. It is only created here, so
                    // every later use of it has to stay behind the same show_loader check.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);
                    _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ")" + "............", 10);
                }

                // These objects are reused for every row rather than created per row. Each branch
                // reassigns the fields it sends, so a new field added to FinanceTransActions or
                // DebitorPost must be set in every branch, or it carries over from the previous
                // row.
                Landaro.Utilities.FinanceTransActions _finance = new Landaro.Utilities.FinanceTransActions();
                Landaro.Utilities.DebitorPost _debitor = new Landaro.Utilities.DebitorPost();
                Landaro.Utilities.Medpost _medpost = new Landaro.Utilities.Medpost();

                DataTable dt = Landaro.DAL.db_system_kladde_func.GetSysKladdeSales(da);

                try
                {
                    // One transaction number covers the whole journal. It is fetched inside the
                    // try, so a failure here is logged and returned as false like any other.
                    _transAktNo = Landaro.Functions.GlobalFunctions.Get_Next_TransAkt();
                    // ik is zero-based, so three rows show progress as 0/3, 1/3 and 2/3, and the
                    // last step never reads 3/3.
                    for (int ik = 0; ik < dt.Rows.Count; ik++)
                    {
                        if (show_loader)
                            _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ")" + " [ Behandler data " + ik + "/" + dt.Rows.Count + "]..", 10);

                        // Rows whose DType is neither "Finans" nor "Debitor" are passed over
                        // without any record or error.
                        string _typ = dt.Rows[ik]["DType"].ToString();
                        if (_typ == "Finans")
                        {
                            //Finans konto
                            _Mom = 0;
                            // TryParse writes 0 to _Mom when the text does not parse, so a blank
                            // or non-numeric MomsKode books as code 0.
                            int.TryParse(dt.Rows[ik]["MomsKode"].ToString().Trim(), out _Mom);

                            _finance.Company = Landaro.Utilities.GlobalVar.ActiveId;
                            // These are direct casts, so a DBNull or a column of another type
                            // throws InvalidCastException. That goes to the catch block and makes
                            // the whole call return false.
                            _finance.Dato = (DateTime)dt.Rows[ik]["Dato"];
                            _finance.BilagsNr = (int)(dt.Rows[ik]["BilagsNr"]);
                            _finance.doc_type = (int)(dt.Rows[ik]["doc_type"]);
                            _finance.KontoNr = (string)dt.Rows[ik]["DKontoNr"];
                            _finance.Tekst = (string)dt.Rows[ik]["Tekst"];
                            _finance.Valuta = (string)dt.Rows[ik]["Valuta"];
                            _finance.Kurs = (decimal)dt.Rows[ik]["Kurs"];

                            string _val_ = (string)dt.Rows[ik]["Valuta"];
                            double _kurs = Convert.ToDouble((decimal)dt.Rows[ik]["Kurs"]);
                            _kurs = _kurs / 100;


                            _finance.PostType = transtype;
                            _finance.PosteringsListeNr = plist;
                            _finance.Dim = (string)dt.Rows[ik]["Dim"];

                            /////////////////////////////////////////////////////////////////////////
                            if (_val_ != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                            {
                                // For a foreign currency, both the home-currency (RV) and currency
                                // (VAL) amounts come from their own columns unchanged.
                                _finance.BelobRV = (decimal)dt.Rows[ik]["BelobRV"];
                                _finance.BelobVAL = (decimal)dt.Rows[ik]["BelobVAL"];

                                _finance.MomsbelobRV = (decimal)dt.Rows[ik]["MomsRV"];
                                _finance.MomsbelobVAL = (decimal)dt.Rows[ik]["MomsVAL"];
                            }
                            else if (_val_ == Landaro.Utilities.GlobalVar.ActiveStdValuta)
                            {
                                // In the active standard currency, the VAL fields are filled from
                                // the RV columns. The posted VAL then always equals RV, whatever
                                // BelobVAL and MomsVAL hold in the row.
                                _finance.BelobRV = (decimal)dt.Rows[ik]["BelobRV"];
                                _finance.BelobVAL = (decimal)dt.Rows[ik]["BelobRV"];

                                _finance.MomsbelobRV = (decimal)dt.Rows[ik]["MomsRV"];
                                _finance.MomsbelobVAL = (decimal)dt.Rows[ik]["MomsRV"];
                            }
                            /////////////////////////////////////////////////////////////////////////
                            
                            _finance.Dim = (string)dt.Rows[ik]["Dim"];
                            // The caller's external voucher number is stamped on every record of
                            // this posting, whatever the row's own BilagsNr is.
                            _finance.EksterntBilagsNr = _eksternBilagNo;

                            _finance.TransAkt = _transAktNo;
                            _finance.MomsKode = _Mom;
                            _finance.MomsPct = _moms_procent;

                            _finance.unique_guid = _unique_guid;
                            _finance.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;

                            _finance.line_post_type = "";

                            create_finance_record(_finance);

                        }
                        else if (_typ == "Debitor")
                        {
                            _Mom = 0;
                            int.TryParse(dt.Rows[ik]["MomsKode"].ToString().Trim(), out _Mom);

                            // The error and rounding accounts are looked up again for each debtor
                            // row. The error account serves as a fallback below for both the
                            // collective account and the exchange-difference account.
                            string _error_account_ = Landaro.DAL.db_finance_accounts_func.get_error_account(da);
                            string _rounding_account_kr = Landaro.DAL.db_finance_accounts_func.get_rounding_account(da);
                            string _debitoer_kto = dt.Rows[ik]["DKontoNr"].ToString();
                            // A debtor with no collective account is booked to the error account
                            // instead, so the finance line is still written.
                            string _debitor_samle_konto = Landaro.Functions.GlobalFunctionsFunc.get_debitor_samle_konto(_debitoer_kto, da);
                            if (string.IsNullOrEmpty(_debitor_samle_konto))
                                _debitor_samle_konto = _error_account_;


                            decimal _val = 0;
                            // Only the sign of BelobVAL is used here. A row whose value does not
                            // parse counts as 0 and so as non-negative.
                            decimal.TryParse(dt.Rows[ik]["BelobVAL"].ToString(), out _val);
                            string _prefix = "Faktura";


                            // For a negative amount the default text is "Kreditnota", and for a
                            // non-negative one it is "Faktura". RNota and PSalg give the same
                            // prefix either way.
                            if (_val < 0)
                            {
                                switch (_createdFrom)
                                {
                                    case Landaro.Utilities.FakturaCreatedFrom.RNota:
                                        _prefix = "R-Nota";
                                        break;
                                    case Landaro.Utilities.FakturaCreatedFrom.PSalg:
                                        _prefix = "P-Salg";
                                        break;
                                    default:
                                        _prefix = "Kreditnota";
                                        break;
                                }
                            }
                            else
                            {
                                switch (_createdFrom)
                                {
                                    case Landaro.Utilities.FakturaCreatedFrom.RNota:
                                        _prefix = "R-Nota";
                                        break;
                                    case Landaro.Utilities.FakturaCreatedFrom.PSalg:
                                        _prefix = "P-Salg";
                                        break;
                                    default:
                                        _prefix = "Faktura";
                                        break;
                                }
                            }

                            //FINANS KONTO - KREDIT
                            _finance.Company = Landaro.Utilities.GlobalVar.ActiveId;
                            _finance.Dato = (DateTime)dt.Rows[ik]["Dato"];
                            _finance.BilagsNr = (int)dt.Rows[ik]["BilagsNr"];
                            _finance.doc_type = (int)dt.Rows[ik]["doc_type"];
                            _finance.KontoNr = _debitor_samle_konto;

                            // For example, with prefix "Faktura", DKontoNr 1001 and BilagsNr 55,
                            // the text is "Faktura (D:1001 B:55)". When a debtor name is given,
                            // the voucher part is replaced by " N:" followed by that name.
                            if (_debName == "")
                            {
                                _finance.Tekst = _prefix + " (D:" + dt.Rows[ik]["DKontoNr"].ToString() + " B:" + dt.Rows[ik]["BilagsNr"].ToString() + ")";
                            }
                            else if (_debName != "")
                            {
                                _finance.Tekst = _prefix + " (D:" + dt.Rows[ik]["DKontoNr"].ToString() + " N:" + _debName + ")";
                            }

                            _finance.Valuta = (string)dt.Rows[ik]["Valuta"];
                            _finance.Kurs = (decimal)dt.Rows[ik]["Kurs"];

                            string _val_ = (string)dt.Rows[ik]["Valuta"];
                            decimal _kurs = 0;
                            // Kurs is read as a rate per 100 currency units, which is why it is
                            // divided by 100 before use. A value that does not parse leaves the
                            // rate at 0.
                            decimal.TryParse(dt.Rows[ik]["Kurs"].ToString(), out _kurs);



                            decimal _kurs_ = 0;
                            _kurs_ = _kurs / 100;

                            decimal belobrv = 0;
                            decimal.TryParse(dt.Rows[ik]["BelobRV"].ToString(), out belobrv);

                            decimal belobval = 0;
                            decimal.TryParse(dt.Rows[ik]["BelobVAL"].ToString(), out belobval);

                            // Recomputes the home-currency amount from the currency amount and
                            // rounds it to 2 decimals, with halves going away from zero. For
                            // example, BelobVAL 1000.00 at Kurs 745.50 gives 1000.00 × 7.455 =
                            // 7455.00.
                            decimal Beregnet_RV_Beloeb = (belobval * _kurs_);
                            Beregnet_RV_Beloeb = Math.Round(Beregnet_RV_Beloeb, 2, MidpointRounding.AwayFromZero);

                            decimal Kursdiff_Beloeb = 0;
                            decimal useNewValue = belobrv;
                            // The recomputed amount replaces BelobRV only for a foreign currency,
                            // and only when it differs. In the example, a stored BelobRV of
                            // 7460.00 gives Kursdiff_Beloeb 5.00 and useNewValue 7455.00. In the
                            // standard currency, the stored BelobRV is always kept.
                            if (Beregnet_RV_Beloeb != belobrv && _val_ != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                            {
                                Kursdiff_Beloeb = belobrv - Beregnet_RV_Beloeb;
                                useNewValue = Beregnet_RV_Beloeb;
                            }



                            _finance.PostType = transtype;
                            _finance.PosteringsListeNr = plist;
                            _finance.Dim = (string)dt.Rows[ik]["Dim"];

                            // The finance line carries the recomputed home amount, while VAL and
                            // the VAT amounts are taken from the row unchanged.
                            _finance.BelobRV = useNewValue;
                            _finance.BelobVAL = (decimal)dt.Rows[ik]["BelobVAL"];

                            _finance.MomsbelobRV = (decimal)dt.Rows[ik]["MomsRV"];
                            _finance.MomsbelobVAL = (decimal)dt.Rows[ik]["MomsVAL"];

                            _finance.Dim = (string)dt.Rows[ik]["Dim"];
                            _finance.EksterntBilagsNr = _eksternBilagNo;

                            _finance.TransAkt = _transAktNo;
                            _finance.MomsKode = _Mom;
                            _finance.MomsPct = _moms_procent;

                            _finance.unique_guid = _unique_guid;
                            _finance.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;

                            _finance.line_post_type = "";


                            // The main finance line is written before the difference line and the
                            // debtor post, so those later writes happen only if this one returns
                            // without throwing.
                            create_finance_record(_finance);

                            //Kursdifference
                            if (Kursdiff_Beloeb != 0 && _val_ != Landaro.Utilities.GlobalVar.ActiveStdValuta && _val_ != "" && (_rounding_account_kr != "" || _error_account_ != ""))
                            {
                                // Reaching this point requires a non-zero difference, a non-empty
                                // foreign currency, and at least one of the rounding or error
                                // accounts being non-empty.
                                Landaro.Utilities.FinanceTransActions _finance_kursdiff = new Landaro.Utilities.FinanceTransActions();

                                // When no rounding account is configured, the exchange difference
                                // is booked to the error account.
                                if (_rounding_account_kr == "")
                                    _rounding_account_kr = _error_account_;
                                if (_rounding_account_kr != "")
                                {
                                    //FINANS KONTO - KREDIT
                                    _finance_kursdiff.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                    _finance_kursdiff.Dato = (DateTime)dt.Rows[ik]["Dato"];
                                    _finance_kursdiff.BilagsNr = (int)dt.Rows[ik]["BilagsNr"];
                                    _finance_kursdiff.doc_type = (int)dt.Rows[ik]["doc_type"];
                                    _finance_kursdiff.KontoNr = _rounding_account_kr;

                                    if (_debName == "")
                                    {
                                        _finance_kursdiff.Tekst = "Kursdiff.fak " + "(D:" + dt.Rows[ik]["DKontoNr"].ToString() + " B:" + dt.Rows[ik]["BilagsNr"].ToString() + ")";
                                    }
                                    else if (_debName != "")
                                    {
                                        _finance_kursdiff.Tekst = "Kursdiff.fak " + "(D:" + dt.Rows[ik]["DKontoNr"].ToString() + " N:" + _debName + ")";
                                    }

                                    _finance_kursdiff.Valuta = (string)dt.Rows[ik]["Valuta"];
                                    _finance_kursdiff.Kurs = (decimal)dt.Rows[ik]["Kurs"];

                                    _finance_kursdiff.PostType = transtype;
                                    _finance_kursdiff.PosteringsListeNr = plist;
                                    _finance_kursdiff.Dim = (string)dt.Rows[ik]["Dim"];


                                    // Only the home-currency difference is posted, with zero
                                    // currency and VAT amounts. In the example, this line carries
                                    // 5.00, and together with the 7455.00 line it adds up to the
                                    // original 7460.00.
                                    _finance_kursdiff.BelobRV = Kursdiff_Beloeb;
                                    _finance_kursdiff.BelobVAL = 0;
                                    _finance_kursdiff.MomsbelobRV = 0;
                                    _finance_kursdiff.MomsbelobVAL = 0;

                                    _finance_kursdiff.Dim = (string)dt.Rows[ik]["Dim"];
                                    _finance_kursdiff.EksterntBilagsNr = _eksternBilagNo;

                                    _finance_kursdiff.TransAkt = _transAktNo;
                                    _finance_kursdiff.MomsKode = _Mom;
                                    _finance_kursdiff.MomsPct = _moms_procent;

                                    _finance_kursdiff.unique_guid = _unique_guid;
                                    _finance_kursdiff.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    _finance_kursdiff.line_post_type = "";


                                    create_finance_record(_finance_kursdiff);
                                }

                            }


                            //MODPOST/DEBITOR
                            _debitor.company = Landaro.Utilities.GlobalVar.ActiveId;
                            _debitor.dato = (DateTime)dt.Rows[ik]["Dato"];
                            // The due date comes from the caller and is the same for every debtor
                            // row in this posting.
                            _debitor.forfaldsdato = forfaldsdato;
                            _debitor.bilagsnr = (int)dt.Rows[ik]["BilagsNr"];
                            _debitor.doc_type = (int)dt.Rows[ik]["doc_type"];
                            _debitor.kontonr = (string)dt.Rows[ik]["DKontoNr"];
                            // Unlike the finance line, the debtor post keeps the row's own Tekst
                            // rather than the prefixed text built above.
                            _debitor.tekst = (string)dt.Rows[ik]["Tekst"];
                            _debitor.valuta = (string)dt.Rows[ik]["Valuta"];
                            _debitor.kurs = (decimal)dt.Rows[ik]["Kurs"];
                            _debitor.dim = (string)dt.Rows[ik]["Dim"];
                            // The debtor post uses the same adjusted home amount as the finance
                            // line, so both sides agree after an exchange difference is split off.
                            _debitor.belobrv = useNewValue;
                            _debitor.belobval = (decimal)dt.Rows[ik]["BelobVAL"];
                            _debitor.momsbelobrv = (decimal)dt.Rows[ik]["MomsRV"];
                            _debitor.momsbelobval = (decimal)dt.Rows[ik]["MomsVAL"];
                            _debitor.bilagstype = transtype;
                            // A settlement id of 0 and closed set to false record the post as an
                            // open, unsettled item.
                            _debitor.udligningsid = 0;
                            _debitor.closed = false;
                            _debitor.TransAkt = _transAktNo;
                            _debitor.MomsKode = _Mom;
                            _debitor.MomsPct = _moms_procent;
                            _debitor.unique_guid = _unique_guid;
                            _debitor.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;

                            // The debtor post is written through a separate DAL call that is not
                            // given the data adapter that the account lookups above use.
                            Landaro.DAL.db_debitorpost_func.add_debitor_posts_TA(_debitor);
                        }
                    }
                    // On success the form is closed here, after the loop. The catch block closes
                    // it on failure, so it is never left open either way.
                    if (show_loader)
                    {
                        _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ")" + " [ 'ok' ]", 10);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    // True is set only after every row has been processed.
                    _retval = true;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged here, not rethrown; the caller learns of a failure
                    // only through the false return value.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookingFuncs.cs book_system_sales_draft (#book_system_sales_draft)", ex, "");
                    // The error path shows 'Fejl' in place of 'ok' before closing the form, so the
                    // user sees the failure before the form disappears.
                    if (show_loader)
                    {
                        _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ")" + " [ 'Fejl' ]", 10);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    _retval = false;
                }

            }
            else
            {
                // An unbalanced journal returns false without writing anything and without
                // logging, and _transAktNo stays 0.
                _retval = false;
            }
            return _retval;
        }
    }
}
