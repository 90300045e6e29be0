/*
 * Posts the journal rows returned by DBSysKladdeFunc.GetSysKladde as ledger lines and as customer,
 * member and supplier sub-ledger entries. The balance check runs first, and rows are read only
 * when it passes. In each row, DType picks the debit-side handling and MType picks the
 * counter-side handling. Each side fills a reused posting object and hands it to Sys_Nettopost
 * and, for customers, members and suppliers, also to the matching sub-ledger call. The transaction
 * number, GUID, VAT code and user id are shared by every record of one call, and a progress window
 * follows the row loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using SplashScreen;
using ToolLib;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts every journal row under one transaction number and one GUID, both returned to the
        /// caller even when posting fails. Returns true only when every row posted without
        /// throwing; an unbalanced journal returns false with nothing posted and no window shown.
        /// </summary>
        public bool BogførSystemKladdeBuy(string transtype, DateTime forfaldsdato, int plist, out Int64 _transAktNo, out Guid _unique_guid, bool with_moms, string _eksternBilagNo, int _bogf_bilagsNr, string _kreName)
        {
            // do_post starts false and becomes true only as the last step of the try block. The
            // unbalanced branch and the catch therefore both return false.
            bool do_post = false;
            // _transAktNo is an out parameter, so it must be assigned on every path. It stays 0
            // when the journal is unbalanced. Once a number is drawn, it is returned even if a
            // later row throws.
            _transAktNo = 0;
            // A new GUID is made on every call, before the balance check, so even a call that
            // posts nothing returns a fresh value. Every ledger, customer and supplier object
            // filled in this call gets this same GUID.
            _unique_guid = Guid.NewGuid();
            int? _momstype = null;

            // When VAT applies, MomsKode is stamped as 0 on every posting; otherwise it stays
            // null. The VAT split below depends on the code letter in the row, not on this flag.
            if (with_moms) { _momstype = 0; }

            // Nothing is posted unless the journal sums to zero, which keeps every posting set
            // balanced.
            if (DBSysKladdeFunc.SysKladdeInBlance())        //sum i bilag skal være = 0
            {
                // The progress window is created only for a balanced journal and is closed and
                // disposed on both the success path and the failure path.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                // _bogf_bilagsNr appears only in the progress texts. The posted objects take their
                // voucher numbers from each row's BilagsNr column.
                _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr + ")............", 500);

                // One object of each kind is created per call and refilled for every line of every
                // row. Any field a branch does not set keeps the value left by the previous line.
                // For that reason the ledger branches assign their whole field list again each
                // time.
                FinanceTransActions _finTrans = new FinanceTransActions();
                DebitorPost _debPost = new DebitorPost();
                KreditorPost _kreditPost = new KreditorPost();
                Medpost _medPost = new Medpost();

                // The table is read once, outside the try block, and the loop works on this
                // result. Columns are addressed by name, so the table must carry DType, MType,
                // DKontoNr, Mkonto, Dato, BilagsNr, doc_type, Tekst, Valuta, Kurs, Dim, Belob,
                // Moms and MomsKode.
                DataTable _dt = DBSysKladdeFunc.GetSysKladde();

                // The casts below are direct casts from object. A DBNull, or a boxed value of
                // another type in any column used, throws InvalidCastException, and the catch
                // turns that into a false return.
                try
                {
                    //hent nyt transartion journal nummer til aktuel posteringssession
                    _transAktNo = GlobalFunctions.Get_Next_TransAkt();

                    // Each row is tested against seven independent conditions in this order: DType
                    // Finans, DType Debitor, MType Debitor, DType Medlem, MType Medlem, DType
                    // Kreditor, MType Kreditor. A Finans counter account is posted only inside the
                    // four DType blocks. A row whose DType matches none of them posts no Finans
                    // counter line.
                    for (int i = 0; i < _dt.Rows.Count; i++)
                    {
                        // i is zero-based, so with five rows the window shows 0/5 for the first
                        // row and 4/5 for the last.
                        _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr + ") [ Behandler data " + i + "/" + _dt.Rows.Count + "].." , 200);

                        // String == is an exact, case-sensitive comparison. A type written as
                        // finans, or with trailing spaces, matches none of the blocks, and that
                        // side of the row is not posted.
                        if ((string)_dt.Rows[i]["DType"] == "Finans")     //Debet finanskonto
                        //typer af hhv. modkonto kan være aname,finans,kredit,debit,medlem
                        {
                            //--hov der postes på netto

                            string _uOrI = _dt.Rows[i]["MomsKode"].ToString().Trim();
                            // This guard stops Substring from throwing on an empty code; an empty
                            // code falls through to the default case.
                            if (_uOrI.Length > 0)
                                _uOrI = _uOrI.Substring(0, 1);

                            // Only the first letter of MomsKode is checked: "U" posts
                            // reverse-charge VAT, "I" posts input VAT, and anything else,
                            // including an empty code, posts the row as given. The "U" and "I"
                            // cases ignore the row's Moms column and derive the VAT from Belob
                            // instead.
                            switch (_uOrI)    //kig på omvendt betalingspligt forkorttelsen i momskoden
                            {
                                // Trace for U with Belob 125.00 and Kurs 745.00: the factor is
                                // 7.45, the net is 100.00 in currency and 745.00 converted, and
                                // the VAT is 25.00 and 186.25. The net line, which also carries
                                // the VAT in its Moms fields, goes to Sys_Nettopost. The VAT-only
                                // line goes to Sys_UdgMomsPost.
                                case "U":       //hvis det er omvendt betalingspligt
                                    //momsen er inkluderet i beløbet
                                    _finTrans.Company = GlobalVar.ActiveId;
                                    _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                    _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                                    _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                                    // The net line takes the row's DKontoNr. The VAT line handed
                                    // to Sys_UdgMomsPost below keeps this same KontoNr, because
                                    // only the amounts are reassigned.
                                    _finTrans.KontoNr = (string)_dt.Rows[i]["DKontoNr"];
                                    _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                                    _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                                    // Kurs is stored on the object unchanged. Only the local
                                    // _kursu is divided by 100 for the amount arithmetic.
                                    _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                    // Kurs is held per 100 units of currency, so it is divided by
                                    // 100 before use. Example: Kurs 745.00 gives a factor of 7.45,
                                    // and 100.00 in currency becomes 745.00 in the accounting
                                    // currency.
                                    double _kursu = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                                    _kursu = _kursu / 100;
                                    _finTrans.PostType = transtype;
                                    _finTrans.PosteringsListeNr = plist;
                                    _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                    // The amount goes through double before the division and is
                                    // cast back to decimal afterwards. Results are therefore
                                    // binary floating-point values and can differ from exact
                                    // decimal arithmetic in the last places.
                                    double _beloebu = Convert.ToDouble((decimal)_dt.Rows[i]["Belob"]);
                                    // The row amount is treated as gross including 25 % VAT, so
                                    // the net part is amount / 1.25. Example: 125.00 gives a net
                                    // of 100.00 and VAT of 25.00, which together make the gross
                                    // again.
                                    double _beloebu2 = _beloebu / 1.25;
                                    double _momsu = _beloebu2 * 25 / 100;
                                    _finTrans.BelobRV = (decimal)_beloebu2 * (decimal)_kursu;
                                    // BelobVAL holds the net in the row's currency, and BelobRV
                                    // holds that net times the per-100 factor.
                                    _finTrans.BelobVAL = (decimal)_beloebu2;
                                    _finTrans.MomsbelobRV = (decimal)_momsu * (decimal)_kursu;
                                    _finTrans.MomsbelobVAL = (decimal)_momsu;
                                    _finTrans.EksterntBilagsNr = _eksternBilagNo;
                                    _finTrans.TransAkt = _transAktNo;
                                    _finTrans.MomsKode = _momstype;
                                    _finTrans.unique_guid = _unique_guid;
                                    _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                    _finTrans.line_post_type = "";
                                    // The object is handed on and then changed in place. The order
                                    // matters because the VAT assignments that follow overwrite
                                    // the net amounts.
                                    Sys_Nettopost(_finTrans);

                                    // The same _finTrans object is reused for the VAT line, so
                                    // every field set above carries over and only the amounts
                                    // change. The VAT line carries its amount as the main amount,
                                    // and its own VAT fields are zeroed so that the VAT is not
                                    // counted twice.
                                    _finTrans.BelobRV = (decimal)_momsu * (decimal)_kursu;
                                    // With the U trace above, the VAT line gets BelobRV 186.25 and
                                    // BelobVAL 25.00, and both VAT fields are 0.
                                    _finTrans.BelobVAL = (decimal)_momsu;
                                    _finTrans.MomsbelobRV = 0;
                                    _finTrans.MomsbelobVAL = 0;
                                    Sys_UdgMomsPost(_finTrans);
                                    break;
                                case "I":       //hvis det er indgående moms
                                    //momsen er inkluderet i beløbet
                                    _finTrans.Company = GlobalVar.ActiveId;
                                    _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                    _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                                    _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                                    _finTrans.KontoNr = (string)_dt.Rows[i]["DKontoNr"];
                                    _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                                    _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                                    _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                    double _kursi = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                                    _kursi = _kursi / 100;
                                    _finTrans.PostType = transtype;
                                    _finTrans.PosteringsListeNr = plist;
                                    _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                    double _beloebi = Convert.ToDouble((decimal)_dt.Rows[i]["Belob"]);
                                    double _beloebi2 = _beloebi / 1.25;
                                    double _momsi = _beloebi2 * 25 / 100;
                                    _finTrans.BelobRV = (decimal)_beloebi2 * (decimal)_kursi;
                                    _finTrans.BelobVAL = (decimal)_beloebi2;
                                    _finTrans.MomsbelobRV = (decimal)_momsi * (decimal)_kursi;
                                    _finTrans.MomsbelobVAL = (decimal)_momsi;
                                    _finTrans.EksterntBilagsNr = _eksternBilagNo;
                                    _finTrans.TransAkt = _transAktNo;
                                    _finTrans.MomsKode = _momstype;
                                    _finTrans.unique_guid = _unique_guid;
                                    _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                    _finTrans.line_post_type = "";
                                    Sys_Nettopost(_finTrans);

                                    // After these lines _finTrans still holds the VAT amounts and
                                    // zero VAT fields. They stay until the counter block or the
                                    // next row assigns them again.
                                    _finTrans.BelobRV = (decimal)_momsi * (decimal)_kursi;
                                    _finTrans.BelobVAL = (decimal)_momsi;
                                    _finTrans.MomsbelobRV = 0;
                                    _finTrans.MomsbelobVAL = 0;
                                    Sys_IndgMomsPost(_finTrans);
                                    break;
                                // Any other first letter, or an empty code, posts Belob and Moms
                                // exactly as entered, converted with the same per-100 factor, and
                                // writes no separate VAT line.
                                default:
                                    _finTrans.Company = GlobalVar.ActiveId;
                                    _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                    _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                                    _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                                    _finTrans.KontoNr = (string)_dt.Rows[i]["DKontoNr"];
                                    _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                                    _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                                    _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                    // Kurs 100.00 gives a factor of 1, so a row already in the
                                    // accounting currency gets equal RV and VAL amounts.
                                    double _kurs2 = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                                    _kurs2 = _kurs2 / 100;
                                    _finTrans.PostType = transtype;
                                    _finTrans.PosteringsListeNr = plist;
                                    _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                    _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs2;
                                    _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"];
                                    _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs2;
                                    _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"];
                                    _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                    _finTrans.EksterntBilagsNr = _eksternBilagNo;
                                    _finTrans.TransAkt = _transAktNo;
                                    _finTrans.MomsKode = _momstype;
                                    _finTrans.unique_guid = _unique_guid;
                                    _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                    _finTrans.line_post_type = "";
                                    Sys_Nettopost(_finTrans);
                                    break;
                            }

                            //modkonto skal være finans for at blive behandlet her
                            if ((string)_dt.Rows[i]["MType"] == "Finans")
                            {
                                _finTrans.Company = GlobalVar.ActiveId;
                                _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                                _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                                // The counter line goes to the row's Mkonto account instead of
                                // DKontoNr, and it keeps the row's own text.
                                _finTrans.KontoNr = (string)_dt.Rows[i]["Mkonto"];
                                _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                                _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                                _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                // The factor is computed again from the same Kurs column, so it
                                // equals the one used on the debit side.
                                double _kurs3 = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                                _kurs3 = _kurs3 / 100;
                                _finTrans.PostType = transtype;
                                _finTrans.PosteringsListeNr = plist;
                                _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                // Negating the amounts makes this entry cancel the debit side.
                                _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs3 * -1;
                                _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"] * -1;
                                _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs3 * -1;
                                _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"] * -1;
                                _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                _finTrans.EksterntBilagsNr = _eksternBilagNo;
                                _finTrans.TransAkt = _transAktNo;
                                _finTrans.MomsKode = _momstype;
                                _finTrans.unique_guid = _unique_guid;
                                _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                _finTrans.line_post_type = "";
                                Sys_Nettopost(_finTrans);
                            }
                        }       //debet finans END

                        //debet på deb---------------

                        if ((string)_dt.Rows[i]["DType"] == "Debitor")     //Debet debitorkonto
                        {
                            // A new DBFaste is created for each customer row only to look up the
                            // collective account for the customer number.
                            DBFaste debitor = new DBFaste();
                            // The customer posting goes to the customer's collective account in
                            // the ledger, and a matching entry is written to the customer
                            // sub-ledger further down.
                            string dbKoUdg = debitor.GetDebSamleKonto((string)_dt.Rows[i]["DKontoNr"]);

                            //--hov der postes på netto
                            _finTrans.Company = GlobalVar.ActiveId;
                            _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                            _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                            _finTrans.KontoNr = dbKoUdg;
                            _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                            _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                            _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                            double _kurs5 = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                            _kurs5 = _kurs5 / 100;
                            _finTrans.PostType = transtype;
                            _finTrans.PosteringsListeNr = plist;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            // Debit-side customer amounts keep the row's own sign. The same
                            // converted values go to the customer entry below, so the ledger line
                            // and the customer entry carry equal amounts.
                            _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs5;
                            _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"];
                            _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs5;
                            _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"];
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.EksterntBilagsNr = _eksternBilagNo;
                            _finTrans.TransAkt = _transAktNo;
                            _finTrans.MomsKode = _momstype;
                            _finTrans.unique_guid = _unique_guid;
                            _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _finTrans.line_post_type = "";   //kladde = "" faktura= "FAKTURA"
                            Sys_Nettopost(_finTrans);

                            // The customer entry stores the customer's own number from DKontoNr,
                            // not the collective account used on the ledger line above.
                            _debPost.company = GlobalVar.ActiveId;
                            _debPost.dato = (DateTime)_dt.Rows[i]["Dato"];
                            // Every customer and supplier entry in one call gets the same due date
                            // from the forfaldsdato parameter, whatever each row's Dato is.
                            _debPost.forfaldsdato = forfaldsdato;
                            _debPost.bilagsnr = (int)_dt.Rows[i]["BilagsNr"];
                            _debPost.doc_type = (int)_dt.Rows[i]["doc_type"];
                            _debPost.kontonr = (string)_dt.Rows[i]["DKontoNr"];
                            _debPost.tekst = (string)_dt.Rows[i]["Tekst"];
                            _debPost.valuta = (string)_dt.Rows[i]["Valuta"];
                            _debPost.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            _debPost.dim = (string)_dt.Rows[i]["Dim"];
                            _debPost.belobrv = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs5;
                            _debPost.belobval = (decimal)_dt.Rows[i]["Belob"];
                            _debPost.momsbelobrv = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs5;
                            _debPost.momsbelobval = (decimal)_dt.Rows[i]["Moms"];
                            // bilagstype gets transtype, the same value used as PostType on the
                            // ledger lines.
                            _debPost.bilagstype = transtype;
                            // A new customer entry starts open with no settlement id; udligningsid
                            // 0 means it is not yet matched.
                            _debPost.udligningsid = 0;
                            _debPost.closed = false;
                            _debPost.TransAkt = _transAktNo;
                            _debPost.MomsKode = _momstype;
                            _debPost.unique_guid = _unique_guid;
                            _debPost.AppUsers_id = GlobalVar._CurrentUserId;
                            Sys_DebNettopost(_debPost);

                            //hvis modkonto er finansk, vil denne også blive opdateret
                            if ((string)_dt.Rows[i]["MType"] == "Finans")
                            {
                                // This counter line does not compute a factor of its own. It
                                // reuses _kurs5 from the customer block above, which came from the
                                // same Kurs column.
                                _finTrans.Company = GlobalVar.ActiveId;
                                _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                                _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                                _finTrans.KontoNr = (string)_dt.Rows[i]["Mkonto"];
                                _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                                _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                                _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                _finTrans.PostType = transtype;
                                _finTrans.PosteringsListeNr = plist;
                                _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs5 * -1;
                                _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"] * -1;
                                _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs5 * -1;
                                _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"] * -1;
                                _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                _finTrans.EksterntBilagsNr = _eksternBilagNo;
                                _finTrans.TransAkt = _transAktNo;
                                _finTrans.MomsKode = _momstype;
                                _finTrans.unique_guid = _unique_guid;
                                _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                _finTrans.line_post_type = "";
                                Sys_Nettopost(_finTrans);
                            }
                        }

                        // This is handled independently of DType, so one row can produce both a
                        // debit-side and a counter-side sub-ledger posting.
                        if ((string)_dt.Rows[i]["MType"] == "Debitor")     //modkonto debitorkonto
                        {
                            DBFaste debitor = new DBFaste();
                            // Note that this uses the column "MKonto" while other lookups use
                            // "Mkonto". DataTable column lookup by name falls back to a
                            // case-insensitive match, so both spellings resolve to the same
                            // column.
                            string dbKoUdg = debitor.GetDebSamleKonto((string)_dt.Rows[i]["MKonto"]);
                            //--hov der postes på netto

                            _finTrans.Company = GlobalVar.ActiveId;
                            _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                            _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                            // The ledger line goes to the collective account of the counter
                            // customer, which is looked up through MKonto.
                            _finTrans.KontoNr = dbKoUdg;
                            _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                            _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                            _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                            double _kurs6 = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                            _kurs6 = _kurs6 / 100;
                            _finTrans.PostType = transtype;
                            _finTrans.PosteringsListeNr = plist;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            // The counter-account side is posted with the opposite sign in both
                            // the ledger and the customer sub-ledger.
                            _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs6 * -1;
                            _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"] * -1;
                            _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs6 * -1;
                            _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"] * -1;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.EksterntBilagsNr = _eksternBilagNo;
                            _finTrans.TransAkt = _transAktNo;
                            _finTrans.MomsKode = _momstype;
                            _finTrans.unique_guid = _unique_guid;
                            _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _finTrans.line_post_type = "";
                            Sys_Nettopost(_finTrans);

                            // The counter customer's entry stores the customer number from Mkonto,
                            // the negated amounts and the shared due date. Like the debit-side
                            // entry, it opens unmatched and not closed.
                            _debPost.company = GlobalVar.ActiveId;
                            _debPost.dato = (DateTime)_dt.Rows[i]["Dato"];
                            _debPost.forfaldsdato = forfaldsdato;
                            _debPost.bilagsnr = (int)_dt.Rows[i]["BilagsNr"];
                            _debPost.doc_type = (int)_dt.Rows[i]["doc_type"];
                            _debPost.kontonr = (string)_dt.Rows[i]["Mkonto"];
                            _debPost.tekst = (string)_dt.Rows[i]["Tekst"];
                            _debPost.valuta = (string)_dt.Rows[i]["Valuta"];
                            _debPost.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            _debPost.dim = (string)_dt.Rows[i]["Dim"];
                            _debPost.belobrv = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs6 * -1;
                            _debPost.belobval = (decimal)_dt.Rows[i]["Belob"] * -1;
                            _debPost.momsbelobrv = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs6 * -1;
                            _debPost.momsbelobval = (decimal)_dt.Rows[i]["Moms"] * -1;
                            _debPost.bilagstype = transtype;
                            _debPost.udligningsid = 0;
                            _debPost.closed = false;
                            _debPost.TransAkt = _transAktNo;
                            _debPost.MomsKode = _momstype;
                            _debPost.unique_guid = _unique_guid;
                            _debPost.AppUsers_id = GlobalVar._CurrentUserId;
                            Sys_DebNettopost(_debPost);
                        }

                        //debet medlem
                        if ((string)_dt.Rows[i]["DType"] == "Medlem")      //Debet medlemmer
                        {
                            DBFaste medlem = new DBFaste();
                            // Every member posting goes to a single collective member account,
                            // whatever the member number.
                            string mKoUdg = medlem.GetMedlemSamleKonto();

                            //--hov der postes på netto
                            _finTrans.Company = GlobalVar.ActiveId;
                            _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                            _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                            // The ledger line goes to the single collective member account, while
                            // the member entry below keeps the member number from DKontoNr.
                            _finTrans.KontoNr = mKoUdg;
                            _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                            _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                            _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                            double _kurs7 = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                            _kurs7 = _kurs7 / 100;
                            _finTrans.PostType = transtype;
                            _finTrans.PosteringsListeNr = plist;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs7;
                            _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"];
                            _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs7;
                            _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"];
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.EksterntBilagsNr = _eksternBilagNo;
                            _finTrans.TransAkt = _transAktNo;
                            _finTrans.MomsKode = _momstype;
                            _finTrans.unique_guid = _unique_guid;
                            _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _finTrans.line_post_type = "";
                            Sys_Nettopost(_finTrans);

                            // The member entry is built on the reused _medPost object. It has no
                            // due date, document type, transaction number or GUID set here, so
                            // those fields keep whatever values they held before.
                            _medPost.company = GlobalVar.ActiveId;
                            _medPost.dato = (DateTime)_dt.Rows[i]["Dato"];
                            _medPost.bilagsnr = (int)_dt.Rows[i]["BilagsNr"];
                            _medPost.kontonr = (string)_dt.Rows[i]["DKontoNr"];
                            _medPost.tekst = (string)_dt.Rows[i]["Tekst"];
                            _medPost.valuta = (string)_dt.Rows[i]["Valuta"];
                            _medPost.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            _medPost.dim = (string)_dt.Rows[i]["Dim"];
                            _medPost.belobrv = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs7;
                            _medPost.belobval = (decimal)_dt.Rows[i]["Belob"];
                            _medPost.momsbelobrv = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs7;
                            _medPost.momsbelobval = (decimal)_dt.Rows[i]["Moms"];
                            _medPost.bilagstype = transtype;  //kladde = "" faktura= "FAKTURA";
                            // udligningsid 0 and closed false open the member entry as unmatched,
                            // as for customers and suppliers.
                            _medPost.udligningsid = 0;
                            _medPost.closed = false;
                            Sys_MedlemNettopost(_medPost);

                            // As in the customer block, this Finans counter line reuses _kurs7 and
                            // negates Belob and Moms, so it cancels the member debit line.
                            if ((string)_dt.Rows[i]["MType"] == "Finans")
                            {
                                _finTrans.Company = GlobalVar.ActiveId;
                                _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                                _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                                _finTrans.KontoNr = (string)_dt.Rows[i]["Mkonto"];
                                _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                                _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                                _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                _finTrans.PostType = transtype;
                                _finTrans.PosteringsListeNr = plist;
                                _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs7 * -1;
                                _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"] * -1;
                                _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs7 * -1;
                                _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"] * -1;
                                _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                _finTrans.EksterntBilagsNr = _eksternBilagNo;
                                _finTrans.TransAkt = _transAktNo;
                                _finTrans.MomsKode = _momstype;
                                _finTrans.unique_guid = _unique_guid;
                                _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                _finTrans.line_post_type = "";
                                Sys_Nettopost(_finTrans);
                            }
                        }

                        // A member used as counter account posts negated amounts to the collective
                        // member account and to a member entry for the number in Mkonto.
                        if ((string)_dt.Rows[i]["MType"] == "Medlem")      //modkonto medlemmer
                        {
                            DBFaste medlem = new DBFaste();
                            string mKoUdg = medlem.GetMedlemSamleKonto();

                            //--hov der postes på netto
                            _finTrans.Company = GlobalVar.ActiveId;
                            _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                            _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                            _finTrans.KontoNr = mKoUdg;
                            _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                            _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                            _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                            double _kurs8 = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                            _kurs8 = _kurs8 / 100;
                            _finTrans.PostType = transtype;
                            _finTrans.PosteringsListeNr = plist;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs8 * -1;
                            _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"] * -1;
                            _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs8 * -1;
                            _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"] * -1;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.EksterntBilagsNr = _eksternBilagNo;
                            _finTrans.TransAkt = _transAktNo;
                            _finTrans.MomsKode = _momstype;
                            _finTrans.unique_guid = _unique_guid;
                            _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _finTrans.line_post_type = "";
                            Sys_Nettopost(_finTrans);

                            // The member entry takes the number from Mkonto, and its amounts
                            // mirror the negated ledger line above.
                            _medPost.company = GlobalVar.ActiveId;
                            _medPost.dato = (DateTime)_dt.Rows[i]["Dato"];
                            _medPost.bilagsnr = (int)_dt.Rows[i]["BilagsNr"];
                            _medPost.kontonr = (string)_dt.Rows[i]["Mkonto"];
                            _medPost.tekst = (string)_dt.Rows[i]["Tekst"];
                            _medPost.valuta = (string)_dt.Rows[i]["Valuta"];
                            _medPost.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            _medPost.dim = (string)_dt.Rows[i]["Dim"];
                            _medPost.belobrv = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs8 * -1;
                            _medPost.belobval = (decimal)_dt.Rows[i]["Belob"] * -1;
                            _medPost.momsbelobrv = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs8 * -1;
                            _medPost.momsbelobval = (decimal)_dt.Rows[i]["Moms"] * -1;
                            _medPost.bilagstype = transtype;
                            _medPost.udligningsid = 0;
                            _medPost.closed = false;
                            Sys_MedlemNettopost(_medPost);
                        }

                        //beregning på krediotorkonto
                        if ((string)_dt.Rows[i]["DType"] == "Kreditor")       //kreditor den naturlige debpost
                        {
                            // The collective supplier account is looked up from the supplier
                            // number in DKontoNr, so different suppliers can map to different
                            // accounts.
                            DBFaste kreditor = new DBFaste();
                            string krUdg = kreditor.GetKreSamleKonto((string)_dt.Rows[i]["DKontoNr"]);

                            //--hov der postes på netto
                            _finTrans.Company = GlobalVar.ActiveId;
                            _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                            _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                            _finTrans.KontoNr = krUdg;
                            // Supplier lines in the ledger get a generated text. When _kreName is
                            // empty, the text uses the voucher number; otherwise it uses the
                            // supplier name. The supplier sub-ledger line below still takes the
                            // row's own Tekst.
                            if (_kreName == "")
                            {
                                // Example: DKontoNr 2001 and BilagsNr 57 give the text Faktura
                                // (K:2001 B:57).
                                _finTrans.Tekst = "Faktura (K:" + _dt.Rows[i]["DKontoNr"].ToString() + " B:" + _dt.Rows[i]["BilagsNr"].ToString() + ")";
                            }
                            else if (_kreName != "")
                            {
                                // A null _kreName fails the first test and passes this one, giving
                                // a text like Faktura (K:2001 N:) with no name after the colon.
                                _finTrans.Tekst = "Faktura (K:" + _dt.Rows[i]["DKontoNr"].ToString() + " N:" + _kreName + ")";
                            }
                            
                            _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                            _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                            double _kurs9 = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                            _kurs9 = _kurs9 / 100;
                            _finTrans.PostType = transtype;
                            _finTrans.PosteringsListeNr = plist;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            // Debit-side supplier amounts keep the row's sign, and the same
                            // converted values are copied to the supplier entry below.
                            _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs9;
                            _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"];
                            _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs9;
                            _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"];
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.EksterntBilagsNr = _eksternBilagNo;
                            _finTrans.TransAkt = _transAktNo;
                            _finTrans.MomsKode = _momstype;
                            _finTrans.unique_guid = _unique_guid;
                            _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _finTrans.line_post_type = "";
                            Sys_Nettopost(_finTrans);

                            // The supplier entry stores the supplier number from DKontoNr together
                            // with the shared due date and the caller's transaction number and
                            // GUID.
                            _kreditPost.company = GlobalVar.ActiveId;
                            _kreditPost.dato = (DateTime)_dt.Rows[i]["Dato"];
                            _kreditPost.forfaldsdato = forfaldsdato;
                            _kreditPost.bilagsnr = (int)_dt.Rows[i]["BilagsNr"];
                            _kreditPost.doc_type = (int)_dt.Rows[i]["doc_type"];
                            _kreditPost.kontonr = (string)_dt.Rows[i]["DKontoNr"];
                            _kreditPost.tekst = (string)_dt.Rows[i]["Tekst"];
                            _kreditPost.valuta = (string)_dt.Rows[i]["Valuta"];
                            _kreditPost.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            _kreditPost.dim = (string)_dt.Rows[i]["Dim"];
                            _kreditPost.belobrv = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs9;
                            _kreditPost.belobval = (decimal)_dt.Rows[i]["Belob"];
                            _kreditPost.momsbelobrv = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs9;
                            _kreditPost.momsbelobval = (decimal)_dt.Rows[i]["Moms"];
                            _kreditPost.bilagstype = transtype;   //kladde = "" faktura= "FAKTURA";
                            _kreditPost.udligningsid = 0;
                            // The external voucher number is stored as the supplier's invoice
                            // number on the supplier sub-ledger entry.
                            _kreditPost.krebilagsnr = _eksternBilagNo;
                            _kreditPost.closed = false;
                            _kreditPost.TransAkt = _transAktNo;
                            _kreditPost.MomsKode = _momstype;
                            _kreditPost.unique_guid = _unique_guid;
                            _kreditPost.AppUsers_id = GlobalVar._CurrentUserId;
                            Sys_KreditorNettopost(_kreditPost);

                            // This counter line reuses _kurs9. It sets Tekst back to the row's own
                            // text, replacing the generated invoice text left on _finTrans by the
                            // supplier line.
                            if ((string)_dt.Rows[i]["MType"] == "Finans")
                            {
                                _finTrans.Company = GlobalVar.ActiveId;
                                _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                                _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                                _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                                _finTrans.KontoNr = (string)_dt.Rows[i]["Mkonto"];
                                _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                                _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                                _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                                _finTrans.PostType = transtype;
                                _finTrans.PosteringsListeNr = plist;
                                _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs9 * -1;
                                _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"] * -1;
                                _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs9 * -1;
                                _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"] * -1;
                                _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                                _finTrans.EksterntBilagsNr = _eksternBilagNo;
                                _finTrans.TransAkt = _transAktNo;
                                _finTrans.MomsKode = _momstype;
                                _finTrans.unique_guid = _unique_guid;
                                _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                _finTrans.line_post_type = "";
                                Sys_Nettopost(_finTrans);
                            }
                        }

                        // A supplier used as the counter account is posted negated to both its
                        // collective account and the supplier sub-ledger.
                        if ((string)_dt.Rows[i]["MType"] == "Kreditor")     //modkonto kreditor
                        {
                            //beregning på krediotorkonto
                            DBFaste kreditor = new DBFaste();
                            // The collective account lookup uses the counter supplier's number
                            // from MKonto.
                            string krUdg = kreditor.GetKreSamleKonto((string)_dt.Rows[i]["MKonto"]);

                            //--hov der postes på netto
                            _finTrans.Company = GlobalVar.ActiveId;
                            _finTrans.Dato = (DateTime)_dt.Rows[i]["Dato"];
                            _finTrans.BilagsNr = (int)_dt.Rows[i]["BilagsNr"];
                            _finTrans.doc_type = (int)_dt.Rows[i]["doc_type"];
                            _finTrans.KontoNr = krUdg;
                            // This counter-side supplier line keeps the row's own Tekst, while the
                            // debit-side supplier line uses a generated invoice text.
                            _finTrans.Tekst = (string)_dt.Rows[i]["Tekst"];
                            _finTrans.Valuta = (string)_dt.Rows[i]["Valuta"];
                            _finTrans.Kurs = (decimal)_dt.Rows[i]["Kurs"];
                            double _kurs10 = Convert.ToDouble((decimal)_dt.Rows[i]["Kurs"]);
                            _kurs10 = _kurs10 / 100;
                            _finTrans.PostType = transtype;
                            _finTrans.PosteringsListeNr = plist;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.BelobRV = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs10 * -1;
                            _finTrans.BelobVAL = (decimal)_dt.Rows[i]["Belob"] * -1;
                            _finTrans.MomsbelobRV = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs10 * -1;
                            _finTrans.MomsbelobVAL = (decimal)_dt.Rows[i]["Moms"] * -1;
                            _finTrans.Dim = (string)_dt.Rows[i]["Dim"];
                            _finTrans.EksterntBilagsNr = _eksternBilagNo;
                            _finTrans.TransAkt = _transAktNo;
                            _finTrans.MomsKode = _momstype;
                            _finTrans.unique_guid = _unique_guid;
                            _finTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _finTrans.line_post_type = "";
                            Sys_Nettopost(_finTrans);

                            // The counter supplier entry stores the number from Mkonto, the
                            // negated amounts, and the same external voucher number in krebilagsnr
                            // as the debit-side entry.
                            _kreditPost.company = GlobalVar.ActiveId;
                            _kreditPost.dato = (DateTime)_dt.Rows[i]["Dato"];
                            _kreditPost.forfaldsdato = forfaldsdato;
                            _kreditPost.bilagsnr = (int)_dt.Rows[i]["BilagsNr"];
                            _kreditPost.doc_type = (int)_dt.Rows[i]["doc_type"];
                            _kreditPost.kontonr = (string)_dt.Rows[i]["Mkonto"];
                            _kreditPost.tekst = (string)_dt.Rows[i]["Tekst"];
                            _kreditPost.valuta = (string)_dt.Rows[i]["Valuta"];
                            _kreditPost.kurs = (decimal)_dt.Rows[i]["Kurs"];
                            _kreditPost.dim = (string)_dt.Rows[i]["Dim"];
                            _kreditPost.belobrv = (decimal)_dt.Rows[i]["Belob"] * (decimal)_kurs10 * -1;
                            _kreditPost.belobval = (decimal)_dt.Rows[i]["Belob"] * -1;
                            _kreditPost.momsbelobrv = (decimal)_dt.Rows[i]["Moms"] * (decimal)_kurs10 * -1;
                            _kreditPost.momsbelobval = (decimal)_dt.Rows[i]["Moms"] * -1;
                            _kreditPost.bilagstype = transtype;   //kladde = "" faktura= "FAKTURA";
                            _kreditPost.udligningsid = 0;
                            _kreditPost.closed = false;
                            _kreditPost.krebilagsnr = _eksternBilagNo;
                            _kreditPost.TransAkt = _transAktNo;
                            _kreditPost.MomsKode = _momstype;
                            _kreditPost.unique_guid = _unique_guid;
                            _kreditPost.AppUsers_id = GlobalVar._CurrentUserId;
                            Sys_KreditorNettopost(_kreditPost);
                        }
                    }

                    // The window only reports success once every row has been posted.
                    _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr + ") [ 'ok' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // do_post is set last, so true is returned only when the loop finished and the
                    // window was closed and disposed without a throw.
                    do_post = true;
                }
                catch
                {
                    // Any exception ends posting at the failing row, and the method returns false.
                    // Rows posted before it are not reversed here.
                    _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr + ") [ 'Fejl' ]", 500);
                    // The catch takes every exception type, writes no log and does not rethrow, so
                    // the caller sees only false. The out values still hold the transaction number
                    // and GUID that were set on the objects handed on before the failure.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            else
            {
                // An unbalanced journal reaches this branch with _transAktNo still 0 and no row
                // read.
                do_post = false;
            }
            // true comes back only from the fully completed path, and both other paths return
            // false.
            return do_post;
        }
    }
}
