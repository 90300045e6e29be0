using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using ToolLib;
using Medpost = Landaro.Utilities.Medpost;


namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Every record takes its values from these parameters. transtype becomes PostType or
        /// bilagstype, plist the posting list number, and forfaldsdato the due date on debtor and
        /// creditor posts. _eksternBilagNo is the external voucher number, _moms_procent the VAT
        /// percent in the first Debitor block, and _kreName the name in creditor texts.
        /// _bogf_bilagsNr only appears in the wait-form text. Both out values are assigned before
        /// the journal check, so callers always receive them. The method returns false when the
        /// check fails or any row throws.
        /// </summary>
        public bool book_system_buy_draft(string transtype, DateTime forfaldsdato, int plist
            , out Int64 _transAktNo, out Guid _unique_guid, bool with_moms
            , string _eksternBilagNo, int _bogf_bilagsNr, string _kreName
            , decimal _moms_procent, SqlDataAdapter da)
        {
            // Only the last statement of the try block sets this to true. The else branch and the
            // catch both leave it false.
            bool ok_ = false;
            
            // This stays 0 when the journal check fails, which lets a caller see that no
            // transaction number was drawn.
            _transAktNo = 0;
            // A new value is made on every call, even when nothing is posted. Every record written
            // in this run is stamped with it, so the run's records can be grouped by GUID as well
            // as by transaction number.
            _unique_guid = Guid.NewGuid();

            // Finans, Kreditor and Debitor rows re-parse this for each row. Member rows and rows
            // of other types leave the previous row's value in place, so the -1 only lasts until
            // the first row of those three types.
            int _moms_kode = -1;
            // This is a fixed, non-empty value, so the empty-name tests below always take the
            // branch that writes " N:" and this value into the text.
            string _debiorNavn = "_debName";
            // This is the nullable VAT code written to most records: 0 when with_moms is true and
            // null otherwise. It is independent of _moms_kode, which comes from each row's
            // MomsKode.
            int? _medl_ynMomsKode = null; if (with_moms) _medl_ynMomsKode = 0;

            // This check gates the whole run. When it returns false, no form is shown, no
            // transaction number is drawn, no row is touched and false is returned.
            if (db_system_kladde_func.SysKladdeInBlance(da))
            {
                // vis splash form

                _runWaitForm = new SplashScreen.CWaitFormSmall();

                // _runWaitForm is not a local variable, so it lives on the instance. Both the
                // success path and the catch close and dispose it, and every new run replaces it.
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ")" + "............", 500);

                // One object per ledger is created here and reused for every row and every branch.
                // Each branch sets the properties it needs and then posts. Any property a branch
                // does not assign keeps the value from the previous posting, so a new branch must
                // set every field it depends on.
                FinanceTransActions ft_Finans = new FinanceTransActions();
                DebitorPost ft_Debitor = new DebitorPost();
                KreditorPost ft_Kreditor = new KreditorPost();
                Medpost ft_Medlem = new Medpost();

                // The journal is read outside the try block. An exception thrown by this read
                // reaches the caller instead of becoming a false result, and the wait form is left
                // open in that case.
                DataTable SysKladde = db_system_kladde_func.GetSysKladde(da);
                try
                {
                   // start med faktisk bogføring her

                    _transAktNo = GlobalFunctions.Get_Next_TransAkt();


                    // Each row is tested against every block below in turn. The DType tests and
                    // the MType tests are independent, so one row normally yields a primary
                    // posting and a counter-posting.
                    for (int r = 0; r < SysKladde.Rows.Count; r++)
                    {
                        // The counter shows a zero-based row index over the total. With 3 rows,
                        // the first row shows 0/3 and the last shows 2/3.
                        _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ") [ Behandler data " + r.ToString() + "/" + SysKladde.Rows.Count + "].." , 200);

                        // ToString turns a DBNull DType into an empty string, which matches none
                        // of the first three tests. The later blocks cast DType with (string),
                        // which throws on DBNull and lands in the catch.
                        string dtype = SysKladde.Rows[r]["DType"].ToString();

                        if (dtype == ("Finans"))
                        {
                            _moms_kode = 0;
                            // int.TryParse sets the out value to 0 when parsing fails. A
                            // non-numeric code, such as one starting with U or I, therefore leaves
                            // _moms_kode at 0.
                            int.TryParse(SysKladde.Rows[r]["MomsKode"].ToString().Trim(), out _moms_kode);
                        }
                        else if (dtype == ("Kreditor"))
                        {
                            _moms_kode = 0;
                            int.TryParse(SysKladde.Rows[r]["MomsKode"].ToString().Trim(), out _moms_kode);
                        }

                        // Debitor rows first get an invoice-style posting written directly, not
                        // through the Sys_ helpers: a finance record on the debtor's collective
                        // account, an optional exchange-difference record, and a debtor ledger
                        // post. The next Debitor block further down runs for the same row
                        // afterwards.
                        if (dtype == "Debitor")
                        {
                            _moms_kode = 0;
                            int.TryParse(SysKladde.Rows[r]["MomsKode"].ToString().Trim(), out _moms_kode);
                            // These two fallback accounts are looked up again for each Debitor
                            // row. The error account stands in for a missing collective account.
                            // The rounding account falls back to the error account when it is
                            // empty.
                            string _errorAcount = db_finance_accounts_func.get_error_account(da);
                            string _roundingAcount = db_finance_accounts_func.get_rounding_account(da);
                            string _debKonto = SysKladde.Rows[r]["DKontoNr"].ToString();
                            string _debSamleKonto =GlobalFunctionsFunc.get_debitor_samle_konto(_debKonto, da);
                            // If the collective-account lookup for this debtor number returns null
                            // or empty, the finance record goes to the error account instead of
                            // being posted to no account.
                            if (string.IsNullOrEmpty(_debSamleKonto))
                                _debSamleKonto = _errorAcount;

                            decimal _belobVal = new decimal(0.0);
                            // BelobVAL is parsed leniently here only to choose the text. A value
                            // that fails to parse counts as 0 and is labelled Faktura. A negative
                            // amount such as -500 gives Kreditnota, and zero gives Faktura.
                            decimal.TryParse(SysKladde.Rows[r]["BelobVAL"].ToString(), out _belobVal);
                            string _fakturaText = "Faktura";
                            if (_belobVal < 0)
                            {
                                _fakturaText = "Kreditnota";
                            }
                            else
                            {
                                _fakturaText = "Faktura";
                            }

                            ft_Finans.Company = GlobalVar.ActiveId;
                            // These are hard casts from the DataRow. A DBNull or wrongly typed
                            // cell throws InvalidCastException, which the catch turns into a false
                            // result for the whole run.
                            ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Finans.KontoNr = _debSamleKonto;
                            if (_debiorNavn == "")
                            {
                                ft_Finans.Tekst = _fakturaText + " (D:" + SysKladde.Rows[r]["DKontoNr"].ToString() + " B:" + SysKladde.Rows[r]["BilagsNr"].ToString() + ")";
                            }
                            else if (_debiorNavn != "")
                            {
                                // For DKontoNr 1001 this gives "Faktura (D:1001 N:" followed by
                                // the fixed _debiorNavn value and ")".
                                ft_Finans.Tekst = _fakturaText + " (D:" + SysKladde.Rows[r]["DKontoNr"].ToString() + " N:" + _debiorNavn + ")";
                            }
                            ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];


                            // Currency and rate are read again as locals for the
                            // exchange-difference check. Kurs is applied per 100 units, so base
                            // amount = foreign amount × Kurs / 100.
                            string _valuta = (string)SysKladde.Rows[r]["Valuta"];
                            decimal _kurs = new decimal(0.0);
                            decimal.TryParse(SysKladde.Rows[r]["Kurs"].ToString(), out _kurs);
                            decimal _kurs_dec = new decimal(0.00);
                            // Example: Kurs 745 gives the factor 7.45. A Kurs that fails to parse
                            // gives 0, and the recomputed base amount is then 0.
                            _kurs_dec = _kurs / 100;

                            decimal _belobRV = new decimal(0.0);
                            decimal.TryParse(SysKladde.Rows[r]["BelobRV"].ToString(), out _belobRV);
                            decimal _valutabelob = new decimal(0.0);
                            decimal.TryParse(SysKladde.Rows[r]["BelobVAL"].ToString(), out _valutabelob);

                            // The base-currency amount is recomputed from the foreign amount and
                            // rounded to 2 decimals, with halves rounded away from zero. Example:
                            // BelobVAL 100 at factor 7.45 gives 745.00.
                            decimal _tjekbelobRV = Math.Round((_valutabelob * _kurs_dec), 2, MidpointRounding.AwayFromZero);
                            decimal _kursdiff = new decimal(0.0);
                            decimal _tempRV = _belobRV;

                            // A difference is split off only for a foreign currency whose stored
                            // BelobRV differs from the recomputed amount. Example: stored 746.00
                            // against recomputed 745.00 gives _kursdiff 1.00 and _tempRV 745.00.
                            // In the standard currency, _tempRV keeps the stored BelobRV even when
                            // the two amounts differ.
                            if ((_tjekbelobRV != _belobRV) && (_valuta != GlobalVar.ActiveStdValuta))
                            {
                                _kursdiff = _belobRV - _tjekbelobRV;
                                _tempRV = _tjekbelobRV;
                            }
                            else
                            {
                                _kursdiff = new decimal(0.0);
                            }

                            // Every record in the run carries the same PostType and posting list
                            // number, whatever the row.
                            ft_Finans.PostType = transtype;
                            ft_Finans.PosteringsListeNr = plist;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            // The recomputed base amount is posted here. Any difference from the
                            // stored amount goes into the separate record below, so together they
                            // still add up to the stored BelobRV.
                            ft_Finans.BelobRV = _tempRV;
                            // This is a direct cast. A BelobVAL cell that parsed above through
                            // ToString and TryParse still throws here if its type is not decimal.
                            ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["BelobVAL"];
                            ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["MomsRV"];
                            ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["MomsVAL"];
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                            ft_Finans.TransAkt = _transAktNo;
                            // This block writes the code parsed from the row and the caller's
                            // percent. The blocks below write _medl_ynMomsKode and do not set
                            // MomsPct, so the shared record keeps the percent last assigned here.
                            ft_Finans.MomsKode = _moms_kode;
                            ft_Finans.MomsPct = _moms_procent;
                            ft_Finans.unique_guid = _unique_guid;
                            ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                            ft_Finans.line_post_type = "";

                            // The main debtor finance record is posted before any difference
                            // record.
                            create_finance_record(ft_Finans);

                            // The difference record is written only when all of these hold: the
                            // difference is non-zero, the currency is foreign and non-empty, and
                            // at least one of the rounding and error accounts is non-empty. In the
                            // example above, 1.00 would be posted.
                            if (_kursdiff != 0 && _valuta != GlobalVar.ActiveStdValuta && _valuta != "" && (_roundingAcount != ""|| _errorAcount != ""))
                            {
                                // A separate object is used here so the shared ft_Finans, which
                                // later blocks reuse, is not disturbed by the difference record.
                                FinanceTransActions ft_Finans2 = new FinanceTransActions();

                                // An empty rounding account is replaced by the error account. This
                                // assignment changes the local only; the value is looked up again
                                // on the next Debitor row.
                                if (_roundingAcount == "") _roundingAcount = _errorAcount;

                                if (_roundingAcount != "")
                                {
                                    ft_Finans2.Company = GlobalVar.ActiveId;
                                    ft_Finans2.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                                    ft_Finans2.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                                    ft_Finans2.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                                    ft_Finans2.KontoNr = _roundingAcount;
                                    if (_debiorNavn == "")
                                    {
                                        ft_Finans2.Tekst = "Kursdiff.fak (D:" + SysKladde.Rows[r]["DKontoNr"].ToString() + " B:" + SysKladde.Rows[r]["BilagsNr"].ToString() + ")";
                                    }
                                    else if (_debiorNavn != "")
                                    {
                                        ft_Finans2.Tekst = "Kursdiff.fak (D:" + SysKladde.Rows[r]["DKontoNr"].ToString() + " N:" + _debiorNavn + ")";
                                    }
                                    ft_Finans2.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                                    ft_Finans2.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                                    ft_Finans2.PostType = transtype;
                                    ft_Finans2.PosteringsListeNr = plist;
                                    ft_Finans2.Dim = (string)SysKladde.Rows[r]["Dim"];
                                    // Only the base-currency difference is posted. The foreign
                                    // amount and both VAT amounts are zero, because the difference
                                    // comes from the rate and not from the foreign value.
                                    ft_Finans2.BelobRV = _kursdiff;
                                    ft_Finans2.BelobVAL = new decimal(0.0);
                                    ft_Finans2.MomsbelobRV = new decimal(0.0);
                                    ft_Finans2.MomsbelobVAL = new decimal(0.0);
                                    ft_Finans2.Dim = (string)SysKladde.Rows[r]["Dim"];
                                    ft_Finans2.EksterntBilagsNr = _eksternBilagNo;
                                    ft_Finans2.TransAkt = _transAktNo;
                                    ft_Finans2.MomsKode = _moms_kode;
                                    ft_Finans2.MomsPct = _moms_procent;
                                    ft_Finans2.unique_guid = _unique_guid;
                                    ft_Finans2.AppUsers_id = GlobalVar._CurrentUserId;
                                    ft_Finans2.line_post_type = "";

                                    create_finance_record(ft_Finans2);
                                }
                            }
                            // Crate Deb.Post
                            ft_Debitor.company = GlobalVar.ActiveId;
                            ft_Debitor.dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            // The due date comes from the caller and is the same for every debtor
                            // and creditor post in the run, while Dato comes from each row.
                            ft_Debitor.forfaldsdato = forfaldsdato;
                            ft_Debitor.bilagsnr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Debitor.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Debitor.kontonr = (string)SysKladde.Rows[r]["DKontoNr"];
                            ft_Debitor.tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Debitor.valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Debitor.kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                            ft_Debitor.dim = (string)SysKladde.Rows[r]["Dim"];
                            // This uses the same recomputed base amount as the finance record, so
                            // the debtor post and the main finance record agree once a difference
                            // has been split off.
                            ft_Debitor.belobrv = _tempRV;
                            ft_Debitor.belobval = (decimal)SysKladde.Rows[r]["BelobVAL"];
                            ft_Debitor.momsbelobrv = (decimal)SysKladde.Rows[r]["MomsRV"];
                            ft_Debitor.momsbelobval = (decimal)SysKladde.Rows[r]["MomsVAL"];
                            ft_Debitor.bilagstype = transtype;
                            // Every post is created open: settlement id 0 and closed false.
                            ft_Debitor.udligningsid = 0;
                            ft_Debitor.closed = false;
                            ft_Debitor.TransAkt = _transAktNo;
                            ft_Debitor.MomsKode = _moms_kode;
                            ft_Debitor.MomsPct = _moms_procent;
                            ft_Debitor.unique_guid = _unique_guid;
                            ft_Debitor.AppUsers_id = GlobalVar._CurrentUserId;

                            // The debtor post is written directly through the DAL, unlike the
                            // Sys_DebNettopost calls in the later debtor blocks.
                            db_debitorpost_func.add_debitor_posts_TA(ft_Debitor);
                        }

                        // Vaerdien af Moms

                        if ((string)SysKladde.Rows[r]["DType"] == ("Finans"))
                        {
                            string _momsSign = SysKladde.Rows[r]["MomsKode"].ToString().Trim();
                            // The code is trimmed and cut to one character, so "U25" and "U" both
                            // select the U branch. An empty code stays empty and falls to default.
                            if (_momsSign.Length > 0) _momsSign = _momsSign.Substring(0, 1);
                            switch (_momsSign)
                            {
                                // U branch: Belob is treated as a gross amount that includes 25
                                // percent VAT. Net = Belob / 1.25 and VAT = net × 25 / 100.
                                // Example: Belob 125 gives net 100 and VAT 25. At Kurs 745 the
                                // base amounts are 745 and 186.25.
                                case "U":
                                    ft_Finans.Company = GlobalVar.ActiveId;
                                    ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                                    ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                                    ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                                    ft_Finans.KontoNr = (string)SysKladde.Rows[r]["DKontoNr"];
                                    ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                                    ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                                    ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                                    // Rate and amounts are computed in double and then cast to
                                    // decimal. Base amounts here can therefore differ in the last
                                    // digits from the decimal arithmetic used in the Debitor
                                    // block, and they are not rounded to 2 decimals.
                                    double _kurs = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                                    _kurs = _kurs / 100.0;
                                    ft_Finans.PostType = transtype;
                                    ft_Finans.PosteringsListeNr = plist;
                                    ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                    double _beloewinc = Convert.ToDouble((decimal)SysKladde.Rows[r]["Belob"]);
                                    double _beloewoutc = (_beloewinc / 1.25);
                                    double _moms = (_beloewoutc) * 25.0 / 100.0;
                                    ft_Finans.BelobRV = (decimal)_beloewoutc * (decimal)_kurs;
                                    ft_Finans.BelobVAL = (decimal)_beloewoutc;
                                    ft_Finans.MomsbelobRV = (decimal)_moms * (decimal)_kurs;
                                    ft_Finans.MomsbelobVAL = (decimal)_moms;
                                    ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                                    ft_Finans.TransAkt = _transAktNo;
                                    // From here on the row's parsed code is not used; the record
                                    // gets the with_moms-derived code, 0 or null.
                                    ft_Finans.MomsKode = _medl_ynMomsKode;
                                    ft_Finans.unique_guid = _unique_guid;
                                    ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                                    ft_Finans.line_post_type = "";

                                    // The net record is posted first. The same object is then
                                    // reloaded with the VAT amount as its amount and zero VAT
                                    // fields. Reversing this order would post the VAT figures as
                                    // the net entry.
                                    Sys_Nettopost(ft_Finans);
                                    ft_Finans.BelobRV = (decimal)_moms * (decimal)_kurs;
                                    ft_Finans.BelobVAL = (decimal)_moms;
                                    ft_Finans.MomsbelobRV = 0;
                                    ft_Finans.MomsbelobVAL = 0;

                                    // At this call KontoNr still holds DKontoNr from the row; only
                                    // the amount fields were changed after the net posting.
                                    Sys_UdgMomsPost(ft_Finans);
                                    break;


                               case "I":
                                    ft_Finans.Company = GlobalVar.ActiveId;
                                    ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                                    ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                                    ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                                    ft_Finans.KontoNr = (string)SysKladde.Rows[r]["DKontoNr"];
                                    ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                                    ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                                    ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                                    double _kurs2 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                                    _kurs2 = _kurs2 / 100.0;
                                    ft_Finans.PostType = transtype;
                                    ft_Finans.PosteringsListeNr = plist;
                                    ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                    double _beloewinc2 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Belob"]);
                                    // Example: Belob -250 gives net -200 and VAT -50, so signs
                                    // carry through the split unchanged.
                                    double _beloewoutc2 = (_beloewinc2 / 1.25);
                                    double _moms2 = (_beloewoutc2) * 25.0 / 100.0;
                                    ft_Finans.BelobRV = (decimal)_beloewoutc2 * (decimal)_kurs2;
                                    ft_Finans.BelobVAL = (decimal)_beloewoutc2;
                                    ft_Finans.MomsbelobRV = (decimal)_moms2 * (decimal)_kurs2;
                                    ft_Finans.MomsbelobVAL = (decimal)_moms2;
                                    ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                                    ft_Finans.TransAkt = _transAktNo;
                                    ft_Finans.MomsKode = _medl_ynMomsKode; 
                                    ft_Finans.unique_guid = _unique_guid;
                                    ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                                    ft_Finans.line_post_type = "";
                                   
                                    Sys_Nettopost(ft_Finans);
                                    ft_Finans.BelobRV = (decimal)_moms2 * (decimal)_kurs2;
                                    ft_Finans.BelobVAL = (decimal)_moms2;
                                    ft_Finans.MomsbelobRV = 0;
                                    ft_Finans.MomsbelobVAL = 0;

                                    Sys_IndgMomsPost(ft_Finans);
                                    break;


                                // Any other first character, including an empty code: the row's
                                // own Belob and Moms are posted unsplit, each multiplied by Kurs /
                                // 100. Example: Belob 200, Moms 50 and Kurs 100 give base amounts
                                // 200 and 50.
                                default:
                                    ft_Finans.Company = GlobalVar.ActiveId;
                                    ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                                    ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                                    ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                                    ft_Finans.KontoNr = (string)SysKladde.Rows[r]["DKontoNr"];
                                    ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                                    ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                                    ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                                    double _kurs3 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                                    _kurs3 = _kurs3 / 100.0;
                                    ft_Finans.PostType = transtype;
                                    ft_Finans.PosteringsListeNr = plist;
                                    ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                    ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * (decimal)_kurs3;
                                    ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"];

                                    ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * (decimal)_kurs3;
                                    ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"];
                                    ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                    ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                                    ft_Finans.TransAkt = _transAktNo;
                                    ft_Finans.MomsKode = _medl_ynMomsKode;
                                    ft_Finans.unique_guid = _unique_guid;
                                    ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                                    ft_Finans.line_post_type = "";

                                    Sys_Nettopost(ft_Finans);
                                    break;
                            }

                            // momspost Konto

                            if ((string)SysKladde.Rows[r]["MType"] == ("Finans"))
                            {
                                ft_Finans.Company = GlobalVar.ActiveId;
                                ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                                ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                                ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                                // The column is written Mkonto here and MKonto in other blocks.
                                // DataRow lookup by name falls back to a case-insensitive match
                                // when no exact match exists, so both forms reach the same column.
                                ft_Finans.KontoNr = (string)SysKladde.Rows[r]["Mkonto"];
                                ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                                ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                                ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                                double _kurs4 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                                _kurs4 = _kurs4 / 100.0;
                                ft_Finans.PostType = transtype;
                                ft_Finans.PosteringsListeNr = plist;
                                ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                // The reversed sign is what offsets the primary posting. Dropping
                                // the -1 would post both sides with the same sign.
                                ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                                ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                                ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                                ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                                ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                                ft_Finans.TransAkt = _transAktNo;
                                ft_Finans.MomsKode = _medl_ynMomsKode;
                                ft_Finans.unique_guid = _unique_guid;
                                ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                                ft_Finans.line_post_type = "";

                                Sys_Nettopost(ft_Finans);
                            }


                        }

                        // Debitor rows also get net postings through the Sys_ helpers: a finance
                        // record on a collective account from DBFaste and a debtor post, both with
                        // the row's Belob and Moms, followed by an optional finance
                        // counter-posting.
                        if ((string)SysKladde.Rows[r]["DType"] == ("Debitor"))
                        {
                            DBFaste db_bank = new DBFaste();
                            // The collective account here comes from DBFaste, not from the
                            // GlobalFunctionsFunc lookup in the first Debitor block. No
                            // error-account fallback is applied to it.
                            string _debitorsamlekonto = db_bank.GetDebSamleKonto((string)SysKladde.Rows[r]["DKontoNr"]);

                            ft_Finans.Company = GlobalVar.ActiveId;
                            ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Finans.KontoNr = _debitorsamlekonto;
                            ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                            double _kurs5 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                            _kurs5 = _kurs5 / 100.0;
                            ft_Finans.PostType = transtype;
                            ft_Finans.PosteringsListeNr = plist;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            // This is a plain conversion with no rounding and no difference split:
                            // base = Belob × Kurs / 100.
                            ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs5);
                            ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"];

                            ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs5);
                            ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"];
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                            ft_Finans.TransAkt = _transAktNo;
                            ft_Finans.MomsKode =_medl_ynMomsKode;
                            ft_Finans.unique_guid = _unique_guid;
                            ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                            ft_Finans.line_post_type = "";

                            Sys_Nettopost(ft_Finans);

                            ft_Debitor.company = GlobalVar.ActiveId;
                            ft_Debitor.dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Debitor.forfaldsdato = forfaldsdato;
                            ft_Debitor.bilagsnr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Debitor.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Debitor.kontonr = (string)SysKladde.Rows[r]["DKontoNr"];
                            ft_Debitor.tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Debitor.valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Debitor.kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                            ft_Debitor.dim = (string)SysKladde.Rows[r]["Dim"];
                            // The debtor post uses the same converted amounts as the finance
                            // record just posted.
                            ft_Debitor.belobrv = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs5);
                            ft_Debitor.belobval = (decimal)SysKladde.Rows[r]["Belob"];

                            ft_Debitor.momsbelobrv = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs5);
                            ft_Debitor.momsbelobval = (decimal)SysKladde.Rows[r]["Moms"];
                            ft_Debitor.bilagstype = transtype;
                            ft_Debitor.udligningsid = 0;
                            ft_Debitor.closed = false;
                            ft_Debitor.TransAkt = _transAktNo;
                            ft_Debitor.MomsKode = _medl_ynMomsKode;
                            ft_Debitor.unique_guid = _unique_guid;
                            ft_Debitor.AppUsers_id = GlobalVar._CurrentUserId;


                               // The debtor post is made after its matching finance record and
                               // before any counter-posting.
                               Sys_DebNettopost(ft_Debitor);

                            // momspost Konto

                            if ((string)SysKladde.Rows[r]["MType"] == ("Finans"))
                            {
                                ft_Finans.Company = GlobalVar.ActiveId;
                                ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                                ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                                ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                                ft_Finans.KontoNr = (string)SysKladde.Rows[r]["Mkonto"];
                                ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                                ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                                ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                                double _kurs4 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                                _kurs4 = _kurs4 / 100.0;
                                ft_Finans.PostType = transtype;
                                ft_Finans.PosteringsListeNr = plist;
                                ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                                ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                                ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                                ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                                ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                                ft_Finans.TransAkt = _transAktNo;
                                ft_Finans.MomsKode = _medl_ynMomsKode;
                                ft_Finans.unique_guid = _unique_guid;
                                ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                                ft_Finans.line_post_type = "";

                                Sys_Nettopost(ft_Finans);
                            }


                        }

                        // When MType is Debitor, the offset account is a debtor. The
                        // counter-posting is split into a finance record on that debtor's
                        // collective account and a debtor post on MKonto, both negated.
                        if ((string)SysKladde.Rows[r]["MType"] == ("Debitor"))
                        {
                            DBFaste db_bank = new DBFaste();
                            // The collective account is looked up from MKonto, the offset debtor,
                            // and not from DKontoNr.
                            string _debitorsamlekonto = db_bank.GetDebSamleKonto((string)SysKladde.Rows[r]["MKonto"]);

                            ft_Finans.Company = GlobalVar.ActiveId;
                            ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Finans.KontoNr = _debitorsamlekonto;
                            ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                            double _kurs4 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                            _kurs4 = _kurs4 / 100.0;
                            ft_Finans.PostType = transtype;
                            ft_Finans.PosteringsListeNr = plist;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            // Example: Belob 300 at Kurs 100 gives -300 in both currencies.
                            ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                            ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                            ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                            ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                            ft_Finans.TransAkt = _transAktNo;
                            ft_Finans.MomsKode = _medl_ynMomsKode;
                            ft_Finans.unique_guid = _unique_guid;
                            ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                            ft_Finans.line_post_type = "";

                            Sys_Nettopost(ft_Finans);    

                            ft_Debitor.company = GlobalVar.ActiveId;
                            ft_Debitor.dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Debitor.forfaldsdato = forfaldsdato;
                            ft_Debitor.bilagsnr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Debitor.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Debitor.kontonr = (string)SysKladde.Rows[r]["MKonto"];
                            ft_Debitor.tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Debitor.valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Debitor.kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                            ft_Debitor.dim = (string)SysKladde.Rows[r]["Dim"];
                            // The debtor post is negated like its finance record, so both sides of
                            // the offset debtor move together.
                            ft_Debitor.belobrv = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                            ft_Debitor.belobval = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                            ft_Debitor.momsbelobrv = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                            ft_Debitor.momsbelobval = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                            ft_Debitor.bilagstype = transtype;
                            ft_Debitor.udligningsid = 0;
                            ft_Debitor.closed = false;
                            ft_Debitor.TransAkt = _transAktNo;
                            ft_Debitor.MomsKode = _medl_ynMomsKode;
                            ft_Debitor.unique_guid = _unique_guid;
                            ft_Debitor.AppUsers_id = GlobalVar._CurrentUserId;

                            Sys_DebNettopost(ft_Debitor);

                        }

                        // Medlem rows post to one collective account shared by all members; the
                        // lookup takes no account number. A member post through
                        // Sys_MedlemNettopost and an optional finance counter-posting follow.
                        if ((string)SysKladde.Rows[r]["DType"] == ("Medlem"))
                        {
                            DBFaste db_bank = new DBFaste();
                            string _medlemssamlekonto = db_bank.GetMedlemSamleKonto();

                            ft_Finans.Company = GlobalVar.ActiveId;
                            ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Finans.KontoNr = _medlemssamlekonto;
                            ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                            double _kurs5 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                            _kurs5 = _kurs5 / 100.0;
                            ft_Finans.PostType = transtype;
                            ft_Finans.PosteringsListeNr = plist;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            // The amounts are the row's Belob and Moms converted with Kurs / 100,
                            // with the same sign as the row.
                            ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs5);
                            ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"];

                            ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs5);
                            ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"];
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                            ft_Finans.TransAkt = _transAktNo;
                            ft_Finans.MomsKode = _medl_ynMomsKode;
                            ft_Finans.unique_guid = _unique_guid;
                            ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                            ft_Finans.line_post_type = "";

                            Sys_Nettopost(ft_Finans);   

                            // Unlike the debtor and creditor posts, this method sets no due date,
                            // doc type, transaction number, GUID, VAT code or user id on the
                            // member record.
                            ft_Medlem.company = GlobalVar.ActiveId;
                            ft_Medlem.dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Medlem.bilagsnr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Medlem.kontonr = (string)SysKladde.Rows[r]["DKontoNr"];
                            ft_Medlem.tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Medlem.valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Medlem.kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                            ft_Medlem.dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Medlem.belobrv = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs5);
                            ft_Medlem.belobval = (decimal)SysKladde.Rows[r]["Belob"];

                            ft_Medlem.momsbelobrv = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs5);
                            ft_Medlem.momsbelobval = (decimal)SysKladde.Rows[r]["Moms"];
                            ft_Medlem.bilagstype = transtype;
                            ft_Medlem.udligningsid = 0;
                            ft_Medlem.closed = false;

                            Sys_MedlemNettopost(ft_Medlem);

                            // momspost Konto

                            if ((string)SysKladde.Rows[r]["MType"] == ("Finans"))
                            {
                                ft_Finans.Company = GlobalVar.ActiveId;
                                ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                                ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                                ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                                ft_Finans.KontoNr = (string)SysKladde.Rows[r]["Mkonto"];
                                ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                                ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                                ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                                double _kurs4 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                                _kurs4 = _kurs4 / 100.0;
                                ft_Finans.PostType = transtype;
                                ft_Finans.PosteringsListeNr = plist;
                                ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                                ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                                ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                                ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                                ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                                ft_Finans.TransAkt = _transAktNo;
                                ft_Finans.MomsKode = _medl_ynMomsKode;
                                ft_Finans.unique_guid = _unique_guid;
                                ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                                ft_Finans.line_post_type = "";

                                Sys_Nettopost(ft_Finans);   

                            }


                        }

                        // When MType is Medlem, the counter-posting goes to the shared member
                        // collective account, and a negated member post is made on MKonto.
                        if ((string)SysKladde.Rows[r]["MType"] == ("Medlem"))
                        {
                            DBFaste db_bank = new DBFaste();
                            string _medlemssamlekonto = db_bank.GetMedlemSamleKonto();

                            ft_Finans.Company = GlobalVar.ActiveId;
                            ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Finans.KontoNr = _medlemssamlekonto;
                            ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                            double _kurs4 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                            _kurs4 = _kurs4 / 100.0;
                            ft_Finans.PostType = transtype;
                            ft_Finans.PosteringsListeNr = plist;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                            ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                            ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                            ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                            ft_Finans.TransAkt = _transAktNo;
                            ft_Finans.MomsKode = _medl_ynMomsKode;
                            ft_Finans.unique_guid = _unique_guid;
                            ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                            ft_Finans.line_post_type = "";

                            Sys_Nettopost(ft_Finans);

                            ft_Medlem.company = GlobalVar.ActiveId;
                            ft_Medlem.dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Medlem.bilagsnr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Medlem.kontonr = (string)SysKladde.Rows[r]["MKonto"];
                            ft_Medlem.tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Medlem.valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Medlem.kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                            ft_Medlem.dim = (string)SysKladde.Rows[r]["Dim"];
                            // Negated to offset the primary posting: Belob 120 at Kurs 100 gives
                            // -120.
                            ft_Medlem.belobrv = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                            ft_Medlem.belobval = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                            ft_Medlem.momsbelobrv = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                            ft_Medlem.momsbelobval = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                            ft_Medlem.bilagstype = transtype;
                            ft_Medlem.udligningsid = 0;
                            ft_Medlem.closed = false;

                            Sys_MedlemNettopost(ft_Medlem);
                        }

                        // Kreditor rows: a finance record on the creditor's collective account
                        // with a generated text, then a creditor post that carries the external
                        // voucher number, then an optional finance counter-posting.
                        if ((string)SysKladde.Rows[r]["DType"] == ("Kreditor"))
                        {
                            DBFaste db_bank = new DBFaste();
                            // The collective account comes from DBFaste using the row's DKontoNr.
                            // No fallback account is applied when the lookup returns empty.
                            string _kreditorsamlekonto = db_bank.GetKreSamleKonto((string)SysKladde.Rows[r]["DKontoNr"]);

                            ft_Finans.Company = GlobalVar.ActiveId;
                            ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Finans.KontoNr = _kreditorsamlekonto;
                            // _kreName comes from the caller. Empty gives e.g. "Faktura (K:2001
                            // B:17)"; any other value gives "Faktura (K:2001 N:" followed by the
                            // name and ")".
                            if (_kreName == "")
                            {
                                ft_Finans.Tekst = "Faktura (K:" + SysKladde.Rows[r]["DKontoNr"].ToString() + " B:" + SysKladde.Rows[r]["BilagsNr"].ToString() + ")";
                            }
                            else if (_kreName != "")
                            {
                                ft_Finans.Tekst = "Faktura (K:" + SysKladde.Rows[r]["DKontoNr"].ToString() + " N:" + _kreName + ")";
                            }
                            ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                            double _kurs1 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                            _kurs1 = _kurs1 / 100.0;
                            ft_Finans.PostType = transtype;

                            ft_Finans.PosteringsListeNr = plist;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            // This is the same plain conversion as the other net postings: Belob ×
                            // Kurs / 100, with no rounding.
                            ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs1);
                            ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"];

                            ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs1);
                            ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"];

                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                            ft_Finans.TransAkt = _transAktNo;
                            ft_Finans.MomsKode = _medl_ynMomsKode;
                            ft_Finans.unique_guid = _unique_guid;
                            ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                            ft_Finans.line_post_type = "";

                            Sys_Nettopost(ft_Finans);    

                            ft_Kreditor.company = GlobalVar.ActiveId;
                            ft_Kreditor.dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Kreditor.forfaldsdato = forfaldsdato;
                            ft_Kreditor.bilagsnr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Kreditor.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Kreditor.kontonr = (string)SysKladde.Rows[r]["DKontoNr"];
                            ft_Kreditor.tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Kreditor.valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Kreditor.kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                            ft_Kreditor.dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Kreditor.belobrv = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs1);
                            ft_Kreditor.belobval = (decimal)SysKladde.Rows[r]["Belob"];

                            ft_Kreditor.momsbelobrv = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs1);
                            ft_Kreditor.momsbelobval = (decimal)SysKladde.Rows[r]["Moms"];
                            ft_Kreditor.bilagstype = transtype;
                            ft_Kreditor.udligningsid = 0;
                            // The external voucher number is kept on the creditor post as its
                            // creditor voucher number, besides the finance record's
                            // EksterntBilagsNr.
                            ft_Kreditor.krebilagsnr = _eksternBilagNo;
                            ft_Kreditor.closed = false;
                            ft_Kreditor.TransAkt = _transAktNo;
                            ft_Kreditor.MomsKode = _medl_ynMomsKode;
                            ft_Kreditor.unique_guid = _unique_guid;
                            ft_Kreditor.AppUsers_id = GlobalVar._CurrentUserId;

                            // The creditor post is written after its finance record and before any
                            // counter-posting.
                            Sys_KreditorNettopost(ft_Kreditor);

                            // momspost Konto

                            if ((string)SysKladde.Rows[r]["MType"] == ("Finans"))
                            {
                                ft_Finans.Company = GlobalVar.ActiveId;
                                ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                                ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                                ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                                ft_Finans.KontoNr = (string)SysKladde.Rows[r]["Mkonto"];
                                ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                                ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                                ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                                double _kurs4 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                                _kurs4 = _kurs4 / 100.0;
                                ft_Finans.PostType = transtype;
                                ft_Finans.PosteringsListeNr = plist;
                                ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                                ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                                ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                                ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                                ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                                ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                                ft_Finans.TransAkt = _transAktNo;
                                ft_Finans.MomsKode = _medl_ynMomsKode;
                                ft_Finans.unique_guid = _unique_guid;
                                ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                                ft_Finans.line_post_type = "";

                                Sys_Nettopost(ft_Finans);    
                            }

                        }

                        // When MType is Kreditor, the offset account is a creditor: a finance
                        // record on that creditor's collective account, looked up from MKonto, and
                        // a creditor post on MKonto, both negated.
                        if ((string)SysKladde.Rows[r]["MType"] == ("Kreditor"))
                        {
                            DBFaste db_bank = new DBFaste();
                            string _kreditorsamlekonto = db_bank.GetKreSamleKonto((string)SysKladde.Rows[r]["MKonto"]);

                            ft_Finans.Company = GlobalVar.ActiveId;
                            ft_Finans.Dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Finans.BilagsNr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Finans.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Finans.KontoNr = _kreditorsamlekonto;
                            ft_Finans.Tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Finans.Valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Finans.Kurs = (decimal)SysKladde.Rows[r]["Kurs"];

                            double _kurs4 = Convert.ToDouble((decimal)SysKladde.Rows[r]["Kurs"]);
                            _kurs4 = _kurs4 / 100.0;
                            ft_Finans.PostType = transtype;
                            ft_Finans.PosteringsListeNr = plist;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.BelobRV = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                            ft_Finans.BelobVAL = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                            ft_Finans.MomsbelobRV = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                            ft_Finans.MomsbelobVAL = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                            ft_Finans.Dim = (string)SysKladde.Rows[r]["Dim"];
                            ft_Finans.EksterntBilagsNr = _eksternBilagNo;
                            ft_Finans.TransAkt = _transAktNo;
                            ft_Finans.MomsKode = _medl_ynMomsKode;
                            ft_Finans.unique_guid = _unique_guid;
                            ft_Finans.AppUsers_id = GlobalVar._CurrentUserId;
                            ft_Finans.line_post_type = "";

                            Sys_Nettopost(ft_Finans);

                            ft_Kreditor.company = GlobalVar.ActiveId;
                            ft_Kreditor.dato = (DateTime)SysKladde.Rows[r]["Dato"];
                            ft_Kreditor.forfaldsdato = forfaldsdato;
                            ft_Kreditor.bilagsnr = (int)SysKladde.Rows[r]["BilagsNr"];
                            ft_Kreditor.doc_type = (int)SysKladde.Rows[r]["doc_type"];
                            ft_Kreditor.kontonr = (string)SysKladde.Rows[r]["MKonto"];
                            ft_Kreditor.tekst = (string)SysKladde.Rows[r]["Tekst"];
                            ft_Kreditor.valuta = (string)SysKladde.Rows[r]["Valuta"];
                            ft_Kreditor.kurs = (decimal)SysKladde.Rows[r]["Kurs"];
                            ft_Kreditor.dim = (string)SysKladde.Rows[r]["Dim"];
                            // Example: Belob 400 at Kurs 745 gives base -2980 and foreign -400.
                            ft_Kreditor.belobrv = (decimal)SysKladde.Rows[r]["Belob"] * ((decimal)_kurs4) * -1;
                            ft_Kreditor.belobval = (decimal)SysKladde.Rows[r]["Belob"] * -1;

                            ft_Kreditor.momsbelobrv = (decimal)SysKladde.Rows[r]["Moms"] * ((decimal)_kurs4) * -1;
                            ft_Kreditor.momsbelobval = (decimal)SysKladde.Rows[r]["Moms"] * -1;
                            ft_Kreditor.bilagstype = transtype;
                            ft_Kreditor.udligningsid = 0;
                            ft_Kreditor.closed = false;
                            ft_Kreditor.krebilagsnr = _eksternBilagNo;
                            ft_Kreditor.TransAkt = _transAktNo;
                            ft_Kreditor.MomsKode = _medl_ynMomsKode;
                            ft_Kreditor.unique_guid = _unique_guid;
                            ft_Kreditor.AppUsers_id = GlobalVar._CurrentUserId;

                            Sys_KreditorNettopost(ft_Kreditor);
                        }
                    }

                    // slut bogføring

                    _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ") [ 'ok' ]", 500);
                    // The form is closed and disposed before ok_ is set, so true is returned only
                    // after the form is gone.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // This is reached only when every row went through all of its blocks without
                    // an exception.
                    ok_ = true;
                }
                catch
                {
                    // An exception from any row ends the loop. The form shows Fejl and the method
                    // returns false. The exception is discarded. This method does nothing to
                    // reverse records already posted for earlier rows or for earlier steps of the
                    // failing row.
                    _runWaitForm.settext1("Bogføring.." + "(" + _bogf_bilagsNr + ") [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            else
            {
                // When the journal check fails, false is returned, _transAktNo is still 0 and
                // _unique_guid is unused.
                ok_ = false;
            }           

            // True only from the completed try block; false from both the failed check and the
            // catch.
            return ok_;
        }

    }
}
