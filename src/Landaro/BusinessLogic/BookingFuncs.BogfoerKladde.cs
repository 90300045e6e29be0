/*
 * Posts one saved cash journal, read by its id, to the ledgers row by row inside a single tracked
 * run that is either committed or rolled back as a whole. Each row has a debit side, given by
 * DType and DKontoNr, and a counter side, given by MType and MKonto, and each side may be Finans,
 * Debitor, Kreditor or Medlem. A Finans side is posted to the named account through Nettopost,
 * with VAT optionally split out through UdgMomsPost or IndgMomsPost. A Debitor, Kreditor or Medlem
 * side is posted twice: once to a collective general-ledger account through Nettopost, and once to
 * its subledger through DebNettopost, KreditorNettopost or MedlemNettopost. The counter side
 * always carries the amount negated, so a row nets to zero in the general ledger, and every entry
 * shares one guid per call and one transaction number per run of equal voucher numbers.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Utilities;
using SplashScreen;
using Landaro.Functions;
using ToolLib;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true only when every row was posted and CommitTransAction ran. Any exception,
        /// from reading the journal or from any posting, is swallowed, rolled back and reported
        /// only as false. transtype is used both as the posting type and as the document type on
        /// every entry, and posteringslistenr goes on each general-ledger entry. Both out values
        /// are assigned even when the result is false: _transAktNo holds the last transaction
        /// number drawn (0 if no row was read), and _unique_guid holds the id shared by all entries
        /// of this call.
        /// </summary>
        public bool BogførKladde(string transtype, int posteringslistenr, int kassekladde_id, out long _transAktNo, out Guid _unique_guid)
        {
            _transAktNo = 0;
            // One fresh guid per call is stamped on every general-ledger, debtor and creditor
            // entry made below, which ties all entries of this run together.
            _unique_guid = Guid.NewGuid();
           
            // -1 means no row has been read yet, so the first row always draws a transaction
            // number. A real voucher number of -1 would keep this test true and make every such
            // row draw a new number.
            int LastVoucherNo = -1;
            bool bResult = false;

            // The wait form is created and shown before the try, and both the success path and the
            // catch close and dispose it.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Bogføring..............", 500);
            // Begins the tracking that the end of the method closes, with CommitTransAction after
            // the last row or with RollBackTracking on any exception.
            StartTracking();

            // Each carrier object is created once and refilled for every posting in the run, which
            // is why every branch reassigns the full set of fields before each call. A field set
            // in one branch but not in the others would carry its previous value into the next
            // posting.
            FinanceTransActions data = new FinanceTransActions();
            DebitorPost debdata = new DebitorPost();
            KreditorPost kredata = new KreditorPost();
            Medpost USdata = new Medpost();

            DBKassekladde dbkassekladde = new DBKassekladde();
            // The journal is read inside the try, so a failure while loading it is caught below,
            // where the rollback and the closing of the wait form run.
            try
            {
                // The rows must supply BilagsNr, Moms, Netto, Belob, DType, MType, DKontoNr,
                // MKonto, MomsKode, Dato, Tekst, Valuta, Kurs, Dim and id. Each direct cast throws
                // if the column holds DBNull, and that aborts and rolls back the whole run. Only
                // Eksternt_BilagsNr may be missing or null.
                DataTable dt_kasse = dbkassekladde.GetKladde_on_id(kassekladde_id);
                // Rows are handled in the order the table returns them, and that order matters for
                // transaction numbers, because a number is drawn whenever BilagsNr differs from
                // the previous row's. For the voucher sequence 5, 5, 7, 5 the rows get numbers A,
                // A, B, C, not A, A, B, A.
                for (int n = 0; n < dt_kasse.Rows.Count; n++)
                {
                    // Momskode is reset for each row so that a previous row's code never carries
                    // over. It stays null when Moms is 0 and becomes 0 for any other Moms,
                    // positive or negative, and that value goes on every entry posted from this
                    // row.
                    int? Momskode = null;
                    // The counter is zero-based, so a journal of 3 rows shows 0/3, 1/3 and 2/3 and
                    // never shows 3/3.
                    _runWaitForm.settext1("Bogføring.. [ Behandler data " + n.ToString() + "/" + dt_kasse.Rows.Count + "].." , 200);
                    // The first row, and each change of voucher number after it, draws a fresh
                    // number from GlobalFunctions.Get_Next_TransAkt, so consecutive rows of one
                    // voucher share a transaction number.
                    if (LastVoucherNo == -1)
                    {
                        LastVoucherNo = (int)dt_kasse.Rows[n]["BilagsNr"];
                        _transAktNo = GlobalFunctions.Get_Next_TransAkt();
                    }
                    else if (LastVoucherNo != (int)dt_kasse.Rows[n]["BilagsNr"])
                    {
                        LastVoucherNo = (int)dt_kasse.Rows[n]["BilagsNr"];
                        _transAktNo = GlobalFunctions.Get_Next_TransAkt();
                    }

                    if ((decimal)dt_kasse.Rows[n]["Moms"] != 0)
                        Momskode = 0; //altid 0 da vi ikke laver noget her - ændres i posteringerne

                    // DType and MType are compared as exact strings, so a value with other casing
                    // or trailing spaces matches no branch, and that side of the row posts
                    // nothing. Each test below is independent. DType selects the debit-side block,
                    // and each such block also contains its own Finans counter posting. The
                    // Debitor, Kreditor and Medlem MType blocks further down run whatever DType
                    // was.
                    if ((string)dt_kasse.Rows[n]["DType"] == "Finans")
                    {
                        // The code is trimmed and cut to its first character, so "U25" selects
                        // case "U". A blank code, or a DBNull one (which ToString turns into ""),
                        // goes to the default branch, as does a lowercase "u" or "i".
                        string bt = dt_kasse.Rows[n]["MomsKode"].ToString().Trim();
                        if (bt.Length > 0)
                            bt = bt.Substring(0, 1);

                        switch (bt)
                        {
                            // Code U posts the row to DKontoNr through Nettopost, then sends any
                            // split-out VAT through UdgMomsPost.
                            case "U": 
                                data.Company = GlobalVar.ActiveId;
                                data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                                data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                                data.KontoNr = (string)dt_kasse.Rows[n]["DKontoNr"];
                                data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                                data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                                // Kurs is only passed along. BelobRV and BelobVAL get the same
                                // figure in every branch, so no currency conversion happens in
                                // this method.
                                data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                                data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                                data.TransAkt = _transAktNo;
                                data.PostType = transtype;
                                data.PosteringsListeNr = posteringslistenr;
                                // A non-zero Netto means the VAT is to be split out. Netto is
                                // posted with Moms carried as the VAT amount, and the separate VAT
                                // posting follows. When Netto is 0, the gross Belob is posted with
                                // no VAT, and no separate VAT posting follows.
                                if ((decimal)dt_kasse.Rows[n]["Netto"] != 0)
                                {
                                    data.BelobRV = (decimal)dt_kasse.Rows[n]["Netto"];
                                    data.BelobVAL = (decimal)dt_kasse.Rows[n]["Netto"];
                                    data.MomsbelobRV = (decimal)dt_kasse.Rows[n]["Moms"];
                                    data.MomsbelobVAL = (decimal)dt_kasse.Rows[n]["Moms"];
                                }
                                else
                                {
                                    data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"];
                                    data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"];
                                    data.MomsbelobRV = 0;
                                    data.MomsbelobVAL = 0;
                                }
                                // The string cast throws when Eksternt_BilagsNr is DBNull or the
                                // column is absent. Either case stores "" instead of failing the
                                // row, and every copy of this block below works the same way.
                                try
                                {
                                    data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                                }
                                catch
                                {
                                    data.EksterntBilagsNr = "";
                                }
                                data.MomsKode = Momskode;
                                data.unique_guid = _unique_guid;
                                data.AppUsers_id = GlobalVar._CurrentUserId;
                                data.line_post_type = "";
                                Nettopost(data);
                                // The VAT posting reuses data with only the amounts changed, so it
                                // keeps the account, date, voucher, transaction number, VAT code
                                // and guid of the net posting. For Belob 1250, Netto 1000 and Moms
                                // 250, the first call posts 1000 noting 250 of VAT, and this call
                                // posts 250 with no VAT amount of its own. A row with Netto set
                                // but Moms 0 gets no VAT posting.
                                if ((decimal)dt_kasse.Rows[n]["Netto"] != 0 && (decimal)dt_kasse.Rows[n]["Moms"] != 0)
                                {
                                    data.BelobRV = (decimal)dt_kasse.Rows[n]["Moms"];
                                    data.BelobVAL = (decimal)dt_kasse.Rows[n]["Moms"];
                                    data.MomsbelobRV = 0;
                                    data.MomsbelobVAL = 0;
                                    UdgMomsPost(data);
                                }
                                break;
                            case "I":
                                data.Company = GlobalVar.ActiveId;
                                data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                                data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                                data.KontoNr = (string)dt_kasse.Rows[n]["DKontoNr"];
                                data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                                data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                                data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                                data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                                data.TransAkt = _transAktNo;
                                data.PostType = transtype;
                                data.PosteringsListeNr = posteringslistenr;
                                if ((decimal)dt_kasse.Rows[n]["Netto"] != 0)
                                {
                                    data.BelobRV = (decimal)dt_kasse.Rows[n]["Netto"];
                                    data.BelobVAL = (decimal)dt_kasse.Rows[n]["Netto"];
                                    data.MomsbelobRV = (decimal)dt_kasse.Rows[n]["Moms"];
                                    data.MomsbelobVAL = (decimal)dt_kasse.Rows[n]["Moms"];
                                }
                                else
                                {
                                    data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"];
                                    data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"];
                                    data.MomsbelobRV = 0;
                                    data.MomsbelobVAL = 0;
                                }
                                try
                                {
                                    data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                                }
                                catch
                                {
                                    data.EksterntBilagsNr = "";
                                }
                                data.MomsKode = Momskode;
                                data.unique_guid = _unique_guid;
                                data.AppUsers_id = GlobalVar._CurrentUserId;
                                data.line_post_type = "";
                                Nettopost(data);
                                if ((decimal)dt_kasse.Rows[n]["Netto"] != 0 && (decimal)dt_kasse.Rows[n]["Moms"] != 0)
                                {
                                    data.BelobRV = (decimal)dt_kasse.Rows[n]["Moms"];
                                    data.BelobVAL = (decimal)dt_kasse.Rows[n]["Moms"];
                                    data.MomsbelobRV = 0;
                                    data.MomsbelobVAL = 0;
                                    IndgMomsPost(data);
                                }
                                break;
                            // Any other code, including an empty one, posts the gross Belob to
                            // DKontoNr with a VAT amount of 0 and no separate VAT posting, even
                            // when Moms is non-zero. Momskode still follows Moms here, so such an
                            // entry can carry code 0 beside a VAT amount of 0.
                            default: //moms til andre der ikke går ind under reglerne
                                data.Company = GlobalVar.ActiveId;
                                data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                                data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                                data.KontoNr = (string)dt_kasse.Rows[n]["DKontoNr"];
                                data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                                data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                                data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                                data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                                data.PostType = transtype;
                                data.PosteringsListeNr = posteringslistenr;
                                data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"];
                                data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"];
                                data.MomsbelobRV = 0;
                                data.MomsbelobVAL = 0;
                                data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                                data.TransAkt = _transAktNo;
                                try
                                {
                                    data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                                }
                                catch
                                {
                                    data.EksterntBilagsNr = "";
                                }
                                data.MomsKode = Momskode;
                                data.unique_guid = _unique_guid;
                                data.AppUsers_id = GlobalVar._CurrentUserId;
                                data.line_post_type = "";
                                Nettopost(data);
                                break;
                        }
                        // The Finans counter side posts the negated gross Belob to MKonto,
                        // whatever VAT split happened above. For Belob 1250 split into 1000 and
                        // 250 on the debit side, this posting is -1250. This block and its copies
                        // in the Debitor, Kreditor and Medlem branches are the only places a
                        // Finans MType is posted, so with any other DType a Finans counter side
                        // posts nothing.
                        if ((string)dt_kasse.Rows[n]["MType"] == "Finans")
                        {
                            data.Company = GlobalVar.ActiveId;
                            data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                            data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                            data.KontoNr = (string)dt_kasse.Rows[n]["Mkonto"];
                            data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                            data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                            data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                            data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                            data.PostType = transtype;
                            data.PosteringsListeNr = posteringslistenr;
                            data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                            data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                            data.MomsbelobRV = 0;
                            data.MomsbelobVAL = 0;
                            data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                            data.TransAkt = _transAktNo;
                            try
                            {
                                data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                data.EksterntBilagsNr = "";
                            }
                            data.MomsKode = Momskode;
                            data.unique_guid = _unique_guid;
                            data.AppUsers_id = GlobalVar._CurrentUserId;
                            data.line_post_type = "";
                            Nettopost(data);
                        }
                    }

                    // A debtor debit side posts Belob to the collective account that
                    // GetDebSamleKonto returns for DKontoNr, with a VAT amount of 0, and then
                    // posts the same Belob to the debtor subledger under DKontoNr. Netto and Moms
                    // are not used on this side.
                    if ((string)dt_kasse.Rows[n]["DType"] == "Debitor")
                    {
                        DBFaste dbfaste = new DBFaste();
                        // A new DBFaste is created, and the collective account is looked up again,
                        // for every row and side that needs it. Nothing is cached across rows.
                        string samlekonto = dbfaste.GetDebSamleKonto((string)dt_kasse.Rows[n]["DKontoNr"]);
                        data.Company = GlobalVar.ActiveId;
                        data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        data.KontoNr = samlekonto;
                        data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        data.TransAkt = _transAktNo;
                        data.PostType = transtype;
                        data.PosteringsListeNr = posteringslistenr;
                        data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"];
                        data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"];
                        data.MomsbelobRV = 0;
                        data.MomsbelobVAL = 0;
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        try
                        {
                            data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            data.EksterntBilagsNr = "";
                        }
                        data.MomsKode = Momskode;
                        data.unique_guid = _unique_guid;
                        data.AppUsers_id = GlobalVar._CurrentUserId;
                        data.line_post_type = "";
                        Nettopost(data);

                        debdata.company = GlobalVar.ActiveId;
                        debdata.dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        debdata.bilagsnr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        debdata.kontonr = (string)dt_kasse.Rows[n]["DKontoNr"];
                        debdata.tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        debdata.valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        debdata.kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        debdata.dim = (string)dt_kasse.Rows[n]["Dim"];
                        debdata.belobrv = (decimal)dt_kasse.Rows[n]["Belob"];
                        debdata.belobval = (decimal)dt_kasse.Rows[n]["Belob"];
                        debdata.momsbelobrv = 0;
                        debdata.momsbelobval = 0;
                        debdata.bilagstype = transtype;
                        // On the debit side the debtor entry carries the journal row id as
                        // udligningsid. Debtor entries from the counter side below always get 0.
                        debdata.udligningsid = (int)dt_kasse.Rows[n]["id"];
                        debdata.closed = false;
                        debdata.TransAkt = _transAktNo;
                        debdata.MomsKode = Momskode;
                        debdata.unique_guid = _unique_guid;
                        debdata.AppUsers_id = GlobalVar._CurrentUserId;
                        DebNettopost(debdata);

                        // For Belob 500 with a Finans counter side, this gives +500 on the
                        // debtor's collective account, +500 in the debtor's subledger and -500 on
                        // MKonto, so the general ledger nets to zero.
                        if ((string)dt_kasse.Rows[n]["MType"] == "Finans")
                        {
                            data.Company = GlobalVar.ActiveId;
                            data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                            data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                            data.KontoNr = (string)dt_kasse.Rows[n]["Mkonto"];
                            data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                            data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                            data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                            data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                            data.TransAkt = _transAktNo;
                            data.PostType = transtype;
                            data.PosteringsListeNr = posteringslistenr;
                            data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                            data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                            data.MomsbelobRV = 0;
                            data.MomsbelobVAL = 0;
                            data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                            try
                            {
                                data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                data.EksterntBilagsNr = "";
                            }
                            data.MomsKode = Momskode;
                            data.unique_guid = _unique_guid;
                            data.AppUsers_id = GlobalVar._CurrentUserId;
                            data.line_post_type = "";
                            Nettopost(data);
                        }
                    }

                    
                    // A creditor debit side is built like the debtor one, with the collective
                    // account taken from GetKreSamleKonto. The difference is that the external
                    // voucher number is also kept as krebilagsnr on the creditor entry.
                    if ((string)dt_kasse.Rows[n]["DType"] == "Kreditor")
                    {
                        DBFaste dbfaste = new DBFaste();
                        string samlekonto = dbfaste.GetKreSamleKonto((string)dt_kasse.Rows[n]["DKontoNr"]);
                        data.Company = GlobalVar.ActiveId;
                        data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        data.KontoNr = samlekonto;
                        data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        data.PostType = transtype;
                        data.PosteringsListeNr = posteringslistenr;
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"];
                        data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"];
                        // Unlike the debtor and member debit sides, this general-ledger entry
                        // notes Moms as its VAT amount beside the gross Belob. For Belob 1250 and
                        // Moms 250 it posts 1250 noting 250, makes no separate VAT posting, and
                        // gives the creditor subledger entry a VAT amount of 0.
                        data.MomsbelobRV = (decimal)dt_kasse.Rows[n]["Moms"];
                        data.MomsbelobVAL = (decimal)dt_kasse.Rows[n]["Moms"];
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        data.TransAkt = _transAktNo;
                        try
                        {
                            data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            data.EksterntBilagsNr = "";
                        }
                        data.MomsKode = Momskode;
                        data.unique_guid = _unique_guid;
                        data.AppUsers_id = GlobalVar._CurrentUserId;
                        data.line_post_type = "";
                        Nettopost(data);

                        kredata.company = GlobalVar.ActiveId;
                        kredata.dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        kredata.bilagsnr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        kredata.kontonr = (string)dt_kasse.Rows[n]["DKontoNr"];
                        kredata.tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        kredata.valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        kredata.kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        kredata.dim = (string)dt_kasse.Rows[n]["Dim"];
                        kredata.belobrv = (decimal)dt_kasse.Rows[n]["Belob"];
                        kredata.belobval = (decimal)dt_kasse.Rows[n]["Belob"];
                        kredata.momsbelobrv = 0;
                        kredata.momsbelobval = 0;
                        kredata.bilagstype = transtype;
                        // As with debtors, the debit-side creditor entry links back to the journal
                        // row through its id, while the creditor counter side below uses 0.
                        kredata.udligningsid = (int)dt_kasse.Rows[n]["id"];
                        try
                        {
                            kredata.krebilagsnr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            kredata.krebilagsnr = "";
                        }
                        kredata.closed = false;
                        kredata.TransAkt = _transAktNo;
                        kredata.MomsKode = Momskode;
                        kredata.unique_guid = _unique_guid;
                        kredata.AppUsers_id = GlobalVar._CurrentUserId;
                        KreditorNettopost(kredata);

                        // This counter posting is the same as the Finans one above: MKonto gets
                        // the negated gross Belob with no VAT amount.
                        if ((string)dt_kasse.Rows[n]["MType"] == "Finans")
                        {
                            data.Company = GlobalVar.ActiveId;
                            data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                            data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                            data.KontoNr = (string)dt_kasse.Rows[n]["Mkonto"];
                            data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                            data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                            data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                            data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                            data.TransAkt = _transAktNo;
                            data.PostType = transtype;
                            data.PosteringsListeNr = posteringslistenr;
                            data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                            data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                            data.MomsbelobRV = 0;
                            data.MomsbelobVAL = 0;
                            data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                            try
                            {
                                data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                data.EksterntBilagsNr = "";
                            }
                            data.MomsKode = Momskode;
                            data.unique_guid = _unique_guid;
                            data.AppUsers_id = GlobalVar._CurrentUserId;
                            data.line_post_type = "";
                            Nettopost(data);
                        }
                    }

                    /* Membership */
                    if ((string)dt_kasse.Rows[n]["DType"] == "Medlem")
                    {
                        // GetMedlemSamleKonto takes no account number, so every member row is
                        // posted to the one collective account it returns. DKontoNr reaches only
                        // the member subledger entry.
                        DBFaste dbfaste = new DBFaste();
                        string samlekonto = dbfaste.GetMedlemSamleKonto();

                        data.Company = GlobalVar.ActiveId;
                        data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        data.KontoNr = samlekonto;
                        data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        data.PostType = transtype;
                        data.PosteringsListeNr = posteringslistenr;
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        data.TransAkt = _transAktNo;
                        data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"];
                        data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"];
                        data.MomsbelobRV = 0;
                        data.MomsbelobVAL = 0;
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        try
                        {
                            data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            data.EksterntBilagsNr = "";
                        }
                        data.MomsKode = Momskode;
                        data.unique_guid = _unique_guid;
                        data.AppUsers_id = GlobalVar._CurrentUserId;
                        data.line_post_type = "";
                        Nettopost(data);

                        USdata.company = GlobalVar.ActiveId;
                        USdata.dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        USdata.bilagsnr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        USdata.kontonr = (string)dt_kasse.Rows[n]["DKontoNr"];
                        USdata.tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        USdata.valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        USdata.kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        USdata.dim = (string)dt_kasse.Rows[n]["Dim"];
                        USdata.belobrv = (decimal)dt_kasse.Rows[n]["Belob"];
                        USdata.belobval = (decimal)dt_kasse.Rows[n]["Belob"];
                        USdata.momsbelobrv = 0;
                        USdata.momsbelobval = 0;
                        USdata.bilagstype = transtype;
                        // The member entry gets udligningsid 0 even on the debit side, whereas
                        // debtor and creditor debit-side entries carry the journal row id.
                        USdata.udligningsid = 0;
                        USdata.closed = false;
                        MedlemNettopost(USdata);

                        // For Belob 300 with a Finans counter side: +300 on the member collective
                        // account, +300 in the member subledger and -300 on MKonto.
                        if ((string)dt_kasse.Rows[n]["MType"] == "Finans")
                        {
                            data.Company = GlobalVar.ActiveId;
                            data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                            data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                            data.KontoNr = (string)dt_kasse.Rows[n]["Mkonto"];
                            data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                            data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                            data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                            data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                            data.TransAkt = _transAktNo;
                            data.PostType = transtype;
                            data.PosteringsListeNr = posteringslistenr;
                            data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                            data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                            data.MomsbelobRV = 0;
                            data.MomsbelobVAL = 0;
                            data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                            try
                            {
                                data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                data.EksterntBilagsNr = "";
                            }
                            data.MomsKode = Momskode;
                            data.unique_guid = _unique_guid;
                            data.AppUsers_id = GlobalVar._CurrentUserId;
                            data.line_post_type = "";
                            Nettopost(data);
                        }
                    }
                    /* Membership - slut */

                    if ((string)dt_kasse.Rows[n]["MType"] == "Debitor")
                    {
                        // The Debitor counter side runs for any DType. The debtor's collective
                        // account and the debtor subledger under MKonto both get the negated
                        // Belob, and the subledger entry has udligningsid 0. For DType Finans with
                        // a blank VAT code and Belob 500, the row posts +500 on DKontoNr, -500 on
                        // the collective account and -500 to the debtor.
                        DBFaste dbfaste = new DBFaste();
                        // DataRow lookup by column name falls back to a case-insensitive match, so
                        // "MKonto" here and "Mkonto" elsewhere read the same column.
                        string samlekonto = dbfaste.GetDebSamleKonto((string)dt_kasse.Rows[n]["MKonto"]);

                        data.Company = GlobalVar.ActiveId;
                        data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        data.KontoNr = samlekonto;
                        data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        data.TransAkt = _transAktNo;
                        data.PostType = transtype;
                        data.PosteringsListeNr = posteringslistenr;
                        data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        data.MomsbelobRV = 0;
                        data.MomsbelobVAL = 0;
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        try
                        {
                            data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            data.EksterntBilagsNr = "";
                        }
                        data.MomsKode = Momskode;
                        data.unique_guid = _unique_guid;
                        data.AppUsers_id = GlobalVar._CurrentUserId;
                        data.line_post_type = "";
                        Nettopost(data);

                        debdata.company = GlobalVar.ActiveId;
                        debdata.dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        debdata.bilagsnr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        debdata.kontonr = (string)dt_kasse.Rows[n]["Mkonto"];
                        debdata.tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        debdata.valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        debdata.kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        debdata.dim = (string)dt_kasse.Rows[n]["Dim"];
                        debdata.belobrv = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        debdata.belobval = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        debdata.momsbelobrv = 0;
                        debdata.momsbelobval = 0;
                        debdata.bilagstype = transtype;
                        debdata.udligningsid = 0;
                        debdata.closed = false;
                        debdata.TransAkt = _transAktNo;
                        debdata.MomsKode = Momskode;
                        debdata.unique_guid = _unique_guid;
                        debdata.AppUsers_id = GlobalVar._CurrentUserId;
                        DebNettopost(debdata);
                    }

                    // The Kreditor counter side mirrors the Debitor one. The collective account
                    // from GetKreSamleKonto and the creditor under MKonto both get the negated
                    // Belob, the general-ledger entry has a VAT amount of 0 (unlike the creditor
                    // debit side), and udligningsid is 0.
                    if ((string)dt_kasse.Rows[n]["MType"] == "Kreditor")
                    {
                        DBFaste dbfaste = new DBFaste();
                        string samlekonto = dbfaste.GetKreSamleKonto((string)dt_kasse.Rows[n]["MKonto"]);

                        data.Company = GlobalVar.ActiveId;
                        data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        data.KontoNr = samlekonto;
                        data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        data.PostType = transtype;
                        data.PosteringsListeNr = posteringslistenr;
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        data.TransAkt = _transAktNo;
                        data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        data.MomsbelobRV = 0;
                        data.MomsbelobVAL = 0;
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        try
                        {
                            data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            data.EksterntBilagsNr = "";
                        }
                        data.MomsKode = Momskode;
                        data.unique_guid = _unique_guid;
                        data.AppUsers_id = GlobalVar._CurrentUserId;
                        data.line_post_type = "";
                        Nettopost(data);

                        kredata.company = GlobalVar.ActiveId;
                        kredata.dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        kredata.bilagsnr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        kredata.kontonr = (string)dt_kasse.Rows[n]["Mkonto"];
                        kredata.tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        kredata.valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        kredata.kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        kredata.dim = (string)dt_kasse.Rows[n]["Dim"];
                        kredata.belobrv = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        kredata.belobval = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        kredata.momsbelobrv = 0;
                        kredata.momsbelobval = 0;
                        kredata.bilagstype = transtype;
                        kredata.udligningsid = 0;
                        try
                        {
                            kredata.krebilagsnr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            kredata.krebilagsnr = "";
                        }
                        kredata.closed = false;
                        kredata.TransAkt = _transAktNo;
                        kredata.MomsKode = Momskode;
                        kredata.unique_guid = _unique_guid;
                        kredata.AppUsers_id = GlobalVar._CurrentUserId;
                        KreditorNettopost(kredata);
                    }

                    // The Medlem counter side posts the negated Belob both to the single member
                    // collective account and to the member subledger under MKonto, with
                    // udligningsid 0.
                    if ((string)dt_kasse.Rows[n]["MType"] == "Medlem")
                    {
                        DBFaste dbfaste = new DBFaste();
                        string samlekonto = dbfaste.GetMedlemSamleKonto();

                        data.Company = GlobalVar.ActiveId;
                        data.Dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        data.BilagsNr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        data.KontoNr = samlekonto;
                        data.Tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        data.Valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        data.Kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        data.TransAkt = _transAktNo;
                        data.PostType = transtype;
                        data.PosteringsListeNr = posteringslistenr;
                        data.BelobRV = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        data.BelobVAL = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        data.MomsbelobRV = 0;
                        data.MomsbelobVAL = 0;
                        data.Dim = (string)dt_kasse.Rows[n]["Dim"];
                        try
                        {
                            data.EksterntBilagsNr = (string)dt_kasse.Rows[n]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            data.EksterntBilagsNr = "";
                        }
                        data.MomsKode = Momskode;
                        data.unique_guid = _unique_guid;
                        data.AppUsers_id = GlobalVar._CurrentUserId;
                        data.line_post_type = "";
                        Nettopost(data);

                        USdata.company = GlobalVar.ActiveId;
                        USdata.dato = (DateTime)dt_kasse.Rows[n]["Dato"];
                        USdata.bilagsnr = (int)dt_kasse.Rows[n]["BilagsNr"];
                        USdata.kontonr = (string)dt_kasse.Rows[n]["Mkonto"];
                        USdata.tekst = (string)dt_kasse.Rows[n]["Tekst"];
                        USdata.valuta = (string)dt_kasse.Rows[n]["Valuta"];
                        USdata.kurs = (decimal)dt_kasse.Rows[n]["Kurs"];
                        USdata.dim = (string)dt_kasse.Rows[n]["Dim"];
                        USdata.belobrv = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        USdata.belobval = (decimal)dt_kasse.Rows[n]["Belob"] * -1;
                        USdata.momsbelobrv = 0;
                        USdata.momsbelobval = 0;
                        USdata.bilagstype = transtype;
                        USdata.udligningsid = 0;
                        USdata.closed = false;
                        MedlemNettopost(USdata);
                    }
                }

                // Reached only if every row was posted without an exception. An empty journal
                // reaches it at once, commits, and returns true with _transAktNo still 0.
                CommitTransAction();

                _runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // The result is set last, so an exception anywhere before this line leaves it
                // false.
                bResult = true;
            }
            catch
            {
                // Every failure lands here, whether a DBNull in a cast column, a failed account
                // lookup or a failed posting. The tracked work is rolled back, the form shows the
                // error text, and the exception is not rethrown, so the caller learns of the
                // failure only through the false result.
                RollBackTracking();
                _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            return bResult;
        }
    }
}
