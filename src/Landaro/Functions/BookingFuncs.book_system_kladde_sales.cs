/*
 * Turns system journal sales lines into in-memory finance and debtor transaction records, and
 * checks booked journal lines against the posted finance, debtor and creditor tables.
 * book_system_kladde_sales walks the journal list once. For each finans line it appends one
 * finance record. For each debitor line it appends a collective-account finance record, an
 * optional exchange-rounding finance record and a debtor record. All records from one call share
 * one TransAkt number and one GUID. troubleshooter_booked_sale reads posted rows back through a
 * shared data adapter, with parameters filled by add_check_parameters, logs missing or differing
 * amounts and rewrites document type and text where they differ. get_identity_from_table_WOC reads
 * a table's current identity value on a connection that is already open.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data.SqlClient;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.finance_transactions;
using static Landaro.Utilities.Enities.debtor_transactions;
using static Landaro.Utilities.Enities.creditor_transactions;
using static Landaro.Utilities.Enities.system_kladde_sales;
using Landaro.Utilities.Enities.system_kladde_finance;
using Landaro.Utilities.Enities.system_kladde_creditor;
using Landaro.Utilities.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.Database;
using Landaro.DAL;

using System.IO;
namespace Landaro.Functions
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Wait dialog for the current booking call. It is created only when show_loader is true
        /// and is closed and disposed in both the success and the failure path, so it is touched
        /// only when show_loader is true.
        /// </summary>
        private Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        /// <summary>
        /// Returns IDENT_CURRENT for the named table as a string, the last identity value generated
        /// for that table in any session; cn must already be open. A SQL NULL result comes back as
        /// DBNull and turns into an empty string, while any exception yields null, so callers have
        /// to handle both.
        /// </summary>
        public static string get_identity_from_table_WOC(string _table_name, SqlConnection cn)
        {
            string command = "SELECT IDENT_CURRENT(@tbl_from) AS LastIdentity;";
            SqlCommand command1 = new SqlCommand(command, cn);
            // The table name goes in as a VarChar parameter, so it reaches IDENT_CURRENT as data
            // rather than being spliced into the SQL text.
            System.Data.SqlClient.SqlParameter ident = command1.Parameters.Add("@tbl_from", System.Data.SqlDbType.VarChar);
            ident.Direction = ParameterDirection.Input;
            ident.Value = _table_name;
            try
            {
                return command1.ExecuteScalar().ToString();
            }
            catch (System.Exception)
            {
                return null;
            }
            finally
            {
                // Only the command is disposed; the connection stays open and remains the caller's
                // to close.
                command1.Dispose();
            }
        }


        /// <summary>
        /// Builds the records without writing them: everything is appended to the ref lists, and
        /// posting them is left to the caller. Returns true when every line was processed. On any
        /// exception it returns false, and records appended for earlier lines remain in the lists.
        /// _transAktNo and _unique_guid are set first, so they have values even on failure; da is
        /// used only for account lookups. Lines whose DType is neither finans nor debitor are
        /// skipped, and a null DType throws and makes the call return false.
        /// </summary>
        public bool book_system_kladde_sales(List<SystemKladdeSales> system_kladde_list, ref List<finance_transaction> list_finance_records, ref List<debtor_transaction> list_debitor_records, string transtype, DateTime forfaldsdato, int plist, out long _transAktNo, out Guid _unique_guid, decimal _momsProcent, string _eksternBilagNo, int _bogf_bilagsNr, FakturaCreatedFrom _createdFrom, bool show_loader, string _debName, ref string _error_accont_used, SqlDataAdapter da)
        {
            bool return_value = false;
            _transAktNo = 0;
            // One GUID per call, stamped on every record created below so the records of one
            // booking can be grouped.
            _unique_guid = Guid.NewGuid();
            int myMatrixKode = 0;

            myMatrixKode = 0;


            if (show_loader == true)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Bogføring..(" + _bogf_bilagsNr.ToString() + ")............", 10);
                
            }

            // The transaction number is fetched inside the try, so a failure there also ends in
            // the false return with both lists untouched.
            try
            {
                // Get Unique Trans Akt
                _transAktNo = GlobalFunctions.Get_Next_TransAkt();

                string _dokType = "";

                foreach (SystemKladdeSales _systemKladdeSales in system_kladde_list)
                {
                    string _dtype = _systemKladdeSales.DType;

                    _dokType = _systemKladdeSales.doc_type.ToString();

                    // ToLower makes the DType match case-insensitive, so Finans and FINANS take
                    // the same branch.
                    switch (_dtype.ToLower())
                    {
                        case "finans":
                            {
                                // A finans line maps one to one onto a finance record on the
                                // line's own account DKontoNr.
                                finance_transaction _finance_transaction1 = new finance_transaction();

                                // myMatrixKode is reused across lines, but TryParse always
                                // overwrites it and falls back to 0 when MomsKode is not an
                                // integer.
                                System.Int32.TryParse(_systemKladdeSales.MomsKode.ToString(), out myMatrixKode);

                                _finance_transaction1.Company = GlobalVar.ActiveId;
                                _finance_transaction1.Dato = _systemKladdeSales.Dato;
                                _finance_transaction1.BilagsNr = _systemKladdeSales.BilagsNr;
                                _finance_transaction1.doc_type = _systemKladdeSales.doc_type;
                                _finance_transaction1.KontoNr = _systemKladdeSales.DKontoNr;
                                _finance_transaction1.Tekst = _systemKladdeSales.Tekst;
                                string _valuta = _systemKladdeSales.Valuta;
                                _finance_transaction1.Valuta = _valuta;
                                _finance_transaction1.Kurs = (decimal)_systemKladdeSales.Kurs;
                                _finance_transaction1.PostType = transtype;
                                _finance_transaction1.PosteringsListeNr = plist;
                                _finance_transaction1.Dim = _systemKladdeSales.Dim;

                                // In a foreign currency the currency amounts are taken from the
                                // line. In the standard currency the base amounts are copied into
                                // the currency fields as well, so BelobVAL equals BelobRV and
                                // MomsbelobVAL equals MomsbelobRV.
                                if (_valuta != GlobalVar.ActiveStdValuta)
                                {
                                    _finance_transaction1.BelobRV = (decimal)_systemKladdeSales.BelobRV;
                                    _finance_transaction1.BelobVAL = (decimal)_systemKladdeSales.BelobVAL;
                                    _finance_transaction1.MomsbelobRV = (decimal)_systemKladdeSales.MomsRV;
                                    _finance_transaction1.MomsbelobVAL = (decimal)_systemKladdeSales.MomsVAL;
                                }
                                else
                                {
                                    _finance_transaction1.BelobRV = (decimal)_systemKladdeSales.BelobRV;
                                    _finance_transaction1.BelobVAL = (decimal)_systemKladdeSales.BelobRV;
                                    _finance_transaction1.MomsbelobRV = (decimal)_systemKladdeSales.MomsRV;
                                    _finance_transaction1.MomsbelobVAL = (decimal)_systemKladdeSales.MomsRV;
                                }



                                // The VAT rate is recorded only when there is a VAT amount; a zero
                                // base-currency VAT amount stores a rate of 0.
                                if (_finance_transaction1.MomsbelobRV != (decimal)0.00) _finance_transaction1.MomsPct = _momsProcent; else _finance_transaction1.MomsPct = (decimal)0.00;

                                // Every record from this call carries the same external voucher
                                // number, TransAkt and GUID.
                                _finance_transaction1.Eksternt_BilagsNr = _eksternBilagNo;
                                _finance_transaction1.TransAkt = _transAktNo;
                                _finance_transaction1.MomsKode = myMatrixKode;
                                _finance_transaction1.unique_guid = _unique_guid.ToString();
                                _finance_transaction1.AppUsers_id = GlobalVar._CurrentUserId;
                                _finance_transaction1.line_post_type = "";
                                _finance_transaction1.tax_code = _systemKladdeSales.tax_code;
                                list_finance_records.Add(_finance_transaction1);

                            }
                            break;


                        // A debitor line yields up to three records: a finance record on the
                        // debtor's collective account, a rounding record when the converted amount
                        // differs, and the debtor record itself.
                        case "debitor":
                            {

                                //....................
                                // get default konto
                                //....................
                                string _debitor_sum_kontonr = "";
                                // The error and rounding account numbers are looked up again for
                                // every debitor line through the same adapter.
                                string fejlkonto_nr = db_finance_accounts_func.get_error_account(da);
                                string afrundingskonto_nr = db_finance_accounts_func.get_rounding_account(da);
                                string _debitor_kontonr = _systemKladdeSales.DKontoNr;

                                // The collective account is resolved from the debtor account
                                // number. An empty or null result sends the finance record to the
                                // error account and appends a notice to _error_accont_used for the
                                // caller to show.
                                _debitor_sum_kontonr = GlobalFunctionsFunc.get_debitor_samle_konto(_debitor_kontonr, da);
                                if (string.IsNullOrEmpty(_debitor_sum_kontonr))
                                {
                                    _debitor_sum_kontonr = fejlkonto_nr;
                                    _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _debitor_sum_kontonr + " skulle bruges!\n";
                                }

                                //....................
                                // create transaction uposted to general account
                                //....................


                                decimal _temp_belobs = 0.00M;
                                // Only the sign of the currency amount is used from this value, to
                                // choose between invoice and credit note labels.
                                Decimal.TryParse(_systemKladdeSales.BelobVAL.ToString(), out _temp_belobs);

                                string _doctype_to_print = "Faktura";
                                // Reminder and POS bookings get their own label whatever the sign.
                                // For other sources a negative amount prints Kreditnota and a zero
                                // or positive amount prints Faktura; for example, -50.00 from a
                                // POS sale gives P-Salg and -50.00 from any other source gives
                                // Kreditnota.
                                if (_temp_belobs < 0.00M)
                                {
                                    switch (_createdFrom)
                                    {
                                        case FakturaCreatedFrom.Reminder:
                                            _doctype_to_print = "R-Nota";
                                            break;

                                        case FakturaCreatedFrom.POS:
                                            _doctype_to_print = "P-Salg";
                                            break;

                                        default:
                                            _doctype_to_print = "Kreditnota";
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (_createdFrom)
                                    {
                                        case FakturaCreatedFrom.Reminder:
                                            _doctype_to_print = "R-Nota";
                                            break;

                                        case FakturaCreatedFrom.POS:
                                            _doctype_to_print = "P-Salg";
                                            break;

                                        default:
                                            _doctype_to_print = "Faktura";
                                            break;
                                    }

                                }

                                finance_transaction _general_ledgen_transaction = new finance_transaction();
                                _general_ledgen_transaction.Company = GlobalVar.ActiveId;
                                _general_ledgen_transaction.Dato = _systemKladdeSales.Dato;
                                _general_ledgen_transaction.BilagsNr = _systemKladdeSales.BilagsNr;
                                _general_ledgen_transaction.doc_type = _systemKladdeSales.doc_type;
                                _general_ledgen_transaction.KontoNr = _debitor_sum_kontonr;

                                // The text names the voucher number when the debtor name is empty,
                                // otherwise the name, for example Faktura (D:1001 B:55) versus
                                // Faktura (D:1001 N: followed by the name). A null name matches
                                // neither branch and leaves the text unset.
                                if (_debName == "")
                                {
                                    _general_ledgen_transaction.Tekst = _doctype_to_print + " (D:" + _systemKladdeSales.DKontoNr + " B:" + _systemKladdeSales.BilagsNr.ToString() + ")";
                                }
                                else if (_debName != "")
                                {
                                    _general_ledgen_transaction.Tekst = _doctype_to_print + " (D:" + _systemKladdeSales.DKontoNr + " N:" + _debName + ")";
                                }


                                string _valuta = _systemKladdeSales.Valuta;
                                _general_ledgen_transaction.Valuta = _valuta;
                                _general_ledgen_transaction.Kurs = _systemKladdeSales.Kurs;


                                decimal _deb_kurs_as_decimal = 0.00M;
                                decimal _deb_rv_as_decimal = 0.00M;
                                decimal _deb_val_as_decimal = 0.00M;

                                decimal _valuta_kurs = 0.00M;
                                Decimal.TryParse(_systemKladdeSales.Kurs.ToString(), out _deb_kurs_as_decimal);

                                // Kurs is treated as the price of 100 currency units, so it is
                                // divided by 100 to get the rate per unit.
                                _valuta_kurs = _deb_kurs_as_decimal / 100;

                                decimal.TryParse(_systemKladdeSales.BelobRV.ToString(), out _deb_rv_as_decimal);
                                decimal.TryParse(_systemKladdeSales.BelobVAL.ToString(), out _deb_val_as_decimal);
                                // The base amount is recomputed from the currency amount and the
                                // rate, rounded to two decimals away from zero. Example: BelobVAL
                                // 100.00 at Kurs 745.50 gives 7.455 per unit and 745.50. If the
                                // line carried BelobRV 745.53, the rounding amount becomes 0.03
                                // and both the collective-account and debtor records use 745.50.
                                decimal _new_rv_bel = Math.Round(_deb_val_as_decimal * _valuta_kurs, 2, MidpointRounding.AwayFromZero);

                                decimal _rounding_amount = 0.00M;
                                decimal _temp_rv_amount = _deb_rv_as_decimal;
                                // The recomputed amount replaces the line's base amount only in a
                                // foreign currency. In the standard currency _temp_rv_amount stays
                                // BelobRV and no rounding amount arises.
                                if (_new_rv_bel != _deb_rv_as_decimal && _valuta != GlobalVar.ActiveStdValuta)
                                {
                                    _rounding_amount = _deb_rv_as_decimal - _new_rv_bel;
                                    _temp_rv_amount = _new_rv_bel;
                                }


                                int myMatrixKode2 = 0;
                                // Same VAT code parsing as for finans lines; the code is 0 when
                                // MomsKode is not an integer.
                                System.Int32.TryParse(_systemKladdeSales.MomsKode.ToString(), out myMatrixKode2);

                                //....................
                                //validate for vat/ no vat
                                _general_ledgen_transaction.PostType = transtype;
                                _general_ledgen_transaction.PosteringsListeNr = plist;
                                _general_ledgen_transaction.Dim = _systemKladdeSales.Dim;
                                _general_ledgen_transaction.BelobRV = _temp_rv_amount;
                                _general_ledgen_transaction.BelobVAL = (decimal)_systemKladdeSales.BelobVAL;
                                // VAT amounts on the collective-account record are zero, while the
                                // rate is still set whenever the line's MomsRV is nonzero.
                                _general_ledgen_transaction.MomsbelobRV = 0.00M;
                                if (_systemKladdeSales.MomsRV != (decimal)0.00) _general_ledgen_transaction.MomsPct = _momsProcent; else _general_ledgen_transaction.MomsPct = (decimal)0.00;
                                _general_ledgen_transaction.MomsbelobVAL = 0.00M;
                                //....................

                                _general_ledgen_transaction.Eksternt_BilagsNr = _eksternBilagNo;
                                _general_ledgen_transaction.TransAkt = _transAktNo;
                                _general_ledgen_transaction.MomsKode = myMatrixKode2;
                                _general_ledgen_transaction.unique_guid = _unique_guid.ToString();
                                _general_ledgen_transaction.AppUsers_id = GlobalVar._CurrentUserId;
                                _general_ledgen_transaction.line_post_type = "";
                                _general_ledgen_transaction.tax_code = _systemKladdeSales.tax_code;
                                // Appended before the rounding and debtor records, so for each
                                // debitor line the collective-account record comes first in the
                                // finance list.
                                list_finance_records.Add(_general_ledgen_transaction); // add to list

                                //...................................
                                //if currency is different from system currency, add rounding amount to either the
                                //combined defined accounts or the system selected rouding account
                                //..................................
                                if (_rounding_amount != 0.00M && _valuta != GlobalVar.ActiveStdValuta && _valuta != "" && (afrundingskonto_nr != "" || fejlkonto_nr != ""))
                                {

                                    // The rounding record is added only for a nonzero rounding
                                    // amount in a non-empty foreign currency. It posts to the
                                    // rounding account or, if that is empty, to the error account.
                                    finance_transaction _exchange_amount = new finance_transaction();
                                    if (afrundingskonto_nr == "") afrundingskonto_nr = fejlkonto_nr;
                                    if (afrundingskonto_nr != "")
                                    {
                                        _exchange_amount.Company = GlobalVar.ActiveId;
                                        _exchange_amount.Dato = _systemKladdeSales.Dato;
                                        _exchange_amount.BilagsNr = _systemKladdeSales.BilagsNr;
                                        _exchange_amount.doc_type = _systemKladdeSales.doc_type;
                                        _exchange_amount.KontoNr = afrundingskonto_nr;
                                        if (_debName == "")
                                        {
                                            _exchange_amount.Tekst = "Kursdiff.fak (D:" + _systemKladdeSales.DKontoNr + " B:" + _systemKladdeSales.BilagsNr.ToString() + ")";
                                        }
                                        else if (_debName != "")
                                        {
                                            _exchange_amount.Tekst = "Kursdiff.fak (D:" + _systemKladdeSales.DKontoNr + " N:" + _debName + ")";
                                        }

                                        _exchange_amount.Valuta = (string)_systemKladdeSales.Valuta;
                                        _exchange_amount.Kurs = (decimal)_systemKladdeSales.Kurs;
                                        _exchange_amount.PostType = transtype;
                                        _exchange_amount.PosteringsListeNr = plist;
                                        _exchange_amount.Dim = _systemKladdeSales.Dim;

                                        // Only the base amount carries the difference. The
                                        // currency amount is zero, so the rounding record leaves
                                        // the currency balance unchanged; with the example above
                                        // it books 0.03.
                                        _exchange_amount.BelobRV = _rounding_amount;
                                         _exchange_amount.BelobVAL = 0.00M;
                                        _exchange_amount.MomsbelobRV = 0.00M;
                                        _exchange_amount.MomsbelobVAL = 0.00M;
                                        _exchange_amount.Eksternt_BilagsNr = _eksternBilagNo;
                                        _exchange_amount.TransAkt = _transAktNo;
                                        _exchange_amount.MomsKode = myMatrixKode2;
                                        _exchange_amount.unique_guid = _unique_guid.ToString();
                                        _exchange_amount.AppUsers_id = GlobalVar._CurrentUserId;
                                        _exchange_amount.line_post_type = "";
                                        _exchange_amount.MomsPct = 0.00M;
                                        _exchange_amount.tax_code = _systemKladdeSales.tax_code;
                                        list_finance_records.Add(_exchange_amount); // add to list
                                    }
                                }


                                //....................
                                // create transaction for debtor movement
                                //....................
                                debtor_transaction _debitor_transaction = new debtor_transaction();
                                // The debtor record goes to the debtor's own account DKontoNr,
                                // with the due date passed in for the whole call.
                                _debitor_transaction.Company = GlobalVar.ActiveId;
                                _debitor_transaction.Dato = _systemKladdeSales.Dato;
                                _debitor_transaction.Forfaldsdato = forfaldsdato;
                                _debitor_transaction.BilagsNr = _systemKladdeSales.BilagsNr;
                                _debitor_transaction.doc_type = _systemKladdeSales.doc_type;
                                _debitor_transaction.KontoNr = _systemKladdeSales.DKontoNr;
                                _debitor_transaction.Tekst = _systemKladdeSales.Tekst;
                                _debitor_transaction.Valuta = _systemKladdeSales.Valuta;
                                _debitor_transaction.Kurs = _systemKladdeSales.Kurs;
                                _debitor_transaction.Dim = _systemKladdeSales.Dim;
                                // rundings (kroners)
                                _debitor_transaction.BelobRV = _temp_rv_amount;
                                _debitor_transaction.BelobVAL = _systemKladdeSales.BelobVAL;
                                _debitor_transaction.MomsbelobRV = _systemKladdeSales.MomsRV;
                                // As in the finance branch, a rate is stored only together with a
                                // nonzero VAT amount.
                                if (_debitor_transaction.MomsbelobRV != (decimal)0.00) _debitor_transaction.MomsPct = _momsProcent; else _debitor_transaction.MomsPct = (decimal)0.00;
                                _debitor_transaction.MomsbelobVAL = _systemKladdeSales.MomsVAL;

                                _debitor_transaction.BilagsType = transtype;      // (F) Salg, (P) Prepaid, (K) Kreditnota etc..
                                // UdligningsID 0 and Closed false leave the entry open and not yet
                                // settled against any payment.
                                _debitor_transaction.UdligningsID = 0;
                                _debitor_transaction.Closed = false;
                                // The shared TransAkt and GUID tie the debtor record to the
                                // finance records built from the same journal.
                                _debitor_transaction.TransAkt = _transAktNo;
                                _debitor_transaction.MomsKode = myMatrixKode2;
                                _debitor_transaction.unique_guid = _unique_guid.ToString();
                                _debitor_transaction.AppUsers_id = GlobalVar._CurrentUserId;
                                _debitor_transaction.tax_code = _systemKladdeSales.tax_code;
                                list_debitor_records.Add(_debitor_transaction);
                            }
                            break;

                    }
                }

                // The dialog is closed only after all lines have been processed, just before the
                // true result is set.
                if(show_loader == true)
                {
                    _runWaitForm.SetLoaderText("Bogføring..("+ _bogf_bilagsNr.ToString() + ") [ 'ok' ]", 10);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }


                return_value = true;

            }
            catch (Exception ex)
            {
                // On failure the dialog shows an error state before closing. The exception is not
                // passed on, and the false return is the only sign of it.
                if (show_loader == true)
                {
                    _runWaitForm.SetLoaderText("Bogføring..(" + _bogf_bilagsNr.ToString() + ") [ 'Fejl' ]", 10);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                return_value = false;
            }


            return return_value;


        }


        /// <summary>
        /// Checks each journal row against the posted records and repairs document type and text.
        /// It returns false when a posted record is missing, its base amount differs by more than
        /// 0.01, its VAT amount differs, or an exception ends the run. Type and text corrections
        /// alone leave the result true. Findings are written to _logfile, and conn.da is reused for
        /// every lookup with its parameters cleared each time.
        /// </summary>
        public bool troubleshooter_booked_sale(DataTable _Syskladde, string _post_type, int doc_type, StreamWriter _logfile, db_conn conn)
        {
            bool _b = true;

            try
            {

                // One result table is reused for all rows; Clear empties its rows before each
                // lookup so earlier matches do not carry over.
                DataTable _r = new DataTable("CheckPost");
                foreach (DataRow _d in _Syskladde.Rows)
                {
                    _r.Clear();
                    string _type = _d["DType"].ToString().ToLower();


                    DateTime _doc_date = new DateTime();
                    // If Dato cannot be parsed, the date falls back to the DateTime default, so
                    // the lookup finds nothing and the row is logged as missing.
                    DateTime.TryParse(_d["Dato"].ToString(), out _doc_date);
                    // The date string is year, month and day joined by hyphens without zero
                    // padding, and the server converts it with style 102.
                    string _doc_date_st = _doc_date.Year.ToString() + "-" + _doc_date.Month.ToString() + "-" + _doc_date.Day.ToString();

                    // Each post type reads from its own table. The finans query compares the post
                    // type with PostType, and the debitor and kreditor queries compare it with
                    // BilagsType. A DType outside these three runs no query, so the row is
                    // reported as missing.
                    if (_type == "finans")
                    {
                        conn.da.SelectCommand.Parameters.Clear();
                        conn.da.SelectCommand.CommandType = CommandType.Text;
                        conn.da.SelectCommand.CommandText = "SELECT id, Company, Dato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, PostType, PosteringsListeNr, Closed, Eksternt_BilagsNr, TransAkt FROM Finansposter WHERE (Company = @company) AND (Dato = CONVERT(DATETIME, @dato, 102)) AND (BilagsNr = @bilagsnr) AND (KontoNr = @kontonr) AND (PostType = @posttype) ";
                        add_check_parameters(conn.da.SelectCommand.Parameters, _doc_date_st, _d, _post_type);
                        conn.da.Fill(_r);
                    }

                    if (_type == "debitor")
                    {
                        conn.da.SelectCommand.Parameters.Clear();
                        conn.da.SelectCommand.CommandType = CommandType.Text;
                        conn.da.SelectCommand.CommandText = "SELECT id, Company, Dato, Forfaldsdato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, BilagsType, UdligningsID, Closed, TransAkt FROM Debpost WHERE (Company = @company) AND (Dato = CONVERT(DATETIME, @dato, 102)) AND (BilagsNr = @bilagsnr) AND (KontoNr = @kontonr) AND (BilagsType = @posttype) ";
                        add_check_parameters(conn.da.SelectCommand.Parameters, _doc_date_st, _d, _post_type);
                        conn.da.Fill(_r);
                    }

                    if (_type == "kreditor")
                    {
                        conn.da.SelectCommand.Parameters.Clear();
                        conn.da.SelectCommand.CommandType = CommandType.Text;
                        conn.da.SelectCommand.CommandText = "SELECT id, Company, Dato, Forfaldsdato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, BilagsType, UdligningsID, KreBilagsNr, Closed, TransAkt FROM Krepost WHERE (Company = @company) AND (Dato = CONVERT(DATETIME, @dato, 102)) AND (BilagsNr = @bilagsnr) AND (KontoNr = @kontonr)  AND (BilagsType = @posttype) ";
                        add_check_parameters(conn.da.SelectCommand.Parameters, _doc_date_st, _d, _post_type);
                        conn.da.Fill(_r);
                    }

                    // When several posted rows match, they are narrowed to those with the same
                    // base amount. The decimal comma is replaced by a dot because DataView filter
                    // expressions read numbers with a dot. If no row has that exact amount, the
                    // journal row counts as missing below.
                    if (_r.Rows.Count > 1)
                    {
                        DataView _dw = new DataView(_r);
                        _dw.RowFilter = "BelobRV = " + _d["BelobRV"].ToString().Replace(",", ".");
                        foreach (DataRowView _drv in _dw)
                        {
                            decimal _a = (decimal)_drv["BelobRV"];
                        }

                        _r = _dw.ToTable();
                    }

                    if (_r.Rows.Count == 0)
                    {
                        // The log line prints the journal values, since there is no posted row to
                        // show.
                        Log_files.write_line(_logfile, "<" + _type + " post mangler> Dato: " + _d["Dato"]?.ToString() + ", BilagsNr: " + _d["BilagsNr"]?.ToString() + ", KontoNr: " + _d["DKontoNr"]?.ToString() + ", Tekst: " + _d["Tekst"]?.ToString() + ", Beløb rv: " + _d["BelobRV"]?.ToString());
                        _b = false;
                    }

                    // Every remaining posted row is compared with the same journal row.
                    foreach (DataRow row1 in _r.Rows)
                    {
                        decimal _belob_given = 0;
                        decimal.TryParse(row1["BelobRV"].ToString(), out _belob_given);

                        decimal _moms_given = 0;
                        decimal.TryParse(row1["MomsBelobRV"].ToString(), out _moms_given);

                        string _doctype_given = row1["doc_type"].ToString();
                        string _tekst_given = row1["Tekst"].ToString();


                        decimal _belob_wanted = 0;
                        string _tester1 = _d["BelobRV"].ToString();

                        decimal.TryParse(_d["BelobRV"].ToString(), out _belob_wanted);

                        decimal _moms_wanted = 0;
                        decimal.TryParse(_d["MomsRV"].ToString(), out _moms_wanted);


                        string _doctype_wanted = _d["doc_type"].ToString();
                        string _tekst_wanted = _d["Tekst"].ToString();


                        // Base amounts may differ by up to 0.01 either way. A posted 100.00
                        // accepts a wanted 100.01, but a wanted 100.02 fails the second test and
                        // is logged.
                        if ((_belob_given - 0.01M) > _belob_wanted || (_belob_given + 0.01M) < _belob_wanted)
                        {
                            Log_files.write_line(_logfile, "BilagsNr: " + _d["BilagsNr"]?.ToString() + " <" + _type + "post har forskellige beløb> " + _type + "post beløb rv: " + _belob_given.ToString() + " (moms rv: " + _moms_given.ToString() + "), Systemkladde beløb rv: " + _belob_wanted.ToString() + " (moms rv: " + _moms_wanted.ToString() + "), Dato: " + _d["Dato"]?.ToString() + ", KontoNr: " + _d["DKontoNr"]?.ToString() + ", Tekst: " + _d["Tekst"]?.ToString());
                            _b = false;
                        }

                        // VAT amounts must match exactly, with no tolerance.
                        if (_moms_given != _moms_wanted)
                        {
                            Log_files.write_line(_logfile, "BilagsNr: " + _d["BilagsNr"]?.ToString() + " <" + _type + "post har forskellige moms> " + _type + "post beløb rv: " + _belob_given.ToString() + " (moms rv: " + _moms_given.ToString() + "), Systemkladde beløb rv: " + _belob_wanted.ToString() + " (moms rv: " + _moms_wanted.ToString() + "), Dato: " + _d["Dato"]?.ToString() + ", KontoNr: " + _d["DKontoNr"]?.ToString() + ", Tekst: " + _d["Tekst"]?.ToString());
                            _b = false;
                        }

                        // A different document type or text is corrected in the database from the
                        // journal values instead of being reported.
                        if (_doctype_wanted != _doctype_given || _tekst_wanted != _tekst_given)
                        {
                            clsConnectSqlServer _conn = new clsConnectSqlServer();
                            SqlCommand myCommand = new SqlCommand();
                            string sql = "";

                            if (_type == "finans")
                            {
                                // The finans update keys only on the row id; it does not refer to
                                // the other parameters added below.
                                sql = "UPDATE Finansposter SET doc_type= @doc_type, Tekst = @tekst WHERE id = @id";
                            }

                            if (_type == "debitor")
                            {
                                // For debtor and creditor rows the posted record is updated by id.
                                // In the same batch, finance posts with the same company, date,
                                // voucher number and post type whose text equals the record's old
                                // text get the new type and text.
                                sql = "UPDATE Debpost SET doc_type= @doc_type, Tekst = @tekst WHERE id = @id;";
                                sql = sql + "UPDATE Finansposter SET doc_type= @doc_type, Tekst = @tekst WHERE Company=@company AND (Dato = CONVERT(DATETIME, @dato, 102)) AND BilagsNr=@bilagsnr AND Tekst=@old_tekst AND PostType=@posttype;";
                            }

                            if (_type == "kreditor")
                            {
                                sql = "UPDATE Krepost SET doc_type= @doc_type, Tekst = @tekst WHERE id = @id;";
                                sql = sql + "UPDATE Finansposter SET doc_type= @doc_type, Tekst = @tekst WHERE Company=@company AND (Dato = CONVERT(DATETIME, @dato, 102)) AND BilagsNr=@bilagsnr AND Tekst=@old_tekst AND PostType=@posttype;";
                            }

                            try
                            {
                                myCommand = new SqlCommand(sql, _conn.sqlCon);
                                myCommand.Parameters.AddWithValue("@doc_type", _doctype_wanted);
                                myCommand.Parameters.AddWithValue("@tekst", _tekst_wanted);
                                myCommand.Parameters.AddWithValue("@id", row1["ID"]);
                                myCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                                myCommand.Parameters.AddWithValue("@dato", _doc_date_st);
                                myCommand.Parameters.AddWithValue("@bilagsnr", row1["BilagsNr"]);
                                myCommand.Parameters.AddWithValue("@old_tekst", row1["Tekst"].ToString());
                                myCommand.Parameters.AddWithValue("@posttype", _post_type ?? "");
                                // The command runs on a separate connection opened here and closed
                                // in finally, not on conn.
                                _conn.connect();
                                myCommand.Connection = _conn.sqlCon;
                                myCommand.ExecuteNonQuery();
                            }
                            catch (Exception _ex)
                            {
                                // An update failure is only logged, under a time stamp with its
                                // slashes, spaces and colons replaced. The check goes on with the
                                // next row and the result is unchanged.
                                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookingFunc.cs troubleshooter_BogførteBilag (#sqlconnect)", _ex, "");
                            }
                            finally
                            {
                                _conn.disConnect();
                                myCommand.Dispose();
                            }
                        }
                    }


                }

            }
            catch (Exception _exe)
            {
                // Any other exception stops the check for the remaining rows and returns false.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookingFuncs.cs troubleshooter_BogførteBilag (#BogførteBilag)", _exe, "");
                _b = false;
            }


            return _b;
        }


        /// <summary>
        /// Adds the five parameters shared by the three lookup queries. Callers clear the
        /// collection first, so each query gets exactly one set. A null post type becomes an empty
        /// string.
        /// </summary>
        private static void add_check_parameters(SqlParameterCollection _parameters, string _doc_date_st, DataRow _d, string _post_type)
        {
            _parameters.AddWithValue("@company", GlobalVar.ActiveId);
            _parameters.AddWithValue("@dato", _doc_date_st);
            _parameters.AddWithValue("@bilagsnr", _d["BilagsNr"]);
            // DKontoNr is the journal column that the queries match against the posted KontoNr.
            _parameters.AddWithValue("@kontonr", _d["DKontoNr"].ToString());
            _parameters.AddWithValue("@posttype", _post_type ?? "");
        }


    }
}
