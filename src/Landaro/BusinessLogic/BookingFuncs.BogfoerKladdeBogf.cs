/*
 * Posts every line of one journal, read by its id, as finance, debtor, creditor and member ledger
 * postings, all between a StartTracking call and either CommitTransAction or RollBackTracking.
 * BogførKladdeBogf reads the rows through DBKassekladde and looks at two columns per row: DType
 * picks the debit-side block and MType picks the counter-side block. Each block fills one of four
 * reusable posting objects and passes it to Nettopost, UdgMomsPost, IndgMomsPost, DebNettopost,
 * KreditorNettopost or MedlemNettopost. Consecutive rows with the same BilagsNr share one TransAkt
 * number. A small wait form shows progress and is closed on both the success and the failure path.
 */
using System;
using System.Data;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using System.Windows.Forms;
using SplashScreen;
using ToolLib;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        #region Bogføring af kladde   

        /// <summary>
        /// Henter alle kladdelinier fra valgte kladde id som objekt og fremsender disse til bogføring
        /// Returnerer true ved afsluttet bogføring
        /// </summary>
        public bool BogførKladdeBogf(string transtype, int posteringslistenr, int kassekladde_id)
        {
            // TransAkt number for the current voucher group, taken from
            // GlobalFunctions.Get_Next_TransAkt and written into every posting object before each
            // call in the loop.
            long Huid_FT = 0;
            // BilagsNr of the previous row. The value -1 marks that no row has been seen yet, so
            // the first row always fetches a fresh TransAkt number.
            int Huid = -1;
            // Stays false unless the whole try block, including the commit and closing the wait
            // form, completes without an exception.
            bool Ok = false;

            //Wait form
            _runWaitForm = new CWaitFormSmall();
            // The wait form is kept in the _runWaitForm field rather than a local, so the loop can
            // write progress text to it. It is shown before any database work, and both the
            // success path and the catch close and dispose it.
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Bogføring..............", 500);

            // StartTracking is called outside the try, so an exception from it, or from the
            // constructors just below, is not handled here and reaches the caller directly.
            // Everything posted in the loop comes after this call and before CommitTransAction or
            // RollBackTracking.
            StartTracking();
            // The four posting objects are created once and reused for every row and every
            // posting. Each block writes the fields it passes just before its call, so the values
            // an object holds at a call are those of the most recent block.
            FinanceTransActions DFun = new FinanceTransActions();
            DebitorPost DebPostFun = new DebitorPost();
            KreditorPost KrePostFun = new KreditorPost();
            Medpost MedPostFun = new Medpost();

            // Used only to read the journal rows for kassekladde_id; all posting goes through the
            // other objects.
            DBKassekladde dl = new DBKassekladde();
            // Reading the rows happens inside the try, so a failure here is caught by the
            // rollback handler, which also closes the wait form.
            DataTable dt_0 = null;

            try
            {
                // An empty result skips the loop, so CommitTransAction still runs and the method
                // returns true with nothing posted. A null result makes the Rows access below
                // throw, which leads to the rollback and a false return.
                dt_0 = dl.GetKladdeBogf_on_id(kassekladde_id); //Alle kladdelinier der er udfylde tages med
                // Rows are handled in the order the table returns them. That order decides
                // TransAkt grouping, because BilagsNr is only compared with the row directly
                // before.
                for (int x = 0; x < dt_0.Rows.Count; x++)
                {
                    // The counter is zero-based, so a ten-row journal shows 0/10 for the first row
                    // and 9/10 for the last.
                    _runWaitForm.settext1("Bogføring.. [ Behandler data " + x.ToString() + "/" + dt_0.Rows.Count + "]..", 200);

                    //Bogfør kladde
                    if (Huid == -1)
                    {
                        // First row: the -1 sentinel forces a new TransAkt number. Example: a
                        // BilagsNr sequence 5, 5, 7, 5 gets TransAkt numbers a, a, b, c. The
                        // comparison is only with the row just before, so the later run of voucher
                        // 5 gets its own number.
                        Huid = (int)dt_0.Rows[x]["BilagsNr"];
                        Huid_FT = GlobalFunctions.Get_Next_TransAkt();
                    }
                    else if (Huid != (int)dt_0.Rows[x]["BilagsNr"])
                    {
                        // When the BilagsNr changes from the previous row, a new TransAkt number
                        // starts. Equal consecutive values keep Huid_FT, so all postings from
                        // those rows share it.
                        Huid = (int)dt_0.Rows[x]["BilagsNr"];
                        Huid_FT = GlobalFunctions.Get_Next_TransAkt();
                    }
                    //Debet post
                    if ((string)dt_0.Rows[x]["DType"] == "Finans")
                    {
                        // Finance debit side. MomsKode is trimmed and cut to its first character
                        // to choose the VAT handling: "U25 " becomes "U". A DBNull code turns into
                        // an empty string through ToString and goes to the default case, as does
                        // any code starting with a letter other than U or I.
                        string momstype = dt_0.Rows[x]["MomsKode"].ToString().Trim();
                        // The length test guards Substring, which would throw on an empty string.
                        if (momstype.Length > 0) momstype = momstype.Substring(0, 1);

                        switch (momstype)
                        {
                            // Output VAT. The net amount goes to DKontoNr with the VAT amount
                            // carried in MomsbelobRV/VAL. A second posting of the VAT alone then
                            // goes through UdgMomsPost. Example: Netto 80, Moms 20 gives Nettopost
                            // 80 with momsbelob 20, then UdgMomsPost 20 with momsbelob 0.
                            case "U":   //Udgående moms
                                DFun.Company = GlobalVar.ActiveId;
                                DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                                DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                                DFun.KontoNr = (string)dt_0.Rows[x]["DKontoNr"];
                                DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                                DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                                DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                                DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                                DFun.TransAkt = Huid_FT;
                                DFun.PostType = transtype;
                                DFun.PosteringsListeNr = posteringslistenr;
                                // When Netto is 0, the gross Belob is posted with no VAT amount on
                                // it. The VAT posting below still runs if Moms is non-zero,
                                // because that test reads the row, not DFun. Example: Netto 0,
                                // Belob 100, Moms 20 gives Nettopost 100, then UdgMomsPost 20.
                                if ((decimal)dt_0.Rows[x]["Netto"] != 0)
                                {
                                    DFun.BelobRV = (decimal)dt_0.Rows[x]["Netto"];
                                    DFun.BelobVAL = (decimal)dt_0.Rows[x]["Netto"];
                                    DFun.MomsbelobRV = (decimal)dt_0.Rows[x]["Moms"];
                                    DFun.MomsbelobVAL = (decimal)dt_0.Rows[x]["Moms"];
                                }
                                else
                                {
                                    //Hvad skal der ske hvis der er valgt udgående automatisk moms og nettobeløbet er "0"
                                    DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"];
                                    DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"];
                                    DFun.MomsbelobRV = 0;
                                    DFun.MomsbelobVAL = 0;
                                }
                                //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                                try
                                {
                                    // Casting DBNull to string throws, and so does reading a
                                    // column the table lacks. This inner try turns such a value
                                    // into an empty string instead of aborting the booking. Every
                                    // other column cast in the loop has no fallback, so a null
                                    // there sends the whole run to the rollback.
                                    DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                                }
                                catch
                                {
                                    DFun.EksterntBilagsNr = "";
                                }

                                //Netto post
                                Nettopost(DFun);
                                //Moms post
                                if ((decimal)dt_0.Rows[x]["Moms"] != 0)
                                {
                                    // The VAT posting reuses DFun as it was filled for the net
                                    // posting. It keeps the DKontoNr account, date, text, TransAkt
                                    // and external voucher number; only the four amounts are
                                    // replaced, with the VAT amount itself zeroed.
                                    DFun.BelobRV = (decimal)dt_0.Rows[x]["Moms"];
                                    DFun.BelobVAL = (decimal)dt_0.Rows[x]["Moms"];
                                    DFun.MomsbelobRV = 0;
                                    DFun.MomsbelobVAL = 0;
                                    UdgMomsPost(DFun);
                                }
                                break;
                            // Input VAT follows the same steps as the output case but ends in
                            // IndgMomsPost. Example: Netto 80, Moms 20 gives Nettopost 80 with
                            // momsbelob 20, then IndgMomsPost 20.
                            case "I":   //Indgående moms   
                                DFun.Company = GlobalVar.ActiveId;
                                DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                                DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                                DFun.KontoNr = (string)dt_0.Rows[x]["DKontoNr"];
                                DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                                DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                                DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                                DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                                DFun.TransAkt = Huid_FT;
                                DFun.PostType = transtype;
                                DFun.PosteringsListeNr = posteringslistenr;
                                // The same Netto-zero fallback as for output VAT: gross Belob with
                                // zero VAT on the net posting, and a separate VAT posting only
                                // when Moms is non-zero.
                                if ((decimal)dt_0.Rows[x]["Netto"] != 0)
                                {
                                    DFun.BelobRV = (decimal)dt_0.Rows[x]["Netto"];
                                    DFun.BelobVAL = (decimal)dt_0.Rows[x]["Netto"];
                                    DFun.MomsbelobRV = (decimal)dt_0.Rows[x]["Moms"];
                                    DFun.MomsbelobVAL = (decimal)dt_0.Rows[x]["Moms"];
                                }
                                else
                                {
                                    //Hvad skal der ske hvis der er valgt indgående automatisk moms og nettobeløbet er "0"
                                    DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"];
                                    DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"];
                                    DFun.MomsbelobRV = 0;
                                    DFun.MomsbelobVAL = 0;
                                }
                                //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                                try
                                {
                                    DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                                }
                                catch
                                {
                                    DFun.EksterntBilagsNr = "";
                                }

                                //Netto post
                                Nettopost(DFun);
                                //Moms post
                                if ((decimal)dt_0.Rows[x]["Moms"] != 0)
                                {
                                   // As in the output case, the account and every other field
                                   // still hold the net posting's values; only the amounts change
                                   // before IndgMomsPost.
                                   DFun.BelobRV = (decimal)dt_0.Rows[x]["Moms"];
                                   DFun.BelobVAL = (decimal)dt_0.Rows[x]["Moms"];
                                   DFun.MomsbelobRV = 0;
                                   DFun.MomsbelobVAL = 0;
                                   IndgMomsPost(DFun);
                                }
                                break;
                            default:
                                // No VAT handling: the gross Belob goes to DKontoNr with zero VAT
                                // and no separate VAT posting, whatever the row's Moms column
                                // holds.
                                DFun.Company = GlobalVar.ActiveId;
                                DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                                DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                                DFun.KontoNr = (string)dt_0.Rows[x]["DKontoNr"];
                                DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                                DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                                DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                                DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                                DFun.PostType = transtype;
                                DFun.PosteringsListeNr = posteringslistenr;
                                DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"];
                                DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"];
                                DFun.MomsbelobRV = 0;
                                DFun.MomsbelobVAL = 0;
                                DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                                DFun.TransAkt = Huid_FT;
                                //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                                try
                                {
                                    DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                                }
                                catch 
                                {
                                    DFun.EksterntBilagsNr = "";
                                }
                                Nettopost(DFun);
                                break;
                        }
                        //Kredit post
                        if ((string)dt_0.Rows[x]["MType"] == "Finans")
                        {
                            // Finance counter side, reached only when DType is also Finans. It
                            // posts Belob with the sign flipped to Mkonto under the same TransAkt,
                            // for example Belob 100 gives -100 on Mkonto. The Debitor, Kreditor
                            // and Medlem debit blocks each have their own copy of this step. Other
                            // MType values are handled by the separate counter-side blocks further
                            // down.
                            DFun.Company = GlobalVar.ActiveId;
                            DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                            DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                            DFun.KontoNr = (string)dt_0.Rows[x]["Mkonto"];
                            DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                            DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                            DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                            DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                            DFun.PostType = transtype;
                            DFun.PosteringsListeNr = posteringslistenr;
                            DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"] * -1;
                            DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"] * -1;
                            DFun.MomsbelobRV = 0;
                            DFun.MomsbelobVAL = 0;
                            DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                            DFun.TransAkt = Huid_FT;
                            //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                            try
                            {
                                DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                DFun.EksterntBilagsNr = "";
                            }
                            Nettopost(DFun);
                        }


                    }
                    //Debitor post
                    if ((string)dt_0.Rows[x]["DType"] == "Debitor")
                    {
                        // Debtor debit side posts twice. The first posting goes to the debtor's
                        // collective finance account, looked up from DKontoNr; the second goes to
                        // the debtor ledger. A new DBFaste is created for each row that reaches
                        // this block.
                        DBFaste fa = new DBFaste();
                        string deb_samle_konto = fa.GetDebSamleKonto((string)dt_0.Rows[x]["DKontoNr"]);
                        DFun.Company = GlobalVar.ActiveId;
                        DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                        DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                        DFun.KontoNr = deb_samle_konto;
                        DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                        DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                        DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        DFun.TransAkt = Huid_FT;
                        DFun.PostType = transtype;
                        DFun.PosteringsListeNr = posteringslistenr;
                        // Debtor rows post the gross Belob with zero VAT, whatever MomsKode holds.
                        DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"];
                        DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"];
                        DFun.MomsbelobRV = 0;
                        DFun.MomsbelobVAL = 0;
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                        try
                        {
                            DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            DFun.EksterntBilagsNr = "";
                        }
                        Nettopost(DFun);   //Bogfør på samlekonto

                        // The ledger entry uses the debtor number itself (DKontoNr), not the
                        // collective account, with the same positive Belob. The finance posting
                        // and the debtor ledger therefore carry equal amounts.
                        DebPostFun.company = GlobalVar.ActiveId;
                        DebPostFun.dato = (DateTime)dt_0.Rows[x]["Dato"];
                        DebPostFun.bilagsnr = (int)dt_0.Rows[x]["BilagsNr"];
                        DebPostFun.kontonr = (string)dt_0.Rows[x]["DKontoNr"];
                        DebPostFun.tekst = (string)dt_0.Rows[x]["Tekst"];
                        DebPostFun.valuta = (string)dt_0.Rows[x]["Valuta"];
                        DebPostFun.kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        DebPostFun.dim = (string)dt_0.Rows[x]["Dim"];
                        DebPostFun.belobrv = (decimal)dt_0.Rows[x]["Belob"];
                        DebPostFun.belobval = (decimal)dt_0.Rows[x]["Belob"];
                        DebPostFun.momsbelobrv = 0;
                        DebPostFun.momsbelobval = 0;
                        DebPostFun.bilagstype = transtype;
                        // On the debit side, the journal row id is stored as udligningsid; the
                        // counter-side debtor block stores 0 instead.
                        DebPostFun.udligningsid = (int)dt_0.Rows[x]["id"];
                        DebPostFun.closed = false;
                        DebPostFun.TransAkt = Huid_FT;
                        DebNettopost(DebPostFun);  //Bogfør på debitor
                        //Kredit post
                        if ((string)dt_0.Rows[x]["MType"] == "Finans")
                        {
                            // Finance counter posting for a debtor row: -Belob to Mkonto with the
                            // same TransAkt. Example: Belob 250 gives +250 on the collective
                            // account and the debtor ledger, and -250 on Mkonto.
                            DFun.Company = GlobalVar.ActiveId;
                            DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                            DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                            DFun.KontoNr = (string)dt_0.Rows[x]["Mkonto"];
                            DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                            DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                            DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                            DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                            DFun.TransAkt = Huid_FT;
                            DFun.PostType = transtype;
                            DFun.PosteringsListeNr = posteringslistenr;
                            DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"] * -1;
                            DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"] * -1;
                            DFun.MomsbelobRV = 0;
                            DFun.MomsbelobVAL = 0;
                            DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                            //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                            try
                            {
                                DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                DFun.EksterntBilagsNr = "";
                            }
                            Nettopost(DFun);
                        }
                    }
                    //Kreditor post
                    if ((string)dt_0.Rows[x]["DType"] == "Kreditor")
                    {
                        // Creditor debit side mirrors the debtor case. It posts to the collective
                        // account from GetKreSamleKonto(DKontoNr) on the finance side, then to the
                        // creditor ledger.
                        DBFaste fa = new DBFaste();
                        string Kre_samle_konto = fa.GetKreSamleKonto((string)dt_0.Rows[x]["DKontoNr"]);

                        DFun.Company = GlobalVar.ActiveId;
                        DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                        DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                        DFun.KontoNr = Kre_samle_konto;
                        DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                        DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                        DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        DFun.PostType = transtype;
                        DFun.PosteringsListeNr = posteringslistenr;
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"];
                        DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"];
                        // Unlike the debtor and member blocks, the creditor collective posting
                        // carries the row's Moms as momsbelob next to the gross Belob. No separate
                        // VAT posting is made for creditor rows.
                        DFun.MomsbelobRV = (decimal)dt_0.Rows[x]["Moms"];
                        DFun.MomsbelobVAL = (decimal)dt_0.Rows[x]["Moms"];
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        DFun.TransAkt = Huid_FT;
                        //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                        try
                        {
                            DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                        }
                        catch 
                        {
                            DFun.EksterntBilagsNr = "";
                        }
                        Nettopost(DFun);   //Bogfør på samlekonto

                        // The creditor ledger entry uses DKontoNr and the positive Belob, with the
                        // journal row id as udligningsid.
                        KrePostFun.company = GlobalVar.ActiveId;
                        KrePostFun.dato = (DateTime)dt_0.Rows[x]["Dato"];
                        KrePostFun.bilagsnr = (int)dt_0.Rows[x]["BilagsNr"];
                        KrePostFun.kontonr = (string)dt_0.Rows[x]["DKontoNr"];
                        KrePostFun.tekst = (string)dt_0.Rows[x]["Tekst"];
                        KrePostFun.valuta = (string)dt_0.Rows[x]["Valuta"];
                        KrePostFun.kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        KrePostFun.dim = (string)dt_0.Rows[x]["Dim"];
                        KrePostFun.belobrv = (decimal)dt_0.Rows[x]["Belob"];
                        KrePostFun.belobval = (decimal)dt_0.Rows[x]["Belob"];
                        KrePostFun.momsbelobrv = 0;
                        KrePostFun.momsbelobval = 0;
                        KrePostFun.bilagstype = transtype;
                        KrePostFun.udligningsid = (int)dt_0.Rows[x]["id"];
                        try
                        {
                            // The creditor ledger keeps the external voucher number in
                            // krebilagsnr, with the same empty-string fallback used for
                            // EksterntBilagsNr.
                            KrePostFun.krebilagsnr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                        }
                        catch 
                        {
                            KrePostFun.krebilagsnr = "";
                        }
                        KrePostFun.closed = false;
                        KrePostFun.TransAkt = Huid_FT;
                        KreditorNettopost(KrePostFun);  //Bogfør på kreditor
                        //Kredit post
                        if ((string)dt_0.Rows[x]["MType"] == "Finans")
                        {
                            // Finance counter posting for a creditor row: -Belob to Mkonto under
                            // the same TransAkt.
                            DFun.Company = GlobalVar.ActiveId;
                            DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                            DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                            DFun.KontoNr = (string)dt_0.Rows[x]["Mkonto"];
                            DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                            DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                            DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                            DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                            DFun.TransAkt = Huid_FT;
                            DFun.PostType = transtype;
                            DFun.PosteringsListeNr = posteringslistenr;
                            DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"] * -1;
                            DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"] * -1;
                            DFun.MomsbelobRV = 0;
                            DFun.MomsbelobVAL = 0;
                            DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                            //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                            try
                            {
                                DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                DFun.EksterntBilagsNr = "";
                            }
                            Nettopost(DFun);
                        }
                    }
                    //Medlems post
                    if ((string)dt_0.Rows[x]["DType"] == "Medlem")
                    {
                        // Member rows use the one collective account from GetMedlemSamleKonto. It
                        // takes no account number, so every member row posts to the same finance
                        // account.
                        DBFaste fa = new DBFaste();
                        string med_samle_konto = fa.GetMedlemSamleKonto();
                        DFun.Company = GlobalVar.ActiveId;
                        DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                        DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                        DFun.KontoNr = med_samle_konto;
                        DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                        DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                        DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        DFun.PostType = transtype;
                        DFun.PosteringsListeNr = posteringslistenr;
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        DFun.TransAkt = Huid_FT;
                        DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"];
                        DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"];
                        DFun.MomsbelobRV = 0;
                        DFun.MomsbelobVAL = 0;
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                        try
                        {
                            DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                        }
                        catch 
                        {
                            DFun.EksterntBilagsNr = "";
                        }
                        Nettopost(DFun);   //Bogfør på samlekonto

                        // The member ledger entry uses DKontoNr and the positive Belob; no
                        // TransAkt is written to MedPostFun in this block.
                        MedPostFun.company = GlobalVar.ActiveId;
                        MedPostFun.dato = (DateTime)dt_0.Rows[x]["Dato"];
                        MedPostFun.bilagsnr = (int)dt_0.Rows[x]["BilagsNr"];
                        MedPostFun.kontonr = (string)dt_0.Rows[x]["DKontoNr"];
                        MedPostFun.tekst = (string)dt_0.Rows[x]["Tekst"];
                        MedPostFun.valuta = (string)dt_0.Rows[x]["Valuta"];
                        MedPostFun.kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        MedPostFun.dim = (string)dt_0.Rows[x]["Dim"];
                        MedPostFun.belobrv = (decimal)dt_0.Rows[x]["Belob"];
                        MedPostFun.belobval = (decimal)dt_0.Rows[x]["Belob"];
                        MedPostFun.momsbelobrv = 0;
                        MedPostFun.momsbelobval = 0;
                        MedPostFun.bilagstype = transtype;
                        // Member ledger entries are never linked to a journal line for settlement.
                        MedPostFun.udligningsid = 0;
                        MedPostFun.closed = false;
                        MedlemNettopost(MedPostFun);  //Bogfør på medlemsrecord

                        //Kredit post
                        if ((string)dt_0.Rows[x]["MType"] == "Finans")
                        {
                            // Finance counter posting for a member row: -Belob to Mkonto under the
                            // same TransAkt.
                            DFun.Company = GlobalVar.ActiveId;
                            DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                            DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                            DFun.KontoNr = (string)dt_0.Rows[x]["Mkonto"];
                            DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                            DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                            DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                            DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                            DFun.TransAkt = Huid_FT;
                            DFun.PostType = transtype;
                            DFun.PosteringsListeNr = posteringslistenr;
                            DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"] * -1;
                            DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"] * -1;
                            DFun.MomsbelobRV = 0;
                            DFun.MomsbelobVAL = 0;
                            DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                            //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                            try
                            {
                                DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                DFun.EksterntBilagsNr = "";
                            }
                            Nettopost(DFun);
                        }
                    }
                    //Debitor post som modkonto
                    if ((string)dt_0.Rows[x]["MType"] == "Debitor")
                    {
                        // The counter-side blocks test only MType, so they run whatever the DType
                        // was, after that debit side has already been posted. Example: Belob 100
                        // with DType Finans and MType Debitor gives +100 on DKontoNr, -100 on the
                        // collective account for MKonto, and -100 on that debtor's ledger.
                        DBFaste fa = new DBFaste();
                        string deb_samle_konto = fa.GetDebSamleKonto((string)dt_0.Rows[x]["MKonto"]);
                        DFun.Company = GlobalVar.ActiveId;
                        DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                        DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                        DFun.KontoNr = deb_samle_konto;
                        DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                        DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                        DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        DFun.TransAkt = Huid_FT;
                        DFun.PostType = transtype;
                        DFun.PosteringsListeNr = posteringslistenr;
                        DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        DFun.MomsbelobRV = 0;
                        DFun.MomsbelobVAL = 0;
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                        try
                        {
                            DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            DFun.EksterntBilagsNr = "";
                        }
                        Nettopost(DFun);   //Bogfør på samlekonto

                        // The ledger entry for the counter debtor uses Mkonto and the negated
                        // Belob. Its udligningsid is 0, so it is not tied to the journal row id.
                        DebPostFun.company = GlobalVar.ActiveId;
                        DebPostFun.dato = (DateTime)dt_0.Rows[x]["Dato"];
                        DebPostFun.bilagsnr = (int)dt_0.Rows[x]["BilagsNr"];
                        DebPostFun.kontonr = (string)dt_0.Rows[x]["Mkonto"];
                        DebPostFun.tekst = (string)dt_0.Rows[x]["Tekst"];
                        DebPostFun.valuta = (string)dt_0.Rows[x]["Valuta"];
                        DebPostFun.kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        DebPostFun.dim = (string)dt_0.Rows[x]["Dim"];
                        DebPostFun.belobrv = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        DebPostFun.belobval = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        DebPostFun.momsbelobrv = 0;
                        DebPostFun.momsbelobval = 0;
                        DebPostFun.bilagstype = transtype;
                        DebPostFun.udligningsid = 0;
                        DebPostFun.closed = false;
                        DebPostFun.TransAkt = Huid_FT;
                        DebNettopost(DebPostFun);  //Bogfør på debitor
                    }
                    //Kreditor post som modkonto
                    if ((string)dt_0.Rows[x]["MType"] == "Kreditor")
                    {
                        // Creditor as counter account: collective account from
                        // GetKreSamleKonto(MKonto), -Belob on the finance side with zero VAT, then
                        // the creditor ledger below.
                        DBFaste fa = new DBFaste();
                        string Kre_samle_konto = fa.GetKreSamleKonto((string)dt_0.Rows[x]["MKonto"]);

                        DFun.Company = GlobalVar.ActiveId;
                        DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                        DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                        DFun.KontoNr = Kre_samle_konto;
                        DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                        DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                        DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        DFun.PostType = transtype;
                        DFun.PosteringsListeNr = posteringslistenr;
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        DFun.TransAkt = Huid_FT;
                        DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        DFun.MomsbelobRV = 0;
                        DFun.MomsbelobVAL = 0;
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                        try
                        {
                            DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                        }
                        catch 
                        {
                            DFun.EksterntBilagsNr = "";
                        }
                        Nettopost(DFun);   //Bogfør på samlekonto

                        KrePostFun.company = GlobalVar.ActiveId;
                        KrePostFun.dato = (DateTime)dt_0.Rows[x]["Dato"];
                        KrePostFun.bilagsnr = (int)dt_0.Rows[x]["BilagsNr"];
                        KrePostFun.kontonr = (string)dt_0.Rows[x]["Mkonto"];
                        KrePostFun.tekst = (string)dt_0.Rows[x]["Tekst"];
                        KrePostFun.valuta = (string)dt_0.Rows[x]["Valuta"];
                        KrePostFun.kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        KrePostFun.dim = (string)dt_0.Rows[x]["Dim"];
                        // Negated like the finance side, so Belob 100 gives -100 on the creditor
                        // ledger for Mkonto.
                        KrePostFun.belobrv = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        KrePostFun.belobval = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        KrePostFun.momsbelobrv = 0;
                        KrePostFun.momsbelobval = 0;
                        KrePostFun.bilagstype = transtype;
                        KrePostFun.udligningsid = 0;
                        try 
                        {
                            // The same krebilagsnr fallback as on the debit side: a null or absent
                            // Eksternt_BilagsNr becomes an empty string.
                            KrePostFun.krebilagsnr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                        }
                        catch 
                        {
                            KrePostFun.krebilagsnr = "";
                        }
                        KrePostFun.closed = false;
                        KrePostFun.TransAkt = Huid_FT;
                        KreditorNettopost(KrePostFun);  //Bogfør på kreditor
                    }
                    //Medlems post som modkonto
                    if ((string)dt_0.Rows[x]["MType"] == "Medlem")
                    {
                        // Member as counter account: the shared member collective account receives
                        // -Belob, then the member ledger for Mkonto receives the same negated
                        // amount.
                        DBFaste fa = new DBFaste();
                        string med_samle_konto = fa.GetMedlemSamleKonto();
                        DFun.Company = GlobalVar.ActiveId;
                        DFun.Dato = (DateTime)dt_0.Rows[x]["Dato"];
                        DFun.BilagsNr = (int)dt_0.Rows[x]["BilagsNr"];
                        DFun.KontoNr = med_samle_konto;
                        DFun.Tekst = (string)dt_0.Rows[x]["Tekst"];
                        DFun.Valuta = (string)dt_0.Rows[x]["Valuta"];
                        DFun.Kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        DFun.TransAkt = Huid_FT;
                        DFun.PostType = transtype;
                        DFun.PosteringsListeNr = posteringslistenr;
                        DFun.BelobRV = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        DFun.BelobVAL = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        DFun.MomsbelobRV = 0;
                        DFun.MomsbelobVAL = 0;
                        DFun.Dim = (string)dt_0.Rows[x]["Dim"];
                        //Hvis EksterntBilagsNr har indhold - benyttes dette ved bogføring på banken 
                        try
                        {
                            DFun.EksterntBilagsNr = (string)dt_0.Rows[x]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            DFun.EksterntBilagsNr = "";
                        }
                        Nettopost(DFun);   //Bogfør på samlekonto

                        // The counter-side member ledger entry uses Mkonto and -Belob, with
                        // udligningsid 0 like the debit-side member entry.
                        MedPostFun.company = GlobalVar.ActiveId;
                        MedPostFun.dato = (DateTime)dt_0.Rows[x]["Dato"];
                        MedPostFun.bilagsnr = (int)dt_0.Rows[x]["BilagsNr"];
                        MedPostFun.kontonr = (string)dt_0.Rows[x]["Mkonto"];
                        MedPostFun.tekst = (string)dt_0.Rows[x]["Tekst"];
                        MedPostFun.valuta = (string)dt_0.Rows[x]["Valuta"];
                        MedPostFun.kurs = (decimal)dt_0.Rows[x]["Kurs"];
                        MedPostFun.dim = (string)dt_0.Rows[x]["Dim"];
                        MedPostFun.belobrv = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        MedPostFun.belobval = (decimal)dt_0.Rows[x]["Belob"] * -1;
                        MedPostFun.momsbelobrv = 0;
                        MedPostFun.momsbelobval = 0;
                        MedPostFun.bilagstype = transtype;
                        MedPostFun.udligningsid = 0;
                        MedPostFun.closed = false;
                        MedlemNettopost(MedPostFun);  //Bogfør på medlemsrecord
                    }
                }
                // Reached only if no row threw. A failure on any row, even the last, skips this
                // call, and RollBackTracking runs instead.
                CommitTransAction();
                _runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // Set only after the commit and the wait form clean-up have both completed.
                Ok = true;
            }
            catch
            {
                // The catch takes every exception and does not rethrow, so the caller learns of a
                // failure only through the false return; the exception itself is neither shown nor
                // kept.
                RollBackTracking();
                _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            // True means every row was posted and CommitTransAction ran; false means an exception
            // occurred somewhere in the try block.
            return Ok;
        }
        #endregion
    }
}
