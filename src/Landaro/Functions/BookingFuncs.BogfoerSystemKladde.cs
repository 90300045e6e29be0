/*
 * Posts the rows returned by DBSysKladdeFunc.GetSysKladde as ledger entries, but only when
 * DBSysKladdeFunc.SysKladdeInBlance returns true. BogførSystemKladde takes one transaction number
 * and one GUID for the whole run. Each row is posted from two sides: its DType/DKontoNr side with
 * the amounts as stored, and its MType/Mkonto side with them negated. The postings go to
 * Sys_Nettopost, Sys_DebNettopost, Sys_KreditorNettopost, Sys_MedlemNettopost or the
 * FinanceFunctions VAT posts. Four entity objects are refilled for every posting, and a small wait
 * form shows progress until the run succeeds or fails.
 */
using Landaro.DAL;
using Landaro.Utilities;
using System;
using System.Data;
using System.Windows.Forms;

using Landaro.Utilities.Loader;

namespace Landaro.Functions
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Bogfører sys kladde poster i kladdefilen
        /// </summary>
        /// <param name="transtype">Bogføringstype</param>
        /// <param name="forfaldsdato">Forfaldsdato på debitor/kreditor posteringer</param>
        /// <param name="plist">Posteringsliste nummer hvis det er flere bilag i en transaktion</param>
        /// <returns>Returnere true hvis bogføring er fuldført</returns>
        public bool BogførSystemKladde(string transtype, DateTime forfaldsdato, int plist, out long _transAktNo, out Guid _unique_guid, bool with_moms, string _eksternBilagNo, int _bogf_bilagsNr)
        {
            // Stays false unless the whole loop finishes. Both the unbalanced path and the catch
            // path leave it false, so the caller can't tell those two failures apart from the
            // return value.
            bool _retVal = false;
            // An out parameter must be assigned on every path before the method returns. Setting
            // it to 0 here covers the unbalanced path. On that path the caller gets 0 and no
            // number is drawn from GlobalFunctions.Get_Next_TransAkt.
            _transAktNo = 0;
            // The GUID is made before the balance check, so the caller gets a fresh GUID even when
            // nothing is posted. _momsKode is null when with_moms is false and 0 when it is true.
            // That one value is copied to the MomsKode field of every finance, debtor and creditor
            // posting in this run.
            _unique_guid = Guid.NewGuid(); int? _momsKode = null; if (with_moms) _momsKode = 0;

            // The balance check comes before any posting or UI work. If it returns false, no rows
            // are read, no wait form is shown and the method returns false at once.
            if (DBSysKladdeFunc.SysKladdeInBlance())
            {
                // The wait form is created outside the try block, so both the success branch and
                // the catch branch can reach it to close and dispose it. Every path that opens it
                // also closes it.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Bogføring..(" + _bogf_bilagsNr.ToString() + ")............", 500);

                // These four objects are created once and refilled for every posting. Any field a
                // block does not assign keeps the value it got from the previous posting. When
                // adding a field, assign it in every block that uses the object.
                FinanceTransActions entity = new FinanceTransActions();
                DebitorPost entityDeitor = new DebitorPost();
                KreditorPost entityKreditor = new KreditorPost();
                Medarbejderpost entityMedarbejder = new Medarbejderpost();

                DataTable tableSysKladde;

                try
                {
                    // The table is read once. Every later step indexes into these rows by column
                    // name, so a renamed or missing column throws. So does a DBNull in a column
                    // that is cast with (string), (int) or (decimal). Either way the catch block
                    // ends the run with false.
                    tableSysKladde = DBSysKladdeFunc.GetSysKladde();

                    // The transaction number is drawn once, after the rows are read and before the
                    // first posting. Every posting from every row shares this number and
                    // _unique_guid, which ties them into one transaction. If an exception happens
                    // after this line, the out parameter keeps the number even though the method
                    // returns false.
                    _transAktNo = GlobalFunctions.Get_Next_TransAkt();

                    // Rows are handled in table order. For each row the DType checks and the MType
                    // checks are independent if statements, so one row can run several blocks. For
                    // example, a row with DType "Debitor" and MType "Kreditor" runs the debtor
                    // block and then the MType Kreditor block. An empty table skips the loop and
                    // still returns true.
                    for (int i = 0; i < tableSysKladde.Rows.Count; i++)
                    {
                        // The counter shows the zero-based index, so a table of 3 rows shows 0/3,
                        // 1/3 and 2/3. The text never reaches 3/3.
                        _runWaitForm.SetLoaderText("Bogføring..(" + _bogf_bilagsNr.ToString() + ") [ Behandler data " + i.ToString() + "/" + tableSysKladde.Rows.Count.ToString() + "]..", 200);

                        /* Finans posteringer */
                        if ((string)tableSysKladde.Rows[i]["DType"] == "Finans")
                        {
                            // Only the first character of the trimmed MomsKode decides how VAT is
                            // handled. For example, "U1" and "U" both lead to case "U". A blank or
                            // whitespace value stays empty and falls to default.
                            string mkode = tableSysKladde.Rows[i]["MomsKode"].ToString().Trim();
                            if (mkode.Length > 0)
                                mkode = mkode.Substring(0, 1);

                            // Cases "U" and "I" split the row's Belob into a net part and a VAT
                            // part and post them separately. Default posts Belob and the row's own
                            // Moms as they stand. The comparison is case-sensitive, so a
                            // lower-case "u" goes to default.
                            switch (mkode)
                            {
                                case "U":
                                    {
                                        entity.Company = GlobalVar.ActiveId;
                                        entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                                        entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                                        entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                                        entity.KontoNr = ((string)tableSysKladde.Rows[i]["DKontoNr"]);
                                        entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                                        entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                                        entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                        // Kurs is converted to double and divided by 100, so the
                                        // stored rate is treated as per 100 units. For example, a
                                        // Kurs of 745 gives a factor of 7.45. Each RV amount below
                                        // is the VAL amount multiplied by this factor.
                                        double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                        kurs = kurs / 100;
                                        entity.PostType = transtype;
                                        entity.PosteringsListeNr = plist;
                                        entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);

                                        // Belob is taken here as the gross amount that includes
                                        // VAT. The row's Moms column is not read in this case; the
                                        // VAT is worked out from Belob instead.
                                        double dBelob = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Belob"]);
                                        // Belob divided by 1.25, rounded to two decimals with
                                        // Math.Round's default midpoint rule. For example, 100
                                        // gives 80.00, and 10.01 gives 8.008, which rounds to
                                        // 8.01.
                                        double Basis = Math.Round(dBelob / 1.25, 2);
                                        // VatAmount is the rest of dBelob after Basis, so the two
                                        // add up to the gross amount. For example, 125 gives 100 and 25.
                                        double VatAmount = Math.Round(dBelob - Basis, 2);

                                        // The VAL amounts are the rounded values. The RV amounts
                                        // multiply those rounded values by the factor. For
                                        // example, Basis 100 with Kurs 745 gives BelobVAL 100 and
                                        // BelobRV 745.
                                        entity.BelobRV = (decimal)(Basis) * (decimal)kurs;
                                        entity.BelobVAL = (decimal)(Basis);
                                        entity.MomsbelobRV = (decimal)(VatAmount) * (decimal)kurs;
                                        entity.MomsbelobVAL = (decimal)(VatAmount);
                                        entity.EksterntBilagsNr = _eksternBilagNo;
                                        entity.TransAkt = _transAktNo;
                                        // This is the with_moms value from the start of the
                                        // method, not the row's MomsKode letter. The letter only
                                        // chooses the branch.
                                        entity.MomsKode = _momsKode;
                                        entity.unique_guid = _unique_guid;
                                        entity.AppUsers_id = GlobalVar._CurrentUserId;
                                        entity.line_post_type = "";

                                        // The first posting goes to DKontoNr and carries the net
                                        // amount, with the VAT amount in the Moms fields.
                                        Sys_Nettopost(entity);

                                        // The same entity is reused for the VAT posting. Only the
                                        // amount fields change, so account, text, date and
                                        // transaction fields keep their net-posting values. For
                                        // example, 125 gives a net posting of 100 with Moms 25,
                                        // then a VAT posting of 25 with Moms 0.
                                        entity.BelobRV = (decimal)(VatAmount) * (decimal)kurs;
                                        entity.BelobVAL = (decimal)(VatAmount);
                                        entity.MomsbelobRV = 0;
                                        entity.MomsbelobVAL = 0;

                                        // In case "U" the VAT part goes through
                                        // FinanceFunctions.Sys_OutgoingVATPost. It gets the entity
                                        // with its KontoNr still set to DKontoNr; what that method
                                        // does with the account isn't part of this method.
                                        FinanceFunctions.Sys_OutgoingVATPost(entity);
                                    }
                                    break;
                                // Case "I" does the same split and net posting as case "U". The
                                // only difference is that the VAT part goes to
                                // FinanceFunctions.Sys_IngoingVATPost.
                                case "I":
                                    {
                                        entity.Company = GlobalVar.ActiveId;
                                        entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                                        entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                                        entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                                        entity.KontoNr = ((string)tableSysKladde.Rows[i]["DKontoNr"]);
                                        entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                                        entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                                        entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                        double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                        kurs = kurs / 100;
                                        entity.PostType = transtype;
                                        entity.PosteringsListeNr = plist;
                                        entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);

                                        double dBelob = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Belob"]);
                                        // Same split as in case "U": for example, 250 gives a
                                        // Basis of 200 and a VatAmount of 50.
                                        double Basis = Math.Round(dBelob / 1.25, 2);
                                        double VatAmount = Math.Round(dBelob - Basis, 2);

                                        entity.BelobRV = (decimal)(Basis) * (decimal)kurs;
                                        entity.BelobVAL = (decimal)(Basis);
                                        entity.MomsbelobRV = (decimal)(VatAmount) * (decimal)kurs;
                                        entity.MomsbelobVAL = (decimal)(VatAmount);
                                        entity.EksterntBilagsNr = _eksternBilagNo;
                                        entity.TransAkt = _transAktNo;
                                        entity.MomsKode = _momsKode;
                                        entity.unique_guid = _unique_guid;
                                        entity.AppUsers_id = GlobalVar._CurrentUserId;
                                        entity.line_post_type = "";

                                        // As in case "U", the net part posts first to DKontoNr.
                                        // The same entity then carries the VAT part.
                                        Sys_Nettopost(entity);

                                        entity.BelobRV = (decimal)(VatAmount) * (decimal)kurs;
                                        entity.BelobVAL = (decimal)(VatAmount);
                                        entity.MomsbelobRV = 0;
                                        entity.MomsbelobVAL = 0;

                                        // The entity still holds the VAT-only amounts set just
                                        // above, with its Moms fields set to 0.
                                        FinanceFunctions.Sys_IngoingVATPost(entity);
                                    }
                                    break;
                                // Default covers any first letter other than "U" or "I", and an
                                // empty MomsKode. The amounts are not split here: Belob and Moms
                                // go out as stored, both scaled by the factor for the RV fields.
                                default:
                                    {
                                        entity.Company = GlobalVar.ActiveId;
                                        entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                                        entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                                        entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                                        entity.KontoNr = ((string)tableSysKladde.Rows[i]["DKontoNr"]);
                                        entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                                        entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                                        entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                        double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                        kurs = kurs / 100;
                                        entity.PostType = transtype;
                                        entity.PosteringsListeNr = plist;
                                        entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                        // Here the amounts stay decimal throughout. Only the
                                        // factor passed through double, when Kurs was divided by
                                        // 100.
                                        entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs;
                                        entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"];
                                        // The Moms column is only read on this path and on the
                                        // non-Finans D-side and M-side blocks; the "U" and "I"
                                        // cases work the VAT out from Belob instead.
                                        entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs;
                                        entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"];
                                        entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                        entity.EksterntBilagsNr = _eksternBilagNo;
                                        entity.TransAkt = _transAktNo;
                                        entity.MomsKode = _momsKode;
                                        entity.unique_guid = _unique_guid;
                                        entity.AppUsers_id = GlobalVar._CurrentUserId;
                                        entity.line_post_type = "";

                                        // One posting per row on this path, to DKontoNr, with no
                                        // separate VAT posting.
                                        Sys_Nettopost(entity);
                                    }
                                    break;
                            }

                            // The MType "Finans" side is only checked inside a DType block. A row
                            // whose DType matches none of the four DType blocks gets no MType
                            // Finans posting. Its MType Debitor, Medlem or Kreditor blocks still
                            // run.
                            if ((string)tableSysKladde.Rows[i]["MType"] == "Finans")
                            {
                                entity.Company = GlobalVar.ActiveId;
                                entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                                entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                                entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                                // The offset posting uses the row's Mkonto instead of DKontoNr.
                                // Every other field comes from the same row.
                                entity.KontoNr = ((string)tableSysKladde.Rows[i]["Mkonto"]);
                                entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                                entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                                entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                kurs = kurs / 100;
                                entity.PostType = transtype;
                                entity.PosteringsListeNr = plist;
                                entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                // Every amount is negated, so the offset cancels the D-side
                                // posting when both use the same Belob. For example, Belob 100
                                // posts +100 on DKontoNr and −100 here. In the "U" and "I" cases
                                // the D side was split into net and VAT, but this offset still
                                // negates the full Belob and the stored Moms.
                                entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                                entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                                entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                                entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                                entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                entity.EksterntBilagsNr = _eksternBilagNo;
                                entity.TransAkt = _transAktNo;
                                entity.MomsKode = _momsKode;
                                entity.unique_guid = _unique_guid;
                                entity.AppUsers_id = GlobalVar._CurrentUserId;
                                entity.line_post_type = "";

                                // This is the last posting for a Finans row. The MType Debitor,
                                // Medlem and Kreditor checks further down can still add more
                                // postings for the same row.
                                Sys_Nettopost(entity);
                            }
                        }

                        /* Debitor posteringer */

                        if ((string)tableSysKladde.Rows[i]["DType"] == "Debitor")
                        {
                            // A new DBFaste is created for every row that reaches this block, and
                            // again in each of the other DType and MType blocks.
                            DBFaste dBFaste = new DBFaste();
                            // The finance posting for a debtor row does not go to DKontoNr. It
                            // goes to the account that DBFaste.GetDebSamleKonto returns for that
                            // debtor number. The debtor's own number is used further down on the
                            // debtor posting.
                            string DebKonto = dBFaste.GetDebSamleKonto((string)tableSysKladde.Rows[i]["DKontoNr"]);
                            entity.Company = GlobalVar.ActiveId;
                            entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            // If the lookup returns null or an empty string, that value goes into
                            // KontoNr as is. No check is made here.
                            entity.KontoNr = DebKonto;
                            entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            kurs = kurs / 100;
                            entity.PostType = transtype;
                            entity.PosteringsListeNr = plist;
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs;
                            entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"];
                            entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs;
                            entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"];
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.EksterntBilagsNr = _eksternBilagNo;
                            entity.TransAkt = _transAktNo;
                            entity.MomsKode = _momsKode;
                            entity.unique_guid = _unique_guid;
                            entity.AppUsers_id = GlobalVar._CurrentUserId;
                            entity.line_post_type = "";

                            // A debtor row makes two postings with the same sign: first a finance
                            // posting on the account found by the lookup, then a debtor posting on
                            // the debtor itself.
                            Sys_Nettopost(entity);

                            // The debtor posting reuses the kurs factor worked out above for the
                            // finance posting, so both get the same RV amounts.
                            entityDeitor.company = GlobalVar.ActiveId;
                            entityDeitor.dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            // The forfaldsdato parameter goes on every debtor and creditor posting
                            // in this run, whatever the row's own Dato is. Finance and member
                            // postings do not get it.
                            entityDeitor.forfaldsdato = forfaldsdato;
                            entityDeitor.bilagsnr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entityDeitor.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            // Unlike the finance posting above, the debtor posting carries the
                            // debtor's own number straight from DKontoNr.
                            entityDeitor.kontonr = ((string)tableSysKladde.Rows[i]["DKontoNr"]);
                            entityDeitor.tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entityDeitor.valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entityDeitor.kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            entityDeitor.dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entityDeitor.belobrv = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs;
                            entityDeitor.belobval = (decimal)tableSysKladde.Rows[i]["Belob"];
                            entityDeitor.momsbelobrv = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs;
                            entityDeitor.momsbelobval = (decimal)tableSysKladde.Rows[i]["Moms"];
                            entityDeitor.bilagstype = transtype;
                            // Each debtor posting is created with udligningsid 0 and closed false.
                            // Nothing in this method changes those two values later.
                            entityDeitor.udligningsid = 0;
                            entityDeitor.closed = false;
                            entityDeitor.TransAkt = _transAktNo;
                            entityDeitor.MomsKode = _momsKode;
                            entityDeitor.unique_guid = _unique_guid;
                            entityDeitor.AppUsers_id = GlobalVar._CurrentUserId;
                            
                            // This debtor posting is added to the finance posting on the lookup
                            // account; it is not an offset to it. The row's balancing amount comes
                            // from the M side.
                            Sys_DebNettopost(entityDeitor);

                            // Inside the debtor block the factor from the outer scope is reused,
                            // so kurs is not worked out again. The finance offset is posted to
                            // Mkonto with negated amounts, as in the Finans block.
                            if ((string)tableSysKladde.Rows[i]["MType"] == "Finans")
                            {
                                entity.Company = GlobalVar.ActiveId;
                                entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                                entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                                entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                                entity.KontoNr = ((string)tableSysKladde.Rows[i]["Mkonto"]);
                                entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                                entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                                entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                entity.PostType = transtype;
                                entity.PosteringsListeNr = plist;
                                entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                // For example, Belob 100 and a factor of 7.45 give BelobVAL −100
                                // and BelobRV −745.
                                entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                                entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                                entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                                entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                                entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                entity.EksterntBilagsNr = _eksternBilagNo;
                                entity.TransAkt = _transAktNo;
                                entity.MomsKode = _momsKode;
                                entity.unique_guid = _unique_guid;
                                entity.AppUsers_id = GlobalVar._CurrentUserId;
                                entity.line_post_type = "";

                                Sys_Nettopost(entity);
                            }
                        }

                        // This runs whatever the row's DType is. A row with DType Debitor and
                        // MType Debitor goes through both the debtor block and this block.
                        if ((string)tableSysKladde.Rows[i]["MType"] == "Debitor")
                        {
                            DBFaste dBFaste = new DBFaste();
                            // The lookup uses the row's M-side account number in place of
                            // DKontoNr, read here with the column name "MKonto". Other lines read
                            // the same side as "Mkonto".
                            string DebKonto = dBFaste.GetDebSamleKonto((string)tableSysKladde.Rows[i]["MKonto"]);
                            entity.Company = GlobalVar.ActiveId;
                            entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            entity.KontoNr = DebKonto;
                            entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            kurs = kurs / 100;
                            entity.PostType = transtype;
                            entity.PosteringsListeNr = plist;
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            // On the M side both the finance posting and the debtor posting are
                            // negated, so a debtor on the M side is posted with the opposite sign
                            // from a debtor on the D side.
                            entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                            entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                            entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                            entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.EksterntBilagsNr = _eksternBilagNo;
                            entity.TransAkt = _transAktNo;
                            entity.MomsKode = _momsKode;
                            entity.unique_guid = _unique_guid;
                            entity.AppUsers_id = GlobalVar._CurrentUserId;
                            entity.line_post_type = "";

                            Sys_Nettopost(entity);

                            // The debtor entity is the same object the DType Debitor block may
                            // have filled for this row, and every field is reassigned here.
                            entityDeitor.company = GlobalVar.ActiveId;
                            entityDeitor.dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entityDeitor.forfaldsdato = forfaldsdato;
                            entityDeitor.bilagsnr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entityDeitor.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            // The debtor posting carries the M-side debtor number itself, not the
                            // looked-up account.
                            entityDeitor.kontonr = ((string)tableSysKladde.Rows[i]["Mkonto"]);
                            entityDeitor.tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entityDeitor.valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entityDeitor.kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            entityDeitor.dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            // For example, Belob 50 and Moms 10 give a debtor posting with
                            // belobval −50 and momsbelobval −10.
                            entityDeitor.belobrv = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                            entityDeitor.belobval = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                            entityDeitor.momsbelobrv = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                            entityDeitor.momsbelobval = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                            entityDeitor.bilagstype = transtype;
                            entityDeitor.udligningsid = 0;
                            entityDeitor.closed = false;
                            entityDeitor.TransAkt = _transAktNo;
                            entityDeitor.MomsKode = _momsKode;
                            entityDeitor.unique_guid = _unique_guid;
                            entityDeitor.AppUsers_id = GlobalVar._CurrentUserId;

                            // No MType Finans offset follows here. The balancing amount for this
                            // row comes from the D side.
                            Sys_DebNettopost(entityDeitor);
                        }

                        // A member row follows the same pattern as a debtor row. It makes a
                        // finance posting, then a member posting, then an optional MType Finans
                        // offset.
                        if ((string)tableSysKladde.Rows[i]["DType"] == "Medlem")
                        {
                            DBFaste dBFaste = new DBFaste();
                            // GetMedlemSamleKonto takes no argument, so every member row posts its
                            // finance part to the same account, whatever member number is in
                            // DKontoNr.
                            string MedKonto = dBFaste.GetMedlemSamleKonto();
                            entity.Company = GlobalVar.ActiveId;
                            entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            // KontoNr is the shared account from above. The member number from
                            // DKontoNr only goes on the member posting.
                            entity.KontoNr = MedKonto;
                            entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            kurs = kurs / 100;
                            entity.PostType = transtype;
                            entity.PosteringsListeNr = plist;
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs;
                            entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"];
                            entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs;
                            entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"];
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.EksterntBilagsNr = _eksternBilagNo;
                            entity.TransAkt = _transAktNo;
                            entity.MomsKode = _momsKode;
                            entity.unique_guid = _unique_guid;
                            entity.AppUsers_id = GlobalVar._CurrentUserId;
                            entity.line_post_type = "";

                            Sys_Nettopost(entity);

                            // The member entity gets fewer fields than the debtor and creditor
                            // entities. It has no forfaldsdato, doc_type, TransAkt, MomsKode,
                            // unique_guid or AppUsers_id, and those fields keep whatever the
                            // object already held.
                            entityMedarbejder.company = GlobalVar.ActiveId;
                            entityMedarbejder.dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entityMedarbejder.bilagsnr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entityMedarbejder.kontonr = ((string)tableSysKladde.Rows[i]["DKontoNr"]);
                            entityMedarbejder.tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entityMedarbejder.valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entityMedarbejder.kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            entityMedarbejder.dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            // The member posting uses the same kurs factor as the finance posting
                            // just before it.
                            entityMedarbejder.belobrv = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs;
                            entityMedarbejder.belobval = (decimal)tableSysKladde.Rows[i]["Belob"];
                            entityMedarbejder.momsbelobrv = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs;
                            entityMedarbejder.momsbelobval = (decimal)tableSysKladde.Rows[i]["Moms"];
                            entityMedarbejder.bilagstype = transtype;
                            entityMedarbejder.udligningsid = 0;
                            entityMedarbejder.closed = false;

                            // The member posting is sent after its finance posting, so an
                            // exception here leaves the finance posting in place. The catch block
                            // handles what happens next.
                            Sys_MedlemNettopost(entityMedarbejder);

                            // The MType Finans offset for a member row follows the same rules as
                            // in the other DType blocks: it posts to Mkonto, with negated amounts
                            // and the factor from the outer scope.
                            if ((string)tableSysKladde.Rows[i]["MType"] == "Finans")
                            {
                                entity.Company = GlobalVar.ActiveId;
                                entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                                entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                                entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                                entity.KontoNr = ((string)tableSysKladde.Rows[i]["Mkonto"]);
                                entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                                entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                                entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                entity.PostType = transtype;
                                entity.PosteringsListeNr = plist;
                                entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                                entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                                entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                                entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                                entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                entity.EksterntBilagsNr = _eksternBilagNo;
                                entity.TransAkt = _transAktNo;
                                entity.MomsKode = _momsKode;
                                entity.unique_guid = _unique_guid;
                                entity.AppUsers_id = GlobalVar._CurrentUserId;
                                entity.line_post_type = "";

                                Sys_Nettopost(entity);
                            }
                        }

                        // This runs whatever the row's DType is. The finance posting goes to the
                        // same shared member account as in the DType Medlem block, but negated.
                        if ((string)tableSysKladde.Rows[i]["MType"] == "Medlem")
                        {
                            DBFaste dBFaste = new DBFaste();
                            // The account doesn't depend on the row, so the D side and the M side
                            // of a member row land on the same account.
                            string MedKonto = dBFaste.GetMedlemSamleKonto();
                            entity.Company = GlobalVar.ActiveId;
                            entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            entity.KontoNr = MedKonto;
                            entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            kurs = kurs / 100;
                            entity.PostType = transtype;
                            entity.PosteringsListeNr = plist;
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            // For example, Belob 100 posts −100 here. If the D side is DType
                            // Medlem with Belob 100, the shared member account gets +100 and −100.
                            entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                            entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                            entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                            entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.EksterntBilagsNr = _eksternBilagNo;
                            entity.TransAkt = _transAktNo;
                            entity.MomsKode = _momsKode;
                            entity.unique_guid = _unique_guid;
                            entity.AppUsers_id = GlobalVar._CurrentUserId;
                            entity.line_post_type = "";

                            Sys_Nettopost(entity);

                            // The M-side member posting carries the Mkonto number and negated
                            // amounts. Its forfaldsdato, TransAkt and GUID fields are not assigned
                            // here, as on the D side.
                            entityMedarbejder.company = GlobalVar.ActiveId;
                            entityMedarbejder.dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entityMedarbejder.bilagsnr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entityMedarbejder.kontonr = ((string)tableSysKladde.Rows[i]["Mkonto"]);
                            entityMedarbejder.tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entityMedarbejder.valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entityMedarbejder.kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            entityMedarbejder.dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            // The sign matches the finance posting just above, so the member
                            // posting and its finance posting agree.
                            entityMedarbejder.belobrv = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                            entityMedarbejder.belobval = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                            entityMedarbejder.momsbelobrv = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                            entityMedarbejder.momsbelobval = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                            entityMedarbejder.bilagstype = transtype;
                            entityMedarbejder.udligningsid = 0;
                            entityMedarbejder.closed = false;

                            Sys_MedlemNettopost(entityMedarbejder);
                        }

                        // A creditor row follows the debtor pattern. The finance posting goes to
                        // an account looked up from the creditor number, then comes the creditor
                        // posting with the same sign, then an optional MType Finans offset.
                        if ((string)tableSysKladde.Rows[i]["DType"] == "Kreditor")
                        {
                            DBFaste dBFaste = new DBFaste();
                            // GetKreSamleKonto is given the creditor number from DKontoNr. The
                            // account it returns is used only for the finance posting.
                            string KreKonto = dBFaste.GetKreSamleKonto((string)tableSysKladde.Rows[i]["DKontoNr"]);
                            entity.Company = GlobalVar.ActiveId;
                            entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            // As with debtors, a null or empty result from the lookup is used as
                            // is.
                            entity.KontoNr = KreKonto;
                            entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            kurs = kurs / 100;
                            entity.PostType = transtype;
                            entity.PosteringsListeNr = plist;
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs;
                            entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"];
                            entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs;
                            entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"];
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.EksterntBilagsNr = _eksternBilagNo;
                            entity.TransAkt = _transAktNo;
                            entity.MomsKode = _momsKode;
                            entity.unique_guid = _unique_guid;
                            entity.AppUsers_id = GlobalVar._CurrentUserId;
                            entity.line_post_type = "";

                            Sys_Nettopost(entity);

                            // The creditor posting shares the factor, dates and amounts of the
                            // finance posting above. It also gets forfaldsdato and the external
                            // document number.
                            entityKreditor.company = GlobalVar.ActiveId;
                            entityKreditor.dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entityKreditor.forfaldsdato = forfaldsdato;
                            entityKreditor.bilagsnr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entityKreditor.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            entityKreditor.kontonr = ((string)tableSysKladde.Rows[i]["DKontoNr"]);
                            entityKreditor.tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entityKreditor.valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entityKreditor.kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            entityKreditor.dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entityKreditor.belobrv = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs;
                            entityKreditor.belobval = (decimal)tableSysKladde.Rows[i]["Belob"];
                            entityKreditor.momsbelobrv = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs;
                            entityKreditor.momsbelobval = (decimal)tableSysKladde.Rows[i]["Moms"];
                            entityKreditor.bilagstype = transtype;
                            entityKreditor.udligningsid = 0;
                            // Only creditor postings get the external document number in
                            // krebilagsnr. Finance postings get the same value in
                            // EksterntBilagsNr.
                            entityKreditor.krebilagsnr = _eksternBilagNo;
                            entityKreditor.closed = false;
                            entityKreditor.TransAkt = _transAktNo;
                            entityKreditor.MomsKode = _momsKode;
                            entityKreditor.unique_guid = _unique_guid;
                            entityKreditor.AppUsers_id = GlobalVar._CurrentUserId;

                            // The creditor posting is sent after its finance posting. If it
                            // throws, the finance posting has already been made, and the catch
                            // block returns false.
                            Sys_KreditorNettopost(entityKreditor);

                            // The MType Finans offset for a creditor row works the same as in the
                            // debtor and member blocks, with the factor from the outer scope.
                            if ((string)tableSysKladde.Rows[i]["MType"] == "Finans")
                            {
                                entity.Company = GlobalVar.ActiveId;
                                entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                                entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                                entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                                entity.KontoNr = ((string)tableSysKladde.Rows[i]["Mkonto"]);
                                entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                                entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                                entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                                entity.PostType = transtype;
                                entity.PosteringsListeNr = plist;
                                entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                                entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                                entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                                entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                                entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                                entity.EksterntBilagsNr = _eksternBilagNo;
                                entity.TransAkt = _transAktNo;
                                entity.MomsKode = _momsKode;
                                entity.unique_guid = _unique_guid;
                                entity.AppUsers_id = GlobalVar._CurrentUserId;
                                entity.line_post_type = "";

                                Sys_Nettopost(entity);
                            }
                        }

                        // This runs whatever the row's DType is. Both postings here are negated,
                        // matching the other M-side blocks.
                        if ((string)tableSysKladde.Rows[i]["MType"] == "Kreditor")
                        {
                            DBFaste dBFaste = new DBFaste();
                            // As in the MType Debitor block, the lookup reads the column with the
                            // name "MKonto", while the creditor posting below reads "Mkonto".
                            string KreKonto = dBFaste.GetKreSamleKonto((string)tableSysKladde.Rows[i]["MKonto"]);

                            entity.Company = GlobalVar.ActiveId;
                            entity.Dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entity.BilagsNr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entity.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            entity.KontoNr = KreKonto;
                            entity.Tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entity.Valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entity.Kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            double kurs = Convert.ToDouble((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            kurs = kurs / 100;
                            entity.PostType = transtype;
                            entity.PosteringsListeNr = plist;
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            // For example, Belob 200 and Moms 50 with Kurs 100, so a factor of 1,
                            // give BelobVAL −200, BelobRV −200 and Moms −50 on the looked-up
                            // account.
                            entity.BelobRV = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                            entity.BelobVAL = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                            entity.MomsbelobRV = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                            entity.MomsbelobVAL = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                            entity.Dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            entity.EksterntBilagsNr = _eksternBilagNo;
                            entity.TransAkt = _transAktNo;
                            entity.MomsKode = _momsKode;
                            entity.unique_guid = _unique_guid;
                            entity.AppUsers_id = GlobalVar._CurrentUserId;
                            entity.line_post_type = "";

                            Sys_Nettopost(entity);

                            // Every creditor field is reassigned, including forfaldsdato and
                            // krebilagsnr, so nothing carries over from a D-side creditor posting
                            // on the same row.
                            entityKreditor.company = GlobalVar.ActiveId;
                            entityKreditor.dato = (DateTime)(tableSysKladde.Rows[i]["Dato"]);
                            entityKreditor.forfaldsdato = forfaldsdato;
                            entityKreditor.bilagsnr = (int)(tableSysKladde.Rows[i]["BilagsNr"]);
                            entityKreditor.doc_type = (int)(tableSysKladde.Rows[i]["doc_type"]);
                            entityKreditor.kontonr = ((string)tableSysKladde.Rows[i]["Mkonto"]);
                            entityKreditor.tekst = ((string)tableSysKladde.Rows[i]["Tekst"]);
                            entityKreditor.valuta = ((string)tableSysKladde.Rows[i]["Valuta"]);
                            entityKreditor.kurs = ((decimal)tableSysKladde.Rows[i]["Kurs"]);
                            entityKreditor.dim = ((string)tableSysKladde.Rows[i]["Dim"]);
                            // Negated amounts, matching the finance posting above.
                            entityKreditor.belobrv = (decimal)tableSysKladde.Rows[i]["Belob"] * (decimal)kurs * (-1);
                            entityKreditor.belobval = (decimal)tableSysKladde.Rows[i]["Belob"] * (-1);
                            entityKreditor.momsbelobrv = (decimal)tableSysKladde.Rows[i]["Moms"] * (decimal)kurs * (-1);
                            entityKreditor.momsbelobval = (decimal)tableSysKladde.Rows[i]["Moms"] * (-1);
                            entityKreditor.bilagstype = transtype;
                            entityKreditor.udligningsid = 0;
                            entityKreditor.closed = false;
                            entityKreditor.krebilagsnr = _eksternBilagNo;
                            entityKreditor.TransAkt = _transAktNo;
                            entityKreditor.MomsKode = _momsKode;
                            entityKreditor.unique_guid = _unique_guid;
                            entityKreditor.AppUsers_id = GlobalVar._CurrentUserId;

                            // This is the last block in the loop body. The next row starts again
                            // with the DType Finans check.
                            Sys_KreditorNettopost(entityKreditor);
                        }
                    }

                    // This line is reached only if every row posted without an exception. The form
                    // is closed and disposed before the flag is set.
                    _runWaitForm.SetLoaderText("Bogføring..(" + _bogf_bilagsNr.ToString() + ") [ 'ok' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // True means every row was handed to the posting methods. Their own results
                    // are not checked here.
                    _retVal = true;
                }
                catch (Exception ex)
                {
                    // Any exception from any row ends the loop. The exception is logged, not
                    // rethrown; the caller sees only false. Postings made for earlier rows are
                    // not undone by this method.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookingFuncs.cs BogførSystemKladde (#BogførSystemKladde)", ex, "");
                    // The same close-and-dispose steps as the success branch, with an error text.
                    // _retVal stays false.
                    _runWaitForm.SetLoaderText("Bogføring..(" + _bogf_bilagsNr.ToString() + ") [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

            }
            else
                _retVal = false;

            // The method returns true only when the journal was in balance and the loop finished.
            // An unbalanced journal and a caught exception both return false.
            return _retVal;

        }
    }
}
