/*
 * Posts every row of one journal to the ledgers and returns whether the whole run succeeded. Each
 * row read by GetKladde_on_id is turned into typed values with defaults, and its base-currency
 * amounts are derived from a rate given per 100 units. DType then routes the row to finance
 * accounts, the customer subledger or the supplier subledger. Each posting is built by filling one
 * of a few reused objects and passing it to Nettopost, DebNettopost, KreditorNettopost,
 * UdgMomsPost or IndgMomsPost. StartTracking comes before the loop, CommitTransAction after the
 * last row and RollBackTracking on any exception, while a small wait form shows progress.
 */
using System;
using System.Linq;
using SplashScreen;
using Landaro.DAL;
using System.Transactions;
using System.Data;
using Landaro.Utilities;
using Landaro.Functions;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true only when every row was posted and CommitTransAction returned. Any
        /// exception inside the try ends in RollBackTracking, an error log entry and false.
        /// transtype and posteringslistenr are stamped on every finance entry, and transtype also
        /// goes as bilagstype on subledger entries. _transAktNo ends as the last number drawn, or 0
        /// when the journal has no rows. _unique_guid is one new Guid shared by every entry of this
        /// call. With _opening_finance_journal true, customer and supplier rows skip the
        /// collective-account and VAT entries and post only the subledger entry plus any Finans
        /// counter-entry.
        /// </summary>
        public bool BogførKladde_4(string transtype, int posteringslistenr, int kassekladde_id, out long _transAktNo, out Guid _unique_guid, bool _opening_finance_journal)
        {
            // -1 marks that no row has been seen yet, so the first row always draws a number. A
            // row whose BilagsNr is -1 leaves it at -1, so the next row draws a new number as
            // well.
            int oldVoucherNo = -1;

            bool returnResult = false;

            // The connection's da is used only for the account and currency lookups in this
            // method, and the connection is disposed when the using block ends, after the wait
            // form is closed.
            using (Landaro.DAL.db_conn indb_conn = new db_conn())
            {

                DataTable finance_accounts = new DataTable();
                DataTable currency = new DataTable();
                // Both lookups run before the try, so an exception here reaches the caller
                // directly, before StartTracking and without logging or a false result.
                currency = Landaro.DAL.db_currency_func.get_all_currency(indb_conn.da);
                // Loaded once per call and passed to GetAccountValuta for each Finans
                // counter-entry, so the table is not read again row by row.
                finance_accounts = Landaro.DAL.db_finance_accounts_func.get_all_finance_accounts(false, false, false, indb_conn.da);

                // The out parameters get their values before the try, so they are set on the
                // success path and the error path alike.
                _transAktNo = 0;
                _unique_guid = System.Guid.NewGuid();
                // _runWaitForm is a class field; the form is shown here and is closed and disposed
                // again both after the commit and in the catch block.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Bogføring..............", 500);

                // StartTracking must come before the first posting. Every posting call in the loop
                // then runs between it and either CommitTransAction or RollBackTracking.
                StartTracking();

                try
                {
                // These objects are created once and reused for every row and branch. Only the
                // properties assigned before each call change, so a property a branch does not set
                // keeps the value from the previous entry, for example doc_type.
                FinanceTransActions _transActions = new FinanceTransActions();
                DebitorPost _deb_trans = new DebitorPost();
                KreditorPost _kre_trans = new KreditorPost();
                Medpost _med_trans = new Medpost();

                DBKassekladde obj_kassekladde = new DBKassekladde();
                // Rows are processed in the order this table returns them, and that order drives
                // the voucher-number grouping below.
                DataTable dtKassekladde = obj_kassekladde.GetKladde_on_id(kassekladde_id);

                    // Every row goes through the same steps: read and default the cells, derive
                    // the base-currency amounts, draw a transaction number if the voucher changed,
                    // then post according to DType.
                    for (int i = 0; i < dtKassekladde.Rows.Count; i++)
                    {
                        //all line variablers
                        int currentId = (int)dtKassekladde.Rows[i]["id"];
                        // Company comes from the active global id and not from the row, so all
                        // entries of the run belong to the active company.
                        int Company = Landaro.Utilities.GlobalVar.ActiveId;
                        // The direct casts of KladdeId, Dato and BilagsNr throw
                        // InvalidCastException on a DBNull cell, and that ends the run in the
                        // catch block.
                        int KladdeId = (int)dtKassekladde.Rows[i]["KladdeId"];
                        DateTime Dato = (DateTime)dtKassekladde.Rows[i]["Dato"];
                        int BilagsNr = (int)dtKassekladde.Rows[i]["BilagsNr"];
                        // as string yields null for a DBNull cell or a cell that is not a string.
                        // The fallback then turns null into an empty string, so later comparisons
                        // never see null.
                        string DType = dtKassekladde.Rows[i]["DType"] as string;
                        if (string.IsNullOrEmpty(DType)) DType = "";
                        string DKontoNr = dtKassekladde.Rows[i]["DKontoNr"] as string;
                        if (string.IsNullOrEmpty(DKontoNr)) DKontoNr = "";
                        string Tekst = dtKassekladde.Rows[i]["Tekst"] as string;
                        if (string.IsNullOrEmpty(Tekst)) Tekst = "";
                        string MomsKode = dtKassekladde.Rows[i]["MomsKode"] as string;
                        // MomsKode is trimmed so that its first character, used below to pick the
                        // VAT handling, is never a leading space.
                        if (string.IsNullOrEmpty(MomsKode)) MomsKode = ""; else MomsKode = MomsKode.Trim();
                        decimal Belob = 0;
                        // A null cell gives an empty string, so the parse fails and the value
                        // becomes 0. The same applies to every TryParse below except Kurs.
                        decimal.TryParse(dtKassekladde.Rows[i]["Belob"].ToString(), out Belob);
                        string MType = dtKassekladde.Rows[i]["MType"] as string;
                        if (string.IsNullOrEmpty(MType)) MType = "";
                        string Mkonto = dtKassekladde.Rows[i]["Mkonto"] as string;
                        if (string.IsNullOrEmpty(Mkonto)) Mkonto = "";
                        string Dim = dtKassekladde.Rows[i]["Dim"] as string;
                        if (string.IsNullOrEmpty(Dim)) Dim = "";
                        string d_Valuta = dtKassekladde.Rows[i]["Valuta"] as string;
                        // An empty currency cell means the company's standard currency.
                        if (string.IsNullOrEmpty(d_Valuta)) d_Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                        decimal d_Kurs = 100M;
                        // If parsing fails, TryParse sets d_Kurs to 0, so it is set back to 100.
                        if (!decimal.TryParse(dtKassekladde.Rows[i]["Kurs"].ToString(), out d_Kurs)) d_Kurs = 100M;
                        decimal Moms = 0.00M;
                        decimal.TryParse(dtKassekladde.Rows[i]["Moms"].ToString(), out Moms);
                        decimal Netto = 0.00M;
                        decimal.TryParse(dtKassekladde.Rows[i]["Netto"].ToString(), out Netto);
                        string Eksternt_BilagsNr = dtKassekladde.Rows[i]["Eksternt_BilagsNr"] as string;
                        if (string.IsNullOrEmpty(Eksternt_BilagsNr)) Eksternt_BilagsNr = "";
                        int line_no = 0;
                        int.TryParse(dtKassekladde.Rows[i]["line_no"].ToString(), out line_no);
                        string post_type = dtKassekladde.Rows[i]["post_type"] as string;
                        if (string.IsNullOrEmpty(post_type)) post_type = "";
                        // due_date defaults to the posting date. It is replaced only when the
                        // due_date cell parses as a date; a DBNull cell gives an empty string and
                        // keeps the default.
                        DateTime due_date = (DateTime)dtKassekladde.Rows[i]["Dato"];
                        DateTime due_date2;
                        if (DateTime.TryParse(dtKassekladde.Rows[i]["due_date"].ToString(), out due_date2)) due_date = due_date2;
                        // proj_hvd_id, art_id and employee_id stay 0 when their cells are empty,
                        // and they are stamped on every entry of the row.
                        int proj_hvd_id = 0;
                        int.TryParse(dtKassekladde.Rows[i]["proj_hvd_id"].ToString(), out proj_hvd_id);
                        int art_id = 0;
                        int.TryParse(dtKassekladde.Rows[i]["art_id"].ToString(), out art_id);
                        int employee_id = 0;
                        int.TryParse(dtKassekladde.Rows[i]["employee_id"].ToString(), out employee_id);

                        //Foreign migth not be there (old version)
                        System.Data.DataColumnCollection columns = dtKassekladde.Columns;
                        decimal BelobRV = 0;
                        // The BelobRV and NettoRV columns are optional. When a column is missing,
                        // the value stays 0 and is computed from the line rate below.
                        if (columns.Contains("BelobRV"))
                        {
                            decimal.TryParse(dtKassekladde.Rows[i]["BelobRV"].ToString(), out BelobRV);
                        }

                        // A zero is replaced by the amount converted at the line rate, whether the
                        // zero was stored, the column was missing or the cell did not parse. The
                        // rate is per 100 units. Example: Belob 200 with d_Kurs 745.50 gives 7.455
                        // × 200 = 1491.00. Rounding is to 2 decimals with halves away from zero. A
                        // stored base amount that is not 0 is used as it is and is not checked
                        // against the rate.
                        if (BelobRV == 0)
                        {
                            BelobRV = Math.Round((d_Kurs / 100M) * Belob, 2, MidpointRounding.AwayFromZero);
                        }

                        decimal NettoRV = 0;
                        if (columns.Contains("NettoRV"))
                        {
                            decimal.TryParse(dtKassekladde.Rows[i]["NettoRV"].ToString(), out NettoRV);
                        }

                        if (NettoRV == 0)
                        {
                            // Example: Netto 160 at 745.50 gives 1192.80. MomsRV is then BelobRV
                            // minus NettoRV, here 1491.00 - 1192.80 = 298.20, so the base-currency
                            // VAT is always this difference and is never converted from the Moms
                            // cell.
                            NettoRV = Math.Round((d_Kurs / 100M) * Netto, 2, MidpointRounding.AwayFromZero);
                        }

                        //Calculate Moms
                        decimal MomsRV = BelobRV - NettoRV;

                        //Line notes, need to be after due date
                        string line_note = "";
                        // line_note is read only when the column exists, and it is blanked again
                        // when the row has no post_type.
                        if (columns.Contains("line_note")) line_note = dtKassekladde.Rows[i]["line_note"] as string;
                        if (string.IsNullOrEmpty(post_type)) line_note = "";

                        //will be resolved depending on which part of finance etc
                        decimal BelobRV2 = 0.00M;
                        // These start at 0 for every row. Only the customer branch fills them,
                        // from a single matching settlement record.
                        decimal BelobVAL2 = 0.00M;
                        decimal NettoRV2 = 0.00M;

                        // currentMomsKode stays null when Moms is 0 and becomes 0 otherwise, and
                        // every entry of the row carries it.
                        int? currentMomsKode = null;

                        // The counter is the zero-based row index, so the first row shows 0/N and
                        // the last row shows N-1/N.
                        _runWaitForm.settext1("Bogføring.. [ Behandler data " + i + "/" + dtKassekladde.Rows.Count + "]..", 200);


                        //Global function getnext transAkt...........................
                        if (oldVoucherNo == -1)
                        {
                            // set to new id
                            oldVoucherNo = BilagsNr;
                            // Consecutive rows with the same BilagsNr share one number, because
                            // each row is compared only with the previous one. Example: vouchers
                            // 10, 10, 11, 10 draw three numbers, since the last 10 follows an 11.
                            _transAktNo = Landaro.Functions.GlobalFunctions.Get_Next_TransAkt();
                        }
                        else if (oldVoucherNo != BilagsNr)
                        {
                            // new id
                            oldVoucherNo = BilagsNr;
                            // The draw comes before the DType check, so a row whose DType matches
                            // none of the branches below can still use up a number here.
                            _transAktNo = Landaro.Functions.GlobalFunctions.Get_Next_TransAkt();
                        }



                        //find current type and finance or subledger type
                        if (Moms != 0)
                        {
                            currentMomsKode = 0;
                        }

                        // DType is compared exactly and case-sensitively with Finans, Debitor and
                        // Kreditor. Any other value posts nothing for the row.
                        if (DType == "Finans")
                        {

                            string Mfirstmomskode = MomsKode;
                            if (Mfirstmomskode.Length > 0) Mfirstmomskode = Mfirstmomskode.Substring(0, 1);

                            // doc_type is not assigned anywhere in the finance branch, so these
                            // entries carry whatever doc_type an earlier customer or supplier row
                            // left on the shared object.
                            _transActions.Company = Company;
                            _transActions.Dato = Dato;
                            _transActions.BilagsNr = BilagsNr;
                            _transActions.KontoNr = DKontoNr;
                            // The account and voucher are appended to the text. Example: Tekst
                            // Rent on account 1000, voucher 7 becomes Rent (F:1000 B:7).
                            _transActions.Tekst = Tekst + " (F:" + DKontoNr + " B:" + BilagsNr + ")";
                            _transActions.Valuta = d_Valuta;
                            _transActions.Kurs = d_Kurs;
                            _transActions.Dim = Dim;
                            _transActions.TransAkt = _transAktNo;
                            _transActions.PostType = transtype;
                            _transActions.PosteringsListeNr = posteringslistenr;
                            _transActions.EksterntBilagsNr = Eksternt_BilagsNr;
                            _transActions.MomsKode = currentMomsKode;
                            _transActions.unique_guid = _unique_guid;
                            _transActions.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                            _transActions.line_post_type = post_type;
                            _transActions.proj_hvd_id = proj_hvd_id;
                            _transActions.art_id = art_id;
                            _transActions.employee_id = employee_id;

                            switch (Mfirstmomskode)
                            {
                                case "U":	//U - salg posteres bruttobeløb, momsbeløb postes til moms+ momsnettobeløb
                                    // With a net amount, the entry posts the net in both
                                    // currencies and carries the VAT as MomsbelobRV and
                                    // MomsbelobVAL. With Netto 0 it posts the gross amount and no
                                    // VAT. Example: Belob 125, Netto 100 and Moms 25 at rate 100
                                    // post 100 with VAT 25, followed by a VAT entry of 25.
                                    if (Netto != 0)
                                    {
                                        _transActions.BelobRV = NettoRV;
                                        _transActions.BelobVAL = Netto;
                                        _transActions.MomsbelobRV = MomsRV;
                                        _transActions.MomsbelobVAL = Moms;
                                    }
                                    else
                                    {
                                        _transActions.BelobRV = BelobRV;
                                        _transActions.BelobVAL = Belob;
                                        _transActions.MomsbelobRV = 0.00M;
                                        _transActions.MomsbelobVAL = 0.00M;
                                    }
                                    Nettopost(_transActions);
                                    // The VAT entry reuses the same object, changing only the
                                    // amounts. Account, text and voucher data are the ones just
                                    // posted on the net entry. With Netto 0 the gross was posted
                                    // and no VAT entry follows.
                                    if (Netto != 0 && Moms != 0)
                                    {
                                        _transActions.BelobRV = MomsRV;
                                        _transActions.BelobVAL = Moms;
                                        _transActions.MomsbelobRV = 0.00M;
                                        _transActions.MomsbelobVAL = 0.00M;
                                        UdgMomsPost(_transActions, d_Valuta);
                                    }
                                    break;

                                // Same split as the U case. The only difference is that the VAT
                                // entry goes to IndgMomsPost instead of UdgMomsPost.
                                case "I":
                                    // indkøb posteres nettobeløb, momsbeløb postes til moms + moms og momsbrutto
                                    if (Netto != 0)
                                    {
                                        _transActions.BelobRV = NettoRV;
                                        _transActions.BelobVAL = Netto;
                                        _transActions.MomsbelobRV = MomsRV;
                                        _transActions.MomsbelobVAL = Moms;
                                    }
                                    else
                                    {
                                        _transActions.BelobRV = BelobRV;
                                        _transActions.BelobVAL = Belob;
                                        _transActions.MomsbelobRV = 0.00M;
                                        _transActions.MomsbelobVAL = 0.00M;
                                    }
                                    Nettopost(_transActions);
                                    // Both VAT posting calls receive d_Valuta, the line's
                                    // currency, along with the object that still names the account
                                    // just posted.
                                    if (Netto != 0 && Moms != 0)
                                    {
                                        _transActions.BelobRV = MomsRV;
                                        _transActions.BelobVAL = Moms;
                                        _transActions.MomsbelobRV = 0.00M;
                                        _transActions.MomsbelobVAL = 0.00M;
                                        IndgMomsPost(_transActions, d_Valuta);
                                    }
                                    break;

                                default:	// default er alm. posteres som det er nettobeløb, der er ikkemoms for valg
                                    // No VAT split here: the full gross BelobRV and Belob are
                                    // posted, and any Moms on the row gets no separate entry.
                                    _transActions.BelobRV = BelobRV;
                                    _transActions.BelobVAL = Belob;
                                    _transActions.MomsbelobRV = 0.00M;
                                    _transActions.MomsbelobVAL = 0.00M;
                                    Nettopost(_transActions);
                                    break;

                            }


                            // overført til valuta
                            if (MType == "Finans" && Mkonto != "")
                            {
                                // The counter-entry is made only when MType is Finans and a
                                // counter account is given. In both of its paths it posts the full
                                // gross base amount negated, whatever VAT split the first entry
                                // used.
                                string accValuta = "";
                                accValuta = GetAccountValuta(Mkonto, finance_accounts);
                                // An account with no currency of its own counts as the standard
                                // currency.
                                if (accValuta == "") accValuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;

                                // The converted path is taken only when the account has a foreign
                                // currency that differs from the line's currency. A line posted to
                                // a standard-currency account, or to an account in the same
                                // currency, goes direct.
                                if (d_Valuta != accValuta && accValuta != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                                {
                                    decimal fBelobVAL = BelobRV;
                                    decimal fBelobRV = BelobRV;
                                    decimal fKurs = 0.00M;
                                    // The rate is the account currency's rate from the currency
                                    // table, not the line's d_Kurs, and it is also stored as the
                                    // entry's Kurs.
                                    fKurs = db_currency_func.get_currency_rate(accValuta, indb_conn.da);
                                    // The base amount is turned into the account's currency with
                                    // the account's current rate, per 100 units. Example: BelobRV
                                    // 1000 and fKurs 200 give 1000 / 2 = 500. A rate of 0 throws
                                    // DivideByZeroException and the whole journal is rolled back.
                                    // The base-currency amount stays BelobRV, unchanged.
                                    fBelobVAL = Math.Round(fBelobVAL / (fKurs / 100M), 2, MidpointRounding.AwayFromZero);

                                    // Every field is reassigned because the same object was just
                                    // posted for DKontoNr. The text uses the D: label together
                                    // with DKontoNr.
                                    _transActions.Company = Company;
                                    _transActions.Dato = Dato;
                                    _transActions.BilagsNr = BilagsNr;
                                    _transActions.KontoNr = Mkonto;
                                    _transActions.Tekst = Tekst + " (D:" + DKontoNr + " B:" + BilagsNr + ")";
                                    _transActions.Valuta = accValuta;
                                    _transActions.Kurs = fKurs;
                                    _transActions.PostType = transtype;
                                    _transActions.PosteringsListeNr = posteringslistenr;
                                    // Both amounts are negated so that this entry offsets the
                                    // first one in base currency. Example: BelobRV 1000 posts
                                    // -1000 in base currency and, at fKurs 200, -500 in the
                                    // account currency.
                                    _transActions.BelobRV = fBelobRV * -1.0M;
                                    _transActions.BelobVAL = fBelobVAL * -1.0M;
                                    _transActions.MomsbelobRV = 0.00M;
                                    _transActions.MomsbelobVAL = 0.00M;
                                    _transActions.Dim = Dim;
                                    _transActions.TransAkt = _transAktNo;
                                    _transActions.EksterntBilagsNr = Eksternt_BilagsNr;
                                    _transActions.MomsKode = currentMomsKode;
                                    _transActions.unique_guid = _unique_guid;
                                    _transActions.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    _transActions.line_post_type = post_type;
                                    _transActions.proj_hvd_id = proj_hvd_id;
                                    _transActions.art_id = art_id;
                                    _transActions.employee_id = employee_id;
                                    Nettopost(_transActions);
                                }
                                else
                                {
                                    //direkte til konto

                                    _transActions.Company = Company;
                                    _transActions.Dato = Dato;
                                    _transActions.BilagsNr = BilagsNr;
                                    _transActions.KontoNr = Mkonto;
                                    _transActions.Tekst = Tekst + " (D:" + DKontoNr + " B:" + BilagsNr + ")";
                                    _transActions.Valuta = d_Valuta;
                                    _transActions.Kurs = d_Kurs;
                                    _transActions.PostType = transtype;
                                    _transActions.PosteringsListeNr = posteringslistenr;
                                    _transActions.BelobRV = BelobRV * -1.0M;
                                    _transActions.BelobVAL = Belob * -1.0M;
                                    _transActions.MomsbelobRV = 0.00M;
                                    _transActions.MomsbelobVAL = 0.00M;
                                    _transActions.Dim = Dim;
                                    _transActions.TransAkt = _transAktNo;
                                    _transActions.EksterntBilagsNr = Eksternt_BilagsNr;
                                    _transActions.MomsKode = currentMomsKode;
                                    _transActions.unique_guid = _unique_guid;
                                    _transActions.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    _transActions.line_post_type = post_type;
                                    _transActions.proj_hvd_id = proj_hvd_id;
                                    _transActions.art_id = art_id;
                                    _transActions.employee_id = employee_id;
                                    Nettopost(_transActions);
                                }
                            }
                        }
                        else
                        {
                            if (DType == "Debitor")
                            {
                                string Mfirstmomskode = MomsKode;
                                if (Mfirstmomskode.Length > 0) Mfirstmomskode = Mfirstmomskode.Substring(0, 1);

                                // Reads the settlement records linked to this journal line by its
                                // id and KladdeId.
                                DataTable dt1 = DBUdlignFunc.GetUdlignKladdeByLine(currentId, KladdeId);

                                BelobRV2 = 0.00M;
                                BelobVAL2 = 0.00M;

                                // The matched amounts are read only when there is exactly one
                                // record, the line is in a foreign currency and a standard
                                // currency is set. Otherwise BelobRV2 and BelobVAL2 stay 0 and
                                // NettoRV2 keeps its reset value.
                                if (dt1.Rows.Count == 1 && d_Valuta != Landaro.Utilities.GlobalVar.ActiveStdValuta && Landaro.Utilities.GlobalVar.ActiveStdValuta != "")
                                {
                                    decimal.TryParse(dt1.Rows[0]["BelobRV"].ToString(), out BelobRV2);
                                    decimal.TryParse(dt1.Rows[0]["BelobVAL"].ToString(), out BelobVAL2);

                                    //Fix positive amounts to negative
                                    if (BelobRV < 0.00M && BelobRV2 > 0.00M)
                                    {
                                        BelobRV2 = BelobRV2 * -1.0M;
                                        BelobVAL2 = BelobVAL2 * -1.0M;
                                    }

                                    // NettoRV2 holds the base-currency difference between the
                                    // journal amount and the matched amount, and it stays 0 when
                                    // the two are equal. Example: BelobRV -1000 with a matched 980
                                    // turned into -980 gives -1000 - (-980) = -20.
                                    if (BelobRV2 != BelobRV)
                                    {
                                        NettoRV2 = BelobRV - BelobRV2;
                                    }
                                }

                                DBFaste v1 = new DBFaste();
                                // The collective account is looked up from the customer account
                                // number. The finance entries below go to that account, while
                                // DKontoNr itself appears only on the customer entry and in the
                                // texts.
                                string konto_samlekonto = v1.GetDebSamleKonto(DKontoNr);
                                string konto_afrunding = v1.GetAfrundingsKonto();

                                bool momspost = false;


                                // In an opening journal, the collective-account entry is skipped
                                // and momspost stays false, so no VAT entry follows either. The
                                // customer entry and any Finans counter-entry are still made.
                                if (_opening_finance_journal == false)
                                {

                                    // The collective account gets the gross amount in both
                                    // currencies, with the VAT split attached.
                                    _transActions.BelobRV = BelobRV;
                                    _transActions.BelobVAL = Belob;
                                    _transActions.MomsbelobRV = MomsRV;
                                    _transActions.MomsbelobVAL = Moms;
                                    _transActions.Tekst = Tekst + " (D:" + DKontoNr + " B:" + BilagsNr + ")";
                                    momspost = false;

                                    // post_type decides doc_type and whether a VAT entry follows.
                                    // invoice gives 4 and credit note gives 5, both with VAT.
                                    // deposit and payout clear the finance doc_type and set the
                                    // customer one to 0. Any other value keeps the previous
                                    // doc_type and drops the VAT split from this entry.
                                    switch (post_type)
                                    {
                                        case "invoice":
                                            // The value stays for later customer lines whose
                                            // type sets none; a deposit or payout clears it.
                                            _transActions.doc_type = 4;
                                            _deb_trans.doc_type = 4;
                                            momspost = true;
                                            break;
                                        case "deposit": //termination / betalingsindkaldelse
                                            _transActions.doc_type = null;
                                            _deb_trans.doc_type = 0;
                                            break;
                                        case "payout": //Fremsendt betalingsvarsel
                                            _transActions.doc_type = null;
                                            _deb_trans.doc_type = 0;
                                            break;
                                        case "credit note":
                                            _transActions.doc_type = 5;
                                            _deb_trans.doc_type = 5;
                                            momspost = true;
                                            break;
                                        default:
                                            _transActions.MomsbelobRV = 0.00M;
                                            _transActions.MomsbelobVAL = 0.00M;
                                            break;
                                    }

                                    _transActions.Company = Company;
                                    _transActions.Dato = Dato;
                                    _transActions.BilagsNr = BilagsNr;
                                    _transActions.KontoNr = konto_samlekonto;
                                    _transActions.Valuta = d_Valuta;
                                    _transActions.Kurs = d_Kurs;
                                    _transActions.TransAkt = _transAktNo;
                                    _transActions.PostType = transtype;
                                    _transActions.PosteringsListeNr = posteringslistenr;
                                    _transActions.Dim = Dim;
                                    _transActions.EksterntBilagsNr = Eksternt_BilagsNr;
                                    _transActions.MomsKode = currentMomsKode;
                                    _transActions.unique_guid = _unique_guid;
                                    _transActions.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    _transActions.line_post_type = post_type;
                                    _transActions.proj_hvd_id = proj_hvd_id;
                                    _transActions.art_id = art_id;
                                    _transActions.employee_id = employee_id;
                                    Nettopost(_transActions);
                                }
                                // momspost is set only by the invoice and credit note cases, so
                                // post_type here is one of those two and only their cases in the
                                // switch below change anything.
                                if (momspost && Moms != 0)
                                {
                                    // The VAT entry posts the negated VAT in both currencies.
                                    // KontoNr is not reassigned, so the object still names the
                                    // collective account when UdgMomsPost receives it.
                                    _transActions.BelobRV = MomsRV * -1.0M;
                                    _transActions.BelobVAL = Moms * -1.0M;
                                    _transActions.MomsbelobRV = 0.00M;
                                    _transActions.MomsbelobVAL = 0.00M;
                                    _transActions.Tekst = Tekst + " (D:" + DKontoNr + " B:" + BilagsNr + ")";


                                    switch (post_type)
                                    {

                                        case "invoice":
                                            _transActions.doc_type = 4;
                                            break;
                                        case "deposit": //termination / betalingsindkaldelse
                                            break;
                                        case "payout": //Fremsendt betalingsvarsel
                                            break;
                                        case "credit note":
                                            _transActions.doc_type = 5;
                                            break;
                                        default:
                                            _transActions.MomsbelobRV = 0.00M;
                                            _transActions.MomsbelobVAL = 0.00M;
                                            break;
                                    }

                                    UdgMomsPost(_transActions, d_Valuta);
                                }

                                // The customer entry is posted in every case, opening journals
                                // included, with the gross amount, the VAT split, the journal line
                                // id as udligningsid and closed set to false. Its doc_type is not
                                // set here: it comes from the post_type switch above or, in an
                                // opening journal, from the last row that set it.
                                _deb_trans.company = Company;
                                _deb_trans.dato = Dato;
                                _deb_trans.bilagsnr = BilagsNr;
                                _deb_trans.kontonr = DKontoNr;
                                _deb_trans.tekst = Tekst + " (D:" + DKontoNr + " B:" + BilagsNr + ")";
                                _deb_trans.valuta = d_Valuta;
                                _deb_trans.kurs = d_Kurs;
                                _deb_trans.dim = Dim;
                                _deb_trans.belobrv = BelobRV;
                                _deb_trans.belobval = Belob;
                                _deb_trans.momsbelobrv = MomsRV;
                                _deb_trans.momsbelobval = Moms;
                                _deb_trans.bilagstype = transtype;
                                _deb_trans.udligningsid = currentId;
                                _deb_trans.closed = false;
                                _deb_trans.TransAkt = _transAktNo;
                                _deb_trans.MomsKode = currentMomsKode;
                                _deb_trans.unique_guid = _unique_guid;
                                _deb_trans.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                // The due date is the parsed due_date cell when there is one,
                                // otherwise the posting date.
                                _deb_trans.forfaldsdato = due_date;
                                _deb_trans.proj_hvd_id = proj_hvd_id;
                                _deb_trans.art_id = art_id;
                                _deb_trans.employee_id = employee_id;
                                DebNettopost(_deb_trans);


                                // This counter-entry runs whenever MType is Finans, whatever
                                // Mkonto holds. It posts the negated net amount with the negated
                                // VAT split. Example: Netto 100 and Moms 25 at rate 100 post -100
                                // with a VAT split of -25, and the split becomes 0 for an unlisted
                                // post_type.
                                if (MType == "Finans")
                                {
                                    _transActions.BelobRV = NettoRV * -1;
                                    _transActions.BelobVAL = Netto * -1;
                                    _transActions.MomsbelobRV = MomsRV * -1.0M;
                                    _transActions.MomsbelobVAL = Moms * -1.0M;
                                    _transActions.Tekst = Tekst + " (D:" + DKontoNr + " B:" + BilagsNr + ")";

                                    // Here every post_type can occur. deposit and payout leave
                                    // doc_type as an earlier entry set it, and any other type
                                    // zeroes the VAT split.
                                    switch (post_type)
                                    {

                                        case "invoice":
                                            _transActions.doc_type = 4;
                                            break;
                                        case "deposit": //termination / betalingsindkaldelse
                                            break;
                                        case "payout": //Fremsendt betalingsvarsel
                                            break;
                                        case "credit note":
                                            _transActions.doc_type = 5;
                                            break;
                                        default:
                                            _transActions.MomsbelobRV = 0.00M;
                                            _transActions.MomsbelobVAL = 0.00M;
                                            break;
                                    }

                                    _transActions.Company = Company;
                                    _transActions.Dato = Dato;
                                    _transActions.BilagsNr = BilagsNr;
                                    // The counter account comes straight from Mkonto in the line's
                                    // own currency and rate. The account currency conversion of
                                    // the finance branch is not applied here.
                                    _transActions.KontoNr = Mkonto;
                                    _transActions.Valuta = d_Valuta;
                                    _transActions.Kurs = d_Kurs;
                                    _transActions.TransAkt = _transAktNo;
                                    _transActions.PostType = transtype;
                                    _transActions.PosteringsListeNr = posteringslistenr;
                                    _transActions.Dim = Dim;
                                    try
                                    {
                                        _transActions.EksterntBilagsNr = Eksternt_BilagsNr;
                                    }
                                    catch
                                    {
                                        _transActions.EksterntBilagsNr = "";
                                    }
                                    _transActions.MomsKode = currentMomsKode;
                                    _transActions.unique_guid = _unique_guid;
                                    _transActions.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    _transActions.line_post_type = post_type;
                                    _transActions.proj_hvd_id = proj_hvd_id;
                                    _transActions.art_id = art_id;
                                    _transActions.employee_id = employee_id;
                                    Nettopost(_transActions);
                                }
                            }
                            else
                            {
                                // Supplier rows follow the customer steps with the K: label, the
                                // supplier collective account, IndgMomsPost for the VAT and
                                // KreditorNettopost for the subledger entry, but they do no
                                // settlement lookup.
                                if (DType == "Kreditor")
                                {

                                    string Mfirstmomskode = MomsKode;
                                    if (Mfirstmomskode.Length > 0) Mfirstmomskode = Mfirstmomskode.Substring(0, 1);

                                    DBFaste v1 = new DBFaste();
                                    // The supplier collective account is looked up from DKontoNr,
                                    // and the finance entries of this branch go to it instead of
                                    // the supplier account.
                                    string konto_samlekonto = v1.GetKreSamleKonto(DKontoNr);

                                    bool MomsPost = false;

                                    // As for customers, an opening journal skips the
                                    // collective-account entry, and with it the VAT entry, because
                                    // MomsPost stays false.
                                    if (_opening_finance_journal == false)
                                    {

                                        _transActions.BelobRV = BelobRV;
                                        _transActions.BelobVAL = Belob;
                                        _transActions.MomsbelobRV = MomsRV;
                                        _transActions.MomsbelobVAL = Moms;
                                        _transActions.Tekst = Tekst + " (K:" + DKontoNr + " B:" + BilagsNr + ")";

                                        //default
                                        MomsPost = false;

                                        // The same post_type rules as for customers apply here,
                                        // with the doc_type values written to the supplier object.
                                        switch (post_type)
                                        {
                                            case "invoice":
                                                _transActions.doc_type = 4;
                                                // This sets doc_type on the supplier object.
                                                _kre_trans.doc_type = 4;
                                                MomsPost = true;
                                                break;
                                            case "deposit": //termination / betalingsindkaldelse
                                                _transActions.doc_type = null;
                                                _kre_trans.doc_type = 0;
                                                break;
                                            case "payout": //Fremsendt betalingsvarsel
                                                _transActions.doc_type = null;
                                                _kre_trans.doc_type = 0;
                                                break;
                                            case "credit note":
                                                _transActions.doc_type = 5;
                                                _kre_trans.doc_type = 5;
                                                MomsPost = true;
                                                break;
                                            default:
                                                _transActions.MomsbelobRV = 0.00M;
                                                _transActions.MomsbelobVAL = 0.00M;
                                                break;
                                        }

                                        _transActions.Company = Company;
                                        _transActions.Dato = Dato;
                                        _transActions.BilagsNr = BilagsNr;
                                        _transActions.KontoNr = konto_samlekonto;
                                        _transActions.Valuta = d_Valuta;
                                        _transActions.Kurs = d_Kurs;
                                        _transActions.TransAkt = _transAktNo;
                                        _transActions.PostType = transtype;
                                        _transActions.PosteringsListeNr = posteringslistenr;
                                        _transActions.Dim = Dim;
                                        _transActions.EksterntBilagsNr = Eksternt_BilagsNr;
                                        _transActions.MomsKode = currentMomsKode;
                                        _transActions.unique_guid = _unique_guid;
                                        _transActions.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        _transActions.line_post_type = post_type;
                                        _transActions.proj_hvd_id = proj_hvd_id;
                                        _transActions.art_id = art_id;
                                        _transActions.employee_id = employee_id;
                                        Nettopost(_transActions);

                                    }
                                    // MomsPost is true only after an invoice or a credit note in a
                                    // journal that is not an opening journal.
                                    if (MomsPost && Moms != 0)
                                    {
                                        _transActions.BelobRV = MomsRV * -1.0M;
                                        _transActions.BelobVAL = Moms * -1.0M;
                                        _transActions.MomsbelobRV = 0.00M;
                                        _transActions.MomsbelobVAL = 0.00M;
                                        _transActions.Tekst = Tekst + " (K:" + DKontoNr + " B:" + BilagsNr + ")";

                                        switch (post_type)
                                        {
                                            case "invoice":
                                                _transActions.doc_type = 4;
                                                break;
                                            case "deposit": //termination / betalingsindkaldelse
                                                break;
                                            case "payout": //Fremsendt betalingsvarsel
                                                break;
                                            case "credit note":
                                                _transActions.doc_type = 5;
                                                break;
                                            default:
                                                _transActions.MomsbelobRV = 0.00M;
                                                _transActions.MomsbelobVAL = 0.00M;
                                                break;
                                        }

                                        string konto = _transActions.KontoNr;
                                        // KontoNr still names the supplier collective account when
                                        // the VAT entry is passed on, together with the line
                                        // currency.
                                        IndgMomsPost(_transActions, d_Valuta);
                                    }

                                    // The supplier entry is posted in every case, with the gross
                                    // amount, the VAT split, the journal line id as udligningsid
                                    // and closed set to false.
                                    _kre_trans.company = Company;
                                    _kre_trans.dato = Dato;
                                    _kre_trans.bilagsnr = BilagsNr;
                                    _kre_trans.kontonr = DKontoNr;
                                    _kre_trans.tekst = Tekst + " (K:" + DKontoNr + " B:" + BilagsNr + ")";
                                    _kre_trans.valuta = d_Valuta;
                                    _kre_trans.kurs = d_Kurs;
                                    _kre_trans.dim = Dim;
                                    _kre_trans.belobrv = BelobRV;
                                    _kre_trans.belobval = Belob;
                                    _kre_trans.momsbelobrv = MomsRV;
                                    _kre_trans.momsbelobval = Moms;
                                    _kre_trans.bilagstype = transtype;
                                    _kre_trans.udligningsid = currentId;
                                    try
                                    {
                                        // The supplier voucher number is the row's external
                                        // voucher number, which is an empty string when the cell
                                        // was empty.
                                        _kre_trans.krebilagsnr = Eksternt_BilagsNr;
                                    }
                                    catch
                                    {
                                        _kre_trans.krebilagsnr = "";
                                    }

                                    _kre_trans.closed = false;
                                    _kre_trans.TransAkt = _transAktNo;
                                    _kre_trans.MomsKode = currentMomsKode;
                                    _kre_trans.unique_guid = _unique_guid;
                                    _kre_trans.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    _kre_trans.forfaldsdato = due_date;
                                    _kre_trans.proj_hvd_id = proj_hvd_id;
                                    _kre_trans.art_id = art_id;
                                    _kre_trans.employee_id = employee_id;
                                    KreditorNettopost(_kre_trans);

                                    // This counter-entry mirrors the customer one. It runs
                                    // whenever MType is Finans and posts the negated net amount
                                    // and VAT split on Mkonto.
                                    if (MType == "Finans")
                                    {
                                        _transActions.BelobRV = NettoRV * -1;
                                        _transActions.BelobVAL = Netto * -1;
                                        _transActions.MomsbelobRV = MomsRV * -1.0M;
                                        _transActions.MomsbelobVAL = Moms * -1.0M;
                                        _transActions.Tekst = Tekst + " (K:" + DKontoNr + " B:" + BilagsNr + ")";

                                        switch (post_type)
                                        {

                                            case "invoice":
                                                _transActions.doc_type = 4;
                                                break;
                                            case "deposit": //termination / betalingsindkaldelse
                                                break;
                                            case "payout": //Fremsendt betalingsvarsel
                                                break;
                                            case "credit note":
                                                _transActions.doc_type = 5;
                                                break;
                                            default:
                                                _transActions.MomsbelobRV = 0.00M;
                                                _transActions.MomsbelobVAL = 0.00M;
                                                break;
                                        }

                                        _transActions.Company = Company;
                                        _transActions.Dato = Dato;
                                        _transActions.BilagsNr = BilagsNr;
                                        _transActions.KontoNr = Mkonto;
                                        _transActions.Valuta = d_Valuta;
                                        _transActions.Kurs = d_Kurs;
                                        _transActions.TransAkt = _transAktNo;
                                        _transActions.PostType = transtype;
                                        _transActions.PosteringsListeNr = posteringslistenr;
                                        _transActions.Dim = Dim;
                                        try
                                        {
                                            _transActions.EksterntBilagsNr = Eksternt_BilagsNr;
                                        }
                                        catch
                                        {
                                            _transActions.EksterntBilagsNr = "";
                                        }
                                        _transActions.MomsKode = currentMomsKode;
                                        _transActions.unique_guid = _unique_guid;
                                        _transActions.AppUsers_id = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        _transActions.line_post_type = post_type;
                                        _transActions.proj_hvd_id = proj_hvd_id;
                                        _transActions.art_id = art_id;
                                        _transActions.employee_id = employee_id;
                                        Nettopost(_transActions);

                                    }
                                }
                            }
                        }
                    }

                    // Reached only after every row has posted. The commit comes before the form is
                    // closed and before returnResult is set, so an exception from
                    // CommitTransAction also lands in the catch block.
                    CommitTransAction();

                    _runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    returnResult = true;

                }
                catch (Exception ex)
                {
                    // RollBackTracking pairs with StartTracking for a failed run. The exception is
                    // then logged and not rethrown, so the caller sees only the false result.
                    RollBackTracking();
                    // The log name argument is the current time as text, with slashes and spaces
                    // turned into underscores and colons removed.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"Bookingfunc.cs BogførKladde_3 (#BogførKladde_3)", ex, "");
                    _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                }
            }

            // This is false unless the try block ran to its end, including the commit.
            return returnResult;
        }
        
    }
}
