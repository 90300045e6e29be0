/*
 * Posts the rows returned by db_system_kladde_func.GetSysKladdeSales into finance, debitor,
 * kreditor and member postings, but only after SysKladdeInBlanceSales confirms the rows are in
 * balance. A single method walks the rows in order. For each row it runs the block matching the
 * row's DType, which posts the row's own amounts, and then the block matching its MType, which
 * posts the same amounts negated, so one row can feed several posting calls. Four posting objects
 * are created once and refilled before each call, and every posting of one run carries the same
 * TransAkt number, Guid, transtype and plist. An optional wait form shows progress and is closed
 * both after a full run and after an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ToolLib;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using SplashScreen;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true only when the balance check passes and every row is posted without an
        /// exception. It returns false when the check fails, in which case nothing is posted and no
        /// wait form appears, and also when any row throws. _transAktNo stays 0 unless the try
        /// block gets a number from Get_Next_TransAkt, while _unique_guid is always a fresh Guid,
        /// even when the result is false. forfaldsdato goes only to debitor and kreditor ledger
        /// posts, _eksternBilagNo to every finance post and to krebilagsnr on kreditor posts, and
        /// _bogf_bilagsNr only into the wait-form text.
        /// </summary>
        public bool BogførSystemKladdeSales(string transtype, DateTime forfaldsdato, int plist,
                                            out long _transAktNo, out Guid _unique_guid, bool with_moms,
                                            string _eksternBilagNo, int _bogf_bilagsNr, FakturaCreatedFrom _createdFrom,
                                            bool show_loader, string _debName, SqlDataAdapter da)
        {
            bool _isSucces = false;
            _transAktNo = 0;
            // The Guid is created before the balance check, so the caller gets one even when
            // nothing is posted, and every posting object of the run is stamped with this same
            // value.
            _unique_guid = Guid.NewGuid();
            decimal _tmpDec = 0.00M;
            Int32 _moms_kode = -1;
            // _moms_intkode is the MomsKode that every finance, debitor and kreditor posting of
            // this run receives: null when with_moms is false, 0 when it is true.
            int? _moms_intkode = null;

            // with_moms only decides whether MomsKode is 0 or null on the postings. It does not
            // turn the moms split on or off; the MomsKode column chooses that split row by row.
            if (with_moms)
            {
                _moms_intkode = 0;
                _moms_kode = 0;
            }

            // This check gates the whole run. When SysKladdeInBlanceSales reports false, the
            // method returns false without fetching a transaction number, opening the wait form or
            // reading the rows.
            if (db_system_kladde_func.SysKladdeInBlanceSales(da))
            {
                // The form is kept in the class's _runWaitForm field. The same show_loader flag
                // guards every later settext1, CloseWaitForm and Dispose call, so passing false
                // keeps the method free of any wait-form calls.
                if (show_loader)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName,
                            "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);
                    _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr.ToString() + ")............", 10);
                }
                // These four objects are created once per run and reused for every row and every
                // posting call. Each block overwrites the properties it needs before it posts, so
                // a property a block does not set keeps the value from the previous call. These
                // lines and the table read below run outside the try, so an exception from them
                // reaches the caller rather than the catch block.
                FinanceTransActions FinActions = new FinanceTransActions();
                DebitorPost DebitorActions = new DebitorPost();
                KreditorPost KreditorActions = new KreditorPost();
                Medpost MedlemActions = new Medpost();
                // The rows are read once into a DataTable and walked by index, and the loop never
                // writes back to the table. Columns are read with direct casts such as (string)
                // and (decimal). A DBNull or a value of another type in a used column therefore
                // throws InvalidCastException inside the loop, which sends the whole run to the
                // catch block.
                DataTable _dt = db_system_kladde_func.GetSysKladdeSales(da);

                try
                {
                    // One TransAkt number is fetched per run, not per row, and is written to every
                    // finance, debitor and kreditor posting. It is assigned to the out parameter
                    // at once, so the caller still sees it when a later row throws.
                    _transAktNo = GlobalFunctions.Get_Next_TransAkt();
                    // Each row can pass through several independent if blocks. First comes the one
                    // for its DType (Finans, Debitor, Medlem or Kreditor), then the one for its
                    // MType (Debitor, Medlem or Kreditor). An MType of Finans is handled only
                    // inside each DType block, as a negated posting to Mkonto. A row whose DType
                    // and MType match none of these strings produces no posting and raises no
                    // error.
                    for (int i = 0; i < _dt.Rows.Count; i++)
                    {
                        // The counter i is zero-based, so with 3 rows the progress texts read 0/3,
                        // 1/3 and 2/3, and the last row never shows 3/3.
                        if (show_loader)
                            _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr.ToString() + ") [ Behandler data " + i.ToString() + "/" + _dt.Rows.Count + "]..", 10);

                        // The Finans side posts to the row's own DKontoNr. How its amounts are
                        // built depends on the MomsKode branch chosen below.
                        if ((string)_dt.Rows[i]["DType"] == "Finans")
                        {
                            // Only the first character of the trimmed MomsKode picks the branch,
                            // so a code such as U25 is treated as U, and the comparison is
                            // case-sensitive, so a lower-case u goes to the default branch.
                            // DBNull.ToString() gives an empty string, so an empty, blank or null
                            // code also lands in the default branch.
                            string _momsCode = _dt.Rows[i]["MomsKode"].ToString().Trim();

                            if (_momsCode.Length > 0)
                                _momsCode = _momsCode.Substring(0, 1);

                            // Every branch sets all the FinActions fields its posting needs, so
                            // values left by a different branch on an earlier row do not carry
                            // into this row's net posting.
                            switch (_momsCode)
                            {
                                //Udgående salg moms sat til 25 %--------------
                                case "U":
                                    FinActions.Company = GlobalVar.ActiveId;
                                    FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                    FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                                    FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                                    FinActions.KontoNr = (string)_dt.Rows[i]["DKontoNr"];
                                    FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                                    FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                                    FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                                    // The multiplier is Kurs / 100, so a Kurs of 745.00 gives a
                                    // factor of 7.45 for turning currency amounts into reporting
                                    // amounts.
                                    System.Double _kurs_dbl = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["Kurs"]);
                                    _kurs_dbl = _kurs_dbl / 100;

                                    FinActions.PostType = transtype;
                                    FinActions.PosteringsListeNr = plist;
                                    FinActions.Dim = (string)_dt.Rows[i]["Dim"];

                                    // The currency amount is split into a part equal to BelobVAL /
                                    // 1.25 and a part equal to 25 % of that part, so the two parts
                                    // add back up to BelobVAL. For example, BelobVAL 125.00 gives
                                    // _brutto 100 and _moms 25. The arithmetic runs in double with
                                    // no rounding, so amounts that do not divide evenly keep the
                                    // extra digits of the double result when cast back to decimal.
                                    System.Double _beloeb = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["BelobVAL"]);
                                    System.Double _brutto = _beloeb / 1.25;
                                    System.Double _moms = (_brutto * 25) / 100;

                                    // Here the reporting amounts come from the split times the
                                    // factor, not from the row's BelobRV or MomsRV columns.
                                    // Continuing the example with Kurs 745.00, BelobRV = 100 ×
                                    // 7.45 = 745.00 and MomsbelobRV = 25 × 7.45 = 186.25.
                                    FinActions.BelobRV = (decimal)_brutto * (decimal)_kurs_dbl;
                                    FinActions.BelobVAL = (decimal)_brutto;
                                    FinActions.MomsbelobRV = (decimal)_moms * (decimal)_kurs_dbl;
                                    FinActions.MomsbelobVAL = (decimal)_moms;
                                    FinActions.EksterntBilagsNr = _eksternBilagNo;
                                    FinActions.TransAkt = _transAktNo;
                                    FinActions.MomsKode = _moms_intkode;
                                    FinActions.unique_guid = _unique_guid;
                                    FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                                    FinActions.line_post_type = "";

                                    // The first call posts the net part with its moms part
                                    // attached. FinActions is then changed in place for the second
                                    // call, so this call has to run before the amounts below are
                                    // overwritten.
                                    Sys_Nettopost(FinActions);

                                    // For the second posting the moms part becomes the main amount
                                    // and the moms fields are cleared. In the example this posting
                                    // carries BelobVAL 25 and BelobRV 186.25 with zero moms, while
                                    // KontoNr, Tekst and the other fields stay as they were set
                                    // for the net posting.
                                    FinActions.BelobRV = (decimal)_moms * (decimal)_kurs_dbl;
                                    FinActions.BelobVAL = (decimal)_moms;
                                    FinActions.MomsbelobRV = 0;
                                    FinActions.MomsbelobVAL = 0;
                                    // Sys_UdgMomsPost receives the moms amount here. The "I"
                                    // branch below builds the same split and differs only in
                                    // calling Sys_IndgMomsPost instead.
                                    Sys_UdgMomsPost(FinActions);
                                    break;
                                //Indgående moms---------
                                case "I":
                                    FinActions.Company = GlobalVar.ActiveId;
                                    FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                    FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                                    FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                                    FinActions.KontoNr = (string)_dt.Rows[i]["DKontoNr"];
                                    FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                                    FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                                    FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                                    // This is the same factor as in the "U" branch: Kurs / 100.
                                    System.Double _kurs_dbl2 = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["Kurs"]);
                                    _kurs_dbl2 = _kurs_dbl2 / 100;

                                    FinActions.PostType = transtype;
                                    FinActions.PosteringsListeNr = plist;
                                    FinActions.Dim = (string)_dt.Rows[i]["Dim"];

                                    System.Double _beloeb2 = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["BelobVAL"]);
                                    System.Double _brutto2 = _beloeb2 / 1.25;
                                    System.Double _moms2 = (_brutto2 * 25) / 100;

                                    FinActions.BelobRV = (decimal)_brutto2 * (decimal)_kurs_dbl2;
                                    FinActions.BelobVAL = (decimal)_brutto2;
                                    FinActions.MomsbelobRV = (decimal)_moms2 * (decimal)_kurs_dbl2;
                                    FinActions.MomsbelobVAL = (decimal)_moms2;
                                    FinActions.EksterntBilagsNr = _eksternBilagNo;
                                    FinActions.TransAkt = _transAktNo;
                                    FinActions.MomsKode = _moms_intkode;
                                    FinActions.unique_guid = _unique_guid;
                                    FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                                    FinActions.line_post_type = "";

                                    // As in the "U" branch, this net posting must come before the
                                    // amounts are overwritten for the moms posting, because both
                                    // postings share FinActions.
                                    Sys_Nettopost(FinActions);

                                    FinActions.BelobRV = (decimal)_moms2 * (decimal)_kurs_dbl2;
                                    FinActions.BelobVAL = (decimal)_moms2;
                                    FinActions.MomsbelobRV = 0;
                                    FinActions.MomsbelobVAL = 0;

                                    // The moms posting for the "I" branch carries the same amounts
                                    // as in the "U" branch, with zero moms fields, and only the
                                    // posting method differs.
                                    Sys_IndgMomsPost(FinActions);

                                    break;
                                // Every other MomsKode, including an empty one, posts the row's
                                // stored amounts in a single call, with no split and no separate
                                // moms posting.
                                default:
                                    FinActions.Company = GlobalVar.ActiveId;
                                    FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                    FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                                    FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                                    FinActions.KontoNr = (string)_dt.Rows[i]["DKontoNr"];
                                    FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                                    FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                                    FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                                    string _valuta = (string)_dt.Rows[i]["Valuta"];
                                    System.Double _kurs_dbl3 = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["Kurs"]);
                                    _kurs_dbl3 = _kurs_dbl3 / 100;

                                    FinActions.PostType = transtype;
                                    FinActions.PosteringsListeNr = plist;
                                    FinActions.Dim = (string)_dt.Rows[i]["Dim"];

                                    // For a currency other than GlobalVar.ActiveStdValuta, the
                                    // currency and reporting columns are taken as stored. The two
                                    // ifs are exact opposites, so exactly one of them runs.
                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"];
                                        FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"];
                                        FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"];
                                        FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"];
                                    }

                                    // When the row's Valuta equals GlobalVar.ActiveStdValuta, the
                                    // currency fields are filled from the reporting columns as
                                    // well. BelobVAL then equals BelobRV and MomsbelobVAL equals
                                    // MomsbelobRV, whatever the row's BelobVAL and MomsVAL columns
                                    // hold.
                                    if (_valuta == GlobalVar.ActiveStdValuta)
                                    {
                                        FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"];
                                        FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobRV"];
                                        FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"];
                                        FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsRV"];
                                    }


                                    FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                    FinActions.EksterntBilagsNr = _eksternBilagNo;
                                    FinActions.TransAkt = _transAktNo; ;
                                    FinActions.MomsKode = _moms_intkode;
                                    FinActions.unique_guid = _unique_guid;
                                    FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                                    FinActions.line_post_type = "";
                                    // The default branch ends with this single posting, and
                                    // neither Sys_UdgMomsPost nor Sys_IndgMomsPost is called, even
                                    // when MomsRV is non-zero.
                                    Sys_Nettopost(FinActions);

                                    break;
                            }

                            // This is the counter side for a Finans row whose MType is also
                            // Finans: the row's amounts are posted negated to Mkonto. It reads the
                            // stored BelobRV, BelobVAL, MomsRV and MomsVAL columns, not the values
                            // computed in the "U" or "I" branch.
                            if ((string)_dt.Rows[i]["MType"] == "Finans")
                            {
                                FinActions.Company = GlobalVar.ActiveId;
                                FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                                FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                                FinActions.KontoNr = (string)_dt.Rows[i]["Mkonto"];
                                FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                                FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                                FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                                System.Double _kurs_dbl = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["Kurs"]);
                                _kurs_dbl = _kurs_dbl / 100;

                                FinActions.PostType = transtype;
                                FinActions.PosteringsListeNr = plist;
                                FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                // Multiplying by -1 flips the sign, so a row with BelobRV 745.00
                                // posts -745.00 here against +745.00 on the DKontoNr side in the
                                // default branch.
                                FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                                FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                                FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                                FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                                FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                FinActions.EksterntBilagsNr = _eksternBilagNo;
                                FinActions.TransAkt = _transAktNo; ;
                                FinActions.MomsKode = _moms_intkode;
                                FinActions.unique_guid = _unique_guid;
                                FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                                FinActions.line_post_type = "";
                                Sys_Nettopost(FinActions);

                            }
                        }

                        // A Debitor row produces its postings in this order: a finance posting to
                        // the account found for DKontoNr, an optional exchange-difference posting,
                        // a debitor ledger posting, and, when MType is Finans, the negated posting
                        // to Mkonto.
                        if ((string)_dt.Rows[i]["DType"] == "Debitor")
                        {
                            // Both fallback accounts are looked up again for every Debitor row.
                            // The error account is used when get_debitor_samle_konto returns
                            // nothing and, further down, when the rounding account is an empty
                            // string.
                            String _debErrorAcc = db_finance_accounts_func.get_error_account(da);
                            String _debRoundingAcc = db_finance_accounts_func.get_rounding_account(da);

                            string _debDropKonto = _dt.Rows[i]["DKontoNr"].ToString();

                            
                            // The account is looked up from the row's DKontoNr through the data
                            // adapter. A null or empty result sends the finance posting to the
                            // error account instead, so it is still posted rather than skipped.
                            string _DebitorSamleKonto = GlobalFunctionsFunc.get_debitor_samle_konto(_debDropKonto,da);
                            if (string.IsNullOrEmpty(_DebitorSamleKonto)) _DebitorSamleKonto = _debErrorAcc;

                            decimal _DebVAl = 0.00M;
                            // BelobVAL is parsed from its string form only to choose the posting
                            // label. If parsing fails the value stays 0, which counts as
                            // non-negative and gives the non-negative set of labels.
                            decimal.TryParse(_dt.Rows[i]["BelobVAL"].ToString(), out _DebVAl);

                            string _postingType = "Faktura";
                            // Only the default label depends on the sign: a negative amount gives
                            // Kreditnota, and zero or more gives Faktura. ReturnGoods always gives
                            // R-Nota and PersonelSale always gives P-Salg, whatever the sign.
                            if (_DebVAl < 0)
                            {
                                switch (_createdFrom)
                                {
                                    case FakturaCreatedFrom.ReturnGoods:
                                        _postingType = "R-Nota";
                                        break;
                                    case FakturaCreatedFrom.PersonelSale:
                                        _postingType = "P-Salg";
                                        break;
                                    default:
                                        _postingType = "Kreditnota";
                                        break;
                                }
                            }
                            else
                            {
                                switch (_createdFrom)
                                {
                                    case FakturaCreatedFrom.ReturnGoods:
                                        _postingType = "R-Nota";
                                        break;
                                    case FakturaCreatedFrom.PersonelSale:
                                        _postingType = "P-Salg";
                                        break;
                                    default:
                                        _postingType = "Faktura";
                                        break;
                                }
                            }

                            //SAMLE--------
                            FinActions.Company = GlobalVar.ActiveId;
                            FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                            FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            FinActions.KontoNr = _DebitorSamleKonto;
                            // The finance text is built from the label and the row, not from the
                            // row's Tekst column. With BilagsNr 55, DKontoNr 1000 and an empty
                            // _debName it reads "Faktura (D:1000 B:55)", and with _debName "X" it
                            // reads "Faktura (D:1000 N:X)".
                            if (_debName=="")
                                FinActions.Tekst = _postingType + " (D:" + _dt.Rows[i]["DKontoNr"].ToString() + " B:" + _dt.Rows[i]["BilagsNr"].ToString() + ")";
                            else if (_debName!="")
                                FinActions.Tekst = _postingType + " (D:" + _dt.Rows[i]["DKontoNr"].ToString() + " N:" + _debName + ")";

                            FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                            FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                            //Kursdiff---------
                            String _valuta = (string)_dt.Rows[i]["Valuta"];

                            decimal _kurs = 0.00M;
                            // Kurs and BelobRV are parsed again from their string forms for the
                            // rounding check, and a value that fails to parse counts as 0.
                            decimal.TryParse(_dt.Rows[i]["Kurs"].ToString(), out _kurs);
                            decimal _kurs_dbl = 0.00M;

                            // The factor is Kurs / 100, kept in decimal here, whereas the Finans
                            // branches go through double.
                            _kurs_dbl = _kurs / 100;

                            decimal _BeloebRV = 0.00M;
                            decimal.TryParse(_dt.Rows[i]["BelobRV"].ToString(), out _BeloebRV);
                            decimal _DebBelob_VAL = 0.00M;
                            decimal.TryParse(_dt.Rows[i]["BelobVAL"].ToString(), out _DebBelob_VAL);

                            // _RV_TestBelob is BelobVAL times the factor, rounded to 2 decimals
                            // with midpoints away from zero. BelobVAL 100.00 with Kurs 745.50
                            // gives 745.50, and BelobVAL 1.00 with the same Kurs gives 7.455,
                            // which rounds to 7.46.
                            decimal _RV_TestBelob = Math.Round(_DebBelob_VAL * _kurs_dbl, 2, MidpointRounding.AwayFromZero);

                            decimal _KursDiff = 0.00M;
                            decimal _BelobRV = _BeloebRV;
                            // The difference is split off only for a foreign currency, and only
                            // when the stored BelobRV differs from the recomputed amount. The
                            // postings then use the recomputed amount and _KursDiff holds the
                            // rest. For example, a stored 745.53 against 745.50 gives _KursDiff
                            // 0.03 and _BelobRV 745.50. For the standard currency, _BelobRV stays
                            // the stored value and _KursDiff stays 0.
                            if ((_RV_TestBelob != _BeloebRV) && (_valuta != Landaro.Utilities.GlobalVar.ActiveStdValuta))
                            {
                                _KursDiff = (_BeloebRV - _RV_TestBelob);
                                _BelobRV = _RV_TestBelob;
                            }

                            FinActions.PostType = transtype;
                            FinActions.PosteringsListeNr = plist;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            // This posting uses the adjusted _BelobRV but the row's own BelobVAL,
                            // MomsRV and MomsVAL, so a difference shows only in the reporting
                            // amount.
                            FinActions.BelobRV = _BelobRV;
                            FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"];
                            FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"];
                            FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"];
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.EksterntBilagsNr = _eksternBilagNo;
                            FinActions.TransAkt = _transAktNo; ;
                            FinActions.MomsKode = _moms_intkode;
                            FinActions.unique_guid = _unique_guid;
                            FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                            FinActions.line_post_type = "";
                            Sys_Nettopost(FinActions);

                            // The exchange-difference posting needs a non-zero difference, a
                            // currency that is foreign and non-empty, and at least one of the
                            // rounding or error accounts. In the example it posts BelobRV 0.03, so
                            // 745.50 plus 0.03 again adds up to the stored 745.53.
                            if ((_KursDiff != 0) && (_valuta != Landaro.Utilities.GlobalVar.ActiveStdValuta) && (_valuta != "") && ((_debRoundingAcc != "") || (_debErrorAcc != "")))
                            {
                                // A fresh object is built for this posting, so it shares none of
                                // the values left in FinActions.
                                FinanceTransActions _KursDiffTrans = new FinanceTransActions();
                                // The rounding account falls back to the error account when it is
                                // an empty string, and the inner check repeats the outer test on
                                // the account that will actually be used.
                                if (_debRoundingAcc == "") _debRoundingAcc = _debErrorAcc;
                                if (_debRoundingAcc != "")
                                {
                                    _KursDiffTrans.Company = GlobalVar.ActiveId;
                                    _KursDiffTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                    _KursDiffTrans.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                                    _KursDiffTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                                    _KursDiffTrans.KontoNr = _debRoundingAcc;
                                    if (_debName=="")    
                                        _KursDiffTrans.Tekst = "Kursdiff.fak (D:" + _dt.Rows[i]["DKontoNr"].ToString() + " B:" + _dt.Rows[i]["BilagsNr"].ToString() + ")";
                                    else if (_debName!="") 
                                        _KursDiffTrans.Tekst = "Kursdiff.fak (D:" + _dt.Rows[i]["DKontoNr"].ToString() + " N:" + _debName + ")"; 
                                   
                                    _KursDiffTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                                    _KursDiffTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                    _KursDiffTrans.PostType = transtype;
                                    _KursDiffTrans.PosteringsListeNr = plist;
                                    _KursDiffTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                    // Only the reporting amount carries the difference; the
                                    // currency amount and both moms amounts are zero.
                                    _KursDiffTrans.BelobRV = _KursDiff;
                                    _KursDiffTrans.BelobVAL = 0.00M;
                                    _KursDiffTrans.MomsbelobRV = 0.00M;
                                    _KursDiffTrans.MomsbelobVAL = 0.00M;
                                    _KursDiffTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                    _KursDiffTrans.EksterntBilagsNr = _eksternBilagNo;
                                    _KursDiffTrans.TransAkt = _transAktNo; ;
                                    _KursDiffTrans.MomsKode = _moms_intkode;
                                    _KursDiffTrans.unique_guid = _unique_guid;
                                    _KursDiffTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                    _KursDiffTrans.line_post_type = "";
                                    Sys_Nettopost(_KursDiffTrans);
                                }

                            }

                            // The debitor ledger posting goes to the row's DKontoNr and uses the
                            // row's Tekst, not the built text. It reuses the adjusted _BelobRV and
                            // the row's currency and moms amounts, the caller's due date,
                            // udligningsid 0 and closed false.
                            DebitorActions.company = GlobalVar.ActiveId;
                            DebitorActions.dato = (DateTime)_dt.Rows[i]["Dato"];
                            DebitorActions.forfaldsdato = forfaldsdato;
                            DebitorActions.bilagsnr = (Int32)_dt.Rows[i]["BilagsNr"];
                            DebitorActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            DebitorActions.kontonr = (string)_dt.Rows[i]["DKontoNr"];
                            DebitorActions.tekst = (string)_dt.Rows[i]["Tekst"];
                            DebitorActions.valuta = (string)_dt.Rows[i]["Valuta"];
                            DebitorActions.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            DebitorActions.dim = (string)_dt.Rows[i]["Dim"];
                            DebitorActions.belobrv = _BelobRV;
                            DebitorActions.belobval = (decimal)_dt.Rows[i]["BelobVAL"];
                            DebitorActions.momsbelobrv = (decimal)_dt.Rows[i]["MomsRV"];
                            DebitorActions.momsbelobval = (decimal)_dt.Rows[i]["MomsVAL"];
                            DebitorActions.bilagstype = transtype;
                            DebitorActions.udligningsid = 0;
                            DebitorActions.closed = false;
                            DebitorActions.TransAkt = _transAktNo;
                            DebitorActions.MomsKode = _moms_intkode;
                            DebitorActions.unique_guid = _unique_guid;
                            DebitorActions.AppUsers_id = GlobalVar._CurrentUserId;

                            Sys_DebNettopost(DebitorActions);

                            // This counter posting reads the stored BelobRV, not the adjusted
                            // _BelobRV. In the example, -745.53 here balances 745.50 on the first
                            // finance posting plus 0.03 on the difference posting.
                            if ((string)_dt.Rows[i]["MType"] == "Finans")
                            {

                                FinActions.Company = GlobalVar.ActiveId;
                                FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                                FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                                FinActions.KontoNr = (string)_dt.Rows[i]["Mkonto"];
                                FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                                FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                                FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                FinActions.PostType = transtype;
                                FinActions.PosteringsListeNr = plist;
                                FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                                FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                                FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                                FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                                FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                FinActions.EksterntBilagsNr = _eksternBilagNo;
                                FinActions.TransAkt = _transAktNo; ;
                                FinActions.MomsKode = _moms_intkode;
                                FinActions.unique_guid = _unique_guid;
                                FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                                FinActions.line_post_type = "";
                                Sys_Nettopost(FinActions);
                            }

                        }

                        // An MType Debitor row reaches this block after its DType block has run.
                        // It posts the row's amounts negated, first to the account
                        // GetDebSamleKonto returns for MKonto and then to the debitor ledger of
                        // Mkonto, with no exchange-difference step.
                        if ((string)_dt.Rows[i]["MType"] == "Debitor")
                        {
                            DBFaste _DbFaste = new DBFaste();
                            // A new DBFaste is created for each such row. Unlike the DType side,
                            // this lookup has no fallback to the error account when it returns
                            // nothing.
                            String _DkonSamle = _DbFaste.GetDebSamleKonto((string)_dt.Rows[i]["MKonto"]);
                            String _DkonRound = _DbFaste.GetAfrundingsKonto();

                            //SAMLE--------
                            FinActions.Company = GlobalVar.ActiveId;
                            FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                            FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            FinActions.KontoNr = _DkonSamle;
                            FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                            FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                            FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                            FinActions.PostType = transtype;
                            FinActions.PosteringsListeNr = plist;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                            FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                            FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                            FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.EksterntBilagsNr = _eksternBilagNo;
                            FinActions.TransAkt = _transAktNo; ;
                            FinActions.MomsKode = _moms_intkode;
                            FinActions.unique_guid = _unique_guid;
                            FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                            FinActions.line_post_type = "";
                            Sys_Nettopost(FinActions);

                            // DebitorActions is reused here with the same set of fields as on the
                            // DType side, all assigned again, so nothing from the previous debitor
                            // posting carries over; only the amounts are negated.
                            DebitorActions.company = GlobalVar.ActiveId;
                            DebitorActions.dato = (DateTime)_dt.Rows[i]["Dato"];
                            DebitorActions.forfaldsdato = forfaldsdato;
                            DebitorActions.bilagsnr = (Int32)_dt.Rows[i]["BilagsNr"];
                            DebitorActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            DebitorActions.kontonr = (string)_dt.Rows[i]["Mkonto"];
                            DebitorActions.tekst = (string)_dt.Rows[i]["Tekst"];
                            DebitorActions.valuta = (string)_dt.Rows[i]["Valuta"];
                            DebitorActions.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            DebitorActions.dim = (string)_dt.Rows[i]["Dim"];
                            DebitorActions.belobrv = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                            DebitorActions.belobval = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                            DebitorActions.momsbelobrv = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                            DebitorActions.momsbelobval = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                            DebitorActions.bilagstype = transtype;
                            DebitorActions.udligningsid = 0;
                            DebitorActions.closed = false;
                            DebitorActions.TransAkt = _transAktNo;
                            DebitorActions.MomsKode = _moms_intkode;
                            DebitorActions.unique_guid = _unique_guid;
                            DebitorActions.AppUsers_id = GlobalVar._CurrentUserId;

                            Sys_DebNettopost(DebitorActions);
                        }


                        // A Medlem row posts its stored amounts unchanged, first to the account
                        // GetMedlemSamleKonto returns and then to the member ledger of the row's
                        // DKontoNr. GetMedlemSamleKonto takes no value from the row.
                        if ((string)_dt.Rows[i]["DType"] == "Medlem")
                        {

                            DBFaste _DbFaste = new DBFaste();
                            String _DkonSamle = _DbFaste.GetMedlemSamleKonto();

                            FinActions.Company = GlobalVar.ActiveId;
                            FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                            FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            FinActions.KontoNr = _DkonSamle;
                            FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                            FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                            FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                            System.Double _kurs_dbl = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["Kurs"]);
                            _kurs_dbl = _kurs_dbl / 100;

                            FinActions.PostType = transtype;
                            FinActions.PosteringsListeNr = plist;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"];
                            FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"];
                            FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"];
                            FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"];
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.EksterntBilagsNr = _eksternBilagNo;
                            FinActions.TransAkt = _transAktNo; ;
                            FinActions.MomsKode = _moms_intkode;
                            FinActions.unique_guid = _unique_guid;
                            FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                            FinActions.line_post_type = "";
                            Sys_Nettopost(FinActions);

                            // Unlike the debitor and kreditor posts, the member ledger object is
                            // given no due date, doc_type, TransAkt, MomsKode, Guid or user id in
                            // this method, so those fields keep whatever the Medpost object holds.
                            MedlemActions.company = GlobalVar.ActiveId;
                            MedlemActions.dato = (DateTime)_dt.Rows[i]["Dato"];
                            MedlemActions.bilagsnr = (Int32)_dt.Rows[i]["BilagsNr"];
                            MedlemActions.kontonr = (string)_dt.Rows[i]["DKontoNr"];
                            MedlemActions.tekst = (string)_dt.Rows[i]["Tekst"];
                            MedlemActions.valuta = (string)_dt.Rows[i]["Valuta"];
                            MedlemActions.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            MedlemActions.dim = (string)_dt.Rows[i]["Dim"];
                            MedlemActions.belobrv = (decimal)_dt.Rows[i]["BelobRV"];
                            MedlemActions.belobval = (decimal)_dt.Rows[i]["BelobVAL"];
                            MedlemActions.momsbelobrv = (decimal)_dt.Rows[i]["MomsRV"];
                            MedlemActions.momsbelobval = (decimal)_dt.Rows[i]["MomsVAL"];
                            MedlemActions.bilagstype = transtype;
                            MedlemActions.udligningsid = 0;
                            MedlemActions.closed = false;

                            // The member posting comes after the finance posting to the
                            // GetMedlemSamleKonto account and before any Mkonto counter posting.
                            Sys_MedlemNettopost(MedlemActions);

                            // This counter side for MType Finans has the same shape as in the
                            // other DType blocks: the stored amounts, negated, posted to Mkonto.
                            if ((string)_dt.Rows[i]["MType"] == "Finans")
                            {
                                FinActions.Company = GlobalVar.ActiveId;
                                FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                                FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                                FinActions.KontoNr = (string)_dt.Rows[i]["Mkonto"];
                                FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                                FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                                FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                FinActions.PostType = transtype;
                                FinActions.PosteringsListeNr = plist;
                                FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                                FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                                FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                                FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                                FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                FinActions.EksterntBilagsNr = _eksternBilagNo;
                                FinActions.TransAkt = _transAktNo; ;
                                FinActions.MomsKode = _moms_intkode;
                                FinActions.unique_guid = _unique_guid;
                                FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                                FinActions.line_post_type = "";

                                Sys_Nettopost(FinActions);
                            }

                        }

                        // An MType Medlem row posts the negated amounts to the account
                        // GetMedlemSamleKonto returns and to the member ledger of Mkonto.
                        if ((string)_dt.Rows[i]["MType"] == "Medlem")
                        {
                            DBFaste _DbFaste = new DBFaste();
                            String _DkonSamle = _DbFaste.GetMedlemSamleKonto();

                            FinActions.Company = GlobalVar.ActiveId;
                            FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                            FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            FinActions.KontoNr = _DkonSamle;
                            FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                            FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                            FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                            System.Double _kurs_dbl = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["Kurs"]);
                            _kurs_dbl = _kurs_dbl / 100;

                            FinActions.PostType = transtype;
                            FinActions.PosteringsListeNr = plist;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                            FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                            FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                            FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.EksterntBilagsNr = _eksternBilagNo;
                            FinActions.TransAkt = _transAktNo; ;
                            FinActions.MomsKode = _moms_intkode;
                            FinActions.unique_guid = _unique_guid;
                            FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                            FinActions.line_post_type = "";
                            Sys_Nettopost(FinActions);

                            MedlemActions.company = GlobalVar.ActiveId;
                            MedlemActions.dato = (DateTime)_dt.Rows[i]["Dato"];
                            MedlemActions.bilagsnr = (Int32)_dt.Rows[i]["BilagsNr"];
                            // The member ledger posting for the MType side goes to Mkonto, while
                            // the DType side above uses DKontoNr.
                            MedlemActions.kontonr = (string)_dt.Rows[i]["Mkonto"];
                            MedlemActions.tekst = (string)_dt.Rows[i]["Tekst"];
                            MedlemActions.valuta = (string)_dt.Rows[i]["Valuta"];
                            MedlemActions.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            MedlemActions.dim = (string)_dt.Rows[i]["Dim"];
                            MedlemActions.belobrv = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                            MedlemActions.belobval = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                            MedlemActions.momsbelobrv = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                            MedlemActions.momsbelobval = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                            MedlemActions.bilagstype = transtype;
                            MedlemActions.udligningsid = 0;
                            MedlemActions.closed = false;

                            Sys_MedlemNettopost(MedlemActions);
                        }


                        // A Kreditor row posts its stored amounts to the account GetKreSamleKonto
                        // returns for DKontoNr and then to the kreditor ledger of DKontoNr. No
                        // exchange-difference split is made here, unlike in the Debitor block.
                        if ((string)_dt.Rows[i]["DType"] == "Kreditor")
                        {
                            DBFaste _DbFaste = new DBFaste();
                            String _krConSamle = _DbFaste.GetKreSamleKonto((string)_dt.Rows[i]["DKontoNr"]);

                            FinActions.Company = GlobalVar.ActiveId;
                            FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                            FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            FinActions.KontoNr = _krConSamle;
                            FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                            FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                            FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                            System.Double _kurs_dbl = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["Kurs"]);
                            _kurs_dbl = _kurs_dbl / 100;

                            FinActions.PostType = transtype;
                            FinActions.PosteringsListeNr = plist;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"];
                            FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"];
                            FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"];
                            FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"];
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.EksterntBilagsNr = _eksternBilagNo;
                            FinActions.TransAkt = _transAktNo; ;
                            FinActions.MomsKode = _moms_intkode;
                            FinActions.unique_guid = _unique_guid;
                            FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                            FinActions.line_post_type = "";
                            Sys_Nettopost(FinActions);

                            KreditorActions.company = GlobalVar.ActiveId;
                            KreditorActions.dato = (DateTime)_dt.Rows[i]["Dato"];
                            KreditorActions.forfaldsdato = forfaldsdato;
                            KreditorActions.bilagsnr = (Int32)_dt.Rows[i]["BilagsNr"];
                            KreditorActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            KreditorActions.kontonr = (string)_dt.Rows[i]["DKontoNr"];
                            KreditorActions.tekst = (string)_dt.Rows[i]["Tekst"];
                            KreditorActions.valuta = (string)_dt.Rows[i]["Valuta"];
                            KreditorActions.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            KreditorActions.dim = (string)_dt.Rows[i]["Dim"];
                            KreditorActions.belobrv = (decimal)_dt.Rows[i]["BelobRV"];
                            KreditorActions.belobval = (decimal)_dt.Rows[i]["BelobVAL"];
                            KreditorActions.momsbelobrv = (decimal)_dt.Rows[i]["MomsRV"];
                            KreditorActions.momsbelobval = (decimal)_dt.Rows[i]["MomsVAL"];
                            KreditorActions.bilagstype = transtype;
                            KreditorActions.udligningsid = 0;
                            // Only kreditor posts copy the caller's _eksternBilagNo into
                            // krebilagsnr; no debitor or member posting in this method sets an
                            // equivalent field.
                            KreditorActions.krebilagsnr = _eksternBilagNo;
                            KreditorActions.closed = false;
                            KreditorActions.TransAkt = _transAktNo;
                            KreditorActions.MomsKode = _moms_intkode;
                            KreditorActions.unique_guid = _unique_guid;
                            KreditorActions.AppUsers_id = GlobalVar._CurrentUserId;

                            Sys_KreditorNettopost(KreditorActions);

                            // The counter side for MType Finans posts the stored amounts, negated,
                            // to Mkonto, the same as in the other DType blocks.
                            if ((string)_dt.Rows[i]["MType"] == "Finans")
                            {
                                FinActions.Company = GlobalVar.ActiveId;
                                FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                                FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                                FinActions.KontoNr = (string)_dt.Rows[i]["Mkonto"];
                                FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                                FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                                FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                FinActions.PostType = transtype;
                                FinActions.PosteringsListeNr = plist;
                                FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                                FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                                FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                                FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                                FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                                FinActions.EksterntBilagsNr = _eksternBilagNo;
                                FinActions.TransAkt = _transAktNo; ;
                                FinActions.MomsKode = _moms_intkode;
                                FinActions.unique_guid = _unique_guid;
                                FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                                FinActions.line_post_type = "";

                                Sys_Nettopost(FinActions);
                            }


                        }

                        // MType Kreditor posts the negated amounts to the account GetKreSamleKonto
                        // returns for MKonto and then to the kreditor ledger of Mkonto.
                        // KreditorActions is reused with every field assigned again.
                        if ((string)_dt.Rows[i]["MType"] == "Kreditor")
                        {
                            DBFaste _DbFaste = new DBFaste();
                            String _krConSamle = _DbFaste.GetKreSamleKonto((string)_dt.Rows[i]["MKonto"]);

                            FinActions.Company = GlobalVar.ActiveId;
                            FinActions.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            FinActions.BilagsNr = (Int32)_dt.Rows[i]["BilagsNr"];
                            FinActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            FinActions.KontoNr = _krConSamle;
                            FinActions.Tekst = (string)_dt.Rows[i]["Tekst"];
                            FinActions.Valuta = (string)_dt.Rows[i]["Valuta"];
                            FinActions.Kurs = (decimal)_dt.Rows[i]["Kurs"];

                            System.Double _kurs_dbl = System.Convert.ToDouble((System.Decimal)_dt.Rows[i]["Kurs"]);
                            _kurs_dbl = _kurs_dbl / 100;

                            FinActions.PostType = transtype;
                            FinActions.PosteringsListeNr = plist;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.BelobRV = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                            FinActions.BelobVAL = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                            FinActions.MomsbelobRV = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                            FinActions.MomsbelobVAL = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                            FinActions.Dim = (string)_dt.Rows[i]["Dim"];
                            FinActions.EksterntBilagsNr = _eksternBilagNo;
                            FinActions.TransAkt = _transAktNo; ;
                            FinActions.MomsKode = _moms_intkode;
                            FinActions.unique_guid = _unique_guid;
                            FinActions.AppUsers_id = GlobalVar._CurrentUserId;
                            FinActions.line_post_type = "";

                            Sys_Nettopost(FinActions);

                            KreditorActions.company = GlobalVar.ActiveId;
                            KreditorActions.dato = (DateTime)_dt.Rows[i]["Dato"];
                            KreditorActions.forfaldsdato = forfaldsdato;
                            KreditorActions.bilagsnr = (Int32)_dt.Rows[i]["BilagsNr"];
                            KreditorActions.doc_type = (int)_dt.Rows[i]["doc_type"];
                            KreditorActions.kontonr = (string)_dt.Rows[i]["Mkonto"];
                            KreditorActions.tekst = (string)_dt.Rows[i]["Tekst"];
                            KreditorActions.valuta = (string)_dt.Rows[i]["Valuta"];
                            KreditorActions.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            KreditorActions.dim = (string)_dt.Rows[i]["Dim"];
                            // The kreditor ledger amounts are the row's stored amounts negated,
                            // matching the finance posting just above.
                            KreditorActions.belobrv = (decimal)_dt.Rows[i]["BelobRV"] * -1;
                            KreditorActions.belobval = (decimal)_dt.Rows[i]["BelobVAL"] * -1;
                            KreditorActions.momsbelobrv = (decimal)_dt.Rows[i]["MomsRV"] * -1;
                            KreditorActions.momsbelobval = (decimal)_dt.Rows[i]["MomsVAL"] * -1;
                            KreditorActions.bilagstype = transtype;
                            KreditorActions.udligningsid = 0;
                            KreditorActions.closed = false;
                            KreditorActions.krebilagsnr = _eksternBilagNo;
                            KreditorActions.TransAkt = _transAktNo;
                            KreditorActions.MomsKode = _moms_intkode;
                            KreditorActions.unique_guid = _unique_guid;
                            KreditorActions.AppUsers_id = GlobalVar._CurrentUserId;

                            Sys_KreditorNettopost(KreditorActions);
                        }

                    }
                    // This is reached only after every row has been posted: the form shows 'ok'
                    // and is then closed and disposed.
                    if (show_loader)
                    {
                        _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr.ToString() + ") [ 'ok' ]", 10);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    // This is the only assignment of true, so a true result means every row went
                    // through its posting calls without an exception.
                    _isSucces = true;
                }
                catch (Exception ex)
                {
                    // Any exception from any row ends up here. Rows posted before the failure have
                    // already gone through the posting calls. This block logs the exception,
                    // closes the window and reports false.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookingFuncs.cs BogførSystemKladdeSales (#BogførSystemKladdeSales)", ex, "");
                    // The form shows 'Fejl' before it is closed and disposed, on the same
                    // show_loader condition as on success.
                    if (show_loader)
                    {
                        _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr.ToString() + ") [ 'Fejl' ]", 10);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    _isSucces = false;
                }

            }
            else
            {
                // This is reached when the balance check fails: no row was read or posted and
                // _transAktNo is still 0.
                _isSucces = false;
            }

            // This is the single exit for the handled outcomes: true after a full run, false after
            // a failed balance check or an exception inside the loop.
            return _isSucces;
        }
    }
}
