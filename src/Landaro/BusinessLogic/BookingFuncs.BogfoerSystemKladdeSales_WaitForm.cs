/*
 * Books the rows of a journal DataTable as ledger postings, customer entries and supplier entries.
 * Each row is routed by its DType column for the debit side and its MType column for the credit
 * side, and the values "Finans", "Debitor" and "Kreditor" are handled. Finance lines go through
 * Sys_Nettopost and the two VAT branches add Sys_UdgMomsPost or Sys_IndgMomsPost. Customer and
 * supplier entries go through Sys_DebNettopost and Sys_KreditorNettopost. All of these receive
 * objects that are reused across rows, and they share one TransAkt number and one guid taken
 * before the loop. Any exception ends the run with false after it is logged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

using SplashScreen;


using ToolLib;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts every row of the sales journal and returns true only when the balance check passes
        /// and every row posts without an exception. All postings from one call share one TransAkt
        /// number and one unique_guid. Rows are not rolled back here, so if row 5 throws, rows 0 to
        /// 4 have already been handed to the Sys_* posting calls before false is returned.
        /// </summary>
        public bool BogførSystemKladdeSales(string transtype, DateTime forfaldsdato, int plist, out long _transAktNo, out Guid _unique_guid, bool with_moms, string _eksternBilagNo, int _bogf_bilagsNr, FakturaCreatedFrom _createdFrom, CWaitFormSmall _runWaitForm, string _debName, DataTable _dt_syskladde, SqlDataAdapter da)
        {
            // Set to true only after the last row has posted. Both the unbalanced path and the
            // exception path leave it false.
            bool _bogf_sucess = false;
            // The out parameter must be assigned on every path. It stays 0 when the balance check
            // fails, so a caller can tell that no TransAkt number was taken.
            _transAktNo = 0;
            // A fresh guid is made on every call, so two calls for the same journal are never
            // grouped under one guid.
            _unique_guid = Guid.NewGuid();
            decimal _new_kurs = 0.00M;
            // -1 means no VAT. When with_moms is true both codes become 0. Only _momsKode_new is
            // written to the postings.
            int _momsKode = -1; //ingen moms.
            // This stays null when with_moms is false, so every posting in that call carries a
            // null MomsKode. It becomes 0 when with_moms is true.
            int? _momsKode_new = null;

            if (with_moms)
            {
                _momsKode_new = 0;
                _momsKode = 0;
            }



            // An unbalanced journal posts nothing: the method returns false before a TransAkt
            // number is taken.
            if (db_system_kladde_func.SysKladdeInBlanceSales(_dt_syskladde))
            {
                // These three objects are reused for every row and only overwritten field by
                // field. Any field a branch does not set keeps the value from the previous
                // posting.
                FinanceTransActions _bogforingsPost = new FinanceTransActions();
                // Customer entry object shared by the Debitor debit and Debitor credit blocks for
                // all rows. Each use overwrites the same fields before Sys_DebNettopost.
                DebitorPost _bogforingsDebPost = new DebitorPost();
                // Supplier entry object shared by the Kreditor debit and Kreditor credit blocks.
                // It is filled field by field before each Sys_KreditorNettopost.
                KreditorPost _bogforingsKrePost = new KreditorPost();

                // The loop reads a copy, so row values changed through the caller's table while
                // posting is under way do not affect what is booked.
                DataTable _SysKladde = _dt_syskladde.Copy();

                // The try covers the TransAkt lookup and the whole loop. Any cast of a DBNull or
                // wrongly typed cell below throws, stops the remaining rows and ends in the catch.
                try
                {
                    // The number is taken before the first row. Any failure after this point
                    // leaves that number used, with whatever rows had posted under it.
                    _transAktNo = GlobalFunctions.Get_Next_TransAkt();
                    // Rows are handled in table order. One row can produce several postings when
                    // both its DType and MType blocks match. An empty table skips the loop, so the
                    // method returns true after taking a TransAkt number and posting nothing.
                    for (int i = 0; i <= (_SysKladde.Rows.Count - 1); i++)
                    {
                        // Stays 0 when TryParse fails, because TryParse writes 0 to the out value
                        // in that case.
                        int _bilag = 0;
                        // BilagsNr is parsed only for the progress text. A value that cannot be
                        // parsed shows as 0 there, while the casts further down would throw
                        // instead.
                        int.TryParse(_SysKladde.Rows[i]["BilagsNr"].ToString(), out _bilag);
                        // Shows the zero-based index against the row count, so the last row reads
                        // as "n-1/n".
                        _runWaitForm.settext1("Bogføring..(" + _bilag + ") [ Behandler data " + i.ToString() + "/" + _SysKladde.Rows.Count + "]..", 10);
                        //Finance debit.
                        if ((string)_SysKladde.Rows[i]["DType"] == "Finans")
                        {
                            // Only the first character of the VAT code picks the branch. "U10" and
                            // "U" both go to the U case, and an empty or null code goes to
                            // default.
                            string _momsType = _SysKladde.Rows[i]["MomsKode"].ToString().Trim();
                            // The length guard keeps Substring from throwing on an empty code. An
                            // empty code reaches the switch as "" and falls to default.
                            if (_momsType.Length > 0)
                                _momsType = _momsType.Substring(0, 1);


                            // The string switch is case-sensitive, so a code starting with
                            // lowercase "u" or "i" is handled by default like a row without VAT.
                            switch (_momsType)
                            {

                                // The row amount is treated as gross at 25 %: net = gross / 1.25
                                // and VAT = net * 0.25. Example: BelobVAL 125 gives net 100 and
                                // VAT 25. The journal's own MomsRV and MomsVAL are ignored in this
                                // branch.
                                case "U":

                                    // Each branch sets every field again, because the object still
                                    // holds the values of the previous posting.
                                    _bogforingsPost.Company = GlobalVar.ActiveId;
                                    _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                                    // A direct cast needs the cell to hold an int. A null or text
                                    // value throws here instead of defaulting as the progress text
                                    // does.
                                    _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                                    _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                                    // DKontoNr is used directly as the ledger account on a Finans
                                    // debit. Customer and supplier debits look up a collective
                                    // account instead.
                                    _bogforingsPost.KontoNr = (string)_SysKladde.Rows[i]["DKontoNr"];
                                    _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                                    _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];

                                    // The posting keeps the rate as stored, per 100 units. Only
                                    // the local variable is divided for the amount calculation.
                                    _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];
                                    // Kurs is a rate per 100 units, so it is divided by 100.
                                    // Example: Kurs 745 gives 7.45 local units per unit of
                                    // currency.
                                    double _kurs = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                                    _kurs = _kurs / 100;

                                    // transtype and plist come from the caller, so every posting
                                    // in one call shares the same PostType and PosteringsListeNr.
                                    _bogforingsPost.PostType = transtype;
                                    _bogforingsPost.PosteringsListeNr = plist;
                                    // Dim is copied from the row for every posting that row
                                    // produces.
                                    _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];

                                    //Netto posting
                                    double BelobRV = Convert.ToDouble((decimal)_SysKladde.Rows[i]["BelobVAL"]);
                                    // This is done in double and cast back to decimal, so results
                                    // such as 100/1.25 can carry binary fraction digits into
                                    // BelobRV and BelobVAL.
                                    double BelobRvNetto = BelobRV / 1.25;
                                    // VAT is computed from the net amount instead of as gross
                                    // minus net. With gross 125, net is 100 and VAT is 100 * 25 /
                                    // 100 = 25, which together give back 125 up to double
                                    // rounding.
                                    double BelobRvMoms = BelobRvNetto * 25 / 100;


                                    // The local amount is recomputed from BelobVAL and the rate
                                    // instead of being taken from the row's BelobRV. Example: net
                                    // 100 at Kurs 745 gives 745.
                                    _bogforingsPost.BelobRV = (decimal)BelobRvNetto * (decimal)_kurs;
                                    // BelobVAL carries the net amount in the row's currency, and
                                    // BelobRV carries it in local currency.
                                    _bogforingsPost.BelobVAL = (decimal)BelobRvNetto;
                                    // Example: VAT 25 at Kurs 745 gives MomsbelobRV 25 * 7.45 =
                                    // 186.25, and MomsbelobVAL stays 25.
                                    _bogforingsPost.MomsbelobRV = (decimal)BelobRvMoms * (decimal)_kurs;
                                    _bogforingsPost.MomsbelobVAL = (decimal)BelobRvMoms;

                                    _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                                    // Every line of the call is tied to the same TransAkt number,
                                    // so the net line and the VAT line of a row can be found
                                    // together.
                                    _bogforingsPost.TransAkt = _transAktNo;
                                    _bogforingsPost.MomsKode = _momsKode_new;
                                    _bogforingsPost.unique_guid = _unique_guid;
                                    _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                                    // An empty line_post_type is set explicitly on every posting,
                                    // so no value can carry over from a previous row.
                                    _bogforingsPost.line_post_type = "";
                                    // The net line goes out first. The same object is then reused
                                    // for the VAT line, so every field not changed below is
                                    // repeated on the VAT posting.
                                    Sys_Nettopost(_bogforingsPost);

                                    //Moms posting
                                    _bogforingsPost.BelobRV = (decimal)BelobRvMoms * (decimal)_kurs;
                                    // The VAT line carries the VAT itself as its main amount.
                                    // Example: gross 125 at Kurs 745 gives BelobRV 186.25 and
                                    // BelobVAL 25.
                                    _bogforingsPost.BelobVAL = (decimal)BelobRvMoms; ;
                                    // The VAT fields are cleared on the VAT line, so the VAT
                                    // appears only as its main amount there and not twice.
                                    _bogforingsPost.MomsbelobRV = 0.00M;
                                    _bogforingsPost.MomsbelobVAL = 0.00M;
                                    // Sys_UdgMomsPost receives the same object that was just
                                    // passed to Sys_Nettopost, now holding the VAT amounts.
                                    Sys_UdgMomsPost(_bogforingsPost);

                                    break;
                                case "I":
                                    _bogforingsPost.Company = GlobalVar.ActiveId;
                                    _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                                    _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                                    _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                                    _bogforingsPost.KontoNr = (string)_SysKladde.Rows[i]["DKontoNr"];
                                    _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                                    _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];

                                    _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];

                                    // Same per-100 division as in the U branch. Kurs 100 gives a
                                    // factor of 1, so local and currency amounts match.
                                    double _kurs_1 = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                                    _kurs_1 = _kurs_1 / 100;

                                    _bogforingsPost.PostType = transtype;
                                    _bogforingsPost.PosteringsListeNr = plist;
                                    _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];

                                    //Netto posting.
                                    double BelobRvInd = Convert.ToDouble((decimal)_SysKladde.Rows[i]["BelobVAL"]);
                                    // Same 25 % split as the U branch. Example: 250 gives net 200
                                    // and VAT 50.
                                    double BelobRvIndNetto = BelobRvInd / 1.25;
                                    double BelobRvMoms_ind = BelobRvIndNetto * 25 / 100;

                                    // Example: net 200 at Kurs 100 gives BelobRV 200 and BelobVAL
                                    // 200.
                                    _bogforingsPost.BelobRV = (decimal)BelobRvIndNetto * (decimal)_kurs_1;
                                    _bogforingsPost.BelobVAL = (decimal)BelobRvIndNetto;
                                    _bogforingsPost.MomsbelobRV = (decimal)BelobRvMoms_ind * (decimal)_kurs_1;
                                    _bogforingsPost.MomsbelobVAL = (decimal)BelobRvMoms_ind;

                                    _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                                    _bogforingsPost.TransAkt = _transAktNo;
                                    _bogforingsPost.MomsKode = _momsKode_new;

                                    _bogforingsPost.unique_guid = _unique_guid;
                                    _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                                    _bogforingsPost.line_post_type = "";
                                    Sys_Nettopost(_bogforingsPost);

                                    //Moms posting.
                                    _bogforingsPost.BelobRV = (decimal)BelobRvMoms_ind * (decimal)_kurs_1;
                                    _bogforingsPost.BelobVAL = (decimal)BelobRvMoms_ind; ;
                                    _bogforingsPost.MomsbelobRV = 0.00M;
                                    _bogforingsPost.MomsbelobVAL = 0.00M;
                                    // Assigns the same value already set for the net line.
                                    _bogforingsPost.MomsKode = _momsKode_new;
                                    Sys_IndgMomsPost(_bogforingsPost);
                                    break;
                                default:
                                    _bogforingsPost.Company = GlobalVar.ActiveId;
                                    _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                                    _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                                    _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                                    _bogforingsPost.KontoNr = (string)_SysKladde.Rows[i]["DKontoNr"];
                                    _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                                    _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];

                                    _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];
                                    // The currency code is compared to GlobalVar.ActiveStdValuta
                                    // with ordinary string equality, so case and spacing must
                                    // match exactly.
                                    string _valutaKode = (string)_SysKladde.Rows[i]["Valuta"];

                                    double _kurs_2 = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                                    _kurs_2 = _kurs_2 / 100;

                                    _bogforingsPost.PostType = transtype;
                                    _bogforingsPost.PosteringsListeNr = plist;
                                    _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];

                                    // Foreign-currency rows keep both amounts from the row as they
                                    // are.
                                    if (_valutaKode != GlobalVar.ActiveStdValuta)
                                    {
                                        // Example: a foreign row with BelobRV 745.60 and BelobVAL
                                        // 100 posts exactly those two values, without recomputing
                                        // them from Kurs.
                                        _bogforingsPost.BelobRV = (decimal)_SysKladde.Rows[i]["BelobRV"];
                                        _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobVAL"];

                                        _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"];
                                        _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsVAL"];
                                    }

                                    // Rows in the company's own currency post BelobRV in both
                                    // amount fields, so BelobVAL and MomsVAL on such rows are
                                    // never used here.
                                    if (_valutaKode == GlobalVar.ActiveStdValuta)
                                    {
                                        // Example: a row with BelobRV 500 in the company currency
                                        // posts 500 in both fields, whatever BelobVAL holds.
                                        _bogforingsPost.BelobRV = (decimal)_SysKladde.Rows[i]["BelobRV"];
                                        _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobRV"];

                                        _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"];
                                        _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsRV"];
                                    }
                                    // Dim was set earlier in this branch and is assigned again
                                    // with the same value.
                                    _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];
                                    _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                                    _bogforingsPost.TransAkt = _transAktNo;
                                    _bogforingsPost.MomsKode = _momsKode_new;
                                    _bogforingsPost.unique_guid = _unique_guid;
                                    _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                                    _bogforingsPost.line_post_type = "";
                                    // Only this one call is made for the default branch.
                                    Sys_Nettopost(_bogforingsPost); //Posteringslinie finance.

                                    break;
                            }

                            //Finance credit.
                            if ((string)_SysKladde.Rows[i]["MType"] == "Finans")
                            {
                                // The finance credit is checked only inside the Finans, Debitor
                                // and Kreditor debit blocks. A row whose DType matches none of
                                // them posts no MType Finans line.
                                _bogforingsPost.Company = GlobalVar.ActiveId;
                                _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                                _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                                _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                                // DataTable column lookup by name ignores case when only one
                                // column matches, so "Mkonto" and "MKonto" in this method reach
                                // the same column.
                                _bogforingsPost.KontoNr = (string)_SysKladde.Rows[i]["Mkonto"];
                                _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                                _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];

                                _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];

                                double _kurs = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                                _kurs = _kurs / 100;

                                _bogforingsPost.PostType = transtype;
                                _bogforingsPost.PosteringsListeNr = plist;
                                _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];


                                // The credit side negates all four amounts so that it offsets the
                                // debit. Example: BelobRV 1000 on the row becomes -1000 on the
                                // Mkonto line.
                                _bogforingsPost.BelobRV = (decimal)_SysKladde.Rows[i]["BelobRV"] * -1;
                                _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobVAL"] * -1;
                                _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"] * -1;
                                _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsVAL"] * -1;


                                _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];

                                _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                                _bogforingsPost.TransAkt = _transAktNo;
                                _bogforingsPost.MomsKode = _momsKode_new;

                                _bogforingsPost.unique_guid = _unique_guid;
                                _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                                _bogforingsPost.line_post_type = "";
                                // The credit line reuses the object from the debit line, with
                                // every field set again before the call.
                                Sys_Nettopost(_bogforingsPost);

                            }
                        }

                        //Debitor debit
                        if ((string)_SysKladde.Rows[i]["DType"] == "Debitor")
                        {
                            //hent kontoen på debitorkortet, den skal bruges som pos. kontonr.
                            string _errorKtoNr = db_finance_accounts_func.get_error_account(da);
                            // May come back empty. The difference posting below then depends on
                            // the error account alone.
                            string _roundingKtoNr = db_finance_accounts_func.get_rounding_account(da);
                            // ToString turns a DBNull cell into an empty string here instead of
                            // throwing. The lookup then runs with an empty customer number.
                            string _debNo = _SysKladde.Rows[i]["DKontoNr"].ToString();
                            // The ledger line is booked to this collective account. The customer
                            // number itself goes into the text and the customer entry.
                            string _samleKonto = GlobalFunctionsFunc.get_debitor_samle_konto(_debNo, da);
                            // A customer with no collective account is posted to the error account
                            // instead, so the line is not left without an account number.
                            if (String.IsNullOrEmpty(_samleKonto))
                                _samleKonto = _errorKtoNr;

                            //text
                            decimal val_airmount = 0;
                            // TryParse uses the current culture and leaves 0 when parsing fails.
                            // Such a row is then treated as non-negative and gets the
                            // positive-amount text.
                            decimal.TryParse(_SysKladde.Rows[i]["BelobVAL"].ToString(), out val_airmount);
                            // Example: a Returservice row gets "R-Nota" and a POS row gets
                            // "P-Salg" for either sign. Any other source gets "Faktura" when the
                            // amount is 0 or more and "Kreditnota" when it is below 0.
                            string _FakturaText = "Faktura";
                            // A negative amount changes only the default text, from "Faktura" to
                            // "Kreditnota". Returservice and POS sources get the same text for
                            // either sign.
                            if (val_airmount < 0)
                            {
                                switch (_createdFrom)
                                {
                                    case FakturaCreatedFrom.Returservice:
                                        _FakturaText = "R-Nota";
                                        break;
                                    case FakturaCreatedFrom.POS:
                                        _FakturaText = "P-Salg";
                                        break;
                                    default:
                                        _FakturaText = "Kreditnota";
                                        break;
                                }
                            }
                            else
                            {
                                switch (_createdFrom)
                                {
                                    case FakturaCreatedFrom.Returservice:
                                        _FakturaText = "R-Nota";
                                        break;
                                    case FakturaCreatedFrom.POS:
                                        _FakturaText = "P-Salg";
                                        break;
                                    default:
                                        _FakturaText = "Faktura";
                                        break;
                                }

                            }


                            // Unlike the Finans branch, the ledger line text is built here instead
                            // of being copied from the row's Tekst.
                            _bogforingsPost.Company = GlobalVar.ActiveId;
                            _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                            _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                            _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                            // The ledger account is the collective account or the error account,
                            // never the customer number itself.
                            _bogforingsPost.KontoNr = _samleKonto;

                            // An empty name shows the voucher number in the text. Otherwise the
                            // customer name is shown.
                            if (_debName == "")
                            {
                                // Example: customer 1001 on voucher 55 gives "Faktura (D:1001
                                // B:55)".
                                _bogforingsPost.Tekst = _FakturaText + " (D:" + _SysKladde.Rows[i]["DKontoNr"].ToString() + " B:" + _SysKladde.Rows[i]["BilagsNr"].ToString() + ")";
                            }
                            else if (_debName != "")
                            {
                                // A null _debName fails both equality tests against "" in the
                                // first check and so lands here, where it concatenates as empty
                                // and gives "N:)".
                                _bogforingsPost.Tekst = _FakturaText + " (D:" + _SysKladde.Rows[i]["DKontoNr"].ToString() + " N:" + _debName + ")";
                            }
                            // The customer ledger line keeps the row's currency and its per-100
                            // rate unchanged.
                            _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];
                            _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];

                            //Finkurs
                            string _valutaKode = (string)_SysKladde.Rows[i]["Valuta"];

                            decimal _do_kurs = 0.00M;
                            // An unparsable rate leaves _do_kurs at 0, so the recomputed local
                            // amount becomes 0. For a foreign row, the whole stored BelobRV then
                            // moves into the difference.
                            decimal.TryParse(_SysKladde.Rows[i]["Kurs"].ToString(), out _do_kurs);

                            // These three hold the currency amount, the recomputed local amount
                            // and the stored local amount, used in the rounding check below.
                            decimal _valutaConvert = 0.00M;
                            decimal _localconvert = 0.00M;
                            decimal _localvalutaconvert = 0.00M;

                            decimal.TryParse(_SysKladde.Rows[i]["BelobVAL"].ToString(), out _valutaConvert);
                            // The local amount is recomputed from the currency amount at Kurs/100
                            // and rounded to 2 decimals, half away from zero. Example: 100.00 at
                            // Kurs 745.555 gives 745.555, which rounds to 745.56.
                            _localconvert = Math.Round(_valutaConvert * (_do_kurs / 100), 2, MidpointRounding.AwayFromZero);
                            // Uses the same culture-dependent TryParse, so an unparsable BelobRV
                            // is compared as 0.
                            decimal.TryParse(_SysKladde.Rows[i]["BelobRV"].ToString(), out _localvalutaconvert);

                          

                            // Starts as the stored amount. It is replaced only for a foreign row
                            // whose recomputed amount differs, so rows in the company currency
                            // always post their BelobRV unchanged.
                            decimal _newOriginalLok = _localvalutaconvert;

                            // Remains 0 for own-currency rows and for foreign rows that already
                            // match, so the difference posting below is skipped for them.
                            decimal _diffAmount = 0.00M;


                            // Only foreign-currency rows are adjusted. When the recomputed amount
                            // differs from BelobRV, the customer line takes the recomputed amount.
                            // The difference (stored minus recomputed) is then posted separately.
                            // Example: 745.60 - 745.56 = 0.04.
                            if(_valutaKode!=GlobalVar.ActiveStdValuta)
                            {
                            if (_newOriginalLok != _localconvert)
                            {

                                // The sign follows the stored amount. Example: stored 745.50 and
                                // recomputed 745.56 give -0.06.
                                _diffAmount = _newOriginalLok - _localconvert;
                                // From here on the ledger line and the customer entry use the
                                // recomputed amount.
                                _newOriginalLok = _localconvert;
                            }
                            }

                            // Shared call parameters again, so the customer line matches the other
                            // postings of the call.
                            _bogforingsPost.PostType = transtype;
                            _bogforingsPost.PosteringsListeNr = plist;
                            _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];
                            // The customer ledger line and the customer entry below both use the
                            // adjusted local amount, so the two agree.
                            _bogforingsPost.BelobRV = _newOriginalLok;
                            // The currency amounts are not adjusted. Only the local amount is
                            // rounded and corrected.
                            _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobVAL"];
                            _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"];
                            _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsVAL"];


                            _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];
                            _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                            _bogforingsPost.TransAkt = _transAktNo;
                            _bogforingsPost.MomsKode = _momsKode_new;
                            _bogforingsPost.unique_guid = _unique_guid;
                            _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                            _bogforingsPost.line_post_type = "";
                            // The customer ledger line is posted before any difference line and
                            // before the customer entry.
                            Sys_Nettopost(_bogforingsPost); //Posteringslinie debitor.

                            //_diff bogføring.
                            if (_diffAmount != 0.00M)
                            {
                                if (_valutaKode != GlobalVar.ActiveStdValuta)
                                {
                                    // If both the rounding account and the error account are
                                    // empty, no difference line is written. The customer line then
                                    // keeps the recomputed amount with nothing posted for the
                                    // difference.
                                    if ((_roundingKtoNr != "") || (_errorKtoNr != ""))
                                    {
                                        // A separate object is created for each difference, so the
                                        // shared finance object keeps the customer line values for
                                        // the finance credit that follows.
                                        FinanceTransActions _bogforingsPost_diff = new FinanceTransActions();

                                        // The error account stands in when no rounding account is
                                        // set up.
                                        if (_roundingKtoNr == "")
                                            _roundingKtoNr = _errorKtoNr;

                                        if (_roundingKtoNr != "")
                                        {
                                            _bogforingsPost_diff.Company = GlobalVar.ActiveId;
                                            _bogforingsPost_diff.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                                            _bogforingsPost_diff.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                                            _bogforingsPost_diff.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                                            _bogforingsPost_diff.KontoNr = _roundingKtoNr;

                                            if (_debName == "")
                                            {
                                                // Example: customer 1001, voucher 55 gives
                                                // "Kursdiff.fak (D:1001 B:55)".
                                                _bogforingsPost_diff.Tekst = "Kursdiff.fak (D:" + _SysKladde.Rows[i]["DKontoNr"].ToString() + " B:" + _SysKladde.Rows[i]["BilagsNr"].ToString() + ")";
                                            }
                                            else if (_debName != "")
                                            {
                                                _bogforingsPost_diff.Tekst = "Kursdiff.fak (D:" + _SysKladde.Rows[i]["DKontoNr"].ToString() + " N:" + _debName + ")";
                                            }
                                            // The difference line keeps the row's currency and
                                            // rate even though only its local amount is non-zero.
                                            _bogforingsPost_diff.Valuta = (string)_SysKladde.Rows[i]["Valuta"];
                                            _bogforingsPost_diff.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];

                                            _bogforingsPost_diff.PostType = transtype;
                                            _bogforingsPost_diff.PosteringsListeNr = plist;
                                            _bogforingsPost_diff.Dim = (string)_SysKladde.Rows[i]["Dim"];
                                            // Only the local amount is carried. The currency
                                            // amount is 0, because the difference exists only
                                            // after conversion.
                                            _bogforingsPost_diff.BelobRV = _diffAmount;
                                            _bogforingsPost_diff.BelobVAL = 0.00M;
                                            _bogforingsPost_diff.MomsbelobRV = 0.00M;
                                            _bogforingsPost_diff.MomsbelobVAL = 0.00M;


                                            _bogforingsPost_diff.Dim = (string)_SysKladde.Rows[i]["Dim"];
                                            _bogforingsPost_diff.EksterntBilagsNr = _eksternBilagNo;
                                            _bogforingsPost_diff.TransAkt = _transAktNo;
                                            _bogforingsPost_diff.MomsKode = _momsKode_new;
                                            _bogforingsPost_diff.unique_guid = _unique_guid;
                                            _bogforingsPost_diff.AppUsers_id = GlobalVar._CurrentUserId;
                                            _bogforingsPost_diff.line_post_type = "";
                                            // This line is posted under the same TransAkt and guid
                                            // as the customer line it corrects.
                                            Sys_Nettopost(_bogforingsPost_diff); //Posteringslinie Valuta Diff. debitor.
                                        }
                                    }
                                }

                            }

                            //Debitorpost samleonto - system table.
                            _bogforingsDebPost.company = GlobalVar.ActiveId;
                            // Every field of the shared customer entry is overwritten before
                            // posting, because it may still hold the previous row's data.
                            _bogforingsDebPost.dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                            // Every customer and supplier entry in one call gets the same due
                            // date, whatever the row dates are.
                            _bogforingsDebPost.forfaldsdato = forfaldsdato;
                            _bogforingsDebPost.bilagsnr = (int)_SysKladde.Rows[i]["BilagsNr"];
                            _bogforingsDebPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                            // The entry is booked on the customer number, while the ledger line
                            // above was booked on the collective account.
                            _bogforingsDebPost.kontonr = (string)_SysKladde.Rows[i]["DKontoNr"];
                            // The entry keeps the row's own Tekst and not the "Faktura" or
                            // "Kreditnota" text built for the ledger line.
                            _bogforingsDebPost.tekst = (string)_SysKladde.Rows[i]["Tekst"];
                            _bogforingsDebPost.valuta = (string)_SysKladde.Rows[i]["Valuta"];
                            _bogforingsDebPost.kurs = (decimal)_SysKladde.Rows[i]["Kurs"];
                            _bogforingsDebPost.dim = (string)_SysKladde.Rows[i]["Dim"];
                            // This uses the same adjusted local amount as the ledger line.
                            // Example: stored 745.60 and recomputed 745.56 put 745.56 here.
                            _bogforingsDebPost.belobrv = _newOriginalLok;
                            _bogforingsDebPost.belobval = (decimal)_SysKladde.Rows[i]["BelobVAL"];
                            _bogforingsDebPost.momsbelobrv = (decimal)_SysKladde.Rows[i]["MomsRV"];
                            _bogforingsDebPost.momsbelobval = (decimal)_SysKladde.Rows[i]["MomsVAL"];
                            // transtype fills bilagstype on the entry as well as PostType on the
                            // ledger lines.
                            _bogforingsDebPost.bilagstype = transtype;
                            // A new entry starts open and unmatched.
                            _bogforingsDebPost.udligningsid = 0;
                            _bogforingsDebPost.closed = false;
                            _bogforingsDebPost.TransAkt = _transAktNo;
                            _bogforingsDebPost.MomsKode = _momsKode_new;
                            _bogforingsDebPost.unique_guid = _unique_guid;
                            _bogforingsDebPost.AppUsers_id = GlobalVar._CurrentUserId;
                            // The customer entry is posted after the customer ledger line and any
                            // difference line for the same row.
                            Sys_DebNettopost(_bogforingsDebPost);

                           

                            //Finance credit.
                            if ((string)_SysKladde.Rows[i]["MType"] == "Finans")
                            {
                                // The finance credit after a customer debit books the row's stored
                                // amounts on Mkonto, negated.
                                _bogforingsPost.Company = GlobalVar.ActiveId;
                                _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                                _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                                _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                                _bogforingsPost.KontoNr = (string)_SysKladde.Rows[i]["Mkonto"];
                                _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                                _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];
                                _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];



                                double _kurs1 = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                                _kurs1 = _kurs1 / 100;

                                _bogforingsPost.PostType = transtype;
                                _bogforingsPost.PosteringsListeNr = plist;
                                _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];

                                // The credit uses the stored BelobRV, not the adjusted one.
                                // Example: stored 745.60 gives -745.60 against the customer line
                                // of 745.56 and the difference of 0.04, which sum to 0.
                                _bogforingsPost.BelobRV = (decimal)_SysKladde.Rows[i]["BelobRV"] * -1;
                                _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobVAL"] * -1;
                                _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"] * -1;
                                _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsVAL"] * -1;


                                _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];
                                _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                                _bogforingsPost.TransAkt = _transAktNo;
                                _bogforingsPost.MomsKode = _momsKode_new;
                                _bogforingsPost.unique_guid = _unique_guid;
                                _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                                _bogforingsPost.line_post_type = "";
                                Sys_Nettopost(_bogforingsPost);
                            }

                        }

                        //Debitor credit.
                        if ((string)_SysKladde.Rows[i]["MType"] == "Debitor")
                        {
                            //find debitorens smlekonto.
                            DBFaste _dbFaste = new DBFaste();
                            // On the credit side, the customer's collective account is looked up
                            // through DBFaste, not through the adapter used on the debit side. No
                            // error-account fallback applies here.
                            string _savefindSamleKonto = _dbFaste.GetDebSamleKonto((string)_SysKladde.Rows[i]["MKonto"]);
                            string _fundIndRundKonto = _dbFaste.GetAfrundingsKonto();

                            // The customer credit ledger line is booked on the collective account
                            // found above for MKonto.
                            _bogforingsPost.Company = GlobalVar.ActiveId;
                            _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                            _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                            _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                            // An empty lookup result is posted as it is, because no fallback
                            // replaces it on this side.
                            _bogforingsPost.KontoNr = _savefindSamleKonto;

                            _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                            _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];

                            _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];

                            double _kurs = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                            _kurs = _kurs / 100;

                            _bogforingsPost.PostType = transtype;
                            _bogforingsPost.PosteringsListeNr = plist;
                            _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];

                            // The customer credit is booked with the row amounts negated and no
                            // conversion or rounding check.
                            _bogforingsPost.BelobRV = (decimal)_SysKladde.Rows[i]["BelobRV"] * -1;
                            _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobVAL"] * -1;
                            _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"] * -1;
                            _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsVAL"] * -1;

                            _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];
                            _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                            _bogforingsPost.TransAkt = _transAktNo;
                            _bogforingsPost.MomsKode = _momsKode_new;
                            _bogforingsPost.unique_guid = _unique_guid;
                            _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                            _bogforingsPost.line_post_type = "";
                            // The customer credit ledger line comes before the matching customer
                            // entry.
                            Sys_Nettopost(_bogforingsPost);

                            //Debitorpost Kontoenhed
                            _bogforingsDebPost.company = GlobalVar.ActiveId;
                            _bogforingsDebPost.dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                            _bogforingsDebPost.forfaldsdato = forfaldsdato;
                            _bogforingsDebPost.bilagsnr = (int)_SysKladde.Rows[i]["BilagsNr"];
                            _bogforingsDebPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                            // The entry is booked on the customer number from the credit column,
                            // with negated amounts.
                            _bogforingsDebPost.kontonr = (string)_SysKladde.Rows[i]["Mkonto"];
                            _bogforingsDebPost.tekst = (string)_SysKladde.Rows[i]["Tekst"];
                            _bogforingsDebPost.valuta = (string)_SysKladde.Rows[i]["Valuta"];
                            _bogforingsDebPost.kurs = (decimal)_SysKladde.Rows[i]["Kurs"];
                            _bogforingsDebPost.dim = (string)_SysKladde.Rows[i]["Dim"];
                            // Example: BelobRV 200 on the row gives an entry of -200.
                            _bogforingsDebPost.belobrv = (decimal)_SysKladde.Rows[i]["BelobRV"] * -1;
                            _bogforingsDebPost.belobval = (decimal)_SysKladde.Rows[i]["BelobVAL"] * -1;
                            _bogforingsDebPost.momsbelobrv = (decimal)_SysKladde.Rows[i]["MomsRV"] * -1;
                            _bogforingsDebPost.momsbelobval = (decimal)_SysKladde.Rows[i]["MomsVAL"] * -1;
                            _bogforingsDebPost.bilagstype = transtype;
                            _bogforingsDebPost.udligningsid = 0;
                            _bogforingsDebPost.closed = false;
                            _bogforingsDebPost.TransAkt = _transAktNo;
                            _bogforingsDebPost.MomsKode = _momsKode_new;
                            _bogforingsDebPost.unique_guid = _unique_guid;
                            _bogforingsDebPost.AppUsers_id = GlobalVar._CurrentUserId;
                            // Debit and credit customer entries both go through Sys_DebNettopost.
                            // Only the signs and the account column differ.
                            Sys_DebNettopost(_bogforingsDebPost);

                        }

                        //Kreditor debit
                        if ((string)_SysKladde.Rows[i]["DType"] == "Kreditor")
                        {
                            //hent kontoen på kreditorkortet, den skal bruges som pos. kontonr.
                            DBFaste _dbFaste = new DBFaste();
                            // For a supplier debit, the amounts go to the supplier's collective
                            // account with the row's own signs.
                            string _savefindSamleKonto = _dbFaste.GetKreSamleKonto((string)_SysKladde.Rows[i]["DKontoNr"]);

                            // The supplier debit fills the shared finance object the same way as
                            // the other debit blocks.
                            _bogforingsPost.Company = GlobalVar.ActiveId;
                            _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                            _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                            _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                            // The supplier ledger line is booked on the collective account and not
                            // on the supplier number.
                            _bogforingsPost.KontoNr = _savefindSamleKonto;
                            _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                            _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];
                            _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];

                            double _kurs = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                            _kurs = _kurs / 100;


                            _bogforingsPost.PostType = transtype;
                            _bogforingsPost.PosteringsListeNr = plist;
                            _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];


                            // No rate recomputation or rounding check is done for suppliers. The
                            // stored local amount is posted as it is.
                            _bogforingsPost.BelobRV = (decimal)_SysKladde.Rows[i]["BelobRV"];
                            _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobVAL"];
                            _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"];
                            _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsVAL"];
                            _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];
                            _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                            _bogforingsPost.TransAkt = _transAktNo;
                            _bogforingsPost.MomsKode = _momsKode_new;
                            _bogforingsPost.unique_guid = _unique_guid;
                            _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                            _bogforingsPost.line_post_type = "";
                            // The supplier ledger line is posted first, and the supplier entry
                            // follows.
                            Sys_Nettopost(_bogforingsPost);


                            //Kreditorpost.
                            _bogforingsKrePost.company = GlobalVar.ActiveId;
                            // All fields of the shared supplier entry are set again for this row.
                            _bogforingsKrePost.dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                            // Uses the same caller-given due date as the customer entries.
                            _bogforingsKrePost.forfaldsdato = forfaldsdato;
                            _bogforingsKrePost.bilagsnr = (int)_SysKladde.Rows[i]["BilagsNr"];
                            _bogforingsKrePost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                            // The supplier entry is booked on the supplier number from DKontoNr.
                            _bogforingsKrePost.kontonr = (string)_SysKladde.Rows[i]["DKontoNr"];
                            _bogforingsKrePost.tekst = (string)_SysKladde.Rows[i]["Tekst"];
                            _bogforingsKrePost.valuta = (string)_SysKladde.Rows[i]["Valuta"];
                            _bogforingsKrePost.kurs = (decimal)_SysKladde.Rows[i]["Kurs"];
                            _bogforingsKrePost.dim = (string)_SysKladde.Rows[i]["Dim"];
                            // Amounts keep the row's sign on the debit side, matching the ledger
                            // line above.
                            _bogforingsKrePost.belobrv = (decimal)_SysKladde.Rows[i]["BelobRV"];
                            _bogforingsKrePost.belobval = (decimal)_SysKladde.Rows[i]["BelobVAL"];
                            _bogforingsKrePost.momsbelobrv = (decimal)_SysKladde.Rows[i]["MomsRV"];
                            _bogforingsKrePost.momsbelobval = (decimal)_SysKladde.Rows[i]["MomsVAL"];
                            _bogforingsKrePost.bilagstype = transtype;
                            _bogforingsKrePost.udligningsid = 0;
                            // The external voucher number is also stored as the supplier's voucher
                            // number, so it can be matched against the supplier invoice.
                            _bogforingsKrePost.krebilagsnr = _eksternBilagNo;
                            _bogforingsKrePost.closed = false;
                            _bogforingsKrePost.TransAkt = _transAktNo;
                            _bogforingsKrePost.MomsKode = _momsKode_new;

                            _bogforingsKrePost.unique_guid = _unique_guid;
                            _bogforingsKrePost.AppUsers_id = GlobalVar._CurrentUserId;
                            // The supplier entry is posted before any finance credit for the same
                            // row.
                            Sys_KreditorNettopost(_bogforingsKrePost);


                            //Finance credit.
                            if ((string)_SysKladde.Rows[i]["MType"] == "Finans")
                            {
                                // The finance credit after a supplier debit negates the row's
                                // stored amounts on Mkonto.
                                _bogforingsPost.Company = GlobalVar.ActiveId;
                                _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                                _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                                _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                                _bogforingsPost.KontoNr = (string)_SysKladde.Rows[i]["Mkonto"];
                                _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                                _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];
                                _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];


                                //bogføring af finans er ikke valuta, derfor er kursen der den er, endog er den uden moms,
                                //da den indtastningslinie er bestemmende for momsbeløb.

                                double _kurs1 = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                                _kurs1 = _kurs1 / 100;


                                _bogforingsPost.PostType = transtype;
                                _bogforingsPost.PosteringsListeNr = plist;
                                _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];

                                // Example: BelobRV 300 on the row gives -300 here, offsetting the
                                // +300 supplier line.
                                _bogforingsPost.BelobRV = (decimal)_SysKladde.Rows[i]["BelobRV"] * -1;
                                _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobVAL"] * -1;
                                _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"] * -1;
                                _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsVAL"] * -1;
                                _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];
                                _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                                _bogforingsPost.TransAkt = _transAktNo;
                                _bogforingsPost.MomsKode = _momsKode_new;
                                _bogforingsPost.unique_guid = _unique_guid;
                                _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                                _bogforingsPost.line_post_type = "";
                                // This is the last posting for a row with DType Kreditor and MType
                                // Finans.
                                Sys_Nettopost(_bogforingsPost);

                            }

                        }

                        //Kreditor credit.
                        if ((string)_SysKladde.Rows[i]["MType"] == "Kreditor")
                        {
                            //find kreditorens smlekonto.
                            DBFaste _dbFaste = new DBFaste();
                            // The supplier's collective account is looked up from the credit
                            // account column.
                            string _savefindSamleKonto = _dbFaste.GetKreSamleKonto((string)_SysKladde.Rows[i]["MKonto"]);

                            _bogforingsPost.Company = GlobalVar.ActiveId;
                            _bogforingsPost.Dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                            _bogforingsPost.BilagsNr = (int)_SysKladde.Rows[i]["BilagsNr"];
                            _bogforingsPost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                            // The ledger line uses the collective account, and the supplier entry
                            // below uses the supplier number.
                            _bogforingsPost.KontoNr = _savefindSamleKonto;
                            _bogforingsPost.Tekst = (string)_SysKladde.Rows[i]["Tekst"];
                            _bogforingsPost.Valuta = (string)_SysKladde.Rows[i]["Valuta"];
                            _bogforingsPost.Kurs = (decimal)_SysKladde.Rows[i]["Kurs"];


                            //bogføring af finans er ikke valuta, derfor er kursen der den er, endog er den uden moms,
                            //da den indtastningslinie er bestemmende for momsbeløb.

                            double _kurs = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                            _kurs = _kurs / 100;


                            _bogforingsPost.PostType = transtype;
                            _bogforingsPost.PosteringsListeNr = plist;
                            _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];

                            // All four amounts are negated on the supplier credit, with no rate
                            // recomputation.
                            _bogforingsPost.BelobRV = (decimal)_SysKladde.Rows[i]["BelobRV"] * -1;
                            _bogforingsPost.BelobVAL = (decimal)_SysKladde.Rows[i]["BelobVAL"] * -1;
                            _bogforingsPost.MomsbelobRV = (decimal)_SysKladde.Rows[i]["MomsRV"] * -1;
                            _bogforingsPost.MomsbelobVAL = (decimal)_SysKladde.Rows[i]["MomsVAL"] * -1;

                            _bogforingsPost.Dim = (string)_SysKladde.Rows[i]["Dim"];
                            _bogforingsPost.EksterntBilagsNr = _eksternBilagNo;
                            _bogforingsPost.TransAkt = _transAktNo;
                            _bogforingsPost.MomsKode = _momsKode_new;

                            _bogforingsPost.unique_guid = _unique_guid;
                            _bogforingsPost.AppUsers_id = GlobalVar._CurrentUserId;
                            _bogforingsPost.line_post_type = "";
                            // The supplier credit ledger line is posted before the supplier entry.
                            Sys_Nettopost(_bogforingsPost);

                            //Kreditorpost Kontoenhed

                            double _kurs2 = Convert.ToDouble((decimal)_SysKladde.Rows[i]["Kurs"]);
                            _kurs2 = _kurs2 / 100;

                            _bogforingsKrePost.company = GlobalVar.ActiveId;
                            _bogforingsKrePost.dato = (DateTime)_SysKladde.Rows[i]["Dato"];
                            _bogforingsKrePost.forfaldsdato = forfaldsdato;
                            _bogforingsKrePost.bilagsnr = (int)_SysKladde.Rows[i]["BilagsNr"];
                            _bogforingsKrePost.doc_type = (int)_SysKladde.Rows[i]["doc_type"];
                            // The entry is booked on the supplier number from Mkonto.
                            _bogforingsKrePost.kontonr = (string)_SysKladde.Rows[i]["Mkonto"];
                            _bogforingsKrePost.tekst = (string)_SysKladde.Rows[i]["Tekst"];
                            _bogforingsKrePost.valuta = (string)_SysKladde.Rows[i]["Valuta"];
                            _bogforingsKrePost.kurs = (decimal)_SysKladde.Rows[i]["Kurs"];
                            _bogforingsKrePost.dim = (string)_SysKladde.Rows[i]["Dim"];
                            // Example: BelobRV 400 on the row gives an entry of -400.
                            _bogforingsKrePost.belobrv = (decimal)_SysKladde.Rows[i]["BelobRV"] * -1;
                            _bogforingsKrePost.belobval = (decimal)_SysKladde.Rows[i]["BelobVAL"] * -1;
                            _bogforingsKrePost.momsbelobrv = (decimal)_SysKladde.Rows[i]["MomsRV"] * -1;
                            _bogforingsKrePost.momsbelobval = (decimal)_SysKladde.Rows[i]["MomsVAL"] * -1;
                            _bogforingsKrePost.bilagstype = transtype;
                            _bogforingsKrePost.udligningsid = 0;
                            _bogforingsKrePost.closed = false;
                            // The external voucher number is also stored on credit entries, just
                            // as on debit entries.
                            _bogforingsKrePost.krebilagsnr = _eksternBilagNo;
                            _bogforingsKrePost.TransAkt = _transAktNo;
                            _bogforingsKrePost.MomsKode = _momsKode_new;
                            _bogforingsKrePost.unique_guid = _unique_guid;
                            _bogforingsKrePost.AppUsers_id = GlobalVar._CurrentUserId;
                            // This is the last posting for a Kreditor credit row. The loop then
                            // moves to the next row.
                            Sys_KreditorNettopost(_bogforingsKrePost);
                        }

                    }
                    // Reached only when every row has gone through without an exception.
                    _bogf_sucess = true;
                }
                catch (Exception ex)
                {
                    // The timestamp is made into a plain token by turning "/" and spaces into "_"
                    // and removing ":". The exception is not rethrown, so the caller sees only the
                    // false result.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookingFuncs.cs BogførSystemKladdeSales (#BogførSystemKladdeSales)", ex, "");
                    // Postings made before the failure stay in place, since nothing here reverses
                    // them.
                    _bogf_sucess = false;
                }
            }
            else
            {
                // This is the unbalanced path. No TransAkt is taken and no row is posted.
                _bogf_sucess = false;
            }

            // The caller receives the result together with the TransAkt number and guid set
            // through the out parameters.
            return _bogf_sucess;

        }
    }
}
