/*
 * Posts every row of the system journal returned by GetSysKladde to the ledgers in one run, but
 * only when SysKladdeInBlance reports the journal in balance. Each row has a debit side (DType,
 * DKontoNr) and a counter side (MType, Mkonto), and each side is tested on its own, so one row can
 * produce postings for both sides, for example a finance line on DKontoNr plus a negated debtor
 * posting for Mkonto. The debit side is posted with the row's sign and the counter side with every
 * amount multiplied by -1. All postings of a run share one TransAkt number, one guid, the caller's
 * posting list number, post type and VAT flag. A small wait window shows progress and is closed
 * and disposed both when the loop finishes and when an exception ends it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using SplashScreen;

using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using ToolLib;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true only when the journal was in balance and every row was posted without an
        /// exception. transtype becomes PostType or bilagstype, plist becomes PosteringsListeNr,
        /// and forfaldsdato goes only to debtor and creditor entries. _eksternBilagNo becomes
        /// EksterntBilagsNr and the creditor's krebilagsnr, and _bogf_bilagsNr is used only in the
        /// window text. The two out values let the caller find this run's postings afterwards.
        /// </summary>
        public bool BogførSystemKladde(string transtype, DateTime forfaldsdato, int plist, out Int64 _transAktNo, out Guid _unique_guid, bool with_moms, string _eksternBilagNo, int _bogf_bilagsNr)
        {
            // Stays false on the unbalanced path and when the catch block runs; it is set to true
            // only after the whole loop has finished.
            bool ret = false;

            // Out parameters must be assigned on every path, so both are set before the balance
            // check. When the journal is not in balance the caller gets 0 and a fresh guid that no
            // posting carries.
            _transAktNo = 0;
            // One guid for the whole run, copied onto every finance, debtor and creditor posting
            // below, so all postings made by one call can be grouped by it.
            _unique_guid = Guid.NewGuid();

            // This value becomes MomsKode on all finance, debtor and creditor postings: null when
            // with_moms is false, 0 when it is true. It is the same for every row and is not taken
            // from the row's own MomsKode column, which only chooses the switch branch below.
            int? _moms01 = null;
            if (with_moms) _moms01 = 0;

            // Balance gate: when it reports false, no journal row is read, nothing is posted, no
            // window is shown and the method returns false.
            if(DBSysKladdeFunc.SysKladdeInBlance())
            {
                // The window is kept in a field of the class, not in a local. Both the success
                // path and the catch block close and dispose it, so any new exit from the try must
                // do the same.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                // Only the window text uses the caller's voucher number; the postings take their
                // BilagsNr from each row.
                _runWaitForm.settext1("Bogføring..("+ _bogf_bilagsNr + ")............", 500);

                // These four objects are created once and reused for every row and every branch.
                // Each branch overwrites the fields it needs before its posting call, and any
                // field a branch does not set keeps the value an earlier row or branch left. A new
                // field on these types must therefore be set in every branch that posts, or it
                // leaks between rows.
                FinanceTransActions _trans = new FinanceTransActions();
                DebitorPost _deb = new DebitorPost();
                KreditorPost _kre = new KreditorPost();
                Medpost _med = new Medpost();

                // The journal is read once, before the try block, and the loop works only on this
                // in-memory table.
                DataTable TmpSysKlad = DBSysKladdeFunc.GetSysKladde();

                try
                {
                    // One transaction number is drawn for the whole run, before the first posting.
                    // Because the call sits inside the try, a failure here also ends the run in
                    // the catch with false.
                    _transAktNo = GlobalFunctions.Get_Next_TransAkt();
                    
                    // An empty journal runs no iterations and still returns true, with a TransAkt
                    // number already drawn. The counter is Int64 but is cast to int for every Rows
                    // index.
                    for (Int64 i = 0; i < TmpSysKlad.Rows.Count; i++)
                    {
                        // The shown index is zero-based, so a journal of 10 rows shows 0/10 up to
                        // 9/10 and never 10/10.
                        _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr + ") [ Behandler data " + i + "/" + TmpSysKlad.Rows.Count + "].." , 200);

                        // Every column value in this method is cast directly. DBNull, or a boxed
                        // value of a different type such as an Int64 in BilagsNr or a double in
                        // Belob, throws InvalidCastException and ends the whole run in the catch
                        // below. Type strings are compared exactly, so "finans" matches no block
                        // and that side of the row is skipped without error.
                        if ((string)TmpSysKlad.Rows[(int)i]["DType"] == "Finans") //---------------------------- DFinans
                        {
                            //Finder ud momskode..
                            string _momskode = TmpSysKlad.Rows[(int)i]["MomsKode"].ToString().Trim();
                            // Only the first character of the trimmed code counts: " U25 " becomes
                            // "U". An empty code stays empty and takes the default branch, as does
                            // a lowercase "u".
                            if (_momskode.Length > 0) _momskode = _momskode.Substring(0, 1);

                            switch (_momskode)
                            {
                                // U branch: the row's Belob is treated as a gross amount that
                                // includes 25 % VAT and is split into net and VAT. The row's Moms
                                // column is not read. The net goes to DKontoNr via Sys_Nettopost
                                // and the VAT to Sys_UdgMomsPost.
                                case "U":
                                    _trans.Company = GlobalVar.ActiveId;
                                    _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                                    _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                                    _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                                    _trans.KontoNr = (string)TmpSysKlad.Rows[(int)i]["DKontoNr"];
                                    _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                                    _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                                    _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                                    // Kurs is held per 100 units of currency, so 745 becomes the
                                    // factor 7.45 and every RV amount equals the VAL amount times
                                    // Kurs divided by 100. The same conversion is repeated in
                                    // every branch.
                                    double _x_kurs1 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                                    _x_kurs1 = _x_kurs1 / 100;
                                    _trans.PostType = transtype;
                                    _trans.PosteringsListeNr = plist;
                                    _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                                    //Vi deler op i nettobelob / moms..
                                    //metode hvor belobet indeholder 25 % moms..
                                    double _belob = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Belob"]);
                                    // Example: Belob 100 gives net 100 / 1.25 = 80 and VAT 80 × 25
                                    // / 100 = 20, so net plus VAT gives back the gross 100. The
                                    // arithmetic runs in double before conversion to decimal, so
                                    // amounts that do not divide evenly can carry binary rounding
                                    // digits.
                                    double _netto = (_belob / 1.25);
                                    double _moms = (_netto * 25) / 100;

                                    // With Kurs 745 and Belob 100: BelobRV 80 × 7.45 = 596 and
                                    // MomsbelobRV 20 × 7.45 = 149, while the VAL fields keep 80
                                    // and 20 in the row's currency.
                                    _trans.BelobRV = (decimal)_netto * (decimal)_x_kurs1;
                                    _trans.BelobVAL = (decimal)_netto;
                                    _trans.MomsbelobRV = (decimal)_moms * (decimal)_x_kurs1;
                                    _trans.MomsbelobVAL = (decimal)_moms;

                                    _trans.EksterntBilagsNr = _eksternBilagNo;
                                    _trans.TransAkt = _transAktNo;
                                    _trans.MomsKode = _moms01;
                                    _trans.unique_guid = _unique_guid;
                                    _trans.AppUsers_id = GlobalVar._CurrentUserId;

                                    _trans.line_post_type = "";

                                    // The net line carries the split VAT in its Momsbelob fields.
                                    Sys_Nettopost(_trans);


                                    // The same _trans object is reused for the VAT line, so
                                    // account, date, text, voucher and run keys carry over from
                                    // the net line and KontoNr still holds DKontoNr when
                                    // Sys_UdgMomsPost is called. Only the amounts change: the VAT
                                    // becomes the amount and the Momsbelob fields are set to zero
                                    // on this line.
                                    _trans.BelobRV = (decimal)_moms * (decimal)_x_kurs1;
                                    _trans.BelobVAL = (decimal)_moms;
                                    _trans.MomsbelobRV = (decimal)0;
                                    _trans.MomsbelobVAL = (decimal)0;

                                    Sys_UdgMomsPost(_trans);
                                    break;

                                case "I":
                                    _trans.Company = GlobalVar.ActiveId;
                                    _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                                    _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                                    _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                                    _trans.KontoNr = (string)TmpSysKlad.Rows[(int)i]["DKontoNr"];
                                    _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                                    _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                                    _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                                    double _x_kurs2 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                                    _x_kurs2 = _x_kurs2 / 100;
                                    _trans.PostType = transtype;
                                    _trans.PosteringsListeNr = plist;
                                    _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                                    //Vi deler op i nettobelob / moms..
                                    //metode hvor belobet indeholder 25 % moms..
                                    double _belob2 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Belob"]);
                                    double _netto2 = (_belob2 / 1.25);
                                    double _moms2 = (_netto2 * 25) / 100;

                                    _trans.BelobRV = (decimal)_netto2 * (decimal)_x_kurs2;
                                    _trans.BelobVAL = (decimal)_netto2;
                                    _trans.MomsbelobRV = (decimal)_moms2 * (decimal)_x_kurs2;
                                    _trans.MomsbelobVAL = (decimal)_moms2;

                                    _trans.EksterntBilagsNr = _eksternBilagNo;
                                    _trans.TransAkt = _transAktNo;
                                    _trans.MomsKode = _moms01;
                                    _trans.unique_guid = _unique_guid;
                                    _trans.AppUsers_id = GlobalVar._CurrentUserId;

                                    _trans.line_post_type = "";

                                    Sys_Nettopost(_trans);

                                    // As in U, the VAT becomes the line amount with zero
                                    // Momsbelob, and every other field is carried over from the
                                    // net line.
                                    _trans.BelobRV = (decimal)_moms2 * (decimal)_x_kurs2;
                                    _trans.BelobVAL = (decimal)_moms2;
                                    _trans.MomsbelobRV = (decimal)0;
                                    _trans.MomsbelobVAL = (decimal)0;

                                    Sys_IndgMomsPost(_trans);

                                    break;

                                // Any other code, including an empty one: there is no split; Belob
                                // and Moms are taken from the row as they stand and posted in a
                                // single finance line on DKontoNr.
                                default:
                                    _trans.Company = GlobalVar.ActiveId;
                                    _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                                    _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                                    _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                                    _trans.KontoNr = (string)TmpSysKlad.Rows[(int)i]["DKontoNr"];
                                    _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                                    _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                                    _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                                    double _x_kurs3 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                                    _x_kurs3 = _x_kurs3 / 100;
                                    _trans.PostType = transtype;
                                    _trans.PosteringsListeNr = plist;
                                    _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                                    // Example: Belob 200, Moms 40 and Kurs 745 give BelobRV 1490,
                                    // BelobVAL 200, MomsbelobRV 298 and MomsbelobVAL 40.
                                    _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs3;
                                    _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"];
                                    _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs3;
                                    _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"];
                                    _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                                    _trans.EksterntBilagsNr = _eksternBilagNo;
                                    _trans.TransAkt = _transAktNo;
                                    _trans.MomsKode = _moms01;
                                    _trans.unique_guid = _unique_guid;
                                    _trans.AppUsers_id = GlobalVar._CurrentUserId;

                                    _trans.line_post_type = "";

                                    Sys_Nettopost(_trans);
                                    break;
                            }

                            if ((string)TmpSysKlad.Rows[(int)i]["MType"] == "Finans")
                            {
                                _trans.Company = GlobalVar.ActiveId;
                                _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                                _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                                _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                                _trans.KontoNr = (string)TmpSysKlad.Rows[(int)i]["Mkonto"];
                                _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                                _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                                _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                                double _x_kurs4 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                                _x_kurs4 = _x_kurs4 / 100;
                                _trans.PostType = transtype;
                                _trans.PosteringsListeNr = plist;
                                _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                                // The sign flip is the only difference from the debit line; the
                                // rate factor is recomputed from the same Kurs into _x_kurs4.
                                _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs4 * -1;
                                _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                                _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs4 * -1;
                                _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                                _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                                _trans.EksterntBilagsNr = _eksternBilagNo;
                                _trans.TransAkt = _transAktNo;
                                _trans.MomsKode = _moms01;
                                _trans.unique_guid = _unique_guid;
                                _trans.AppUsers_id = GlobalVar._CurrentUserId;

                                _trans.line_post_type = "";

                                Sys_Nettopost(_trans);
                            }
                        }

                        // Debtor debit side: a finance line on the debtor's collective account,
                        // then a debtor ledger entry on the debtor number itself, both with the
                        // row's own sign.
                        if ((string)TmpSysKlad.Rows[(int)i]["DType"] == "Debitor") //---------------------------- DDebitor
                        {
                            DBFaste _dbFaste1 = new DBFaste();
                            // Looked up per row from the row's debtor number. The account it
                            // returns, not DKontoNr, becomes the finance KontoNr, while the debtor
                            // entry below keeps DKontoNr.
                            string _DebSamleKonto1 = _dbFaste1.GetDebSamleKonto((string)TmpSysKlad.Rows[(int)i]["DKontoNr"]);


                            _trans.Company = GlobalVar.ActiveId;
                            _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            _trans.KontoNr = _DebSamleKonto1;
                            _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            double _x_kurs5 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                            _x_kurs5 = _x_kurs5 / 100;
                            _trans.PostType = transtype;
                            _trans.PosteringsListeNr = plist;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs5;
                            _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"];
                            _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs5;
                            _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"];
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                            _trans.EksterntBilagsNr = _eksternBilagNo;
                            _trans.TransAkt = _transAktNo;
                            _trans.MomsKode = _moms01;
                            _trans.unique_guid = _unique_guid;
                            _trans.AppUsers_id = GlobalVar._CurrentUserId;

                            _trans.line_post_type = "";

                            // Finance line first, then the debtor entry, then the optional Finans
                            // counter line; each is a separate call.
                            Sys_Nettopost(_trans);

                            //Debitor..

                            _deb.company = GlobalVar.ActiveId;
                            _deb.dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            // The due date comes from the caller, so every debtor and creditor
                            // entry in the run gets the same forfaldsdato whatever the row's Dato
                            // is.
                            _deb.forfaldsdato = forfaldsdato;
                            _deb.bilagsnr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _deb.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            _deb.kontonr = (string)TmpSysKlad.Rows[(int)i]["DKontoNr"];
                            _deb.tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _deb.valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _deb.kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            _deb.dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            // The factor computed for the finance line above is reused, so the RV
                            // amounts of the debtor entry match those of the finance line.
                            _deb.belobrv = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs5;
                            _deb.belobval = (decimal)TmpSysKlad.Rows[(int)i]["Belob"];
                            _deb.momsbelobrv = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs5;
                            _deb.momsbelobval = (decimal)TmpSysKlad.Rows[(int)i]["Moms"];
                            _deb.bilagstype = transtype;
                            // Every new entry starts open: udligningsid 0 and closed false, not
                            // matched against any other entry.
                            _deb.udligningsid = 0;
                            _deb.closed = false;

                            _deb.TransAkt = _transAktNo;
                            _deb.MomsKode = _moms01;
                            _deb.unique_guid = _unique_guid;
                            _deb.AppUsers_id = GlobalVar._CurrentUserId;

                            Sys_DebNettopost(_deb);

                            // Finans counter side of a debtor row; it reuses _x_kurs5 from above
                            // instead of computing a new factor, and gives a negated line on
                            // Mkonto.
                            if ((string)TmpSysKlad.Rows[(int)i]["MType"] == "Finans")
                            {
                                _trans.Company = GlobalVar.ActiveId;
                                _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                                _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                                _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                                _trans.KontoNr = (string)TmpSysKlad.Rows[(int)i]["Mkonto"];
                                _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                                _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                                _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                                _trans.PostType = transtype;
                                _trans.PosteringsListeNr = plist;
                                _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                                // Example: Belob 100 with Kurs 745 gives BelobRV -745 and BelobVAL
                                // -100 on Mkonto.
                                _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs5 * -1;
                                _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                                _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs5 * -1;
                                _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                                _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                                _trans.EksterntBilagsNr = _eksternBilagNo;
                                _trans.TransAkt = _transAktNo;
                                _trans.MomsKode = _moms01;
                                _trans.unique_guid = _unique_guid;
                                _trans.AppUsers_id = GlobalVar._CurrentUserId;

                                _trans.line_post_type = "";

                                Sys_Nettopost(_trans);
                            }
                        }

                        // Debtor counter side, tested independently of DType, so a Finans/Debitor
                        // row reaches both the Finans block and this block. It writes a finance
                        // line on the collective account found for the counter account and a
                        // debtor entry on the counter account, both negated.
                        if ((string)TmpSysKlad.Rows[(int)i]["MType"] == "Debitor") //---------------------------- MDebitor
                        {
                            DBFaste _dbFaste2 = new DBFaste();
                            // Written "MKonto" here and "Mkonto" elsewhere; both reach the same
                            // column because DataTable column lookup falls back to a
                            // case-insensitive match when the name is unambiguous.
                            string _DebSamleKonto2 = _dbFaste2.GetDebSamleKonto((string)TmpSysKlad.Rows[(int)i]["MKonto"]);


                            _trans.Company = GlobalVar.ActiveId;
                            _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            _trans.KontoNr = _DebSamleKonto2;
                            _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            double _x_kurs6 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                            _x_kurs6 = _x_kurs6 / 100;
                            _trans.PostType = transtype;
                            _trans.PosteringsListeNr = plist;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            // Example: Belob 100, Moms 25 and Kurs 745 give BelobRV -745, BelobVAL
                            // -100, MomsbelobRV -186.25 and MomsbelobVAL -25.
                            _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs6 * -1;
                            _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                            _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs6 * -1;
                            _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                            _trans.EksterntBilagsNr = _eksternBilagNo;
                            _trans.TransAkt = _transAktNo;
                            _trans.MomsKode = _moms01;
                            _trans.unique_guid = _unique_guid;
                            _trans.AppUsers_id = GlobalVar._CurrentUserId;

                            _trans.line_post_type = "";

                            Sys_Nettopost(_trans);

                            //Debitor..

                            _deb.company = GlobalVar.ActiveId;
                            _deb.dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _deb.forfaldsdato = forfaldsdato;
                            _deb.bilagsnr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _deb.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            // On the counter side the debtor entry is booked on the counter
                            // account number itself, with every amount negated like the finance
                            // line above.
                            _deb.kontonr = (string)TmpSysKlad.Rows[(int)i]["Mkonto"];
                            _deb.tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _deb.valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _deb.kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            _deb.dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _deb.belobrv = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs6 * -1;
                            _deb.belobval = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                            _deb.momsbelobrv = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs6 * -1;
                            _deb.momsbelobval = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                            _deb.bilagstype = transtype;
                            _deb.udligningsid = 0;
                            _deb.closed = false;

                            _deb.TransAkt = _transAktNo;
                            _deb.MomsKode = _moms01;
                            _deb.unique_guid = _unique_guid;
                            _deb.AppUsers_id = GlobalVar._CurrentUserId;

                            // A failure in this call ends the run after the finance line of this
                            // row has already been written.
                            Sys_DebNettopost(_deb);
                        }

                        // Member debit side: a finance line on the member collective account, then
                        // a member entry on DKontoNr, both with the row's sign.
                        if ((string)TmpSysKlad.Rows[(int)i]["DType"] == "Medlem") //---------------------------- Medlem
                        {
                            DBFaste _dbFaste3 = new DBFaste();
                            // GetMedlemSamleKonto takes no account number, so every member row
                            // posts its finance line to the same account.
                            string _MedlemSamleKonto = _dbFaste3.GetMedlemSamleKonto();

                            _trans.Company = GlobalVar.ActiveId;
                            _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            _trans.KontoNr = _MedlemSamleKonto;
                            _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            double _x_kurs7 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                            _x_kurs7 = _x_kurs7 / 100;
                            _trans.PostType = transtype;
                            _trans.PosteringsListeNr = plist;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs7;
                            _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"];
                            _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs7;
                            _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"];
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                            _trans.EksterntBilagsNr = _eksternBilagNo;
                            _trans.TransAkt = _transAktNo;
                            _trans.MomsKode = _moms01;
                            _trans.unique_guid = _unique_guid;
                            _trans.AppUsers_id = GlobalVar._CurrentUserId;

                            _trans.line_post_type = "";

                            Sys_Nettopost(_trans);

                            //Medlem..

                            _med.company = GlobalVar.ActiveId;
                            // The member entry gets fewer fields here than the debtor and creditor
                            // entries: this method assigns it no due date, doc_type, TransAkt,
                            // MomsKode, guid or user id, so those keep whatever the _med object
                            // was constructed with.
                            _med.dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _med.bilagsnr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _med.kontonr = (string)TmpSysKlad.Rows[(int)i]["DKontoNr"];
                            _med.tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _med.valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _med.kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            _med.dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _med.belobrv = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs7;
                            _med.belobval = (decimal)TmpSysKlad.Rows[(int)i]["Belob"];
                            _med.momsbelobrv = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs7;
                            _med.momsbelobval = (decimal)TmpSysKlad.Rows[(int)i]["Moms"];
                            _med.bilagstype = transtype;
                            _med.udligningsid = 0;
                            _med.closed = false;

                            // The member entry is posted after its finance line, with the same RV
                            // amounts through _x_kurs7.
                            Sys_MedlemNettopost(_med);


                            // Finans counter side of a member row; it reuses _x_kurs7 and negates
                            // all four amounts on Mkonto.
                            if ((string)TmpSysKlad.Rows[(int)i]["MType"] == "Finans")
                            {
                                _trans.Company = GlobalVar.ActiveId;
                                _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                                _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                                _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                                _trans.KontoNr = (string)TmpSysKlad.Rows[(int)i]["Mkonto"];
                                _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                                _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                                _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                                _trans.PostType = transtype;
                                _trans.PosteringsListeNr = plist;
                                _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                                _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs7 * -1;
                                _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                                _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs7 * -1;
                                _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                                _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                                _trans.EksterntBilagsNr = _eksternBilagNo;
                                _trans.TransAkt = _transAktNo;
                                _trans.MomsKode = _moms01;
                                _trans.unique_guid = _unique_guid;
                                _trans.AppUsers_id = GlobalVar._CurrentUserId;

                                _trans.line_post_type = "";

                                Sys_Nettopost(_trans);
                            }
                        }

                        // Member counter side: a negated finance line on the same collective
                        // account, then a negated member entry on Mkonto.
                        if ((string)TmpSysKlad.Rows[(int)i]["MType"] == "Medlem") //---------------------------- MMedlem
                        {
                            DBFaste _dbFaste4 = new DBFaste();
                            string _MedlemSamleKonto = _dbFaste4.GetMedlemSamleKonto();

                            _trans.Company = GlobalVar.ActiveId;
                            _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            _trans.KontoNr = _MedlemSamleKonto;
                            _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            double _x_kurs8 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                            _x_kurs8 = _x_kurs8 / 100;
                            _trans.PostType = transtype;
                            _trans.PosteringsListeNr = plist;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs8 * -1;
                            _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                            _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs8 * -1;
                            _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                            _trans.EksterntBilagsNr = _eksternBilagNo;
                            _trans.TransAkt = _transAktNo;
                            _trans.MomsKode = _moms01;
                            _trans.unique_guid = _unique_guid;
                            _trans.AppUsers_id = GlobalVar._CurrentUserId;

                            _trans.line_post_type = "";

                            Sys_Nettopost(_trans);

                            //Medlem..

                            _med.company = GlobalVar.ActiveId;
                            _med.dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _med.bilagsnr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            // On the counter side the member number comes from Mkonto rather than
                            // DKontoNr.
                            _med.kontonr = (string)TmpSysKlad.Rows[(int)i]["Mkonto"];
                            _med.tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _med.valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _med.kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            _med.dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _med.belobrv = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs8 * -1;
                            _med.belobval = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                            _med.momsbelobrv = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs8 * -1;
                            _med.momsbelobval = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                            _med.bilagstype = transtype;
                            _med.udligningsid = 0;
                            _med.closed = false;

                            // Like the debit member entry, no TransAkt, guid or user id is
                            // assigned to it here.
                            Sys_MedlemNettopost(_med);
                        }

                        // Creditor debit side, in the same pattern as the debtor one: a finance
                        // line on the creditor's collective account, then a creditor entry on
                        // DKontoNr, both with the row's sign.
                        if ((string)TmpSysKlad.Rows[(int)i]["DType"] == "Kreditor") //---------------------------- DKreditor
                        {
                            DBFaste _dbFaste5 = new DBFaste();
                            // Looked up from the row's creditor number; the result replaces
                            // DKontoNr only on the finance line.
                            string _KreSamleKonto1 = _dbFaste5.GetKreSamleKonto((string)TmpSysKlad.Rows[(int)i]["DKontoNr"]);

                            _trans.Company = GlobalVar.ActiveId;
                            _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            _trans.KontoNr = _KreSamleKonto1;
                            _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            double _x_kurs9 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                            _x_kurs9 = _x_kurs9 / 100;
                            _trans.PostType = transtype;
                            _trans.PosteringsListeNr = plist;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs9;
                            _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"];
                            _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs9;
                            _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"];
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                            _trans.EksterntBilagsNr = _eksternBilagNo;
                            _trans.TransAkt = _transAktNo;
                            _trans.MomsKode = _moms01;
                            _trans.unique_guid = _unique_guid;
                            _trans.AppUsers_id = GlobalVar._CurrentUserId;

                            _trans.line_post_type = "";

                            Sys_Nettopost(_trans);

                            //Kreditor..

                            _kre.company = GlobalVar.ActiveId;
                            _kre.dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _kre.forfaldsdato = forfaldsdato;
                            _kre.bilagsnr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _kre.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            _kre.kontonr = (string)TmpSysKlad.Rows[(int)i]["DKontoNr"];
                            _kre.tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _kre.valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _kre.kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            _kre.dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _kre.belobrv = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs9;
                            _kre.belobval = (decimal)TmpSysKlad.Rows[(int)i]["Belob"];
                            _kre.momsbelobrv = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs9;
                            _kre.momsbelobval = (decimal)TmpSysKlad.Rows[(int)i]["Moms"];
                            _kre.bilagstype = transtype;
                            _kre.udligningsid = 0;
                            // The caller's external voucher number is also stored on the creditor
                            // entry, besides EksterntBilagsNr on the finance lines.
                            _kre.krebilagsnr = _eksternBilagNo;
                            _kre.closed = false;

                            _kre.TransAkt = _transAktNo;
                            _kre.MomsKode = _moms01;
                            _kre.unique_guid = _unique_guid;
                            _kre.AppUsers_id = GlobalVar._CurrentUserId;

                            // Posted after the finance line of the same row; the optional Finans
                            // counter line follows.
                            Sys_KreditorNettopost(_kre);

                            // Finans counter side of a creditor row; it reuses _x_kurs9 and
                            // negates all amounts on Mkonto.
                            if ((string)TmpSysKlad.Rows[(int)i]["MType"] == "Finans")
                            {
                                _trans.Company = GlobalVar.ActiveId;
                                _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                                _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                                _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                                _trans.KontoNr = (string)TmpSysKlad.Rows[(int)i]["Mkonto"];
                                _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                                _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                                _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                                _trans.PostType = transtype;
                                _trans.PosteringsListeNr = plist;
                                _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                                _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs9 * -1;
                                _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                                _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs9 * -1;
                                _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                                _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                                _trans.EksterntBilagsNr = _eksternBilagNo;
                                _trans.TransAkt = _transAktNo;
                                _trans.MomsKode = _moms01;
                                _trans.unique_guid = _unique_guid;
                                _trans.AppUsers_id = GlobalVar._CurrentUserId;

                                _trans.line_post_type = "";

                                Sys_Nettopost(_trans);
                            }
                        }

                        // Creditor counter side, independent of DType: a finance line on the
                        // collective account found for the counter account and a creditor entry on
                        // that account, all amounts negated.
                        if ((string)TmpSysKlad.Rows[(int)i]["MType"] == "Kreditor") //---------------------------- MKreditor
                        {
                            DBFaste _dbFaste6 = new DBFaste();
                            string _KreSamleKonto2 = _dbFaste6.GetKreSamleKonto((string)TmpSysKlad.Rows[(int)i]["MKonto"]);

                            _trans.Company = GlobalVar.ActiveId;
                            _trans.Dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _trans.BilagsNr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _trans.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            _trans.KontoNr = _KreSamleKonto2;
                            _trans.Tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _trans.Valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _trans.Kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            double _x_kurs10 = Convert.ToDouble((decimal)TmpSysKlad.Rows[(int)i]["Kurs"]);
                            _x_kurs10 = _x_kurs10 / 100;
                            _trans.PostType = transtype;
                            _trans.PosteringsListeNr = plist;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _trans.BelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs10 * -1;
                            _trans.BelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                            _trans.MomsbelobRV = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs10 * -1;
                            _trans.MomsbelobVAL = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                            _trans.Dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];

                            _trans.EksterntBilagsNr = _eksternBilagNo;
                            _trans.TransAkt = _transAktNo;
                            _trans.MomsKode = _moms01;
                            _trans.unique_guid = _unique_guid;
                            _trans.AppUsers_id = GlobalVar._CurrentUserId;

                            _trans.line_post_type = "";

                            Sys_Nettopost(_trans);

                            //Kreditor..

                            _kre.company = GlobalVar.ActiveId;
                            _kre.dato = (DateTime)TmpSysKlad.Rows[(int)i]["Dato"];
                            _kre.forfaldsdato = forfaldsdato;
                            _kre.bilagsnr = (Int32)TmpSysKlad.Rows[(int)i]["BilagsNr"];
                            _kre.doc_type = (Int32)TmpSysKlad.Rows[(int)i]["doc_type"];
                            // The creditor entry uses the counter account itself, while the
                            // finance line above used its collective account.
                            _kre.kontonr = (string)TmpSysKlad.Rows[(int)i]["Mkonto"];
                            _kre.tekst = (string)TmpSysKlad.Rows[(int)i]["Tekst"];
                            _kre.valuta = (string)TmpSysKlad.Rows[(int)i]["Valuta"];
                            _kre.kurs = (decimal)TmpSysKlad.Rows[(int)i]["Kurs"];
                            _kre.dim = (string)TmpSysKlad.Rows[(int)i]["Dim"];
                            _kre.belobrv = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * (decimal)_x_kurs10 * -1;
                            _kre.belobval = (decimal)TmpSysKlad.Rows[(int)i]["Belob"] * -1;
                            _kre.momsbelobrv = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * (decimal)_x_kurs10 * -1;
                            _kre.momsbelobval = (decimal)TmpSysKlad.Rows[(int)i]["Moms"] * -1;
                            _kre.bilagstype = transtype;
                            _kre.udligningsid = 0;
                            _kre.closed = false;
                            // Same fields as the debit-side creditor entry; only the assignment
                            // order differs.
                            _kre.krebilagsnr = _eksternBilagNo;

                            _kre.TransAkt = _transAktNo;
                            _kre.MomsKode = _moms01;
                            _kre.unique_guid = _unique_guid;
                            _kre.AppUsers_id = GlobalVar._CurrentUserId;

                            // Negated creditor entry, for example Belob 100 is stored as belobval
                            // -100.
                            Sys_KreditorNettopost(_kre);
                        }
                    }

                    // Reached only when every row was posted without an exception.
                    _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr + ") [ 'ok' ]", 500);
                    // The window is closed and disposed on success; the field still refers to the
                    // disposed form afterwards.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // True tells the caller that all rows were posted under the returned TransAkt
                    // and guid.
                    ret = true;
                }
                catch (Exception ex)
                {
                    // Any exception from any row ends the run. It is logged, the window shows
                    // Fejl and is closed, and the method returns false. Entries already written
                    // by earlier calls are not rolled back here.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookingFuncs.cs BogførSystemKladde (#BogførSystemKladde)", ex, "");
                    _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr + ") [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            else
            {
                // Unbalanced journal: nothing was posted and no window was shown; the out values
                // keep 0 and the unused guid.
                ret = false;
            }
            // Single exit: true only after the loop finished, false when the journal was not in
            // balance or an exception was caught.
            return ret;
        }
    }
}
