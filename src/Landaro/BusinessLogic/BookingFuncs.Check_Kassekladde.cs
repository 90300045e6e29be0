/*
 * Expands the lines of one journal, read by id through DBKassekladde, into rows for three
 * caller-supplied tables of finance, debtor and creditor entries. Check_Kassekladde first gives
 * each table the column layout of its database table and empties it. It then walks the journal
 * lines, fills the reused FinanceTransActions, DebitorPost and KreditorPost objects field by
 * field, and hands them to add_finansposter_row, add_debitorposter_row and add_kreditorposter_row,
 * which copy those fields into a new row and accept it. Each line posts its D side by DType and
 * its M side by MType, with the negated Belob on the M side, and VAT lines split the VAT amount
 * off onto the account set up for the standard VAT code and currency held in GlobalVar. TransAkt
 * numbers the lines within a run of equal BilagsNr, and all rows produced from one line share that
 * number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {

        /// <summary>
        /// The three tables come in by reference and leave holding the generated rows. transtype
        /// becomes PostType on finance rows and BilagsType on debtor and creditor rows,
        /// posteringslistenr is written only to finance rows, and kassekladde_id selects the
        /// journal lines. If a cast or lookup throws partway through, the rows already added stay
        /// in the tables and the exception reaches the caller.
        /// </summary>
        public void Check_Kassekladde(string transtype, int posteringslistenr, int kassekladde_id, ref DataTable _finansposter, ref DataTable _debitorposter, ref DataTable _kreditorposter)
        {
            // Finanspost
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "BookingFuncs.cs Check_Kassekladde 1");
            // The adapter and its SelectCommand are shared by all three queries, so earlier
            // parameters are removed before @Company is added again; without this the command
            // would carry a duplicate @Company.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Finansposter WHERE (Company = @Company) AND (Tekst = \'_LANDARO_\')";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(_finansposter);
            _finansposter.Clear();

            //Debitorpost
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "BookingFuncs.cs Check_Kassekladde 2");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Debpost WHERE (Company = @Company) AND (Tekst = \'_LANDARO_\')";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(_debitorposter);
            _debitorposter.Clear();

            // Kreditorpost
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "BookingFuncs.cs Check_Kassekladde 3");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Krepost WHERE (Company = @Company) AND (Tekst = \'_LANDARO_\')";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(_kreditorposter);
            _kreditorposter.Clear();

            // TransAkt is the position of the current line within its voucher number, and BilagsNr
            // remembers the voucher number of the previous line; -1 marks that no line has been
            // read yet.
            long TransAkt = 0;
            int BilagsNr = -1;

            // These objects are reused for every line and every row. Each row copies their current
            // field values, and any field a branch does not set keeps its earlier value:
            // FinansPost.Closed and the forfaldsdato of the debtor and creditor objects are never
            // assigned in this method.
            FinanceTransActions FinansPost = new FinanceTransActions();
            DebitorPost DebPost = new DebitorPost();
            KreditorPost KrePost = new KreditorPost();
            Medpost Med = new Medpost();
            // Hent poster fra Alitas Kassekladde
            DBKassekladde DBFunc = new DBKassekladde();
            DataTable dt = new DataTable();
            // Row order matters here, because TransAkt restarts whenever BilagsNr differs from the
            // line before it.
            dt = DBFunc.GetKladdeBogf_on_id(kassekladde_id);
            //-Aktuelle  Kassekladde
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Nå der skiftes transaktion, skifte TransAktivet
                    if (BilagsNr == -1)
                    {
                        // The (int) cast needs a non-null BilagsNr; a DBNull value throws
                        // InvalidCastException and stops the whole run.
                        BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                        TransAkt = 0;
                    }
                    else
                    {
                        // Only a change from the previous line resets the count. For BilagsNr 5,
                        // 5, 7, 5 the lines get TransAkt 0, 1, 0, 0, so a voucher number that
                        // appears again later starts again at zero.
                        if (BilagsNr != (int)dt.Rows[i]["BilagsNr"]) { BilagsNr = (int)dt.Rows[i]["BilagsNr"]; TransAkt = 0; }
                    }

                    // Hvis der er en finanstransaktion på den aktuelle linie
                    if ((string)dt.Rows[i]["DType"] == "Finans")
                    {
                        string mk = dt.Rows[i]["MomsKode"].ToString().Trim();
                        if (mk.Length > 0)
                            mk = mk.Substring(0, 1);

                        switch (mk)
                        {
                            // Posts the net amount on DKontoNr, with the line's VAT recorded
                            // beside it, when Netto is non-zero. Example: Belob 125, Netto 100,
                            // Moms 25 gives 100 with VAT 25 here, a second row of 25 on the
                            // outgoing VAT account, and -125 on Mkonto when MType is Finans, which
                            // sums to zero.
                            case "U": // Afgående Moms konto
                                FinansPost.Company = GlobalVar.ActiveId;
                                FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                                FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                                FinansPost.KontoNr = (string)dt.Rows[i]["DKontoNr"];
                                FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                                FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                                FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                                FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                                FinansPost.TransAkt = TransAkt;
                                FinansPost.PostType = transtype;
                                FinansPost.PosteringsListeNr = posteringslistenr;

                                if ((decimal)dt.Rows[i]["Netto"] != 0)
                                {
                                    FinansPost.BelobRV = (decimal)dt.Rows[i]["Netto"];
                                    FinansPost.BelobVAL = (decimal)dt.Rows[i]["Netto"];
                                    FinansPost.MomsbelobRV = (decimal)dt.Rows[i]["Moms"];
                                    FinansPost.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
                                }
                                else
                                {
                                    // A zero Netto falls back to the gross Belob with no VAT. The
                                    // Moms check below does not depend on Netto, so a line with
                                    // Netto 0 and a non-zero Moms posts both Belob and a separate
                                    // Moms row.
                                    FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"];
                                    FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                                    FinansPost.MomsbelobRV = 0;
                                    FinansPost.MomsbelobVAL = 0;
                                }
                                // The cast throws when the value is DBNull or the column is
                                // missing, and the catch stores an empty string instead; every
                                // entry below repeats this fallback.
                                try
                                {
                                    FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                                }
                                catch
                                {
                                    FinansPost.EksterntBilagsNr = "";
                                }
                                // An empty type means add_finansposter_row keeps KontoNr exactly
                                // as it was set here.
                                add_finansposter_row(FinansPost, _finansposter, "");
                                // MOMSEN sættes ind i moms skemaet.
                                if ((decimal)dt.Rows[i]["Moms"] != 0)
                                {
                                    // The VAT row reuses the same FinansPost, so date, voucher,
                                    // text, currency, rate, dimension and TransAkt carry over from
                                    // the net row. Only the amounts, and possibly the account,
                                    // change.
                                    FinansPost.BelobRV = (decimal)dt.Rows[i]["Moms"];
                                    FinansPost.BelobVAL = (decimal)dt.Rows[i]["Moms"];
                                    FinansPost.MomsbelobRV = 0;
                                    FinansPost.MomsbelobVAL = 0;
                                    // The account is read from the first row of the VAT setup for
                                    // the standard code and currency, so an empty result throws on
                                    // Rows[0].
                                    DataTable MomsKontiTable = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, GlobalVar.ActiveStdValuta);
                                    string momkode = string.Empty;
                                    momkode = MomsKontiTable.Rows[0]["UdgåendeFinansNr"].ToString();
                                    // If the configured account is empty or a single space,
                                    // KontoNr stays at DKontoNr, and the VAT amount lands on the
                                    // same account as the net amount.
                                    if ((momkode != string.Empty) && (momkode != " "))
                                    {
                                        string skjgrp = momkode;
                                        FinansPost.KontoNr = skjgrp;
                                    }
                                    add_finansposter_row(FinansPost, _finansposter, "");
                                }

                                break;
                            // Same steps as the U case, except that the separate VAT row goes to
                            // the account in IndgåendeFinansNr.
                            case "I": // Indgående Moms konto
                                FinansPost.Company = GlobalVar.ActiveId;
                                FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                                FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                                FinansPost.KontoNr = (string)dt.Rows[i]["DKontoNr"];
                                FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                                FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                                FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                                FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                                FinansPost.TransAkt = TransAkt;
                                FinansPost.PostType = transtype;
                                FinansPost.PosteringsListeNr = posteringslistenr;

                                if ((decimal)dt.Rows[i]["Netto"] != 0)
                                {
                                    FinansPost.BelobRV = (decimal)dt.Rows[i]["Netto"];
                                    FinansPost.BelobVAL = (decimal)dt.Rows[i]["Netto"];
                                    FinansPost.MomsbelobRV = (decimal)dt.Rows[i]["Moms"];
                                    FinansPost.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
                                }
                                else
                                {
                                    FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"];
                                    FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                                    FinansPost.MomsbelobRV = 0;
                                    FinansPost.MomsbelobVAL = 0;
                                }
                                try
                                {
                                    FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                                }
                                catch
                                {
                                    FinansPost.EksterntBilagsNr = "";
                                }
                                add_finansposter_row(FinansPost, _finansposter, "");
                                // MOMSEN sættes ind i moms skemaet.
                                if ((decimal)dt.Rows[i]["Moms"] != 0)
                                {
                                    FinansPost.BelobRV = (decimal)dt.Rows[i]["Moms"];
                                    FinansPost.BelobVAL = (decimal)dt.Rows[i]["Moms"];
                                    FinansPost.MomsbelobRV = 0;
                                    FinansPost.MomsbelobVAL = 0;
                                    DataTable MomsKontiTable = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, GlobalVar.ActiveStdValuta);
                                    string momkode = string.Empty;
                                    momkode = MomsKontiTable.Rows[0]["IndgåendeFinansNr"].ToString();
                                    if ((momkode != string.Empty) && (momkode != " "))
                                    {
                                        string skjgrp = momkode;
                                        FinansPost.KontoNr = skjgrp;
                                    }
                                    add_finansposter_row(FinansPost, _finansposter, "");
                                }

                                break;
                            // Any other code, including an empty one, posts the gross Belob on
                            // DKontoNr with no VAT and no separate VAT row.
                            default:
                                FinansPost.Company = GlobalVar.ActiveId;
                                FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                                FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                                FinansPost.KontoNr = (string)dt.Rows[i]["DKontoNr"];
                                FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                                FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                                FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                                FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                                FinansPost.PostType = transtype;
                                FinansPost.PosteringsListeNr = posteringslistenr;
                                FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"];
                                FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                                FinansPost.MomsbelobRV = 0;
                                FinansPost.MomsbelobVAL = 0;
                                FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                                FinansPost.TransAkt = TransAkt;
                                try
                                {
                                    FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                                }
                                catch
                                {
                                    FinansPost.EksterntBilagsNr = "";
                                }
                                add_finansposter_row(FinansPost, _finansposter, "");
                                break;
                        }
                        // hvis doktype = Finans
                        // D eller K eller Kredit finansposter
                        if ((string)dt.Rows[i]["MType"] == "Finans")
                        {
                            // M side of a finance line: Mkonto receives the negated Belob, so a
                            // line without a VAT split nets to zero across its two rows. This
                            // Finans counter entry is handled only inside the DType branches, so
                            // it is posted only when DType is Finans, Debitor or Kreditor.
                            FinansPost.Company = GlobalVar.ActiveId;
                            FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FinansPost.KontoNr = (string)dt.Rows[i]["Mkonto"];
                            FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                            FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                            FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                            FinansPost.PostType = transtype;
                            FinansPost.PosteringsListeNr = posteringslistenr;
                            FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"] * -1;
                            FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
                            FinansPost.MomsbelobRV = 0;
                            FinansPost.MomsbelobVAL = 0;
                            FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                            FinansPost.TransAkt = TransAkt;
                            try
                            {
                                FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                FinansPost.EksterntBilagsNr = "";
                            }
                            add_finansposter_row(FinansPost, _finansposter, "");
                        }
                    }
                    //-Slut ENS
                    // Hvis der er en debitortransaktion på den aktuelle linie
                    if ((string)dt.Rows[i]["DType"] == "Debitor")
                    {
                        // The finance row does not use the debtor's own number. GetDebSamleKonto
                        // maps DKontoNr to the collective account used for the finance row, and
                        // the debtor row below keeps DKontoNr itself.
                        DBFaste DBFunc1 = new DBFaste();
                        string schgrp = DBFunc1.GetDebSamleKonto((string)dt.Rows[i]["DKontoNr"]);
                        FinansPost.Company = GlobalVar.ActiveId;
                        FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                        FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                        FinansPost.KontoNr = schgrp;
                        FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                        FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                        FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                        FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                        FinansPost.TransAkt = TransAkt;
                        FinansPost.PostType = transtype;
                        FinansPost.PosteringsListeNr = posteringslistenr;
                        FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"];
                        FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                        FinansPost.MomsbelobRV = 0;
                        FinansPost.MomsbelobVAL = 0;
                        FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                        try
                        {
                            FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            FinansPost.EksterntBilagsNr = "";
                        }
                        add_finansposter_row(FinansPost, _finansposter, "");

                        // Debitpost...
                        DebPost.company = GlobalVar.ActiveId;
                        // The debtor row takes the same positive Belob as the collective-account
                        // finance row and records no VAT.
                        DebPost.dato = (DateTime)dt.Rows[i]["Dato"];
                        DebPost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                        DebPost.kontonr = (string)dt.Rows[i]["DKontoNr"];
                        DebPost.tekst = (string)dt.Rows[i]["Tekst"];
                        DebPost.valuta = (string)dt.Rows[i]["Valuta"];
                        DebPost.kurs = (decimal)dt.Rows[i]["Kurs"];
                        DebPost.dim = (string)dt.Rows[i]["Dim"];
                        DebPost.belobrv = (decimal)dt.Rows[i]["Belob"];
                        DebPost.belobval = (decimal)dt.Rows[i]["Belob"];
                        DebPost.momsbelobrv = 0;
                        DebPost.momsbelobval = 0;
                        DebPost.bilagstype = transtype;
                        // D-side debtor rows carry the journal line's id in UdligningsID, while
                        // the M-side debtor rows further down use 0.
                        DebPost.udligningsid = (int)dt.Rows[i]["id"];
                        DebPost.closed = false;
                        DebPost.TransAkt = TransAkt;

                        add_debitorposter_row(DebPost, _debitorposter);

                        // hvis doktype = Finans
                        // D eller K eller Kredit finansposter
                        if ((string)dt.Rows[i]["MType"] == "Finans")
                        {
                            // As on finance lines, an M side of Finans posts -Belob on Mkonto
                            // against the positive collective-account row. For Belob 200 that
                            // gives +200 on the collective account, +200 on the debtor, and -200
                            // on Mkonto.
                            FinansPost.Company = GlobalVar.ActiveId;
                            FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FinansPost.KontoNr = (string)dt.Rows[i]["Mkonto"];
                            FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                            FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                            FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                            FinansPost.TransAkt = TransAkt;
                            FinansPost.PostType = transtype;
                            FinansPost.PosteringsListeNr = posteringslistenr;
                            FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"] * -1;
                            FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
                            FinansPost.MomsbelobRV = 0;
                            FinansPost.MomsbelobVAL = 0;
                            FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                            try
                            {
                                FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                FinansPost.EksterntBilagsNr = "";
                            }
                            add_finansposter_row(FinansPost, _finansposter, "");

                        }

                    }
                    // Hvis der er en kreditortransaktion på den aktuelle linie
                    if ((string)dt.Rows[i]["DType"] == "Kreditor")
                    {
                        // Unlike the debtor branch, the finance row on the creditor collective
                        // account carries the line's Moms in its VAT amounts, while the creditor
                        // row below records zero VAT.
                        DBFaste DBFunc1 = new DBFaste();
                        string schgrp = DBFunc1.GetKreSamleKonto((string)dt.Rows[i]["DKontoNr"]);
                        FinansPost.Company = GlobalVar.ActiveId;
                        FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                        FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                        FinansPost.KontoNr = schgrp;
                        FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                        FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                        FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                        FinansPost.PostType = transtype;
                        FinansPost.PosteringsListeNr = posteringslistenr;
                        FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                        FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"];
                        FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"];
                        FinansPost.MomsbelobRV = (decimal)dt.Rows[i]["Moms"];
                        FinansPost.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
                        FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                        FinansPost.TransAkt = TransAkt;
                        try
                        {
                            FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            FinansPost.EksterntBilagsNr = "";
                        }
                        add_finansposter_row(FinansPost, _finansposter, "");

                        // Kreditorpost...
                        KrePost.company = GlobalVar.ActiveId;
                        KrePost.dato = (DateTime)dt.Rows[i]["Dato"];
                        KrePost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                        KrePost.kontonr = (string)dt.Rows[i]["DKontoNr"];
                        KrePost.tekst = (string)dt.Rows[i]["Tekst"];
                        KrePost.valuta = (string)dt.Rows[i]["Valuta"];
                        KrePost.kurs = (decimal)dt.Rows[i]["Kurs"];
                        KrePost.dim = (string)dt.Rows[i]["Dim"];
                        KrePost.belobrv = (decimal)dt.Rows[i]["Belob"];
                        KrePost.belobval = (decimal)dt.Rows[i]["Belob"];
                        KrePost.momsbelobrv = 0;
                        KrePost.momsbelobval = 0;
                        KrePost.bilagstype = transtype;
                        // D-side creditor rows also carry the line's id in UdligningsID.
                        KrePost.udligningsid = (int)dt.Rows[i]["id"];
                        try
                        {
                            // For creditor rows the external voucher number goes into krebilagsnr,
                            // with the same empty-string fallback when the value is DBNull or
                            // missing.
                            KrePost.krebilagsnr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            KrePost.krebilagsnr = "";
                        }
                        KrePost.closed = false;
                        KrePost.TransAkt = TransAkt;

                        add_kreditorposter_row(KrePost, _kreditorposter);

                        // hvis doktype = Finans
                        // D eller K eller Kredit finansposter
                        if ((string)dt.Rows[i]["MType"] == "Finans")
                        {
                            // Finans counter entry for a creditor line: -Belob on Mkonto, no VAT,
                            // same TransAkt as the other rows of the line.
                            FinansPost.Company = GlobalVar.ActiveId;
                            FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                            FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                            FinansPost.KontoNr = (string)dt.Rows[i]["Mkonto"];
                            FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                            FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                            FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                            FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                            FinansPost.TransAkt = TransAkt;
                            FinansPost.PostType = transtype;
                            FinansPost.PosteringsListeNr = posteringslistenr;
                            FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"] * -1;
                            FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
                            FinansPost.MomsbelobRV = 0;
                            FinansPost.MomsbelobVAL = 0;
                            FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                            try
                            {
                                FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                            }
                            catch
                            {
                                FinansPost.EksterntBilagsNr = "";
                            }
                            add_finansposter_row(FinansPost, _finansposter, "");
                        }
                    }
                    //-Slut DEBITOR
                    // D eller K eller Kredit
                    // Hvis der er en Debittransaktion på den aktuelle linie
                    if ((string)dt.Rows[i]["MType"] == "Debitor")
                    {
                        // This check runs after the DType branches and apart from them, so a line
                        // with DType Debitor and MType Debitor produces two finance rows and two
                        // debtor rows. On the M side the amount is negated on both the
                        // collective-account row and the debtor row. For example, DType Finans,
                        // MType Debitor and Belob 50 give +50 on DKontoNr and -50 on the
                        // collective account and the debtor.
                        DBFaste DBFunc2 = new DBFaste();
                        string schgrp = DBFunc2.GetDebSamleKonto((string)dt.Rows[i]["MKonto"]);
                        FinansPost.Company = GlobalVar.ActiveId;
                        FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                        FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                        FinansPost.KontoNr = schgrp;
                        FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                        FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                        FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                        FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                        FinansPost.TransAkt = TransAkt;
                        FinansPost.PostType = transtype;
                        FinansPost.PosteringsListeNr = posteringslistenr;
                        FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"] * -1;
                        FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
                        FinansPost.MomsbelobRV = 0;
                        FinansPost.MomsbelobVAL = 0;
                        FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                        try
                        {
                            FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            FinansPost.EksterntBilagsNr = "";
                        }
                        add_finansposter_row(FinansPost, _finansposter, "");

                        // Debitpost...
                        DebPost.company = GlobalVar.ActiveId;
                        DebPost.dato = (DateTime)dt.Rows[i]["Dato"];
                        DebPost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                        // The M-side debtor row is keyed on the Mkonto value, the same account
                        // that GetDebSamleKonto looked up above.
                        DebPost.kontonr = (string)dt.Rows[i]["Mkonto"];
                        DebPost.tekst = (string)dt.Rows[i]["Tekst"];
                        DebPost.valuta = (string)dt.Rows[i]["Valuta"];
                        DebPost.kurs = (decimal)dt.Rows[i]["Kurs"];
                        DebPost.dim = (string)dt.Rows[i]["Dim"];
                        DebPost.belobrv = (decimal)dt.Rows[i]["Belob"] * -1;
                        DebPost.belobval = (decimal)dt.Rows[i]["Belob"] * -1;
                        DebPost.momsbelobrv = 0;
                        DebPost.momsbelobval = 0;
                        DebPost.bilagstype = transtype;
                        // Zero rather than the line id: only D-side debtor and creditor rows get
                        // the journal line's id.
                        DebPost.udligningsid = 0;
                        DebPost.closed = false;
                        DebPost.TransAkt = TransAkt;

                        add_debitorposter_row(DebPost, _debitorposter);
                    }
                    // Hvis der er en kreditortransaktion på den aktuelle linie
                    if ((string)dt.Rows[i]["MType"] == "Kreditor")
                    {
                        // Creditor counterpart of the M-side debtor branch, with the same
                        // negation, no VAT on either row, and UdligningsID 0.
                        DBFaste DBFunc3 = new DBFaste();
                        string schgrp = DBFunc3.GetKreSamleKonto((string)dt.Rows[i]["MKonto"]);
                        FinansPost.Company = GlobalVar.ActiveId;
                        FinansPost.Dato = (DateTime)dt.Rows[i]["Dato"];
                        FinansPost.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
                        FinansPost.KontoNr = schgrp;
                        FinansPost.Tekst = (string)dt.Rows[i]["Tekst"];
                        FinansPost.Valuta = (string)dt.Rows[i]["Valuta"];
                        FinansPost.Kurs = (decimal)dt.Rows[i]["Kurs"];
                        FinansPost.PostType = transtype;
                        FinansPost.PosteringsListeNr = posteringslistenr;
                        FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                        FinansPost.TransAkt = TransAkt;
                        FinansPost.BelobRV = (decimal)dt.Rows[i]["Belob"] * -1;
                        FinansPost.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
                        FinansPost.MomsbelobRV = 0;
                        FinansPost.MomsbelobVAL = 0;
                        FinansPost.Dim = (string)dt.Rows[i]["Dim"];
                        try
                        {
                            FinansPost.EksterntBilagsNr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            FinansPost.EksterntBilagsNr = "";
                        }
                        add_finansposter_row(FinansPost, _finansposter, "");

                        // Kreditorpost...
                        KrePost.company = GlobalVar.ActiveId;
                        KrePost.dato = (DateTime)dt.Rows[i]["Dato"];
                        KrePost.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
                        KrePost.kontonr = (string)dt.Rows[i]["Mkonto"];
                        KrePost.tekst = (string)dt.Rows[i]["Tekst"];
                        KrePost.valuta = (string)dt.Rows[i]["Valuta"];
                        KrePost.kurs = (decimal)dt.Rows[i]["Kurs"];
                        KrePost.dim = (string)dt.Rows[i]["Dim"];
                        KrePost.belobrv = (decimal)dt.Rows[i]["Belob"] * -1;
                        KrePost.belobval = (decimal)dt.Rows[i]["Belob"] * -1;
                        KrePost.momsbelobrv = 0;
                        KrePost.momsbelobval = 0;
                        KrePost.bilagstype = transtype;
                        KrePost.udligningsid = 0;
                        try
                        {
                            KrePost.krebilagsnr = (string)dt.Rows[i]["Eksternt_BilagsNr"];
                        }
                        catch
                        {
                            KrePost.krebilagsnr = "";
                        }
                        KrePost.closed = false;
                        KrePost.TransAkt = TransAkt;

                        add_kreditorposter_row(KrePost, _kreditorposter);
                    }

                    // Advances for every line, including lines whose DType and MType matched no
                    // branch and added no rows. The next line then takes the following number
                    // unless its BilagsNr differs.
                    TransAkt++;
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Copies the fields of FinansPost into a new row of Finansposter. A type of "outgoing VAT"
        /// or "incoming VAT" first replaces KontoNr with the configured VAT account, under the same
        /// empty-or-single-space rule used in Check_Kassekladde. Any other value, such as the ""
        /// passed from there, leaves KontoNr unchanged.
        /// </summary>
        private void add_finansposter_row(FinanceTransActions FinansPost, DataTable Finansposter, string type)
        {
            DBFinansposter DBFunc = new DBFinansposter();
            // The VAT setup is fetched on every call whatever type is. Rows[0] is read only in the
            // two VAT cases, so an empty setup throws only for those types.
            DataTable MomsKontiTable = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, GlobalVar.ActiveStdValuta);
            switch (type)
            {
                case "outgoing VAT":
                    string momkode = string.Empty;
                    momkode = MomsKontiTable.Rows[0]["UdgåendeFinansNr"].ToString();
                    if ((momkode != string.Empty) && (momkode != " "))
                    {
                        string skjgrp = momkode;
                        FinansPost.KontoNr = skjgrp;
                    }
                    break;
                case "incoming VAT":
                    momkode = string.Empty;
                    momkode = MomsKontiTable.Rows[0]["IndgåendeFinansNr"].ToString();
                    if ((momkode != string.Empty) && (momkode != " "))
                    {
                        string skjgrp = momkode;
                        FinansPost.KontoNr = skjgrp;
                    }
                    break;
            }
            // Every column name below must exist in the target table; the shape loaded in
            // Check_Kassekladde supplies them, and an unknown name makes the DataRow indexer throw
            // ArgumentException.
            DataRow dr = Finansposter.NewRow();
            dr["Company"] = FinansPost.Company;
            dr["Dato"] = FinansPost.Dato;
            dr["BilagsNr"] = FinansPost.BilagsNr;
            dr["Tekst"] = FinansPost.Tekst;
            dr["KontoNr"] = FinansPost.KontoNr;
            dr["BelobRV"] = FinansPost.BelobRV;
            dr["MomsbelobRV"] = FinansPost.MomsbelobRV;
            dr["Valuta"] = FinansPost.Valuta;
            dr["BelobVAL"] = FinansPost.BelobVAL;
            dr["MomsbelobVAL"] = FinansPost.MomsbelobVAL;
            dr["Kurs"] = FinansPost.Kurs;
            dr["Dim"] = FinansPost.Dim;
            dr["PostType"] = FinansPost.PostType;
            dr["PosteringsListeNr"] = FinansPost.PosteringsListeNr;
            // Closed is taken from the object as it stands, because nothing in Check_Kassekladde
            // assigns it.
            dr["Closed"] = FinansPost.Closed;
            dr["Eksternt_BilagsNr"] = FinansPost.EksterntBilagsNr;
            dr["TransAkt"] = FinansPost.TransAkt;
            Finansposter.Rows.Add(dr);
            // AcceptChanges marks every row in the table as Unchanged, including the one just
            // added, so none of them stays in the Added state.
            Finansposter.AcceptChanges();
        }

        /// <summary>
        /// Debtor counterpart of add_finansposter_row, with no account override. Forfaldsdato is
        /// copied from whatever the reused object holds.
        /// </summary>
        private void add_debitorposter_row(DebitorPost DebPost, DataTable Debitorposter)
        {
            DataRow dr = Debitorposter.NewRow();
            dr["Company"] = DebPost.company;
            dr["Dato"] = DebPost.dato;
            dr["Forfaldsdato"] = DebPost.forfaldsdato;
            dr["BilagsNr"] = DebPost.bilagsnr;
            dr["Tekst"] = DebPost.tekst;
            dr["KontoNr"] = DebPost.kontonr;
            dr["BelobRV"] = DebPost.belobrv;
            dr["MomsbelobRV"] = DebPost.momsbelobrv;
            dr["Valuta"] = DebPost.valuta;
            dr["BelobVAL"] = DebPost.belobval;
            dr["MomsbelobVAL"] = DebPost.momsbelobval;
            dr["Kurs"] = DebPost.kurs;
            dr["Dim"] = DebPost.dim;
            dr["BilagsType"] = DebPost.bilagstype;
            dr["UdligningsID"] = DebPost.udligningsid;
            dr["Closed"] = DebPost.closed;
            dr["TransAkt"] = DebPost.TransAkt;
            Debitorposter.Rows.Add(dr);
            // As with finance rows, accepting changes leaves every row of the table, including the
            // new one, in the Unchanged state.
            Debitorposter.AcceptChanges();

        }

        /// <summary>
        /// Creditor counterpart with the same column layout as the debtor rows. Forfaldsdato again
        /// comes from the reused object's current value.
        /// </summary>
        private void add_kreditorposter_row(KreditorPost KrePost, DataTable Kreditorposter)
        {
            DataRow dr = Kreditorposter.NewRow();
            dr["Company"] = KrePost.company;
            dr["Dato"] = KrePost.dato;
            dr["Forfaldsdato"] = KrePost.forfaldsdato;
            dr["BilagsNr"] = KrePost.bilagsnr;
            dr["Tekst"] = KrePost.tekst;
            dr["KontoNr"] = KrePost.kontonr;
            dr["BelobRV"] = KrePost.belobrv;
            dr["MomsbelobRV"] = KrePost.momsbelobrv;
            dr["Valuta"] = KrePost.valuta;
            dr["BelobVAL"] = KrePost.belobval;
            dr["MomsbelobVAL"] = KrePost.momsbelobval;
            dr["Kurs"] = KrePost.kurs;
            dr["Dim"] = KrePost.dim;
            dr["BilagsType"] = KrePost.bilagstype;
            dr["UdligningsID"] = KrePost.udligningsid;
            dr["Closed"] = KrePost.closed;
            dr["TransAkt"] = KrePost.TransAkt;
            Kreditorposter.Rows.Add(dr);
            // Accepts the new row with the rest of the table, as the other two add methods do.
            Kreditorposter.AcceptChanges();

        }

    }

}
