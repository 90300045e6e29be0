/*
 * Posts the journal lines of one cash journal (looked up by id) into the ledgers inside one
 * tracked unit of work, showing a small wait form while it runs. Each row is turned into postings
 * on one reused finance, debtor or creditor object, according to its DType: net, VAT and optional
 * counter postings go through Nettopost, UdgMomsPost and IndgMomsPost, and the ledger entries go
 * through DebNettopost and KreditorNettopost. Consecutive rows with the same voucher number share
 * one transaction number. One GUID is generated per call and stamped on all postings.
 * CommitTransAction runs only if every row posts without an exception; otherwise RollBackTracking
 * runs, the error is logged and false is returned. GetAccountValuta separately looks up an
 * account's currency in a DataTable of accounts.
 */
using System;
using System.Linq;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using SplashScreen;
using System.Data;
using System.Windows.Forms;
using ToolLib;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        //#################################################################################
        // Metode til at indsaette afstemte poster i kladde og bogfoere dem.
        // Samt der sendes dim med til posteringsrutinerne
        //#################################################################################
        public bool BogførKladde_3(string transtype, int posteringslistenr, int kassekladde_id, out long _transAktNo, out Guid _unique_guid)
        {
            // Both out values are set before anything can fail. _transAktNo ends as the
            // transaction number of the last voucher processed, and stays 0 when the journal has
            // no rows.
            _transAktNo = 0;
            // One GUID for the whole call. Every posting block below copies it into unique_guid,
            // so all postings from this run can be grouped by it.
            _unique_guid = Guid.NewGuid();
            // -1 marks that no voucher has been seen yet, so the first row always draws a new
            // transaction number.
            int    _curbilag = -1;
            bool   flag = false;
            // _runWaitForm is not declared here, so it is shared state of the class. It and
            // StartTracking run outside the try, so an exception from them reaches the caller
            // instead of returning false.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Bogføring..............", 500);
            // StartTracking opens the tracking that CommitTransAction closes after the loop, or
            // that RollBackTracking closes in the catch. Postings made by the helpers between
            // those calls belong to this one unit.
            StartTracking();
            // These posting objects are reused for every line and every posting in the loop. A
            // field that is not set again keeps its value from the previous posting. This applies,
            // for example, to doc_type on lines whose post type sets none.
            FinanceTransActions _arkpostobj = new FinanceTransActions();
            DebitorPost _debpostobj         = new DebitorPost();
            KreditorPost _krepostobj        = new KreditorPost();
            Medpost _medpostobj             = new Medpost();
            var dbkld = new DBKassekladde();
            DataTable _dt_kld = null;
            try
            {
                // An exception from here on, including a failed cast of a DBNull in one of the
                // (int) or (DateTime) reads below, sends control to the catch and rolls back every
                // row posted so far.
                _dt_kld = dbkld.GetKladde_on_id(kassekladde_id);
                for (int line = 0; line < _dt_kld.Rows.Count; line++)
                {
                    // The journal row id becomes udligningsid on the debtor or creditor ledger
                    // posting.
                    int _debUdligningsid    = (int)_dt_kld.Rows[line]["id"];
                    // The company comes from the active global id, not from the journal row.
                    int _company            = GlobalVar.ActiveId;
                    int _kaldegodId         = (int)_dt_kld.Rows[line]["KladdeId"];
                    DateTime _dato          = (DateTime)_dt_kld.Rows[line]["Dato"];
                    int _bilagsnr           = (int)_dt_kld.Rows[line]["BilagsNr"];
                    // The 'as string' form turns a DBNull into null, and the IsNullOrEmpty check
                    // then replaces it with "". The string reads below use the same pattern, so
                    // later comparisons and concatenations never see null.
                    string _type            = _dt_kld.Rows[line]["DType"] as string; if (string.IsNullOrEmpty(_type)) { _type = ""; }
                    string _kontonr         = _dt_kld.Rows[line]["DKontoNr"] as string; if (string.IsNullOrEmpty(_kontonr)) { _kontonr = ""; }
                    string _tekst           = _dt_kld.Rows[line]["Tekst"] as string; if (string.IsNullOrEmpty(_tekst)) { _tekst = ""; }
                    // Only the VAT code is trimmed, so leading spaces cannot hide its first
                    // letter, which later picks the VAT handling.
                    string _momskode        = _dt_kld.Rows[line]["MomsKode"] as string;  if (string.IsNullOrEmpty(_momskode)) { _momskode = ""; } else { _momskode = _momskode.Trim(); }
                    // A DBNull gives "" from ToString, TryParse fails and the amount stays 0. The
                    // same holds for Moms, Netto and the integer ids below.
                    decimal _belob          = new decimal(); decimal.TryParse(_dt_kld.Rows[line]["Belob"].ToString(), out _belob);
                    string _mtype           = _dt_kld.Rows[line]["MType"] as string; if (string.IsNullOrEmpty(_mtype)) { _mtype = ""; };
                    string _mkonto          = _dt_kld.Rows[line]["Mkonto"] as string; if (string.IsNullOrEmpty(_mkonto)) { _mkonto = ""; };
                    string _dim             = _dt_kld.Rows[line]["Dim"] as string; if (string.IsNullOrEmpty(_dim)) { _dim = ""; };
                    string _valuta          = _dt_kld.Rows[line]["Valuta"] as string; if (string.IsNullOrEmpty(_valuta)) { _valuta = ""; };
                    // The rate is quoted per 100 units. A missing or unparsable Kurs falls back to
                    // 100, which makes the conversion factor 1.
                    decimal _kurs           = 100; decimal _tmp_kurs; if (decimal.TryParse(_dt_kld.Rows[line]["Kurs"].ToString(), out _tmp_kurs)) { _kurs = _tmp_kurs; }
                    decimal _moms           = new decimal(); decimal.TryParse(_dt_kld.Rows[line]["Moms"].ToString(), out _moms);
                    decimal _netto          = new decimal(); decimal.TryParse(_dt_kld.Rows[line]["Netto"].ToString(), out _netto);
                    string _eksb            = _dt_kld.Rows[line]["Eksternt_BilagsNr"] as string; if (string.IsNullOrEmpty(_eksb)) { _eksb = ""; };
                    int _line_no            = 0; int.TryParse(_dt_kld.Rows[line]["line_no"].ToString(), out _line_no);
                    string _line_post_type  = _dt_kld.Rows[line]["post_type"] as string; if (string.IsNullOrEmpty(_line_post_type)) { _line_post_type = ""; };
                    // The due date defaults to the posting date and is replaced only when due_date
                    // parses as a date.
                    DateTime _forfaldsdato  = (DateTime)_dt_kld.Rows[line]["Dato"]; DateTime _tmp_forfdato; if (DateTime.TryParse(_dt_kld.Rows[line]["due_date"].ToString(), out _tmp_forfdato)) { _forfaldsdato = _tmp_forfdato; };
                    int _proj_hvd_id        = 0; int.TryParse(_dt_kld.Rows[line]["proj_hvd_id"].ToString(), out _proj_hvd_id);
                    int _art_id             = 0; int.TryParse(_dt_kld.Rows[line]["art_id"].ToString(), out _art_id);
                    int _empl_id            = 0; int.TryParse(_dt_kld.Rows[line]["employee_id"].ToString(), out _empl_id);

                    DataColumnCollection columns = _dt_kld.Columns;
                    // BelobRV is optional. When the column is missing, empty or holds 0, the base
                    // amount is derived from the rate: with Kurs 745 and Belob 1250, 7.45 × 1250 =
                    // 9312.50, rounded to two decimals with halves away from zero.
                    decimal _belobrv        = new decimal(); if (columns.Contains("BelobRV")) { decimal.TryParse(_dt_kld.Rows[line]["BelobRV"].ToString(), out _belobrv); }; if (_belobrv == decimal.Zero) { _belobrv = Math.Round((_kurs / new decimal(100)) * _belob, 2, MidpointRounding.AwayFromZero); }
                    // NettoRV follows the same rule: with Kurs 745 and Netto 1000 it becomes
                    // 7450.00.
                    decimal _nettorv        = new decimal(); if (columns.Contains("NettoRV")) { decimal.TryParse(_dt_kld.Rows[line]["NettoRV"].ToString(), out _nettorv); }; if (_nettorv == decimal.Zero) { _nettorv = Math.Round((_kurs / new decimal(100)) * _netto, 2, MidpointRounding.AwayFromZero); }
                    // VAT in base currency is the difference of the two rounded values, not
                    // converted on its own. From the figures above it is 9312.50 − 7450.00 =
                    // 1862.50, so net plus VAT always equals the gross exactly.
                    decimal _momsrv         = _belobrv - _nettorv;
                    string text = ""; if (columns.Contains("line_note")) { text = _dt_kld.Rows[line]["line_note"] as string; }; if (string.IsNullOrEmpty(_line_post_type)) { text = ""; }
                    // The VAT code stays null unless the line carries a nonzero Moms amount, in
                    // which case it becomes 0. It is copied to every posting made for the line.
                    int? _moms_code         = null;
                    
                    // ---------------------------
                     //### Bogføres fra kladden !
                       //---------------------------
                    _runWaitForm.settext1("Bogføring.. [ Behandler data " + line + "/" + _dt_kld.Rows.Count + "].." , 200);
                    // Only the previous row's voucher number is compared. Voucher numbers 10, 10,
                    // 11, 10 therefore get transaction numbers T1, T1, T2, T3. This runs before
                    // the DType checks, so a row whose DType matches none of the three branches
                    // still draws a number but posts nothing.
                    if (_curbilag == -1) { _curbilag = _bilagsnr;_transAktNo  = GlobalFunctions.Get_Next_TransAkt(); }
                    else if (_curbilag != _bilagsnr) { _curbilag = _bilagsnr; _transAktNo = GlobalFunctions.Get_Next_TransAkt(); };
                    // Zero VAT leaves the code null. Any nonzero VAT, positive or negative, sets
                    // it to 0.
                    if (_moms != decimal.Zero) { _moms_code = 0; }

                    //### Finans postering !
                        if (_type == "Finans")
                        {
                            // Only the first letter of the trimmed VAT code is used: "U" for
                            // output VAT, "I" for input VAT, and anything else, including an empty
                            // code, is posted without VAT.
                            string momsAfs = _momskode; if (momsAfs.Length > 0) { momsAfs = momsAfs.Substring(0, 1); }
                            _arkpostobj.Company      = _company;
                            _arkpostobj.Dato         = _dato;
                            _arkpostobj.BilagsNr     = _bilagsnr;
                            _arkpostobj.KontoNr      = _kontonr;
                            // The text gets the journal account and voucher number appended, for
                            // example "Rent (D:1000 B:42)".
                            _arkpostobj.Tekst        = _tekst + " (D:"+_kontonr +" B:"+_bilagsnr+")";
                            _arkpostobj.Valuta       = _valuta;
                            _arkpostobj.Kurs         = _kurs;
                            _arkpostobj.Dim          = _dim;
                            _arkpostobj.TransAkt     = _transAktNo;
                            _arkpostobj.PostType     = transtype;
                            _arkpostobj.PosteringsListeNr = posteringslistenr;
                            _arkpostobj.EksterntBilagsNr = _eksb;
                            _arkpostobj.MomsKode     = _moms_code;
                            _arkpostobj.unique_guid  = _unique_guid;
                            _arkpostobj.AppUsers_id = GlobalVar._CurrentUserId;
                            _arkpostobj.line_post_type = _line_post_type;
                            _arkpostobj.proj_hvd_id  = _proj_hvd_id;
                            _arkpostobj.art_id = _art_id;
                            _arkpostobj.employee_id = _empl_id;

                            // The same object is posted, then overwritten with the VAT amounts and
                            // posted again. Nettopost must therefore run before the overwrite, or
                            // the net posting would carry the VAT figures.
                            switch (momsAfs)
                            {
                                case "U":
                                    // With net 1000 and VAT 250, the account gets 1000 with 250
                                    // attached as VAT, and the output VAT posting that follows
                                    // gets 250.
                                    if (_netto != decimal.Zero) //momspligtig heller ikke nogen belob det er ok !.
                                    {
                                        _arkpostobj.BelobRV   = _nettorv;
                                        _arkpostobj.BelobVAL  = _netto;
                                        _arkpostobj.MomsbelobRV = _momsrv;
                                        _arkpostobj.MomsbelobVAL = _moms;
                                    }
                                    else // hvis nettobelob er null sker feks ved direkte udmoms postering
                                    {
                                        _arkpostobj.BelobRV = _belobrv;
                                        _arkpostobj.BelobVAL =_belob;
                                        _arkpostobj.MomsbelobRV = decimal.Zero;
                                        _arkpostobj.MomsbelobVAL = decimal.Zero;
                                    };
                                    Nettopost(_arkpostobj);
                                    // With a zero net the gross was posted above, and no VAT
                                    // posting follows.
                                    if (_netto != decimal.Zero && _moms != decimal.Zero)
                                    {
                                        // The VAT posting carries the VAT as its main amount and
                                        // no VAT of its own, so the VAT is not counted twice.
                                        _arkpostobj.BelobRV = _momsrv;
                                        _arkpostobj.BelobVAL = _moms;
                                        _arkpostobj.MomsbelobRV = decimal.Zero;
                                        _arkpostobj.MomsbelobVAL = decimal.Zero;
                                        UdgMomsPost(_arkpostobj); 
                                    }
                                    break;

                                case "I":
                                    // Same split as the output VAT case above. The only difference
                                    // is that the VAT amount goes through IndgMomsPost.
                                    if (_netto != decimal.Zero) //momspligtig heller ikke nogen belob det er ok !.
                                    {
                                        _arkpostobj.BelobRV = _nettorv;
                                        _arkpostobj.BelobVAL = _netto;
                                        _arkpostobj.MomsbelobRV = _momsrv;
                                        _arkpostobj.MomsbelobVAL = _moms;
                                    }
                                    else // hvis nettobelob er null sker feks ved direkte indmoms postering
                                    {
                                        _arkpostobj.BelobRV = _belobrv;
                                        _arkpostobj.BelobVAL = _belob;
                                        _arkpostobj.MomsbelobRV = decimal.Zero;
                                        _arkpostobj.MomsbelobVAL = decimal.Zero;
                                    };
                                    Nettopost(_arkpostobj);
                                    if (_netto != decimal.Zero && _moms != decimal.Zero)
                                    {
                                        _arkpostobj.BelobRV = _momsrv;
                                        _arkpostobj.BelobVAL = _moms;
                                        _arkpostobj.MomsbelobRV = decimal.Zero;
                                        _arkpostobj.MomsbelobVAL = decimal.Zero;
                                        IndgMomsPost(_arkpostobj);
                                    }
                                    break;

                                default: // momsfrit
                                    // Without a recognised VAT letter the full gross is posted and
                                    // any Moms value on the row is ignored here. MomsKode can
                                    // still be 0 if Moms was nonzero.
                                    _arkpostobj.BelobRV = _belobrv;
                                    _arkpostobj.BelobVAL = _belob;
                                    _arkpostobj.MomsbelobRV = decimal.Zero;
                                    _arkpostobj.MomsbelobVAL = decimal.Zero;
                                    Nettopost(_arkpostobj);
                                    break;
                            }

                            //Yderligere enfinanspostering 
                            if (_mtype == "Finans")
                            {
                                _arkpostobj.Company      = _company;
                                _arkpostobj.Dato         = _dato;
                                _arkpostobj.BilagsNr     = _bilagsnr;
                                _arkpostobj.KontoNr      = _mkonto;
                                // The text still names the journal account (D:), not the counter
                                // account.
                                _arkpostobj.Tekst        = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";
                                _arkpostobj.Valuta       = _valuta;
                                _arkpostobj.Kurs         = _kurs;
                                _arkpostobj.PostType     = transtype;
                                _arkpostobj.PosteringsListeNr = posteringslistenr;
                                _arkpostobj.BelobRV      = _belobrv * decimal.MinusOne;
                                _arkpostobj.BelobVAL     = _belob * decimal.MinusOne;
                                _arkpostobj.MomsbelobRV  = decimal.Zero;
                                _arkpostobj.MomsbelobVAL = decimal.Zero;
                                _arkpostobj.Dim          = _dim;
                                _arkpostobj.TransAkt     = _transAktNo;
                                _arkpostobj.EksterntBilagsNr = _eksb;
                                _arkpostobj.MomsKode     = _moms_code;
                                _arkpostobj.unique_guid  = _unique_guid;
                                _arkpostobj.AppUsers_id = GlobalVar._CurrentUserId;
                                _arkpostobj.line_post_type = _line_post_type;
                                _arkpostobj.proj_hvd_id  = _proj_hvd_id;
                                _arkpostobj.art_id = _art_id;
                                _arkpostobj.employee_id = _empl_id;

                                Nettopost(_arkpostobj);
                            }
                        }

                    //##### Debitor postering
                    if (_type == "Debitor")
                    {

                        string momsAfs = _momskode; if (momsAfs.Length > 0) { momsAfs = momsAfs.Substring(0, 1); }
                        // The finance posting goes to the debtor's collective account, looked up
                        // from the debtor number. The ledger entry further down keeps the debtor's
                        // own number.
                        DBFaste _dbfast = new DBFaste();
                        string _debSamleKonto = _dbfast.GetDebSamleKonto(_kontonr);

                        // The finance posting starts from the gross with the VAT attached. The
                        // post_type switch below may clear the VAT part.
                        _arkpostobj.BelobRV   = _belobrv;
                        _arkpostobj.BelobVAL  = _belob;
                        _arkpostobj.MomsbelobRV = _momsrv;
                        _arkpostobj.MomsbelobVAL = _moms;
                        _arkpostobj.Tekst     = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";

                        var findmoms = false;
                        // post_type decides the document type and whether a separate VAT posting
                        // follows. Only "invoice" and "credit note" set findmoms. "deposit" and
                        // "payout" clear the finance doc_type to null but set the ledger doc_type
                        // to 0. Any other value zeroes the finance VAT amounts.
                        switch (_line_post_type)
                        {
                            case "invoice":
                                _arkpostobj.doc_type = (int)Status_Info.Bookings.FakturaKunde;
                                _debpostobj.doc_type = (int)Status_Info.Bookings.FakturaKunde;
                                findmoms = true;
                                break;
                            case "deposit":
                                _arkpostobj.doc_type = null;
                                _debpostobj.doc_type = 0;
                                break;
                            case "payout":
                                _arkpostobj.doc_type = null;
                                _debpostobj.doc_type = 0;
                                break;
                            case "credit note":
                                _arkpostobj.doc_type = (int)Status_Info.Bookings.KreditNota;
                                _debpostobj.doc_type = (int)Status_Info.Bookings.KreditNota;
                                findmoms = true;
                                break;
                            default:
                                _arkpostobj.MomsbelobRV = decimal.Zero;
                                _arkpostobj.MomsbelobVAL = decimal.Zero;
                                break;
                        };
                        
                        _arkpostobj.Company           = _company;
                        _arkpostobj.Dato              = _dato;
                        _arkpostobj.BilagsNr          = _bilagsnr;
                        _arkpostobj.KontoNr           = _debSamleKonto;
                        _arkpostobj.Valuta            = _valuta;
                        _arkpostobj.Kurs              = _kurs;
                        _arkpostobj.TransAkt          = _transAktNo;
                        _arkpostobj.PostType          = transtype;
                        _arkpostobj.PosteringsListeNr = posteringslistenr;
                        _arkpostobj.Dim               = _dim;
                        _arkpostobj.EksterntBilagsNr  = _eksb;
                        _arkpostobj.MomsKode          = _moms_code;
                        _arkpostobj.unique_guid       = _unique_guid;
                        _arkpostobj.AppUsers_id       = GlobalVar._CurrentUserId;
                        _arkpostobj.line_post_type    = _line_post_type;
                        _arkpostobj.proj_hvd_id       = _proj_hvd_id;
                        _arkpostobj.art_id            = _art_id;
                        _arkpostobj.employee_id       = _empl_id;
                        
                        // The collective account receives the gross: 1250 with 250 VAT on an
                        // invoice, or 1250 with no VAT for other post types.
                        Nettopost(_arkpostobj);

                        // For invoices and credit notes with nonzero VAT, the negated VAT is
                        // posted as output VAT. VAT 250 (base 1862.50 in the rate example) becomes
                        // −250 (−1862.50).
                        if (findmoms && _moms != decimal.Zero) 
                        {
                            _arkpostobj.BelobRV = _momsrv * decimal.MinusOne;
                            _arkpostobj.BelobVAL = _moms * decimal.MinusOne;
                            _arkpostobj.MomsbelobRV = decimal.Zero;
                            _arkpostobj.MomsbelobVAL = decimal.Zero;
                            _arkpostobj.Tekst = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";
                            switch (_line_post_type)
                            {
                                case "invoice":
                                    // This switch sets the same document types again on the reused
                                    // object before the VAT posting.
                                    _arkpostobj.doc_type = (int)Status_Info.Bookings.FakturaKunde;
                                    break;
                                case "deposit":
                                    break;
                                case "payout":
                                    break;
                                case "credit note":
                                    _arkpostobj.doc_type = (int)Status_Info.Bookings.KreditNota;
                                    break;
                                default:
                                    _arkpostobj.MomsbelobRV = decimal.Zero;
                                    _arkpostobj.MomsbelobVAL = decimal.Zero;
                                    break;
                            }
                            UdgMomsPost(_arkpostobj);  
                        }

                        // The debtor ledger entry always gets the full gross and VAT, whatever the
                        // post type, and is created open (closed = false) with the row id as its
                        // settlement id.
                        _debpostobj.company          = _company;
                        _debpostobj.dato             = _dato;
                        _debpostobj.bilagsnr         = _bilagsnr;
                        _debpostobj.kontonr          = _kontonr;
                        _debpostobj.tekst            = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";
                        _debpostobj.valuta           = _valuta;
                        _debpostobj.kurs             = _kurs;
                        _debpostobj.dim              = _dim;
                        _debpostobj.belobrv          = _belobrv;
                        _debpostobj.belobval         = _belob;
                        _debpostobj.momsbelobrv      = _momsrv;
                        _debpostobj.momsbelobval     = _moms;
                        _debpostobj.bilagstype       = transtype;
                        _debpostobj.udligningsid     = _debUdligningsid;
                        _debpostobj.closed           = false;
                        _debpostobj.TransAkt         = _transAktNo;
                        _debpostobj.MomsKode         = _moms_code;
                        _debpostobj.unique_guid      = _unique_guid;
                        _debpostobj.AppUsers_id      = GlobalVar._CurrentUserId;
                        // The due date is the row's due_date when it parsed, else the posting
                        // date.
                        _debpostobj.forfaldsdato     = _forfaldsdato;
                        _debpostobj.proj_hvd_id      = _proj_hvd_id;
                        _debpostobj.art_id           = _art_id;
                        _debpostobj.employee_id      = _empl_id;
                        
                        DebNettopost(_debpostobj);

                        //Yderligere enfinanspostering 
                        if (_mtype == "Finans")
                        {
                            _arkpostobj.BelobRV      = _nettorv * decimal.MinusOne;
                            _arkpostobj.BelobVAL     = _netto * decimal.MinusOne;
                            _arkpostobj.MomsbelobRV  = _momsrv * decimal.MinusOne;
                            _arkpostobj.MomsbelobVAL = _moms * decimal.MinusOne;
                            _arkpostobj.Tekst        = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";
                            switch (_line_post_type)
                            {
                                case "invoice":
                                    _arkpostobj.doc_type = (int)Status_Info.Bookings.FakturaKunde;
                                    break;
                                case "deposit":
                                    break;
                                case "payout":
                                    break;
                                case "credit note":
                                    _arkpostobj.doc_type = (int)Status_Info.Bookings.KreditNota;
                                    break;
                                default:
                                    _arkpostobj.MomsbelobRV = decimal.Zero;
                                    _arkpostobj.MomsbelobVAL = decimal.Zero;
                                    break;
                            }
                             
                            // The same reused object still holds the collective account and
                            // earlier amounts from the postings above. The account is switched to
                            // Mkonto here, after the amounts are set.
                            _arkpostobj.Company           = _company;
                            _arkpostobj.Dato              = _dato;
                            _arkpostobj.BilagsNr          = _bilagsnr;
                            _arkpostobj.KontoNr           = _mkonto;
                            _arkpostobj.Valuta            = _valuta;
                            _arkpostobj.Kurs              = _kurs;
                            _arkpostobj.TransAkt          = _transAktNo;
                            _arkpostobj.PostType          = transtype;
                            _arkpostobj.PosteringsListeNr = posteringslistenr;
                            _arkpostobj.Dim               = _dim;
                            try { _arkpostobj.EksterntBilagsNr = _eksb; }catch { _arkpostobj.EksterntBilagsNr = ""; }
                            _arkpostobj.MomsKode          = _moms_code;
                            _arkpostobj.unique_guid       = _unique_guid;
                            _arkpostobj.AppUsers_id       = GlobalVar._CurrentUserId;
                            _arkpostobj.line_post_type    = _line_post_type;
                            _arkpostobj.proj_hvd_id       = _proj_hvd_id;
                            _arkpostobj.art_id            = _art_id;
                            _arkpostobj.employee_id       = _empl_id;
                            
                            Nettopost(_arkpostobj); 
                        }
                    }
                    //##### Kreditor postering
                    if (_type == "Kreditor")
                    {
                        string momsAfs = _momskode; if (momsAfs.Length > 0) { momsAfs = momsAfs.Substring(0, 1); }
                        DBFaste _dbfast = new DBFaste();
                        // Creditors use the creditor collective account for the finance side. The
                        // text marker is K: instead of D:.
                        string _kreSamleKonto = _dbfast.GetKreSamleKonto(_kontonr);

                        _arkpostobj.BelobRV   = _belobrv;
                        _arkpostobj.BelobVAL  = _belob;
                        _arkpostobj.MomsbelobRV = _momsrv;
                        _arkpostobj.MomsbelobVAL = _moms;
                        _arkpostobj.Tekst     = _tekst + " (K:" + _kontonr + " B:" + _bilagsnr + ")";
                        var findmoms = false;
                        // The document-type and findmoms rules are the same as in the debtor
                        // branch, including the same two document-type values for invoice and
                        // credit note.
                        switch (_line_post_type)
                        {
                            case "invoice":
                                _arkpostobj.doc_type = (int)Status_Info.Bookings.FakturaKunde;
                                _krepostobj.doc_type = (int)Status_Info.Bookings.FakturaKunde;
                                findmoms = true;
                                break;
                            case "deposit":
                                _arkpostobj.doc_type = null;
                                _krepostobj.doc_type = 0;
                                break;
                            case "payout":
                                _arkpostobj.doc_type = null;
                                _krepostobj.doc_type = 0;
                                break;
                            case "credit note":
                                _arkpostobj.doc_type = (int)Status_Info.Bookings.KreditNota;
                                _krepostobj.doc_type = (int)Status_Info.Bookings.KreditNota;
                                findmoms = true;
                                break;
                            default:
                                _arkpostobj.MomsbelobRV = decimal.Zero;
                                _arkpostobj.MomsbelobVAL = decimal.Zero;
                                break;
                        };

                        _arkpostobj.Company           = _company;
                        _arkpostobj.Dato              = _dato;
                        _arkpostobj.BilagsNr          = _bilagsnr;
                        _arkpostobj.KontoNr           = _kreSamleKonto;
                        _arkpostobj.Valuta            = _valuta;
                        _arkpostobj.Kurs              = _kurs;
                        _arkpostobj.TransAkt          = _transAktNo;
                        _arkpostobj.PostType          = transtype;
                        _arkpostobj.PosteringsListeNr = posteringslistenr;
                        _arkpostobj.Dim               = _dim;
                        _arkpostobj.EksterntBilagsNr  = _eksb;
                        _arkpostobj.MomsKode          = _moms_code;
                        _arkpostobj.unique_guid       = _unique_guid;
                        _arkpostobj.AppUsers_id       = GlobalVar._CurrentUserId;
                        _arkpostobj.line_post_type    = _line_post_type;
                        _arkpostobj.proj_hvd_id       = _proj_hvd_id;
                        _arkpostobj.art_id            = _art_id;
                        _arkpostobj.employee_id       = _empl_id;

                        Nettopost(_arkpostobj);

                        // For creditors the negated VAT goes through IndgMomsPost (input VAT)
                        // instead of UdgMomsPost.
                        if (findmoms && _moms != decimal.Zero)
                        {
                            _arkpostobj.BelobRV = _momsrv * decimal.MinusOne;
                            _arkpostobj.BelobVAL = _moms * decimal.MinusOne;
                            _arkpostobj.MomsbelobRV = decimal.Zero;
                            _arkpostobj.MomsbelobVAL = decimal.Zero;
                            _arkpostobj.Tekst = _tekst + " (K:" + _kontonr + " B:" + _bilagsnr + ")";
                            switch (_line_post_type)
                            {
                                case "invoice":
                                    _arkpostobj.doc_type = (int)Status_Info.Bookings.FakturaKunde;
                                    break;
                                case "deposit":
                                    break;
                                case "payout":
                                    break;
                                case "credit note":
                                    _arkpostobj.doc_type = (int)Status_Info.Bookings.KreditNota;
                                    break;
                                default:
                                    _arkpostobj.MomsbelobRV = decimal.Zero;
                                    _arkpostobj.MomsbelobVAL = decimal.Zero;
                                    break;
                            }
                            string krekontoNr = _arkpostobj.KontoNr;
                            IndgMomsPost(_arkpostobj);  
                        }

                        // The creditor ledger entry mirrors the debtor one. It also stores the
                        // external voucher number as the creditor's voucher number.
                        _krepostobj.company      = _company;
                        _krepostobj.dato         = _dato;
                        _krepostobj.bilagsnr     = _bilagsnr;
                        _krepostobj.kontonr      = _kontonr;
                        _krepostobj.tekst        = _tekst + " (K:" + _kontonr + " B:" + _bilagsnr + ")";
                        _krepostobj.valuta       = _valuta; 
                        _krepostobj.kurs         = _kurs;
                        _krepostobj.dim          = _dim;
                        _krepostobj.belobrv      = _belobrv;
                        _krepostobj.belobval     = _belob;
                        _krepostobj.momsbelobrv  = _momsrv;
                        _krepostobj.momsbelobval = _moms;
                        _krepostobj.bilagstype   = transtype;
                        _krepostobj.udligningsid = _debUdligningsid;
                        try{ _krepostobj.krebilagsnr = _eksb; } catch { _krepostobj.krebilagsnr = ""; };
                        _krepostobj.closed       = false;
                        _krepostobj.TransAkt     = _transAktNo;
                        _krepostobj.MomsKode     = _moms_code;
                        _krepostobj.unique_guid  = _unique_guid;
                        _krepostobj.AppUsers_id  = GlobalVar._CurrentUserId;
                        // The due date falls back to the posting date as described at the row
                        // read.
                        _krepostobj.forfaldsdato = _forfaldsdato;
                        _krepostobj.proj_hvd_id  = _proj_hvd_id;
                        _krepostobj.art_id       = _art_id;
                        _krepostobj.employee_id = _empl_id;

                        KreditorNettopost(_krepostobj);

                        //Yderligere enfinanspostering 
                        if (_mtype == "Finans")
                        {
                            _arkpostobj.BelobRV      = _nettorv * decimal.MinusOne;
                            _arkpostobj.BelobVAL     = _netto * decimal.MinusOne;
                            _arkpostobj.MomsbelobRV  = _momsrv * decimal.MinusOne;
                            _arkpostobj.MomsbelobVAL = _moms * decimal.MinusOne;
                            _arkpostobj.Tekst        = _tekst + " (K:" + _kontonr + " B:" + _bilagsnr + ")";
                            switch (_line_post_type)
                            {
                                case "invoice":
                                    _arkpostobj.doc_type = (int)Status_Info.Bookings.FakturaKunde;
                                    break;
                                case "deposit":
                                    break;
                                case "payout":
                                    break;
                                case "credit note":
                                    _arkpostobj.doc_type = (int)Status_Info.Bookings.KreditNota;
                                    break;
                                default:
                                    _arkpostobj.MomsbelobRV = decimal.Zero;
                                    _arkpostobj.MomsbelobVAL = decimal.Zero;
                                    break;
                            } 
                            _arkpostobj.Company           = _company;
                            _arkpostobj.Dato              = _dato;
                            _arkpostobj.BilagsNr          = _bilagsnr;
                            _arkpostobj.KontoNr           = _mkonto;
                            _arkpostobj.Valuta            = _valuta;
                            _arkpostobj.Kurs              = _kurs;
                            _arkpostobj.TransAkt          = _transAktNo;
                            _arkpostobj.PostType          = transtype;
                            _arkpostobj.PosteringsListeNr = posteringslistenr;
                            _arkpostobj.Dim               = _dim;
                            try{_arkpostobj.EksterntBilagsNr = _eksb;}catch{_arkpostobj.EksterntBilagsNr = "";}
                            _arkpostobj.MomsKode          = _moms_code;
                            _arkpostobj.unique_guid       = _unique_guid;
                            _arkpostobj.AppUsers_id       = GlobalVar._CurrentUserId;
                            _arkpostobj.line_post_type    = _line_post_type;
                            _arkpostobj.proj_hvd_id       = _proj_hvd_id;
                            _arkpostobj.art_id            = _art_id;
                            _arkpostobj.employee_id = _empl_id;
                            
                            Nettopost(_arkpostobj); 
                        }
                    }// end kreditor
                } //end for each
                // Reached only after every row has posted without an exception. A single failing
                // row means nothing from this call is committed.
                CommitTransAction(); // Save updates.
                
                _runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // True is returned only after the commit and the closing of the wait form succeed.
                flag = true;

            }
            catch (Exception ex)
            {
                // Rolls back everything tracked since StartTracking. The exception is not
                // rethrown, so the caller only sees false.
                RollBackTracking();
                // The log entry name is the current time's string with slashes and spaces turned
                // into underscores and colons removed, so it holds no path or separator
                // characters.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ","_").Replace(":",""), "Bookingfunc.cs BogførKladde_3 (#BogførKladde_3)", ex, "");
                _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            
            return flag;
        }

        /// <summary>
        /// Returns the Valuta of the account row matching _kontoNr. It returns "" when the table is
        /// empty, nothing matches or any error occurs, such as a missing KontoNr or Valuta column
        /// or a null table.
        /// </summary>
        private string GetAccountValuta(string _kontoNr,System.Data.DataTable _dt_konti)
        {
            string _retur = "";
            try
            {
                 if (_dt_konti.Rows.Count > 0) 
                 {
                     // Single quotes are doubled so the number stays one literal in the filter
                     // expression: 12'3 becomes KontoNr='12''3'. A null account number is searched
                     // as "".
                     DataRow[] result = _dt_konti.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                     // When several rows match, each overwrites the result, so the last match
                     // wins.
                     foreach (DataRow row in result)
                     {
                         _retur = row["Valuta"].ToString(); 
                     };
                 }else{_retur = "";};
             }
            catch{}

            return _retur;
        }
    }
}
