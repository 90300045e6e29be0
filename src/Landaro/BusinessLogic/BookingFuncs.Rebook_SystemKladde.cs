/*
 * Posts the sales rows of the system journal into the general ledger and into the debtor and
 * creditor ledgers, once DBSysKladdeFunc reports that the journal balances. Before any entry is
 * written, it reads a snapshot of the entries already on each voucher in the journal. It then
 * takes one transaction number and goes through the rows, choosing a branch from each row's DType
 * and MType. Every write goes through the Sys_* wrappers of the posting helpers, using three
 * records (ledger, debtor, creditor) that are refilled for each entry, so a field a branch does
 * not assign keeps its previous value. The caller gets a success flag plus the run's transaction
 * number and GUID for locating what was written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Enums;
using Landaro.Core.Files;
using Landaro.Functions;
using Landaro.WinCore.Forms;
using Landaro.Security;
using System.Security.Cryptography;
using System.Windows.Forms.VisualStyles;
using Landaro.Reports.Factory;
using System.Data.SqlClient;
using Landaro.Parameters;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
   public partial class BookingFuncs
    {
        /// <summary>
        /// transtype is stamped as PostType on ledger entries and as bilagstype on debtor and
        /// creditor entries. forfaldsdato is the due date of every debtor and creditor entry in the
        /// run. plist becomes PosteringsListeNr on every ledger entry. _eksternBilagNo becomes
        /// EksterntBilagsNr and, for creditors, krebilagsnr. Both out values are assigned before
        /// the balance check, so they are set on every return path.
        /// </summary>
        public Boolean Rebook_SystemKladde(string transtype, DateTime forfaldsdato, int plist, out long _transAktNo, out Guid _unique_guid, Boolean with_moms, string _eksternBilagNo)
        {
            // The connection's data adapter is used only for the debtor lookups. All other reads
            // and writes go through their own helpers.
            using (db_conn c = new db_conn())
            {                
                // Starts false and is set true in only one place, after the loop finishes, so any
                // early exit or exception leaves the result false.
                Boolean ok = false;
                // Zero means no transaction number was taken. That is the value when the journal
                // does not balance, or when a snapshot read throws before the number is fetched.
                _transAktNo = 0;
                // The GUID is created even when nothing is posted. It is returned so the caller
                // can find every entry from this run.
                _unique_guid = Guid.NewGuid();

                // Example: with_moms true stamps MomsKode 0 on every ledger, debtor and creditor
                // entry of the run. With false it stays null on all of them, and no per-row VAT
                // code is passed through.
                int? line_post_type = null;
                
                // line_post_type here is the nullable MomsKode value. The string field of the same
                // name on the entries is always set to empty.
                if (with_moms)
                    line_post_type = 0;

                //Together new transaction id is calculated for everything at this point. Afterwards the bogfoerings transaction occur.
                if (DBSysKladdeFunc.SysKladdeInBlanceSales())
                {
                   
                    // The wait form is created per call and disposed on both the success path and
                    // the failure path below.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    // Shown before the journal rows and the voucher snapshot are read, so progress
                    // is visible through those reads as well as through the posting loop.
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Bogføring..............", 500);
                    FinanceTransActions _fintrans = new FinanceTransActions();
                    // Reused for every debtor entry in the run. Each debtor branch assigns all of
                    // the fields it sets before posting.
                    DebitorPost _debitorpost = new DebitorPost();
                    // Reused for every creditor entry. Both creditor branches assign krebilagsnr,
                    // so the external voucher number reaches every creditor entry.
                    KreditorPost _kreditorpost = new KreditorPost();
                    Medpost _medpost = new Medpost();
                    
                    // Each row supplies DType, MType, DKontoNr, Mkonto, BilagsNr, doc_type, Dato,
                    // Tekst, Valuta, Kurs, Dim, the four amount columns and MomsKode. The direct
                    // casts below need these to be non-null values of the expected type. A DBNull
                    // in any of them throws inside the try and ends the run as a failure.
                    // DataTable column lookup falls back to a case-insensitive match, so MKonto
                    // and Mkonto below address the same column.
                    DataTable x = DBSysKladdeFunc.GetSysKladdeSales();
                    
                    // This instance is used only for the snapshot reads. Each ledger write goes
                    // through Nettopost, which creates its own DBFinansposter.
                    DBFinansposter _dbFin = new DBFinansposter();
                    // The existing entries of every voucher in the journal are read once, before
                    // the rows are posted, starting with the first row's BilagsNr and doc_type.
                    // Every later TjekPostBilagKonto check compares against this snapshot only.
                    // Entries posted during this run are not added to it. Reading Rows[0] needs at
                    // least one row in the journal.
                    DataTable _postBilag = _dbFin.GetPosterByBilagsNr((Int32)x.Rows[0]["BilagsNr"], (Int32)x.Rows[0]["doc_type"], "F");

                    int i = 0;
                    
                    // The try covers the merging of further vouchers into the snapshot, the fetch
                    // of the transaction number and the whole posting loop. An exception in any of
                    // them goes to the single catch below.
                    try
                    {
                       
                        // One transaction number is fetched before the loop and stamped on every
                        // ledger, debtor and creditor entry written below. Together with the GUID,
                        // this ties the whole posting run together. Fetching it inside the loop
                        // would split one run across several numbers.
                        HashSet<string> _loadedBilag = new HashSet<string>();
                        // The key joins voucher number and document type with a separator.
                        // Example: voucher 1001 with type 13 gives "1001|13", and voucher 10011
                        // with type 3 gives "10011|3". Without the bar, both would read "100113"
                        // and the second voucher would never be loaded.
                        _loadedBilag.Add(x.Rows[0]["BilagsNr"] + "|" + x.Rows[0]["doc_type"]);
                        // Starts at the second row, because the first row's voucher is already in
                        // the snapshot and its key was just added.
                        for (int r = 1; r < x.Rows.Count; r++)
                        {
                            // HashSet.Add returns false for a key it already holds, so each
                            // voucher and type pair is queried at most once. Example: rows for
                            // vouchers 1001, 1001 and 1002 of one type cause one extra query, for
                            // 1002. Merge appends that voucher's rows to the same table, so a
                            // single snapshot serves every later check.
                            if (_loadedBilag.Add(x.Rows[r]["BilagsNr"] + "|" + x.Rows[r]["doc_type"]))
                                _postBilag.Merge(_dbFin.GetPosterByBilagsNr((Int32)x.Rows[r]["BilagsNr"], (Int32)x.Rows[r]["doc_type"], "F"));
                        }

                        // Taken only after every snapshot read has succeeded. If one of them
                        // throws, _transAktNo keeps its initial zero.
                        _transAktNo = GlobalFunctions.Get_Next_TransAkt();

                        #region forloop rows sys

                        // Each row can produce entries for both its D side and its M side. The
                        // DType and MType checks are independent, so one row may hit several
                        // branches.
                        for (i = 0; i < x.Rows.Count; i++)
                        {
                            // The counter is zero-based, so the last row shows as n-1/n.
                            _runWaitForm.settext1("Bogføring.. [ Behandler data " + i.ToString() + "/" + x.Rows.Count + "].." , 200);                            

                            // An exact, case-sensitive string match. A DType of "finans", or any
                            // value other than Finans, Debitor or Kreditor, posts nothing for the
                            // row's D side.
                            if ((string)x.Rows[i]["DType"] == "Finans")
                            {
                                
                                #region Finans

                                // Only the first character of MomsKode selects the branch, so
                                // "U25" acts as "U". An empty code falls to the default branch and
                                // is posted without any VAT split.
                                string _dtype = x.Rows[i]["MomsKode"].ToString().Trim();
                                // The length guard keeps Substring from throwing on an empty or
                                // all-blank code. Such a code stays "" and reaches the default
                                // branch.
                                if (_dtype.Length > 0)
                                    _dtype = _dtype.Substring(0, 1);

                                // Example: MomsKode "I25" gives "I" and the domestic split, "U"
                                // gives the foreign split, and "" or "X" gives a single entry with
                                // the row's own amounts.
                                switch (_dtype)
                                {
                                    case "U":

                                        #region UdLand

                                        // Both the net line and its VAT line sit inside this one
                                        // check, so for this row's D account they are written
                                        // together or not at all.
                                        if (!TjekPostBilagKonto(_postBilag, x.Rows[i]["DKontoNr"].ToString(), x.Rows[i]["BilagsNr"].ToString()))
                                        {

                                            _fintrans.Company = GlobalVar.ActiveId;
                                            _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                            _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                            _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                            _fintrans.KontoNr = (String)x.Rows[i]["DKontoNr"];
                                            _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                            // Valuta and Kurs are copied onto the entry as given.
                                            // Kurs is also converted just below to scale the
                                            // foreign amounts into BelobRV and MomsbelobRV.
                                            _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                            _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                            // Kurs is treated as the rate per 100 currency units,
                                            // so it is divided by 100 before use. For example,
                                            // Kurs 745 gives s = 7.45, and a netto of 100 then
                                            // books BelobRV 745.
                                            double s = Convert.ToDouble(((Decimal)x.Rows[i]["Kurs"]));
                                            s = s / 100.0;
                                            // PostType and PosteringsListeNr come straight from
                                            // the caller and are the same on every ledger entry of
                                            // the run.
                                            _fintrans.PostType = transtype;
                                            _fintrans.PosteringsListeNr = plist;
                                            _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                            // The U branch starts from the row's foreign amount
                                            // only. The row's BelobRV is not read here, and the RV
                                            // amounts are derived from BelobVAL and Kurs. Example:
                                            // BelobVAL 125 and Kurs 745 give BelobRV 745 and
                                            // MomsbelobRV 186.25.
                                            double val = Convert.ToDouble(((Decimal)x.Rows[i]["BelobVAL"]));
                                            // The gross foreign amount is split at a fixed 25 %
                                            // rate, ignoring the row's MomsRV and MomsVAL columns.
                                            // For example, BelobVAL 125 gives netto 125 / 1.25 =
                                            // 100 and moms 100 × 0.25 = 25, so netto + moms equals
                                            // the gross amount.
                                            double netto = val / (1 + (25.0 / 100));
                                            double moms = netto * 25 / 100;

                                            // The net and VAT amounts are computed in double and
                                            // then cast to decimal. Results can therefore carry
                                            // binary rounding residue in the last decimals.
                                            _fintrans.BelobRV = ((Decimal)netto) * ((Decimal)s);
                                            // The net entry carries both the net amount and the
                                            // VAT amount on the D account. Example: BelobVAL 100
                                            // with MomsbelobVAL 25, when the row held 125.
                                            _fintrans.BelobVAL = (Decimal)netto;
                                            _fintrans.MomsbelobRV = ((Decimal)moms) * ((Decimal)s);
                                            _fintrans.MomsbelobVAL = (Decimal)moms;
                                            // The net line carries the caller's external voucher
                                            // number. The VAT line below blanks it before it is
                                            // posted.
                                            _fintrans.EksterntBilagsNr = _eksternBilagNo;

                                            // The run's transaction number, GUID and current user
                                            // are stamped on the net line. The VAT line that
                                            // follows keeps the same GUID, user and MomsKode,
                                            // because these are not reassigned in between.
                                            _fintrans.TransAkt = _transAktNo;
                                            _fintrans.MomsKode = line_post_type;
                                            _fintrans.unique_guid = _unique_guid;
                                            _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                                            _fintrans.line_post_type = "";
                                            // The same _fintrans object is reused for every entry.
                                            // The net line must be posted before the fields below
                                            // are overwritten for the VAT line. Swapping the order
                                            // would post the VAT amounts twice.
                                            Sys_Nettopost(_fintrans);
                                            // The VAT line carries the VAT amount as its main
                                            // amount and zero VAT of its own, so the VAT is not
                                            // counted twice.
                                            _fintrans.BelobRV = ((Decimal)moms) * ((Decimal)s);
                                            // Example, continuing BelobVAL 125 and Kurs 745: the
                                            // VAT line posts BelobVAL 25 and BelobRV 186.25, with
                                            // both VAT fields zero.
                                            _fintrans.BelobVAL = (Decimal)moms;
                                            _fintrans.MomsbelobRV = Decimal.Zero;
                                            _fintrans.MomsbelobVAL = Decimal.Zero;
                                            // Only the foreign VAT line clears the external
                                            // voucher number. The domestic VAT line below keeps
                                            // the value from the net line.
                                            _fintrans.EksterntBilagsNr = "";
                                            
                                            // Assigned again with the value it already held from
                                            // the net line, so the VAT line shares the run's
                                            // transaction number.
                                            _fintrans.TransAkt = _transAktNo;
                                            // Foreign ("U") VAT is booked through the outgoing-VAT
                                            // routine, and domestic ("I") VAT through the
                                            // incoming-VAT routine below.
                                            Sys_UdgMomsPost(_fintrans);

                                        }
                                        #endregion
                                        break;
                                    // Identical to the U branch up to the VAT line: the same fixed
                                    // 25 % split of BelobVAL and the same Kurs/100 scaling.
                                    // Example: BelobVAL 250 gives net 200 and VAT 50.
                                    case "I":

                                        #region Indland

                                        // As in the U branch, the net and VAT lines for the D
                                        // account are written together or skipped together.
                                        if (!TjekPostBilagKonto(_postBilag, x.Rows[i]["DKontoNr"].ToString(), x.Rows[i]["BilagsNr"].ToString()))
                                        {

                                            _fintrans.Company = GlobalVar.ActiveId;
                                            _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                            _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                            _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                            _fintrans.KontoNr = (String)x.Rows[i]["DKontoNr"];
                                            _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                            _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                            _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                            double s = Convert.ToDouble(((Decimal)x.Rows[i]["Kurs"]));
                                            s = s / 100.0;
                                            _fintrans.PostType = transtype;
                                            _fintrans.PosteringsListeNr = plist;
                                            _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                            double val = Convert.ToDouble(((Decimal)x.Rows[i]["BelobVAL"]));
                                            // Same fixed split as the foreign branch. The row's
                                            // MomsRV and MomsVAL columns are not read here either.
                                            double netto = val / (1 + (25.0 / 100));
                                            double moms = netto * 25 / 100;

                                            _fintrans.BelobRV = ((Decimal)netto) * ((Decimal)s);
                                            _fintrans.BelobVAL = (Decimal)netto;
                                            _fintrans.MomsbelobRV = ((Decimal)moms) * ((Decimal)s);
                                            _fintrans.MomsbelobVAL = (Decimal)moms;
                                            _fintrans.EksterntBilagsNr = _eksternBilagNo;

                                            _fintrans.TransAkt = _transAktNo;
                                            _fintrans.MomsKode = line_post_type;
                                            _fintrans.unique_guid = _unique_guid;
                                            _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                                            _fintrans.line_post_type = "";
                                            // Posted first, while the record still holds the net
                                            // amounts. The four amount fields are then overwritten
                                            // for the VAT line.
                                            Sys_Nettopost(_fintrans);
                                            // Example: Kurs 100 and a net of 200 give a VAT line
                                            // with BelobRV 50 and BelobVAL 50, and zero VAT
                                            // fields.
                                            _fintrans.BelobRV = ((Decimal)moms) * ((Decimal)s);
                                            _fintrans.BelobVAL = (Decimal)moms;
                                            _fintrans.MomsbelobRV = Decimal.Zero;
                                            _fintrans.MomsbelobVAL = Decimal.Zero;
                                           

                                            // TransAkt, GUID, user and MomsKode are not reassigned
                                            // here. They carry over from the net line posted just
                                            // above on the same object.
                                            Sys_IndgMomsPost(_fintrans);

                                        }
#endregion
                                        break;

                                    default:

                                        #region default

                                        // Only the one D-account entry depends on this check. No
                                        // VAT line is written in this branch.
                                        if (!TjekPostBilagKonto(_postBilag, x.Rows[i]["DKontoNr"].ToString(), x.Rows[i]["BilagsNr"].ToString()))
                                        {

                                            _fintrans.Company = GlobalVar.ActiveId;
                                            _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                            _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                            _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                            _fintrans.KontoNr = (String)x.Rows[i]["DKontoNr"];
                                            _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                            _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                            _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                            // Kept in a local so the currency test below can
                                            // compare the row's currency with the company's
                                            // standard currency.
                                            string _valuta = (String)x.Rows[i]["Valuta"];
                                            double s = Convert.ToDouble(((Decimal)x.Rows[i]["Kurs"]));
                                            s = s / 100.0;
                                            _fintrans.PostType = transtype;
                                            _fintrans.PosteringsListeNr = plist;
                                            _fintrans.Dim = (String)x.Rows[i]["Dim"];

                                            // In the company's standard currency, the VAL fields
                                            // are filled from the RV columns, so both sides hold
                                            // the same amount. Foreign rows keep their own
                                            // BelobVAL and MomsVAL columns.
                                            if (_valuta != GlobalVar.ActiveStdValuta)
                                            {
                                                // Foreign currency: all four amounts are copied from
                                                // the row as stored. Example: BelobRV 745 with
                                                // BelobVAL 100 in a foreign currency stay 745 and
                                                // 100.
                                                _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"]);
                                                _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobVAL"]);
                                                _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"]);
                                                _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsVAL"]);
                                            }
                                            else if (_valuta == GlobalVar.ActiveStdValuta)
                                            {
                                                // Standard currency: both amount sides are taken
                                                // from BelobRV. Example: BelobRV 500 and BelobVAL 0
                                                // on a standard-currency row give 500 on both sides.
                                                _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"]);
                                                _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobRV"]);
                                                _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"]);
                                                _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsRV"]);
                                            }
                                                _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                            _fintrans.EksterntBilagsNr = _eksternBilagNo;
                                            _fintrans.TransAkt = _transAktNo;
                                            _fintrans.MomsKode = line_post_type;
                                            _fintrans.unique_guid = _unique_guid;
                                            _fintrans.AppUsers_id = GlobalVar._CurrentUserId;

                                            _fintrans.line_post_type = "";
                                            // This single write is the whole D-side output of the
                                            // default branch. It happens only when the check above
                                            // did not find the account already on the voucher.
                                            Sys_Nettopost(_fintrans);
                                        }

                                        #endregion

                                        break;
                                }


                                // The counter-account (M side) gets the same amounts with the sign
                                // flipped. The D and M entries for a row then cancel and the
                                // voucher stays balanced.
                                if ((String)x.Rows[i]["MType"] == "Finans")
                                {
                                    // This M-side ledger entry is nested inside the D-side Finans
                                    // block. Debitor and Kreditor rows post their own M-side
                                    // Finans entry in their blocks, and a row whose DType is none
                                    // of the three gets no M-side Finans entry at all.
                                    if (!TjekPostBilagKonto(_postBilag, x.Rows[i]["Mkonto"].ToString(), x.Rows[i]["BilagsNr"].ToString()))
                                    {
                                        _fintrans.Company = GlobalVar.ActiveId;
                                        _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                        _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                        _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                        _fintrans.KontoNr = (String)x.Rows[i]["Mkonto"];
                                        _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                        _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                        _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);

                                        _fintrans.PostType = transtype;
                                        _fintrans.PosteringsListeNr = plist;
                                        _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                        // The row's stored columns are negated as they are, with
                                        // no Kurs scaling and no VAT split. Example: BelobRV 1000
                                        // and MomsRV 250 on the row become -1000 and -250 on the
                                        // Mkonto entry.
                                        _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"]) * decimal.MinusOne;
                                        _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobVAL"]) * decimal.MinusOne;
                                        _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"]) * decimal.MinusOne;
                                        _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsVAL"]) * decimal.MinusOne;
                                        _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                        _fintrans.EksterntBilagsNr = _eksternBilagNo;
                                        _fintrans.TransAkt = _transAktNo;
                                        _fintrans.MomsKode = line_post_type;
                                        _fintrans.unique_guid = _unique_guid;
                                        _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                                        _fintrans.line_post_type = "";
                                        Sys_Nettopost(_fintrans);
                                    }
                                }
                                #endregion
                            }

                            // A debtor row produces up to three writes: a ledger entry on the
                            // debtor's collective account, a debtor ledger entry, and a ledger
                            // entry on the M account when MType is Finans. Each of them has its
                            // own existence check.
                            if ((String)x.Rows[i]["DType"] == "Debitor")
                            {
                                // Create finance
                                DBFaste _faste = new DBFaste();
                                // A debtor row is booked in the general ledger on the debtor's
                                // collective account, not on the debtor number itself. The debtor
                                // number only appears in the entry text.
                                String _saldoKonto = _faste.GetDebSamleKonto((String)x.Rows[i]["DKontoNr"]);

                                // Starts at zero, so the TryParse below leaves a known value when
                                // the text is not a number.
                                Decimal _belobVAL = 0.00M;
                                // If the amount cannot be parsed, _belobVAL stays 0 and the entry
                                // is labelled Faktura. Only a negative amount is labelled
                                // Kreditnota.
                                Decimal.TryParse(x.Rows[i]["BelobVAL"].ToString(), out _belobVAL);
                                // The label decides only the text of the ledger entry on the
                                // collective account. The debtor entry itself keeps the row's
                                // Tekst.
                                String tekst = "Faktura";
                                if (_belobVAL < 0)
                                    tekst = "Kreditnota";
                                else
                                    tekst = "Faktura";

                                // The duplicate check uses the collective account. A second debtor
                                // on the same voucher sharing that collective account therefore
                                // finds the first entry and is skipped, but only if that entry
                                // existed before this run.
                                if (!TjekPostBilagKonto(_postBilag, _saldoKonto, x.Rows[i]["BilagsNr"].ToString()))
                                {
                                    // All entries stamped with the same voucher, date and doc_type
                                    // as the row, so the collective-account line and the counter
                                    // line meet on one voucher.
                                    _fintrans.Company = GlobalVar.ActiveId;
                                    _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                    _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                    _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                    _fintrans.KontoNr = _saldoKonto;
                                    // Example: debtor 500 on voucher 1001 with BelobVAL -80 gives
                                    // the text "Kreditnota (D:500 B:1001)". With BelobVAL 80 it
                                    // gives "Faktura (D:500 B:1001)".
                                    _fintrans.Tekst = tekst + " (D:" + x.Rows[i]["DKontoNr"].ToString() + " B:" + x.Rows[i]["BilagsNr"].ToString() + ")";
                                    _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                    _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                    double s = Convert.ToDouble(((Decimal)x.Rows[i]["Kurs"]));
                                    s = s / 100.0;
                                    _fintrans.PostType = transtype;
                                    _fintrans.PosteringsListeNr = plist;
                                    _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                    // On the D side the row's four amounts are posted unchanged,
                                    // so a credit note with negative amounts stays negative on the
                                    // collective account.
                                    _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"]);
                                    _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobVAL"]);
                                    _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"]);
                                    _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsVAL"]);
                                    _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                    _fintrans.EksterntBilagsNr = _eksternBilagNo;
                                    _fintrans.TransAkt = _transAktNo;
                                    _fintrans.MomsKode = line_post_type;
                                    _fintrans.unique_guid = _unique_guid;
                                    _fintrans.AppUsers_id = GlobalVar._CurrentUserId;

                                    _fintrans.line_post_type = "";
                                    // Written through Nettopost, so this entry uses the row's
                                    // KontoNr as resolved to the collective account and carries no
                                    // separate VAT line.
                                    Sys_Nettopost(_fintrans);
                                }


                                //  create debitorpost

                                DataTable _dk = db_debitorpost_func.get_debitor_posts_by_bilags_nr((Int32)x.Rows[i]["BilagsNr"], "F", (String)x.Rows[i]["DKontoNr"], c.da);
                                // A debtor entry is written only when none exists yet for this
                                // voucher, "F" and this debtor account. Re-running the posting
                                // does not duplicate the customer ledger line.
                                if (_dk.Rows.Count == 0)
                                {

                                    // This check is separate from the collective-account check
                                    // above. A voucher whose ledger entry already existed can
                                    // still receive its debtor entry, and the reverse.
                                    _debitorpost.company = GlobalVar.ActiveId;
                                    _debitorpost.dato = ((DateTime)x.Rows[i]["Dato"]);
                                    // The caller's due date is used as is. It is not derived from
                                    // the row's Dato or from any payment terms.
                                    _debitorpost.forfaldsdato = forfaldsdato;
                                    _debitorpost.bilagsnr = (Int32)x.Rows[i]["BilagsNr"];
                                    _debitorpost.doc_type = (Int32)x.Rows[i]["doc_type"];
                                    _debitorpost.kontonr = (String)x.Rows[i]["DKontoNr"];
                                    _debitorpost.tekst = (String)x.Rows[i]["Tekst"];
                                    _debitorpost.valuta = (String)x.Rows[i]["Valuta"];
                                    _debitorpost.kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                    _debitorpost.dim = (String)x.Rows[i]["Dim"];
                                    // The amounts are stored with the row's sign, as on the
                                    // collective-account line, so the debtor balance moves in the
                                    // same direction as that ledger entry.
                                    _debitorpost.belobrv = ((Decimal)x.Rows[i]["BelobRV"]);
                                    _debitorpost.belobval = ((Decimal)x.Rows[i]["BelobVAL"]);
                                    _debitorpost.momsbelobrv = ((Decimal)x.Rows[i]["MomsRV"]);
                                    _debitorpost.momsbelobval = ((Decimal)x.Rows[i]["MomsVAL"]);

                                    _debitorpost.bilagstype = transtype;
                                    // Zero settlement id and closed false leave the entry open for
                                    // later settlement against payments.
                                    _debitorpost.udligningsid = 0;
                                    _debitorpost.closed = false;
                                    _debitorpost.TransAkt = _transAktNo;
                                    _debitorpost.MomsKode = line_post_type;
                                    _debitorpost.unique_guid = _unique_guid;
                                    _debitorpost.AppUsers_id = GlobalVar._CurrentUserId;

                                    // The debtor entry keeps the row's sign on the D side. It is
                                    // opened with no settlement id and not closed, so it shows as
                                    // outstanding.
                                    Sys_DebNettopost(_debitorpost);

                                }
                                // The M-side counter entry for a debtor row. It is checked and
                                // written independently of whether the debtor entries above were
                                // skipped.
                                if ((String)x.Rows[i]["MType"] == "Finans")
                                {

                                    if (!TjekPostBilagKonto(_postBilag, x.Rows[i]["Mkonto"].ToString(), x.Rows[i]["BilagsNr"].ToString()))
                                    {

                                        _fintrans.Company = GlobalVar.ActiveId;
                                        _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                        _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                        _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                        _fintrans.KontoNr = (String)x.Rows[i]["Mkonto"];
                                        _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                        _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                        _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);

                                        _fintrans.PostType = transtype;
                                        _fintrans.PosteringsListeNr = plist;
                                        _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                        // Multiplying by -1 here has the same effect as
                                        // decimal.MinusOne in the other blocks. Example: BelobRV
                                        // 400 becomes -400 on Mkonto.
                                        _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"]) * -1;
                                        _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobVAL"]) * -1;
                                        _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"]) * -1;
                                        _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsVAL"]) * -1;

                                        _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                        _fintrans.EksterntBilagsNr = _eksternBilagNo;
                                        _fintrans.TransAkt = _transAktNo;
                                        _fintrans.MomsKode = line_post_type;
                                        _fintrans.unique_guid = _unique_guid;
                                        _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                                        _fintrans.line_post_type = "";
                                        Sys_Nettopost(_fintrans);
                                    }
                                }
                            }

                            // When the debtor is on the M side, both the collective-account entry
                            // and the debtor entry are negated, mirroring the D-side case.
                            if ((String)x.Rows[i]["MType"] == "Debitor")
                            {
                                // Create finance
                                DBFaste _faste = new DBFaste();
                                // The collective account is looked up from the M-side debtor
                                // number. The ledger entry then goes on that account, with the
                                // row's Tekst and no Faktura or Kreditnota label.
                                String _saldoKonto = _faste.GetDebSamleKonto((String)x.Rows[i]["MKonto"]);

                                if (!TjekPostBilagKonto(_postBilag, _saldoKonto, x.Rows[i]["BilagsNr"].ToString()))
                                {
                                    _fintrans.Company = GlobalVar.ActiveId;
                                    _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                    _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                    _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                    _fintrans.KontoNr = _saldoKonto;
                                    _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                    _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                    _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);

                                    double s = Convert.ToDouble(((Decimal)x.Rows[i]["Kurs"]));
                                    s = s / 100.0;

                                    _fintrans.PostType = transtype;
                                    _fintrans.PosteringsListeNr = plist;
                                    _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                    // Negated row amounts. Example: BelobRV 400 and MomsRV 100
                                    // post as -400 and -100 on the debtor's collective account.
                                    _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"])* decimal.MinusOne;
                                    _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobVAL"])* decimal.MinusOne;
                                    _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"])* decimal.MinusOne;
                                    _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsVAL"])* decimal.MinusOne;

                                    _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                    _fintrans.EksterntBilagsNr = _eksternBilagNo;
                                    _fintrans.TransAkt = _transAktNo;
                                    _fintrans.MomsKode = line_post_type;
                                    _fintrans.unique_guid = _unique_guid;
                                    _fintrans.AppUsers_id = GlobalVar._CurrentUserId;

                                    _fintrans.line_post_type = "";
                                    Sys_Nettopost(_fintrans);
                                }


                                //  create debitorpost

                                DataTable _dk = db_debitorpost_func.get_debitor_posts_by_bilags_nr((Int32)x.Rows[i]["BilagsNr"], "F", (String)x.Rows[i]["Mkonto"], c.da);

                                // This check is the same as on the D side, but keyed on the M-side
                                // account number.
                                if (_dk.Rows.Count == 0)
                                {
                                    // Same field set as the D-side debtor entry. Only the account,
                                    // which comes from the M column, and the negated amounts
                                    // differ.
                                    _debitorpost.company = GlobalVar.ActiveId;
                                    _debitorpost.dato = ((DateTime)x.Rows[i]["Dato"]);
                                    _debitorpost.forfaldsdato = forfaldsdato;
                                    _debitorpost.bilagsnr = (Int32)x.Rows[i]["BilagsNr"];
                                    _debitorpost.doc_type = (Int32)x.Rows[i]["doc_type"];
                                    _debitorpost.kontonr = (String)x.Rows[i]["Mkonto"];
                                    _debitorpost.tekst = (String)x.Rows[i]["Tekst"];
                                    _debitorpost.valuta = (String)x.Rows[i]["Valuta"];
                                    _debitorpost.kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                    _debitorpost.dim = (String)x.Rows[i]["Dim"];
                                    // The debtor entry mirrors the collective-account line.
                                    // Example: BelobVAL 80 becomes -80, so the open item carries
                                    // the opposite sign to a D-side debtor.
                                    _debitorpost.belobrv = ((Decimal)x.Rows[i]["BelobRV"]) * decimal.MinusOne;
                                    _debitorpost.belobval = ((Decimal)x.Rows[i]["BelobVAL"]) * decimal.MinusOne;
                                    _debitorpost.momsbelobrv = ((Decimal)x.Rows[i]["MomsRV"]) * decimal.MinusOne;
                                    _debitorpost.momsbelobval = ((Decimal)x.Rows[i]["MomsVAL"]) * decimal.MinusOne;

                                    _debitorpost.bilagstype = transtype;
                                    _debitorpost.udligningsid = 0;
                                    _debitorpost.closed = false;
                                    _debitorpost.TransAkt = _transAktNo;
                                    _debitorpost.MomsKode = line_post_type;
                                    _debitorpost.unique_guid = _unique_guid;
                                    _debitorpost.AppUsers_id = GlobalVar._CurrentUserId;

                                    Sys_DebNettopost(_debitorpost);

                                }

                            }

                            // Creditor entries are skipped when the voucher already has an entry on
                            // the creditor collective account before this run.
                            if ((String)x.Rows[i]["DType"] == "Kreditor")
                            {
                                // Create finance
                                DBFaste _faste = new DBFaste();
                                // Creditors use their own collective-account lookup, separate from
                                // the debtor one. The ledger entry is written on that collective
                                // account, and the creditor number goes only on the creditor
                                // ledger entry.
                                String _saldoKonto = _faste.GetKreSamleKonto((String)x.Rows[i]["DKontoNr"]);

                                // Unlike the debtor blocks, one check here guards both the ledger
                                // entry and the creditor entry. A creditor entry is therefore
                                // written only when the collective-account entry is written in the
                                // same run.
                                if (!TjekPostBilagKonto(_postBilag, _saldoKonto, x.Rows[i]["BilagsNr"].ToString()))
                                {

                                _fintrans.Company = GlobalVar.ActiveId;
                                _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                _fintrans.KontoNr = _saldoKonto;
                                _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                double s = Convert.ToDouble(((Decimal)x.Rows[i]["Kurs"]));
                                s = s / 100.0;

                                _fintrans.PostType = transtype;
                                _fintrans.PosteringsListeNr = plist;
                                _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                // D-side creditor amounts are posted with the row's sign on both
                                // the collective account and the creditor entry.
                                _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"]);
                                _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobVAL"]) ;
                                _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"]) ;
                                _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsVAL"]) ;

                                _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                _fintrans.EksterntBilagsNr = _eksternBilagNo;
                                _fintrans.TransAkt = _transAktNo;
                                _fintrans.MomsKode = line_post_type;
                                _fintrans.unique_guid = _unique_guid;
                                _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                                _fintrans.line_post_type = "";
                                Sys_Nettopost(_fintrans);

                                //  create kreditorpost
                                _kreditorpost.company = GlobalVar.ActiveId;
                                // Date, due date, voucher and doc_type are the same values that
                                // are stamped on the ledger entry just written.
                                _kreditorpost.dato = ((DateTime)x.Rows[i]["Dato"]);
                                _kreditorpost.forfaldsdato = forfaldsdato;
                                _kreditorpost.bilagsnr = (Int32)x.Rows[i]["BilagsNr"];
                                _kreditorpost.doc_type = (Int32)x.Rows[i]["doc_type"];
                                // The creditor entry is kept on the creditor number from the row,
                                // not on the collective account used for the ledger entry.
                                _kreditorpost.kontonr = (String)x.Rows[i]["DKontoNr"];
                                _kreditorpost.tekst = (String)x.Rows[i]["Tekst"];
                                _kreditorpost.valuta = (String)x.Rows[i]["Valuta"];
                                _kreditorpost.kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                _kreditorpost.dim = (String)x.Rows[i]["Dim"];
                                // The four amounts match the collective-account line exactly, so
                                // the ledger and creditor balances move together.
                                _kreditorpost.belobrv = ((Decimal)x.Rows[i]["BelobRV"]) ;
                                _kreditorpost.belobval = ((Decimal)x.Rows[i]["BelobVAL"]) ;
                                _kreditorpost.momsbelobrv = ((Decimal)x.Rows[i]["MomsRV"]) ;
                                _kreditorpost.momsbelobval = ((Decimal)x.Rows[i]["MomsVAL"]);
                                _kreditorpost.bilagstype = transtype;
                                _kreditorpost.udligningsid = 0;
                                // The external voucher number is stored as the creditor's own
                                // voucher number, so the supplier's invoice reference stays on the
                                // creditor entry.
                                _kreditorpost.krebilagsnr = _eksternBilagNo;
                                // Zero settlement id and closed false make the entry an open item
                                // awaiting settlement.
                                _kreditorpost.closed = false;
                                _kreditorpost.TransAkt = _transAktNo;
                                _kreditorpost.MomsKode = line_post_type;
                                _kreditorpost.unique_guid = _unique_guid;
                                _kreditorpost.AppUsers_id = GlobalVar._CurrentUserId;

                            
                                // Written through KreditorNettopost, which disposes its
                                // DBKreditorpost after the insert.
                                Sys_KreditorNettopost(_kreditorpost);
                                }

                                // Book moms
                                if ((String)x.Rows[i]["MType"] == "Finans" && !TjekPostBilagKonto(_postBilag, x.Rows[i]["Mkonto"].ToString(), x.Rows[i]["BilagsNr"].ToString()))
                                    {
                                        // The '&&' evaluates the account check only when MType is
                                        // Finans. This writes the row's M-side counter entry with
                                        // negated amounts, as the other blocks do, and no VAT
                                        // account is involved.
                                        _fintrans.Company = GlobalVar.ActiveId;
                                        _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                        _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                        _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                        _fintrans.KontoNr = (String)x.Rows[i]["Mkonto"];
                                        _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                        _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                        _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                        
                                        _fintrans.PostType = transtype;
                                        _fintrans.PosteringsListeNr = plist;
                                        _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                        // Example: BelobRV 600 and MomsRV 150 post as -600 and
                                        // -150 on Mkonto.
                                        _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"])* decimal.MinusOne;
                                        _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobVAL"])* decimal.MinusOne;
                                        _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"])* decimal.MinusOne;
                                        _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsVAL"])* decimal.MinusOne;
                                        _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                        _fintrans.EksterntBilagsNr = _eksternBilagNo;
                                        _fintrans.TransAkt = _transAktNo;
                                        _fintrans.MomsKode = line_post_type;
                                        _fintrans.unique_guid = _unique_guid;
                                        _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                                        _fintrans.line_post_type = "";

                                        Sys_Nettopost(_fintrans);
                                   }

                                }

                                // An M-side creditor is negated on both the collective account and
                                // the creditor ledger, matching the M-side debtor handling.
                                if ((String)x.Rows[i]["MType"] == "Kreditor")
                                {
                                    // Create finance
                                    DBFaste _faste = new DBFaste();
                                    // The collective account is looked up from the M-side creditor
                                    // number, with the same lookup the D-side creditor block uses.
                                    String _saldoKonto = _faste.GetKreSamleKonto((String)x.Rows[i]["MKonto"]);

                                    // As on the D side, one check guards both the negated ledger
                                    // entry and the negated creditor entry.
                                    if (!TjekPostBilagKonto(_postBilag, _saldoKonto, x.Rows[i]["BilagsNr"].ToString()))
                                    {

                                    _fintrans.Company = GlobalVar.ActiveId;
                                    _fintrans.Dato = ((DateTime)x.Rows[i]["Dato"]);
                                    _fintrans.BilagsNr = (Int32)x.Rows[i]["BilagsNr"];
                                    _fintrans.doc_type = (Int32)x.Rows[i]["doc_type"];
                                    // The ledger entry goes on the collective account, and the
                                    // creditor number itself is used only on the creditor entry
                                    // below.
                                    _fintrans.KontoNr = _saldoKonto;
                                    _fintrans.Tekst = (String)x.Rows[i]["Tekst"];
                                    _fintrans.Valuta = (String)x.Rows[i]["Valuta"];
                                    _fintrans.Kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                    double s = Convert.ToDouble(((Decimal)x.Rows[i]["Kurs"]));
                                    s = s / 100.0;

                                    _fintrans.PostType = transtype;
                                    _fintrans.PosteringsListeNr = plist;
                                    _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                    // Example: BelobRV 600 becomes -600 on the collective account,
                                    // the reverse of a D-side creditor with the same row amounts.
                                    _fintrans.BelobRV = ((Decimal)x.Rows[i]["BelobRV"])* decimal.MinusOne;
                                    _fintrans.BelobVAL = ((Decimal)x.Rows[i]["BelobVAL"])* decimal.MinusOne;
                                    _fintrans.MomsbelobRV = ((Decimal)x.Rows[i]["MomsRV"])* decimal.MinusOne;
                                    _fintrans.MomsbelobVAL = ((Decimal)x.Rows[i]["MomsVAL"])* decimal.MinusOne;

                                    _fintrans.Dim = (String)x.Rows[i]["Dim"];
                                    _fintrans.EksterntBilagsNr = _eksternBilagNo;
                                    _fintrans.TransAkt = _transAktNo;
                                    _fintrans.MomsKode = line_post_type;
                                    _fintrans.unique_guid = _unique_guid;
                                    _fintrans.AppUsers_id = GlobalVar._CurrentUserId;

                                    _fintrans.line_post_type = "";
                                    Sys_Nettopost(_fintrans);

                                    //  create kreditorpost
                                    _kreditorpost.company = GlobalVar.ActiveId;
                                    // Refilled from the row, so nothing carries over from a D-side
                                    // creditor entry written earlier in the run.
                                    _kreditorpost.dato = ((DateTime)x.Rows[i]["Dato"]);
                                    _kreditorpost.forfaldsdato = forfaldsdato;
                                    _kreditorpost.bilagsnr = (Int32)x.Rows[i]["BilagsNr"];
                                    _kreditorpost.doc_type = (Int32)x.Rows[i]["doc_type"];
                                    // The creditor entry is kept on the M-side creditor number.
                                    _kreditorpost.kontonr = (String)x.Rows[i]["Mkonto"];
                                    _kreditorpost.tekst = (String)x.Rows[i]["Tekst"];
                                    _kreditorpost.valuta = (String)x.Rows[i]["Valuta"];
                                    _kreditorpost.kurs = ((Decimal)x.Rows[i]["Kurs"]);
                                    _kreditorpost.dim = (String)x.Rows[i]["Dim"];
                                    // Negated to match the collective-account line just posted.
                                    // Example: BelobVAL 120 becomes -120.
                                    _kreditorpost.belobrv = ((Decimal)x.Rows[i]["BelobRV"])* decimal.MinusOne;
                                    _kreditorpost.belobval = ((Decimal)x.Rows[i]["BelobVAL"])* decimal.MinusOne;
                                    _kreditorpost.momsbelobrv = ((Decimal)x.Rows[i]["MomsRV"])* decimal.MinusOne;
                                    _kreditorpost.momsbelobval = ((Decimal)x.Rows[i]["MomsVAL"])* decimal.MinusOne;

                                   

                                    _kreditorpost.bilagstype = transtype;
                                    _kreditorpost.udligningsid = 0;
                                    _kreditorpost.closed = false;
                                    // As on the D side, the external voucher number is stored as
                                    // the creditor's own voucher number.
                                    _kreditorpost.krebilagsnr = _eksternBilagNo;
                                    _kreditorpost.TransAkt = _transAktNo;
                                    _kreditorpost.MomsKode = line_post_type;
                                    _kreditorpost.unique_guid = _unique_guid;
                                    _kreditorpost.AppUsers_id = GlobalVar._CurrentUserId;

                                    Sys_KreditorNettopost(_kreditorpost);
                                    }
                                }

                            }

                        #endregion
                       
                        // Reached only after the last row. The form is closed and disposed on this
                        // success path before the result is set.
                        _runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        // ok becomes true only after every row has been processed without an
                        // exception.
                        ok = true;
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and the method returns false. Entries already
                        // written by earlier rows are not rolled back here.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookingFuncs.cs Rebook_SystemKladde (#Rebook_SystemKladde)", ex, "");
                        // The catch does not rethrow. The caller learns of the failure only
                        // through the false return, while _transAktNo and _unique_guid keep
                        // whatever values were assigned before the exception.
                        _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                }
                else
                {
                    // In the unbalanced case no wait form is shown, no journal rows are read and
                    // nothing is posted. _transAktNo is returned as zero, together with a fresh
                    // GUID that no entry carries.
                    ok = false;
                }
            
                // The result is true only when the journal balanced and every row posted without
                // an exception.
                return ok;
            }
        }
    }
}
