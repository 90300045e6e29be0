/*
 * Turns a list of sales journal lines into finance and debtor transaction records, adding them to
 * lists the caller passes in; records are only added to those lists here. A small helper also
 * reads the current identity value of a table. book_system_kladde_sales draws one transaction
 * number and one GUID per call and stamps both on every record it builds, so all postings from one
 * call can be grouped later. A "finans" line yields one finance record. A "debitor" line yields a
 * finance record on the debtor's collective account, possibly an exchange-difference record on the
 * rounding or error account, and a debtor record. An optional wait form reports the outcome, and
 * any exception makes the call return false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using ToolLib;
using Landaro.Utilities.Enities.system_kladde_purchase;
using Landaro.Utilities.DatabaseConnections;
using static Landaro.Utilities.Enities.system_kladde_sales;
using static Landaro.Utilities.Enities.finance_transactions;
using static Landaro.Utilities.Enities.debtor_transactions;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.DAL;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Runs IDENT_CURRENT for the given table name on the caller's connection, which must
        /// already be open; the connection is neither opened nor closed here. Any exception during
        /// execution returns null. If SQL returns NULL, ExecuteScalar gives DBNull, which becomes
        /// an empty string rather than null.
        /// </summary>
        public string get_identity_from_table_WOC(string _table_name, SqlConnection cn)
        {
            // IDENT_CURRENT reports the last identity generated for the table by any session or
            // scope, so the value may come from another user's insert.
            string q = "SELECT IDENT_CURRENT(@tbl_from) AS LastIdentity;";
            SqlCommand cmd = new SqlCommand(q, cn);
            SqlParameter param;
            param = cmd.Parameters.Add("@tbl_from", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = _table_name;
            try
            {
                return cmd.ExecuteScalar().ToString();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // The finally block disposes the command on both the success and the exception
                // path, after the return value has already been produced.
                cmd.Dispose();
            }
        }

        /// <summary>
        /// The two ref lists are never replaced, only appended to, so the caller must create them
        /// beforehand. _error_accont_used collects one message line for each debtor line posted to
        /// the error account. It returns true only when every journal line was processed without an
        /// exception.
        /// </summary>
        public bool book_system_kladde_sales(List<SystemKladdeSales> system_kladde_list, ref List<finance_transaction> list_finance_records,
                                             ref List<debtor_transaction> list_debitor_records, string transtype,
                                             DateTime forfaldsdato, int plist, out Int64 _transAktNo, out Guid _unique_guid,
                                             decimal _momsProcent, string _eksternBilagNo, int _bogf_bilagsNr,
                                             FakturaCreatedFrom _createdFrom, bool show_loader, string _debName,
                                             ref string _error_accont_used, SqlDataAdapter da)
        {
            bool _result = false;

            // Both out values are set before the try so they always have a value, even when the
            // call fails early; _transAktNo stays 0 if fetching the next number throws.
            _transAktNo = 0;
            _unique_guid = Guid.NewGuid(); // ie. '3F2504E0-4F89-11D3-9A0C-0305E82C3301'
            // moms_kode is shared across all finance lines in the loop; each TryParse overwrites
            // it and resets it to 0 when parsing fails.
            int moms_kode = 0;
            moms_kode = 0;

                    // The wait form is created outside the try, so an error while showing it
                    // reaches the caller as an exception instead of a false result. It is kept in
                    // the _runWaitForm member so that both the success path and the catch path can
                    // close it.
                    if (show_loader)
                    {
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        ((System.Windows.Forms.Control)_runWaitForm).Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);
                        _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ")" + "............", 10);
                    }

            try
            {
                // One transaction number per call: every record built below shares this TransAkt
                // value.
                _transAktNo = GlobalFunctions.Get_Next_TransAkt();

                foreach (var _sl in system_kladde_list)
                {
                    string _bilagsType = _sl.DType;

                    // Matching is case-insensitive. Lines whose type is neither "finans" nor
                    // "debitor" are skipped without a record. A null DType throws here and ends in
                    // the catch.
                    switch (_bilagsType.ToLower())
                    {
                        case "finans":
                            {
                                finance_transaction ft = new finance_transaction();

                                // MomsKode is parsed from its string form, so an empty or
                                // non-numeric value becomes VAT code 0.
                                int.TryParse(_sl.MomsKode.ToString(), out moms_kode);

                                ft.Company = GlobalVar.ActiveId;
                                ft.Dato = _sl.Dato;
                                ft.BilagsNr = _sl.BilagsNr;
                                // An exception from any of these .Value reads lands in the catch,
                                // and records added for earlier lines stay in the lists.
                                ft.doc_type = _sl.doc_type.Value;
                                ft.KontoNr = _sl.DKontoNr;
                                ft.Tekst = _sl.Tekst;
                                string _v1 = _sl.Valuta; // post valuta
                                ft.Valuta = _v1;
                                ft.Kurs = _sl.Kurs.Value;
                                ft.PostType = transtype;
                                ft.PosteringsListeNr = plist;
                                ft.Dim = _sl.Dim; ;
                                // For a foreign currency, the currency amounts come from the line
                                // as given. For the company's standard currency, the VAL fields
                                // copy the RV amounts so both columns are equal.
                                if (_v1 != GlobalVar.ActiveStdValuta)
                                {
                                    ft.BelobRV = _sl.BelobRV.Value; // valuta belob !!! da konto er fremmed valuta.
                                    ft.BelobVAL = _sl.BelobVAL.Value;
                                    ft.MomsbelobRV = _sl.MomsRV.Value;
                                    ft.MomsbelobVAL = _sl.MomsVAL.Value;
                                }
                                else
                                {
                                    ft.BelobRV = _sl.BelobRV.Value;
                                    ft.BelobVAL = _sl.BelobRV.Value;
                                    ft.MomsbelobRV = _sl.MomsRV.Value;
                                    ft.MomsbelobVAL = _sl.MomsRV.Value;
                                }

                                // The VAT percentage is recorded only when there is a VAT amount;
                                // a zero VAT amount forces 0.00.
                                if (ft.MomsbelobRV == 0) ft.MomsPct = 0.00M; else ft.MomsPct = _momsProcent;

                                // extern bilagsnr anvendes til at binde sammen. Når alt er bogført.

                                ft.Eksternt_BilagsNr = _eksternBilagNo;
                                // TransAkt and unique_guid are the same for every record in this
                                // call and link them together.
                                ft.TransAkt = _transAktNo;
                                ft.MomsKode = moms_kode;

                                ft.unique_guid = _unique_guid.ToString();
                                ft.AppUsers_id = GlobalVar._CurrentUserId;
                                ft.line_post_type = "";
                                ft.tax_code = _sl.tax_code;
                                list_finance_records.Add(ft);
                                // continue and the break at the end of the debitor case both move
                                // on to the next journal line.
                                continue;
                            }

                        case "debitor":
                            {
                                // The error and rounding accounts are read through da again for
                                // every debitor line, so their values are fresh on each pass.
                                string _error_account = db_finance_accounts_func.get_error_account(da); // da = SqlDataAdapter.
                                string _rounding_account = db_finance_accounts_func.get_rounding_account(da); // da = SqlDataAdapter.

                                string k = _sl.DKontoNr;
                                // The finance posting goes to the debtor's collective account, not
                                // to the debtor number itself. If no collective account is found,
                                // the error account is used and a message line is appended.
                                string m = GlobalFunctionsFunc.get_debitor_samle_konto(k, da);
                                if (string.IsNullOrEmpty(m))
                                {
                                    m = _error_account;
                                    _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + m + " skulle bruges!" + "\n";
                                }


                                decimal _q1 = 0.00M; // valuta værdi.
                                // _q1 comes from the line's currency amount; an empty value parses
                                // to 0 and counts as non-negative, giving the "Faktura" label.
                                decimal.TryParse(_sl.BelobVAL.ToString(), out _q1);

                                string _krTypeTekst = "Faktura";

                                // Reminder notes and production sales orders get the same label
                                // whatever the sign. Otherwise a negative currency amount is
                                // labelled "Kreditnota" and a positive or zero one "Faktura".
                                if (_q1 < 0.00M)
                                {
                                    switch (_createdFrom)
                                    {
                                        case FakturaCreatedFrom.rykkernota:
                                            _krTypeTekst = "R-Nota";
                                            break;
                                        case FakturaCreatedFrom.ProductionSalesOrder:
                                            _krTypeTekst = "P-Salg";
                                            break;
                                        default:
                                            _krTypeTekst = "Kreditnota";
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (_createdFrom)
                                    {
                                        case FakturaCreatedFrom.rykkernota:
                                            _krTypeTekst = "R-Nota";
                                            break;
                                        case FakturaCreatedFrom.ProductionSalesOrder:
                                            _krTypeTekst = "P-Salg";
                                            break;
                                        default:
                                            _krTypeTekst = "Faktura";
                                            break;
                                    }
                                }

                                finance_transaction ft = new finance_transaction();

                                ft.Company = GlobalVar.ActiveId;
                                ft.Dato = _sl.Dato;
                                ft.BilagsNr = _sl.BilagsNr;
                                ft.doc_type = _sl.doc_type.Value;
                                ft.KontoNr = m; // debitor_samle_konto skal indsættes!!!!!!!!
                                // With an empty debtor name, the text shows the voucher number.
                                // Any other name, null included, takes the second branch, and a
                                // null name adds nothing after "N:".
                                if (_debName == "")
                                {
                                    ft.Tekst = _krTypeTekst + " (D:" + _sl.DKontoNr + " B:" + _sl.BilagsNr + ")";
                                }
                                else if (_debName != "")
                                {
                                    ft.Tekst = _krTypeTekst + " (D:" + _sl.DKontoNr + " N:" + _debName + ")";
                                }
                                
                                string _v1 = _sl.Valuta; // post valuta
                                ft.Valuta = _v1;
                                ft.Kurs = _sl.Kurs.Value;

                                decimal _q2 = 0.00M; // kurs.
                                decimal.TryParse(_sl.Kurs.ToString(), out _q2);

                                decimal _q5 = 0.00M; // val beløb.
                                decimal.TryParse(_sl.BelobRV.ToString(), out _q5);

                                decimal _q6 = 0.00M; // val beløb.
                                decimal.TryParse(_sl.BelobVAL.ToString(), out _q6);

                                decimal _qK = 0.00M;
                                // The rate is per 100 currency units. For example, a BelobVAL of
                                // 1000 at a rate of 745.50 gives _qK = 7.455 and a recomputed home
                                // amount of 7455.00. The result is rounded to two decimals, with
                                // midpoints rounded away from zero.
                                _qK = _q2 / 100;
                                decimal _omregningKurs = Math.Round(((_q6 * _qK)), 2, MidpointRounding.AwayFromZero);
                                decimal _diff = 0.00M;

                                decimal _q7 = _q5;
                                decimal _q8 = 0.00M;
                                // Only foreign-currency lines are adjusted. For example, with a
                                // BelobRV of 7455.10 against a recomputed 7455.00, _diff is 0.10
                                // and _q7 becomes 7455.00. Lines in the standard currency keep
                                // BelobRV and have no difference.
                                if (_omregningKurs != _q5) // verificerer at omregningskurs ikke skaller resultat! jf Excel.
                                {
                                    if (_v1 != GlobalVar.ActiveStdValuta)
                                    {
                                        _diff = _q5 - _omregningKurs;
                                        _q7 = _omregningKurs;
                                    }
                                }

                                int q3 = 0;
                                 // The VAT code is parsed separately for debtor lines; a failed
                                 // parse gives 0, which is used on all three records built from
                                 // this line.
                                 int.TryParse(_sl.MomsKode.ToString(), out q3);

                                ft.PostType = transtype;
                                ft.PosteringsListeNr = plist;
                                ft.Dim = _sl.Dim;
                                // The collective-account posting carries the recomputed home
                                // amount; any difference to the original amount goes on the
                                // separate exchange-difference record.
                                ft.BelobRV = _q7;
                                ft.BelobVAL = _sl.BelobVAL.Value;

                                ft.MomsbelobRV = _sl.MomsRV.Value;
                                if (ft.MomsbelobRV == 0) ft.MomsPct = 0.00M; else ft.MomsPct = _momsProcent;
                                ft.MomsbelobVAL = _sl.MomsVAL.Value;

                                // extern bilagsnr anvendes til at binde sammen. Når alt er bogført.

                                ft.Eksternt_BilagsNr = _eksternBilagNo;
                                ft.TransAkt = _transAktNo; // per bogføring.
                                ft.MomsKode = q3;

                                ft.unique_guid = _unique_guid.ToString();
                                ft.AppUsers_id = GlobalVar._CurrentUserId;
                                ft.line_post_type = "";
                                ft.tax_code = _sl.tax_code;

                                list_finance_records.Add(ft);

                                if (_diff != 0.00M)
                                {
                                    // The difference record needs a non-empty foreign currency and
                                    // at least one of the rounding or error accounts to be set;
                                    // otherwise the difference is not posted.
                                    if (_diff != decimal.Zero && _v1 != GlobalVar.ActiveStdValuta && _v1 != "" && (_rounding_account != "" || _error_account != ""))
                                    {
                                    // Indsæt kursdiff
                                        finance_transaction ft1 = new finance_transaction();

                                        // If no rounding account is set, the error account takes
                                        // its place. This change lasts only for the current line,
                                        // because both accounts are read again for the next one.
                                        if (string.IsNullOrEmpty(_rounding_account))
                                        {
                                            _rounding_account = _error_account;
                                        }

                                        if (_rounding_account != "")
                                        {
                                            ft1.Company = GlobalVar.ActiveId;
                                            ft1.Dato = _sl.Dato;
                                            ft1.BilagsNr = _sl.BilagsNr;
                                            ft1.doc_type = _sl.doc_type.Value;
                                            ft1.KontoNr = _rounding_account;
                                            if (_debName == "")
                                            {
                                                ft1.Tekst = "Kursdiff.fak " + "(D:" + _sl.DKontoNr + " B:" + _sl.BilagsNr + ")";
                                            }
                                            else if (_debName != "")
                                            {
                                                ft1.Tekst = "Kursdiff.fak " + "(D:" + _sl.DKontoNr + " N:" + _debName + ")";
                                            }
                                            ft1.Valuta = _sl.Valuta;
                                            ft1.Kurs = _sl.Kurs.Value;
                                            ft1.PostType = transtype;
                                            ft1.PosteringsListeNr = plist;
                                            ft1.Dim = _sl.Dim;
                                            // The difference record carries only a home-currency
                                            // amount, with zero currency and VAT amounts. Because
                                            // _diff is the original BelobRV minus the recomputed
                                            // amount, the two finance records add up to the
                                            // original: 7455.00 + 0.10 = 7455.10.
                                            ft1.BelobRV = _diff;
                                            ft1.BelobVAL = 0.00M;

                                            ft1.MomsbelobRV = 0.00M;
                                            ft1.MomsbelobVAL = 0.00M;

                                            // extern bilagsnr anvendes til at binde sammen. Når alt er bogført.

                                            ft1.Eksternt_BilagsNr = _eksternBilagNo;
                                            ft1.TransAkt = _transAktNo;
                                            ft1.MomsKode = q3;

                                            ft1.unique_guid = _unique_guid.ToString();
                                            ft1.AppUsers_id = GlobalVar._CurrentUserId;
                                            ft1.line_post_type = "";
                                            ft1.MomsPct = 0.00M;
                                            ft1.tax_code = _sl.tax_code;
                                            list_finance_records.Add(ft1);
                                        }
                                    }
                                }



                                // The debtor record uses the debtor's own account number and the
                                // line's original text, but the same adjusted home amount _q7 as
                                // the collective-account posting.
                                debtor_transaction dt = new debtor_transaction();

                                dt.Company = GlobalVar.ActiveId;
                                dt.Dato = _sl.Dato;
                                dt.Forfaldsdato = forfaldsdato;
                                dt.BilagsNr = _sl.BilagsNr;
                                dt.doc_type = _sl.doc_type.Value;
                                dt.KontoNr = _sl.DKontoNr;
                                dt.Tekst = _sl.Tekst;
                                dt.Valuta = _sl.Valuta;
                                dt.Kurs = _sl.Kurs.Value;
                                dt.Dim = _sl.Dim;
                                dt.BelobRV = _q7;
                                dt.BelobVAL = _sl.BelobVAL.Value;
                                dt.MomsbelobRV = _sl.MomsRV.Value;
                                if (dt.MomsbelobRV == 0) dt.MomsPct = 0.00M; else dt.MomsPct = _momsProcent;
                                dt.MomsbelobVAL = _sl.MomsVAL.Value;
                                dt.BilagsType = transtype;
                                // Each new debtor record starts as an open item with clearing ID 0
                                // and Closed set to false.
                                dt.UdligningsID = 0; // afventer opdatering.
                                dt.Closed = false;
                                dt.TransAkt = _transAktNo;
                                dt.MomsKode = q3;
                                dt.unique_guid = _unique_guid.ToString();
                                dt.AppUsers_id = GlobalVar._CurrentUserId;
                                dt.tax_code = _sl.tax_code;

                                list_debitor_records.Add(dt);
                                break;
                            }
                    }
                }
                
                // On success, the wait form shows "ok" and is closed and disposed before the
                // method returns true.
                if (show_loader)
                {
                    _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ")" + " [ 'ok' ]", 10);
                    _runWaitForm.CloseWaitForm(200);
                    ((System.ComponentModel.Component)_runWaitForm).Dispose();
                }

                _result = true;
            }
            catch
            {
                // Any exception ends processing of the remaining lines. The lists keep the records
                // added before the failure, and _transAktNo keeps the number already drawn, so the
                // caller must discard them when the result is false.
                if (show_loader)
                {
                    // Bogføring af fakturasalg mislykkedes!
                    _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ")" + " [ 'Fejl' ]", 10);
                    _runWaitForm.CloseWaitForm(200);
                    ((System.ComponentModel.Component)_runWaitForm).Dispose();
                }

                _result = false;
            }

            return _result;
        }
    }
}
