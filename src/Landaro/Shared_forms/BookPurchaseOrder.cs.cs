/*
 * Turns every row of the system journal into finance postings and, where a row names a debtor,
 * member or creditor, into matching ledger entries, all tagged with one transaction-activity
 * number and one GUID. BogførSystemKladdeBuy reads the journal from DBSysKladdeFunc only after its
 * balance check passes, then walks the rows. For each row it posts the D side (DType, DKontoNr)
 * with the amounts as stored and the M side (MType, Mkonto) with the amounts negated. It reuses
 * one posting object of each kind, so properties not set again keep their previous values. It
 * returns true only if the whole loop finishes without an exception.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using LicensLib;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Shared_forms
{
    public partial class BookPurchaseOrder
    {
        /// <summary>
        /// Posts the journal and returns true on success, false when the balance check fails or any
        /// row throws. transtype becomes PostType or bilagstype on every posting, plist becomes
        /// PosteringsListeNr on the finance postings, and forfaldsdato is used only on debtor and
        /// creditor entries. _eksternBilagNo is copied to every finance and creditor posting, and
        /// _kreName changes only the text of the creditor's collective-account line. with_moms
        /// decides whether the row's MomsKode is read at all. _transAktNo and _unique_guid are
        /// handed back so the caller can find every posting this call made.
        /// </summary>
        public static bool BogførSystemKladdeBuy(string transtype, DateTime forfaldsdato, int plist, out long _transAktNo, out Guid _unique_guid, bool with_moms, string _eksternBilagNo, int _bogf_bilagsNr, string _kreName)
        {

            // Starts as false and becomes true only at the end of the try block, so any exception
            // or a failed balance check leaves it false.
            bool boolRetur = false;
            // The out parameters are set before the balance check because C# requires them on
            // every path; on an unbalanced journal the caller gets 0 and a fresh GUID that no
            // posting uses.
            _transAktNo = 0;
            // One GUID is shared by every finance, debtor and creditor posting of this call, which
            // ties the whole batch together.
            _unique_guid = Guid.NewGuid();

            // Nothing is read or posted unless this check returns true; otherwise the else branch
            // returns false with no side effects here.
            if (DBSysKladdeFunc.SysKladdeInBlance())
            {

                // These four objects are created once and refilled for every posting. Each Sys_
                // call receives the same instance, so a property that a branch does not assign
                // again still holds whatever the previous posting set.
                FinanceTransActions FTrans = new FinanceTransActions();
                DebitorPost DebPost = new DebitorPost();
                KreditorPost KrePost = new KreditorPost();
                Medarbejderpost MedPost = new Medarbejderpost();

                // The journal rows are read once, after the balance check, and the loop below
                // works only on this snapshot.
                DataTable dt = DBSysKladdeFunc.GetSysKladde();
                try
                {

                    // Get next transaction Akt no
                    _transAktNo = GlobalFunctions.Get_Next_TransAkt();

                    // One pass per journal row. The if blocks below are independent, not else-if,
                    // so one row can trigger both a DType block and an MType block. An empty table
                    // runs no iterations and still returns true with the new activity number.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The VAT code defaults to 0. It is taken from the row only when with_moms
                        // is true, and a blank or non-numeric MomsKode also leaves it at 0 because
                        // TryParse fails.
                        int _momskode = 0;
                        if (with_moms)
                        {
                            int.TryParse(dt.Rows[i]["MomsKode"].ToString().Trim(), out _momskode);
                        }
                        decimal _momspct = 0;
                        // Only codes 1 and 2 map to 25 percent; any other code, including 0 when
                        // with_moms is false, gives 0. For example, MomsKode "2" with with_moms
                        // true gives 25, while the same row with with_moms false gives code 0 and
                        // 0 percent.
                        if (_momskode == 1 || _momskode == 2)
                        {
                            _momspct = 25;
                        }
                        else
                        {
                            _momspct = 0;
                        }

                        // D side is a plain finance account: post the row's DKontoNr directly,
                        // with positive amounts.
                        if ((string)dt.Rows[i]["DType"] == "Finans")
                        {
                            FTrans.Company = GlobalVar.ActiveId;
                            FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                            FTrans.KontoNr = (string)dt.Rows[i]["DKontoNr"];
                            FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                            FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                            FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                            // Kurs is stored as the price of 100 units of foreign currency, so
                            // dividing by 100 gives the factor to the reporting currency. For
                            // example, Kurs 745.50 gives 7.455, and Belob 200 gives BelobRV
                            // 1491.00 while BelobVAL stays 200. The value goes through double and
                            // back to decimal, so the factor is only as exact as that conversion.
                            double _vk = Convert.ToDouble((decimal)dt.Rows[i]["Kurs"]);
                            _vk = _vk / 100;
                            FTrans.PostType = transtype;
                            FTrans.PosteringsListeNr = plist;
                            // RV amounts are the row's amounts times the rate factor, and VAL
                            // amounts are the row's amounts unchanged. Moms is converted the same
                            // way as Belob.
                            FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk);
                            FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                            FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk);
                            FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
                            FTrans.Dim = (string)dt.Rows[i]["Dim"];
                            FTrans.EksterntBilagsNr = _eksternBilagNo;
                            FTrans.TransAkt = _transAktNo;
                            FTrans.MomsKode = _momskode;
                            FTrans.MomsPct = _momspct;
                            FTrans.unique_guid = _unique_guid;
                            FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            FTrans.line_post_type = "";
                            // First posting for this row. The FTrans instance is refilled below
                            // for the counter-entry, so anything Sys_Nettopost needs from this
                            // state has to be taken during this call.
                            Sys_Nettopost(FTrans);

                            // The M-side Finans counter-entry is only made inside a DType block;
                            // MType Finans alone does not post. This nested check exists in the
                            // Finans, Debitor, Medlem and Kreditor D-side blocks.
                            if ((string)dt.Rows[i]["MType"] == "Finans")
                            {
                                FTrans.Company = GlobalVar.ActiveId;
                                FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                                FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                                FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                                FTrans.KontoNr = (string)dt.Rows[i]["Mkonto"];
                                FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                                FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                                FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                                FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                                double _vk1 = Convert.ToDouble((decimal)dt.Rows[i]["Kurs"]);
                                _vk1 = _vk1 / 100;
                                FTrans.PostType = transtype;
                                FTrans.PosteringsListeNr = plist;
                                // Every amount is multiplied by -1 so the counter-entry cancels
                                // the D-side posting. For example, Belob 200 at factor 7.455 posts
                                // +1491.00 on DKontoNr and -1491.00 on Mkonto.
                                FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                                FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                                FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                                FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                                FTrans.Dim = (string)dt.Rows[i]["Dim"];
                                FTrans.EksterntBilagsNr = _eksternBilagNo;
                                FTrans.TransAkt = _transAktNo;
                                FTrans.MomsKode = _momskode;
                                FTrans.MomsPct = _momspct;
                                FTrans.unique_guid = _unique_guid;
                                FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                FTrans.line_post_type = "";
                                Sys_Nettopost(FTrans);
                            }
                        }

                        // D side is a debtor. The finance posting goes to the debtor's collective
                        // account, and the debtor ledger entry goes to the debtor number itself.
                        if ((string)dt.Rows[i]["DType"] == "Debitor")
                        {
                            // The collective account is looked up for each row from the row's
                            // debtor number, so debtors on different collective accounts post to
                            // their own one.
                            string deb_sampleKonto = new DBFaste().GetDebSamleKonto((string)dt.Rows[i]["DKontoNr"]);

                            FTrans.Company = GlobalVar.ActiveId;
                            FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                            FTrans.KontoNr = deb_sampleKonto;
                            FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                            FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                            FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                            double _vk = Convert.ToDouble((decimal)dt.Rows[i]["Kurs"]);
                            _vk = _vk / 100;
                            FTrans.PostType = transtype;
                            FTrans.PosteringsListeNr = plist;
                            FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk);
                            FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                            FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk);
                            FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
                            FTrans.Dim = (string)dt.Rows[i]["Dim"];
                            FTrans.EksterntBilagsNr = _eksternBilagNo;
                            FTrans.TransAkt = _transAktNo;
                            FTrans.MomsKode = _momskode;
                            FTrans.MomsPct = _momspct;
                            FTrans.unique_guid = _unique_guid;
                            FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            FTrans.line_post_type = "";
                            Sys_Nettopost(FTrans);

                            // debitornetto
                            DebPost.company = GlobalVar.ActiveId;
                            // The debtor ledger entry uses the same date, voucher number,
                            // currency, rate and amounts as the finance posting above, plus the
                            // caller's due date. KontoNr there was the collective account, whereas
                            // kontonr here is the debtor number.
                            DebPost.dato = (DateTime)dt.Rows[i]["Dato"];
                            DebPost.forfaldsdato = forfaldsdato;
                            DebPost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                            DebPost.doc_type = (int)dt.Rows[i]["doc_type"];
                            DebPost.kontonr = (string)dt.Rows[i]["DKontoNr"];
                            DebPost.tekst = (string)dt.Rows[i]["Tekst"];
                            DebPost.valuta = (string)dt.Rows[i]["Valuta"];
                            DebPost.kurs = (decimal)dt.Rows[i]["Kurs"];
                            DebPost.tax_code = (int)dt.Rows[i]["tax_code"];
                            DebPost.dim = (string)dt.Rows[i]["Dim"];
                            // Uses the _vk factor computed for this row's collective-account
                            // posting, so both entries agree on the converted amount.
                            DebPost.belobrv = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk);
                            DebPost.belobval = (decimal)dt.Rows[i]["Belob"];
                            DebPost.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk);
                            DebPost.momsbelobval = (decimal)dt.Rows[i]["Moms"];
                            DebPost.bilagstype = transtype;
                            // New entries are written open: udligningsid 0 and closed false, with
                            // no settlement linked.
                            DebPost.udligningsid = 0;
                            DebPost.closed = false;
                            DebPost.TransAkt = _transAktNo;
                            DebPost.MomsKode = _momskode;
                            DebPost.MomsPct = _momspct;
                            DebPost.unique_guid = _unique_guid;
                            DebPost.AppUsers_id = GlobalVar._CurrentUserId;
                            // Debtor entries carry TransAkt and unique_guid like the finance
                            // postings, so the batch can be found from both ledgers.
                            Sys_DebNettopost(DebPost);

                            // Counter-entry for a debtor row whose M side is a finance account.
                            // tax_code is not assigned here, so it keeps the value set at the
                            // start of this block for the same row.
                            if ((string)dt.Rows[i]["MType"] == "Finans")
                            {
                                FTrans.Company = GlobalVar.ActiveId;
                                FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                                FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                                FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                                FTrans.KontoNr = (string)dt.Rows[i]["Mkonto"];
                                FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                                FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                                FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];

                                FTrans.PostType = transtype;
                                FTrans.PosteringsListeNr = plist;
                                // _vk here is the factor from this block's own D-side posting,
                                // since no separate _vk1 is computed in this branch.
                                FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk) * (Decimal)(-1);
                                FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                                FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk) * (Decimal)(-1);
                                FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                                FTrans.Dim = (string)dt.Rows[i]["Dim"];
                                FTrans.EksterntBilagsNr = _eksternBilagNo;
                                FTrans.TransAkt = _transAktNo;
                                FTrans.MomsKode = _momskode;
                                FTrans.MomsPct = _momspct;
                                FTrans.unique_guid = _unique_guid;
                                FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                FTrans.line_post_type = "";
                                Sys_Nettopost(FTrans);

                            }
                        }

                        // M side is a debtor, which is independent of the DType blocks above. The
                        // same negated amounts go both to the debtor's collective account and to
                        // the debtor ledger.
                        if ((string)dt.Rows[i]["MType"] == "Debitor")
                        {
                            // The collective account comes from the M-side debtor number (MKonto),
                            // not from DKontoNr.
                            string deb_sampleKonto = new DBFaste().GetDebSamleKonto((string)dt.Rows[i]["MKonto"]);

                            FTrans.Company = GlobalVar.ActiveId;
                            FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                            FTrans.KontoNr = deb_sampleKonto;
                            FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                            FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                            FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                            double _vk1 = Convert.ToDouble((decimal)dt.Rows[i]["Kurs"]);
                            _vk1 = _vk1 / 100;
                            FTrans.PostType = transtype;
                            FTrans.PosteringsListeNr = plist;
                            // Negated, because the M side is always booked against the D side. For
                            // example, Belob 200 gives BelobVAL -200.
                            FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                            FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                            FTrans.Dim = (string)dt.Rows[i]["Dim"];
                            FTrans.EksterntBilagsNr = _eksternBilagNo;
                            FTrans.TransAkt = _transAktNo;
                            FTrans.MomsKode = _momskode;
                            FTrans.MomsPct = _momspct;
                            FTrans.unique_guid = _unique_guid;
                            FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            FTrans.line_post_type = "";
                            Sys_Nettopost(FTrans);

                            // debitornetto
                            DebPost.company = GlobalVar.ActiveId;
                            DebPost.dato = (DateTime)dt.Rows[i]["Dato"];
                            DebPost.forfaldsdato = forfaldsdato;
                            DebPost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                            DebPost.doc_type = (int)dt.Rows[i]["doc_type"];
                            DebPost.kontonr = (string)dt.Rows[i]["Mkonto"];
                            DebPost.tekst = (string)dt.Rows[i]["Tekst"];
                            DebPost.valuta = (string)dt.Rows[i]["Valuta"];
                            DebPost.kurs = (decimal)dt.Rows[i]["Kurs"];
                            DebPost.tax_code = (int)dt.Rows[i]["tax_code"];
                            DebPost.dim = (string)dt.Rows[i]["Dim"];
                            // The debtor ledger entry is negated too, so it matches the negative
                            // posting on the collective account above.
                            DebPost.belobrv = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            DebPost.belobval = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                            DebPost.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            DebPost.momsbelobval = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                            DebPost.bilagstype = transtype;
                            DebPost.udligningsid = 0;
                            DebPost.closed = false;
                            DebPost.TransAkt = _transAktNo;
                            DebPost.MomsKode = _momskode;
                            DebPost.MomsPct = _momspct;
                            DebPost.unique_guid = _unique_guid;
                            DebPost.AppUsers_id = GlobalVar._CurrentUserId;
                            Sys_DebNettopost(DebPost);
                        }

                        // D side is a member. The finance posting goes to the single member
                        // collective account, and the member ledger gets an entry on the row's
                        // member number.
                        if ((string)dt.Rows[i]["DType"] == "Medlem")
                        {
                            // GetMedlemSamleKonto takes no argument, so every member row in this
                            // loop posts to the same collective account.
                            string med_samleKonto = new DBFaste().GetMedlemSamleKonto();

                            FTrans.Company = GlobalVar.ActiveId;
                            FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                            FTrans.KontoNr = med_samleKonto;
                            FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                            FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                            FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                            double _vk = Convert.ToDouble((decimal)dt.Rows[i]["Kurs"]);
                            _vk = _vk / 100;
                            FTrans.PostType = transtype;
                            FTrans.PosteringsListeNr = plist;
                            FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk);
                            FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                            FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk);
                            FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
                            FTrans.Dim = (string)dt.Rows[i]["Dim"];
                            FTrans.EksterntBilagsNr = _eksternBilagNo;
                            FTrans.TransAkt = _transAktNo;
                            FTrans.MomsKode = _momskode;
                            FTrans.MomsPct = _momspct;
                            FTrans.unique_guid = _unique_guid;
                            FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            FTrans.line_post_type = "";
                            Sys_Nettopost(FTrans);

                            // The member entry is built from fewer fields than the debtor and
                            // creditor entries: it has no doc_type, tax_code, TransAkt, MomsKode,
                            // MomsPct, GUID or user id, so only the fields set below are taken
                            // from this row.
                            MedPost.company = GlobalVar.ActiveId;
                            MedPost.dato = (DateTime)dt.Rows[i]["Dato"];
                            MedPost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                            MedPost.kontonr = (string)dt.Rows[i]["DKontoNr"];
                            MedPost.tekst = (string)dt.Rows[i]["Tekst"];
                            MedPost.valuta = (string)dt.Rows[i]["Valuta"];
                            MedPost.kurs = (decimal)dt.Rows[i]["Kurs"];
                            MedPost.dim = (string)dt.Rows[i]["Dim"];
                            // Same conversion as the finance posting: row amount times Kurs/100
                            // for RV, and the raw amount for VAL.
                            MedPost.belobrv = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk);
                            MedPost.belobval = (decimal)dt.Rows[i]["Belob"];
                            MedPost.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk);
                            MedPost.momsbelobval = (decimal)dt.Rows[i]["Moms"];
                            MedPost.bilagstype = transtype;
                            MedPost.udligningsid = 0;
                            MedPost.closed = false;
                            // Written open, like the debtor entries, with udligningsid 0 and
                            // closed false.
                            Sys_MedlemNettopost(MedPost);

                            // Finance counter-entry for a member D side. MomsPct is not
                            // reassigned, so it keeps the value FTrans got when it was last set.
                            if ((string)dt.Rows[i]["MType"] == "Finans")
                            {
                                FTrans.Company = GlobalVar.ActiveId;
                                FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                                FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                                FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                                FTrans.KontoNr = (string)dt.Rows[i]["Mkonto"];
                                FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                                FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                                FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                                FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                                FTrans.PostType = transtype;
                                FTrans.PosteringsListeNr = plist;
                                FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk) * (Decimal)(-1);
                                FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                                FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk) * (Decimal)(-1);
                                FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                                FTrans.Dim = (string)dt.Rows[i]["Dim"];
                                FTrans.EksterntBilagsNr = _eksternBilagNo;
                                FTrans.TransAkt = _transAktNo;
                                FTrans.MomsKode = _momskode;
                                FTrans.unique_guid = _unique_guid;
                                FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                FTrans.line_post_type = "";
                                Sys_Nettopost(FTrans);
                            }

                        }

                        // M side is a member: a negated posting on the member collective account
                        // plus a negated member ledger entry on Mkonto.
                        if ((string)dt.Rows[i]["MType"] == "Medlem")
                        {
                            // The lookup is repeated for each row, but with no argument it returns
                            // the account for the member ledger as a whole rather than one per
                            // member.
                            string med_samleKonto = new DBFaste().GetMedlemSamleKonto();

                            FTrans.Company = GlobalVar.ActiveId;
                            FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                            FTrans.KontoNr = med_samleKonto;
                            FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                            FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                            FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                            double _vk1 = Convert.ToDouble((decimal)dt.Rows[i]["Kurs"]);
                            _vk1 = _vk1 / 100;
                            FTrans.PostType = transtype;
                            FTrans.PosteringsListeNr = plist;
                            // Negated amounts, converted with this block's own factor _vk1,
                            // computed the same way as _vk.
                            FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                            FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                            FTrans.Dim = (string)dt.Rows[i]["Dim"];
                            FTrans.EksterntBilagsNr = _eksternBilagNo;
                            FTrans.TransAkt = _transAktNo;
                            FTrans.MomsKode = _momskode;
                            FTrans.unique_guid = _unique_guid;
                            FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            FTrans.line_post_type = "";
                            Sys_Nettopost(FTrans);

                            MedPost.company = GlobalVar.ActiveId;
                            MedPost.dato = (DateTime)dt.Rows[i]["Dato"];
                            MedPost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                            // The member entry is booked on the M-side member number, while
                            // KontoNr on the finance posting above is the collective account.
                            MedPost.kontonr = (string)dt.Rows[i]["Mkonto"];
                            MedPost.tekst = (string)dt.Rows[i]["Tekst"];
                            MedPost.valuta = (string)dt.Rows[i]["Valuta"];
                            MedPost.kurs = (decimal)dt.Rows[i]["Kurs"];
                            MedPost.dim = (string)dt.Rows[i]["Dim"];
                            MedPost.belobrv = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            MedPost.belobval = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                            MedPost.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            MedPost.momsbelobval = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                            MedPost.bilagstype = transtype;
                            MedPost.udligningsid = 0;
                            MedPost.closed = false;
                            Sys_MedlemNettopost(MedPost);
                        }

                        // D side is a creditor. The finance posting to the creditor's collective
                        // account carries no VAT, while the creditor ledger entry keeps the row's
                        // Moms.
                        if ((string)dt.Rows[i]["DType"] == "Kreditor")
                        {
                            // The collective account is looked up for each row from the creditor
                            // number in DKontoNr.
                            string kre_samleKonto = new DBFaste().GetKreSamleKonto((string)dt.Rows[i]["DKontoNr"]);

                            FTrans.Company = GlobalVar.ActiveId;
                            FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                            FTrans.KontoNr = kre_samleKonto;
                            // The posting text is built here instead of taken from the row. With
                            // no creditor name it shows the creditor number and voucher number,
                            // for example DKontoNr 5001 and BilagsNr 17 give "Faktura (K:5001
                            // B:17)". With a name it shows the number and the name in place of the
                            // voucher number. The else-if is always true when the first test
                            // fails, so exactly one text is set.
                            if (_kreName == "")
                            {
                                FTrans.Tekst = "Faktura (K:" + dt.Rows[i]["DKontoNr"].ToString() + " B:" + dt.Rows[i]["BilagsNr"].ToString() +
                                    ")";
                            }
                            else if (_kreName != "")
                            {
                                FTrans.Tekst = "Faktura (K:" + dt.Rows[i]["DKontoNr"].ToString() + " N:" + _kreName +
                                    ")";
                            }
                            FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                            FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                            double _vk = Convert.ToDouble((decimal)dt.Rows[i]["Kurs"]);
                            _vk = _vk / 100;
                            FTrans.PostType = transtype;
                            FTrans.PosteringsListeNr = plist;
                            FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk);
                            FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                            // VAT amounts on this collective-account posting are forced to zero,
                            // whatever the row's Moms holds. MomsKode and MomsPct are still set
                            // from the row below.
                            FTrans.MomsbelobRV = 0.00M;
                            FTrans.MomsbelobVAL = 0.00M;
                            FTrans.Dim = (string)dt.Rows[i]["Dim"];
                            FTrans.EksterntBilagsNr = _eksternBilagNo;
                            FTrans.TransAkt = _transAktNo;
                            FTrans.MomsKode = _momskode;
                            FTrans.MomsPct = _momspct;
                            FTrans.unique_guid = _unique_guid;
                            FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            FTrans.line_post_type = "";
                            Sys_Nettopost(FTrans);

                            // kreditor netto
                            KrePost.company = GlobalVar.ActiveId;
                            // The creditor ledger entry keeps the row's own Tekst, not the
                            // "Faktura" text used on the finance posting.
                            KrePost.dato = (DateTime)dt.Rows[i]["Dato"];
                            KrePost.forfaldsdato = forfaldsdato;
                            KrePost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                            KrePost.doc_type = (int)dt.Rows[i]["doc_type"];
                            KrePost.kontonr = (string)dt.Rows[i]["DKontoNr"];
                            KrePost.tekst = (string)dt.Rows[i]["Tekst"];
                            KrePost.valuta = (string)dt.Rows[i]["Valuta"];
                            KrePost.kurs = (decimal)dt.Rows[i]["Kurs"];
                            KrePost.tax_code = (int)dt.Rows[i]["tax_code"];
                            KrePost.dim = (string)dt.Rows[i]["Dim"];
                            // Unlike the finance posting above, the creditor entry carries the
                            // row's Moms, converted with the same factor.
                            KrePost.belobrv = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk);
                            KrePost.belobval = (decimal)dt.Rows[i]["Belob"];
                            KrePost.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk);
                            KrePost.momsbelobval = (decimal)dt.Rows[i]["Moms"];
                            KrePost.bilagstype = transtype;
                            KrePost.udligningsid = 0;
                            // The caller's external voucher number is stored as the creditor's
                            // voucher number as well as in EksterntBilagsNr on the finance
                            // postings.
                            KrePost.krebilagsnr = _eksternBilagNo;
                            KrePost.closed = false;
                            KrePost.TransAkt = _transAktNo;
                            KrePost.MomsKode = _momskode;
                            KrePost.MomsPct = _momspct;
                            KrePost.unique_guid = _unique_guid;
                            KrePost.AppUsers_id = GlobalVar._CurrentUserId;
                            Sys_KreditorNettopost(KrePost);

                            // Finance counter-entry for a creditor D side. It uses the row's Tekst
                            // again, because FTrans.Tekst is reassigned here, and it carries the
                            // negated Moms.
                            if ((string)dt.Rows[i]["MType"] == "Finans")
                            {
                                FTrans.Company = GlobalVar.ActiveId;
                                FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                                FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                                FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                                FTrans.KontoNr = (string)dt.Rows[i]["Mkonto"];
                                FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                                FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                                FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                                FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                                FTrans.PostType = transtype;
                                FTrans.PosteringsListeNr = plist;
                                FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk) * (Decimal)(-1);
                                FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                                FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk) * (Decimal)(-1);
                                FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                                FTrans.Dim = (string)dt.Rows[i]["Dim"];
                                FTrans.EksterntBilagsNr = _eksternBilagNo;
                                FTrans.TransAkt = _transAktNo;
                                FTrans.MomsKode = _momskode;
                                FTrans.unique_guid = _unique_guid;
                                FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                                FTrans.line_post_type = "";
                                Sys_Nettopost(FTrans);
                            }
                        }

                        // M side is a creditor: a negated posting on the creditor's collective
                        // account, then a negated creditor ledger entry on Mkonto.
                        if ((string)dt.Rows[i]["MType"] == "Kreditor")
                        {
                            // The collective account is found from the M-side creditor number
                            // (MKonto).
                            string kre_samleKonto = new DBFaste().GetKreSamleKonto((string)dt.Rows[i]["MKonto"]);

                            FTrans.Company = GlobalVar.ActiveId;
                            FTrans.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FTrans.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FTrans.doc_type = (int)dt.Rows[i]["doc_type"];
                            FTrans.KontoNr = kre_samleKonto;
                            // Unlike the D-side creditor block, this branch keeps the row's own
                            // Tekst and also posts the negated Moms on the collective account.
                            FTrans.Tekst = (string)dt.Rows[i]["Tekst"];
                            FTrans.Valuta = (string)dt.Rows[i]["Valuta"];
                            FTrans.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FTrans.tax_code = (int)dt.Rows[i]["tax_code"];

                            double _vk1 = Convert.ToDouble((decimal)dt.Rows[i]["Kurs"]);
                            _vk1 = _vk1 / 100;
                            FTrans.PostType = transtype;
                            FTrans.PosteringsListeNr = plist;
                            FTrans.BelobRV = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            FTrans.BelobVAL = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                            FTrans.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            FTrans.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                            FTrans.Dim = (string)dt.Rows[i]["Dim"];
                            FTrans.EksterntBilagsNr = _eksternBilagNo;
                            FTrans.TransAkt = _transAktNo;
                            FTrans.MomsKode = _momskode;
                            FTrans.unique_guid = _unique_guid;
                            FTrans.AppUsers_id = GlobalVar._CurrentUserId;
                            FTrans.line_post_type = "";
                            Sys_Nettopost(FTrans);

                            // kreditor netto
                            KrePost.company = GlobalVar.ActiveId;
                            KrePost.dato = (DateTime)dt.Rows[i]["Dato"];
                            KrePost.forfaldsdato = forfaldsdato;
                            KrePost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                            KrePost.doc_type = (int)dt.Rows[i]["doc_type"];
                            KrePost.kontonr = (string)dt.Rows[i]["Mkonto"];
                            KrePost.tekst = (string)dt.Rows[i]["Tekst"];
                            KrePost.valuta = (string)dt.Rows[i]["Valuta"];
                            KrePost.kurs = (decimal)dt.Rows[i]["Kurs"];
                            KrePost.tax_code = (int)dt.Rows[i]["tax_code"];
                            KrePost.dim = (string)dt.Rows[i]["Dim"];
                            // Negated with this block's factor _vk1, which mirrors a D-side
                            // creditor entry of the same row values.
                            KrePost.belobrv = (decimal)dt.Rows[i]["Belob"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            KrePost.belobval = (decimal)dt.Rows[i]["Belob"] * (Decimal)(-1);
                            KrePost.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * Convert.ToDecimal(_vk1) * (Decimal)(-1);
                            KrePost.momsbelobval = (decimal)dt.Rows[i]["Moms"] * (Decimal)(-1);
                            KrePost.bilagstype = transtype;
                            KrePost.udligningsid = 0;
                            KrePost.closed = false;
                            KrePost.krebilagsnr = _eksternBilagNo;
                            KrePost.TransAkt = _transAktNo;
                            KrePost.MomsKode = _momskode;
                            KrePost.MomsPct = _momspct;
                            KrePost.unique_guid = _unique_guid;
                            KrePost.AppUsers_id = GlobalVar._CurrentUserId;
                            Sys_KreditorNettopost(KrePost);
                        }

                    }

                    // Reached only after every row has been posted. Any exception in the loop
                    // jumps straight past this line into the empty catch, so the method returns
                    // false. The postings already sent for earlier rows, and the activity number
                    // already fetched into _transAktNo, are not reversed here.
                    boolRetur = true;
                }
                catch
                {

                }
            }
            else
            {
                // An unbalanced journal returns false without fetching an activity number or
                // reading any rows.
                boolRetur = false;
            }

            // True only when the journal was balanced and every row was processed without an
            // exception.
            return boolRetur;

        }
    }
}
