/*
 * Builds the temporary invoice lines for one invoice header and writes each new line to the
 * database as soon as it is built. It first reloads the header's existing lines to continue their
 * numbering, then reads currency, price group, VAT rate, bottom discount and customer from the
 * first row of the header table. Each row of the temp-lines table then becomes an empty, item or
 * account line that the method prices and taxes itself, and each row of the module-lines table is
 * copied afterwards with its stored totals. Item lines in both passes go through
 * inven_transactions_from_order_lines, and the identity it returns is stored on the line. A
 * success flag gates each stage, so a failure skips every later stage, and the loaded table with
 * all added lines is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;
using Microsoft.Exchange.WebServices.Data;
using MailBee.Mime;
using MailBee.SmtpMail;
using MailBee.ImapMail;


using ToolLib;


namespace Landaro.Functions
{
	public partial class GlobalFunctions : IDisposable
	{
        /// <summary>
        /// Returns the FAKLIN_TMP table of header _Hvd_id with the new lines appended. Temp lines
        /// are handled before module lines, and both share one line counter, so module lines are
        /// numbered after temp lines: if the last stored LinieNr is 4 and there are two temp lines,
        /// those get 5 and 6 and the first module line gets 7. _okCreate is false when the header
        /// read, a temp line or a module line threw. Lines inserted before the failure stay both in
        /// the table and in the database. _sqlType picks a plain or a transactional insert.
        /// </summary>
        public DataTable CreateInvoiceLines_FAKLIN_TMP_From(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines, FakturaCreatedFrom _createdFrom, int _bilagstype, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out bool _okCreate,
            SqlDataAdapter da, SqlConnection cn)
        {
            // The out parameter must be assigned before any path can leave; it stays false until
            // every header value has been read.
            _okCreate = false;
           
            // Fallback account numbers, used when the sales-accounting lookup finds no row,
            // returns an empty account or throws; nothing in this method assigns them again.
            string vsaFinansNr = "";
            string vfoFinansNr = "";
            string lagerFinansNr = "";
            string navn = "";
            string varenr = "";
            decimal antal = 0.00M;
            decimal pris = 0.00M;
            decimal prisFromItem = 0.00M;
            decimal rabatPct = 0.00M;
            decimal momspct = 0.00M;
            // Starting currency values; they are reset and then filled by the currency lookup once
            // the header has been read.
            string valuta = GlobalVar.ActiveStdValuta;
            decimal valutaKurs = 10000M;
            decimal valutaEnhed = 100M;
            decimal pris_rv = 0.00M;
            decimal ialt_rv = 0.00M;
            DataTable dt_valuta = new DataTable();
            string prisGroup = "";
            decimal moms_rv = 0.00M;
            // Loads inventory settings for the active company and user; their default_location is
            // the last fallback for an item line's location. This call sits outside any try, so an
            // exception here reaches the caller instead of clearing _okCreate.
            Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // Shared by both passes: each row overwrites enumLinieType before use, and
            // orderProcessType stays None and is passed unchanged to every inventory call.
            FakturaLineTypes enumLinieType = FakturaLineTypes.tomLinie;
            DataTable faklin_tmp = new DataTable();
            int linieId = 0;
            order_processing orderProcessType = order_processing.None;

            // Read from the header and handed only to the inventory call; it is not applied to any
            // line total in this method.
            decimal bundRabatPct = 0.00M;

            string kundenr = "";
            string kundnavn = "";
            
            try
            {
                // This table is both the schema source for every NewRow below and the result
                // returned to the caller, so existing lines stay in front of the new ones.
                faklin_tmp = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, da);

                linieId = 0;
                // The next line number is one past the LinieNr of the last row in the order the
                // query returned it: a last value of 4 gives 5. A LinieNr that does not parse
                // leaves 0, so numbering starts at 1; an empty table starts at 0.
                if (faklin_tmp.Rows.Count > 0)
                {
                    int _linienr = 0;
                    int.TryParse(faklin_tmp.Rows[(faklin_tmp.Rows.Count-1)]["LinieNr"].ToString(), out _linienr);
                    linieId = _linienr + 1;
                }
                else
                {
                    linieId = 0;
                }
            
                // An empty Valuta on the header means the company's standard currency. The choice
                // matters later, because module lines mirror their base amounts into the RV
                // columns only when the currency equals the standard one.
                valuta = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ? _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                valutaKurs = 10000M;
                valutaEnhed = 100M;
                // valutaKurs and valutaEnhed are out parameters, so the lookup assigns them when
                // it returns. valutaEnhed is the factor every given price is multiplied by for
                // PrisRV, while valutaKurs is only passed on to the item price lookup.
                GlobalFunctionsFunc.ExistValutaGetKurs(valuta, dt_valuta, out dt_valuta, out valutaKurs, out valutaEnhed, da);

                // Used only when an item line arrives with a price of 0 and the price must be
                // looked up for the customer's price group.
                prisGroup = _dtFakHvd_tmp.Rows[0]["DebPrisKode"].ToString();

                momspct = 0;
                // Header VAT rate used by item and account lines and stored in MomsPct of module
                // lines; a missing or non-numeric value leaves 0, which makes every VAT amount
                // computed from it 0.
                decimal.TryParse(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out momspct);

                bundRabatPct = 0.00M;
                decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out bundRabatPct);
               // Customer number and name are not stored on the lines; they are only handed to the
               // inventory call for item lines.
               kundenr = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
               kundnavn = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();



            
                // Reached only when every header read succeeded; an empty header table throws at
                // Rows[0] and lands in the catch instead.
                _okCreate = true;
            }
            catch
            {
                _okCreate = false;
            }

            // The temp-line pass runs only when the header was read.
            if (_okCreate)
            {
                // With no temp lines _okCreate stays true, so the module-line pass still runs.
                if (_dtTempLines.Rows.Count > 0)
                {
                    try
                    {
                        // The da and cn of this connection are used only by the inventory call for
                        // item lines from the temp table; lookups still use the da parameter, and
                        // the connection is disposed when the loop ends.
                        using (db_conn myConn = new db_conn())
                        {

                            // An exception on any row leaves this loop for the outer catch: later
                            // rows are skipped, while rows already added and inserted remain.
                            foreach (DataRow dr in _dtTempLines.Rows)
                            {

                                // int.Parse and Convert.ToDecimal throw on an empty or non-numeric
                                // value, unlike the TryParse calls in the module pass, so one bad
                                // LineType, Antal, Pris or RabatPct aborts the rest of the temp
                                // lines. Convert.ToDecimal parses with the current culture.
                                enumLinieType = (FakturaLineTypes)int.Parse(dr["LineType"].ToString());
                                varenr = dr["VareNr"].ToString();
                                navn = dr["Tekst"].ToString();
                                antal = Convert.ToDecimal(dr["Antal"].ToString());
                                pris = Convert.ToDecimal(dr["Pris"].ToString());
                                rabatPct = Convert.ToDecimal(dr["RabatPct"].ToString());

                                // Read as text; an empty value lets an item line fall back to the
                                // product's location and then to the default location.
                                string loc_more = dr["location_id"].ToString();


                                switch (enumLinieType)
                                {
                                   
                                    #region "Tomlinie"
                                    ////Interger = 0    //Tom
                                    case FakturaLineTypes.tomLinie:

                                        // An empty line carries text only: quantity and delivered
                                        // quantity 1, price, total and all RV amounts 0, no VAT,
                                        // no accounts. Only Tekst, Avance and list_price come from
                                        // the source row.
                                        DataRow myTomRow = faklin_tmp.NewRow();

                                        myTomRow["Company"] = GlobalVar.ActiveId;
                                        myTomRow["BilagsType"] = _bilagstype;
                                        myTomRow["BilagsNr"] = _bilagsNr;
                                        myTomRow["LinieNr"] = linieId;
                                        myTomRow["LinieType"] = 0;
                                        myTomRow["VareNr"] = "";
                                        myTomRow["Betegnelse"] = navn;
                                        myTomRow["Antal"] = 1.00M;
                                        myTomRow["Pris"] = 0.00M;

                                        myTomRow["Enhed"] = "";

                                        myTomRow["RabatPct"] = 0.00M;
                                        myTomRow["Ialt"] = (Decimal)0.00M;
                                        myTomRow["VareMomsKode"] = DBNull.Value;
                                        myTomRow["VareGruppe"] = DBNull.Value;
                                        myTomRow["VareKøbsPris"] = 0.00M;
                                        myTomRow["VareSalgsFinansNr"] = DBNull.Value;
                                        myTomRow["VareForbrugFinansNr"] = DBNull.Value;
                                        myTomRow["LagerFinansNr"] = DBNull.Value;
                                        // Empty lines take today's date rather than the header's
                                        // delivery date.
                                        myTomRow["LeveringsDato"] = DateTime.Now.Date;
                                        myTomRow["VægtPrEnhed"] = (Decimal)0.00M;
                                        myTomRow["LagerKode"] = DBNull.Value;

                                        myTomRow["Lokation"] = DBNull.Value;
                                        myTomRow["IntrastatLøbeNr"] = 0.00M;
                                        myTomRow["TransaktionsArt"] = "F";
                                        myTomRow["TransportMåde"] = DBNull.Value;
                                        myTomRow["Lager"] = "";
                                        myTomRow["BatchNr"] = 0;
                                        myTomRow["SnBnKode"] = 0;
                                        myTomRow["MomsPct"] = DBNull.Value;
                                        myTomRow["Moms"] = DBNull.Value;
                                        myTomRow["AfgiftPrEnhed"] = 0.00M;
                                        myTomRow["EkspNr"] = "";
                                        myTomRow["StrTab"] = 0;
                                        myTomRow["StrKod"] = 0;
                                        myTomRow["Varetype"] = 0;
                                        myTomRow["HovedVareNr"] = "";
                                        myTomRow["OrdreAntal"] = 0.00M;
                                        myTomRow["LevAntal"] = 1.00M;
                                        myTomRow["RestAntal"] = 0.00M;
                                        myTomRow["InColli"] = DBNull.Value;
                                        myTomRow["FakAntal"] = 0.00M;
                                        myTomRow["FlgseddelAntal"] = 0.00M;
                                        myTomRow["LevAntal_tmp"] = 0.00M;
                                        myTomRow["FakHvd_id"] = _Hvd_id;
                                        decimal linetomavance;
                                        linetomavance = 0;
                                        // TryParse leaves 0 when the column is DBNull or not a
                                        // number, so a missing margin or list price is stored as
                                        // 0.
                                        decimal.TryParse(dr["Avance"].ToString(), out linetomavance);
                                        myTomRow["Avance"] = linetomavance;

                                        decimal listPrice = 0.00M;
                                        decimal.TryParse(dr["list_price"].ToString(), out listPrice);
                                        myTomRow["list_price"] = listPrice;

                                        myTomRow["PrisRV"] = 0.00M;
                                        myTomRow["IaltRV"] = 0.00M;
                                        myTomRow["MomsRV"] = (Decimal)0.00M;

                                        myTomRow["note"] = "";
                                        myTomRow["came_from"] = "";
                                        myTomRow["c_date"] = DateTime.Now;
                                        myTomRow["c_by"] = GlobalVar._CurrentUserId;

                                        myTomRow["m_date"] = DateTime.Now;
                                        myTomRow["m_by"] = GlobalVar._CurrentUserId;

                                        myTomRow["AfgiftPrEnhedRV"] = 0.00M;
                                        myTomRow["AfgiftPrLine"] = 0.00M;
                                        myTomRow["AfgiftPrLineRV"] = 0.00M;

                                        myTomRow["line_type_more"] = 0;
                                        int time_entryid = 0;
                                        myTomRow["time_entry_id"] = time_entryid; 
                                        
                                        // Adding the row and calling AcceptChanges marks every row
                                        // in the table, old and new, as Unchanged.
                                        faklin_tmp.Rows.Add(myTomRow);
                                        faklin_tmp.AcceptChanges();

                                        

                                        // The row already holds its number, so the counter moves
                                        // on before the insert; the insert then gets the index of
                                        // the row just added.
                                        linieId = linieId + 1;
                                        // Any _sqlType other than the two handled values adds the
                                        // row to the returned table without writing it to the
                                        // database.
                                        if (_sqlType == SqlConnectTranactionsType.noTransaction)
                                        {
                                            // The transactional variant below uses the connection
                                            // and transaction held in GlobalVar, not the cn
                                            // parameter.
                                            int retT = DbFunctionsAll.DoInsert(faklin_tmp, faklin_tmp.Rows.Count - 1, 1, true);

                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.Transaction)
                                        {
                                            int retT = DbFunctionsAll.DoInsertTA(faklin_tmp, faklin_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }

                                        break;
                                    #endregion

                                    #region "Varelinie"
  
                                    ////Interger = 1    //Vare       
                                    case FakturaLineTypes.Vare:

                                        // An item line needs its product row: if the product
                                        // number is not found, every Rows[0] access below throws
                                        // and the outer catch ends the temp pass with _okCreate
                                        // false.
                                        DataTable dtVare = new DataTable();
                                        dtVare = db_products_func.get_product_by_product_no(varenr, true, da);

                                        DataTable dtvareKonto = new DataTable();
                                        // Sales accounts are looked up by the product's group
                                        // together with the header's customer group; a group value
                                        // that does not convert to an int throws here, outside any
                                        // inner try.
                                        dtvareKonto = db_accounting_func.get_sales_accounting(Convert.ToInt32(dtVare.Rows[0]["Gruppe"]), Convert.ToInt32(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"]), da);


                                        DataRow myVareRow = faklin_tmp.NewRow();

                                        myVareRow["Company"] = GlobalVar.ActiveId;
                                        myVareRow["BilagsType"] = _bilagstype;
                                        myVareRow["BilagsNr"] = _bilagsNr;
                                        myVareRow["LinieNr"] = linieId;
                                        myVareRow["LinieType"] = 1;
                                        myVareRow["VareNr"] = varenr;
                                        // The text from the source row wins; an empty text takes
                                        // the product's name.
                                        myVareRow["Betegnelse"] = (navn != "" ? navn : (string)dtVare.Rows[0]["Navn"]);
                                        myVareRow["Antal"] = antal;
                                        myVareRow["Enhed"] = (dtVare.Rows[0]["Enhedsalg"].ToString() != "" ? dtVare.Rows[0]["Enhedsalg"].ToString() : "");
                                        myVareRow["RabatPct"] = rabatPct;
                                        myVareRow["Ialt"] = 0.00M;
                                        // These casts to int are not inside an inner try, so a
                                        // column of another type throws and aborts the pass;
                                        // DBNull gives 0.
                                        myVareRow["VareMomsKode"] = (dtVare.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dtVare.Rows[0]["Salgsmomskode"] : 0);
                                        myVareRow["VareGruppe"] = (dtVare.Rows[0]["Gruppe"] != DBNull.Value ? (int)dtVare.Rows[0]["Gruppe"] : 0);
                                        try
                                        {
                                            // The cost price is guarded separately, so a DBNull or
                                            // a value that is not a decimal gives 0 instead of
                                            // aborting the line.
                                            myVareRow["VareKøbsPris"] = (dtVare.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dtVare.Rows[0]["StdKost"] : 0.00M);
                                        }
                                        catch
                                        {
                                            myVareRow["VareKøbsPris"] = 0.00M;
                                        }


                                        try
                                        {
                                            // With a mapping row, each of the three accounts is
                                            // copied and an empty one is replaced by its fallback.
                                            // Without a mapping row the three fields keep the
                                            // defaults NewRow gave them. If anything throws, all
                                            // three get the fallbacks.
                                            if (dtvareKonto.Rows.Count > 0)
                                            {
                                                myVareRow["VareSalgsFinansNr"] = dtvareKonto.Rows[0]["VareSalgFinansNr"];
                                                myVareRow["VareForbrugFinansNr"] = dtvareKonto.Rows[0]["VareForbrugFinansNr"];
                                                myVareRow["LagerFinansNr"] = dtvareKonto.Rows[0]["LagerFinansNr"];

                                                if (Convert.ToString(dtvareKonto.Rows[0]["VareSalgFinansNr"]) == "")
                                                {
                                                    myVareRow["VareSalgsFinansNr"] = vsaFinansNr;
                                                }
                                                if (Convert.ToString(dtvareKonto.Rows[0]["VareForbrugFinansNr"]) == "")
                                                {
                                                    myVareRow["VareForbrugFinansNr"] = vfoFinansNr;
                                                }
                                                if (Convert.ToString(dtvareKonto.Rows[0]["LagerFinansNr"]) == "")
                                                {
                                                    myVareRow["LagerFinansNr"] = lagerFinansNr;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            myVareRow["VareSalgsFinansNr"] = vsaFinansNr;
                                            myVareRow["VareForbrugFinansNr"] = vfoFinansNr;
                                            myVareRow["LagerFinansNr"] = lagerFinansNr;


                                        }

                                        try
                                        {
                                            // The header's delivery date is used when present and
                                            // parseable; otherwise today's date.
                                            if (_dtFakHvd_tmp.Rows[0]["LeveringsDato"] != DBNull.Value)
                                                myVareRow["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                            else
                                                myVareRow["LeveringsDato"] = DateTime.Now.Date;
                                        }
                                        catch
                                        {
                                            myVareRow["LeveringsDato"] = DateTime.Now.Date;

                                        }

                                        // Location order: the source row's location_id, then the
                                        // product's Lokation, then the inventory default location.
                                        // A source value of "B2" is kept; an empty source and an
                                        // empty product location take the default.
                                        if (loc_more == "")
                                        {
                                            loc_more = dtVare.Rows[0]["Lokation"].ToString();
                                            if (loc_more == "")
                                                loc_more = Parameters.inventory_settings.default_location.ToString();
                                        }
                                        myVareRow["VægtPrEnhed"] = 0.00M;
                                        // Lagerkode is cast directly, so a DBNull or non-int value
                                        // throws and aborts the pass.
                                        myVareRow["LagerKode"] = (int)dtVare.Rows[0]["Lagerkode"];
                                        myVareRow["Lokation"] = (loc_more != "" ? loc_more : "");
                                        myVareRow["TransaktionsArt"] = "F"; //Er F,O eller I
                                        myVareRow["TransportMåde"] = dtVare.Rows[0]["Transportmaade"].ToString();
                                        myVareRow["Lager"] = "";
                                        myVareRow["BatchNr"] = 0;
                                        myVareRow["SnBnKode"] = 0;
                                        myVareRow["IntrastatLøbeNr"] = 0;

                                        // Reset per row so the previous line's looked-up price and
                                        // RV price cannot carry over.
                                        prisFromItem = 0.00M;
                                        pris_rv = 0.00M;

                                        try
                                        {
                                            // Webshop prices include VAT for VAT codes 0 and 1, so
                                            // they are divided by the VAT factor: with momspct 25
                                            // a price of 125 becomes 125 / 1.25 = 100. pris itself
                                            // is replaced, so the total and VAT below start from
                                            // the net price. Code 2 keeps the price as given.
                                            if (_createdFrom == FakturaCreatedFrom.Webshop)
                                            {
                                                int salgsmomskode = (int)dtVare.Rows[0]["Salgsmomskode"];
                                                if (salgsmomskode == 0 || salgsmomskode == 1)
                                                {
                                                    decimal momsFaktor = (momspct + 100) / 100;
                                                    pris = pris / momsFaktor;
                                                    myVareRow["Pris"] = pris;
                                                    myVareRow["PrisRV"] = pris * valutaEnhed;
                                                    pris_rv = pris * valutaEnhed;
                                                }
                                                else if (salgsmomskode == 2)
                                                {
                                                    myVareRow["Pris"] = pris;
                                                    myVareRow["PrisRV"] = pris * valutaEnhed;
                                                    pris_rv = pris * valutaEnhed;
                                                }
                                            }
                                            else
                                            {
                                                // A price of 0 means look up the item's price for
                                                // the customer's price group and currency. A price
                                                // that was given is multiplied by the currency unit
                                                // for PrisRV.
                                                if (pris == 0.00M)
                                                {
                                                    // The looked-up price goes through ToString and
                                                    // TryParse, so a result that cannot be parsed gives
                                                    // 0; pris_rv comes from the lookup's out parameter
                                                    // instead of being multiplied here. pris is replaced
                                                    // so the total uses the looked-up price.
                                                    decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(dtVare.Rows[0]["VareNr"].ToString(), prisGroup, valutaKurs, valuta, momspct, out pris_rv, da).ToString(), out prisFromItem);
                                                    myVareRow["Pris"] = prisFromItem;
                                                    myVareRow["PrisRV"] = pris_rv;
                                                    pris = prisFromItem;
                                                }
                                                else
                                                {
                                                    myVareRow["Pris"] = pris;
                                                    myVareRow["PrisRV"] = pris * valutaEnhed;
                                                    pris_rv = pris * valutaEnhed;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // Any failure while pricing zeroes every price value,
                                            // so the total and VAT for this line come out 0 too.
                                            myVareRow["Pris"] = 0.00M;
                                            myVareRow["PrisRV"] = 0.00M;
                                            pris = 0.00M;
                                            pris_rv = 0.00M;
                                            prisFromItem = 0.00M;

                                        }

                                        try
                                        {
                                            myVareRow["MomsPct"] = momspct;
                                        }
                                        catch
                                        {
                                            myVareRow["MomsPct"] = 0.00M;

                                        }

                                        //For momscalculation
                                        decimal lesspct = rabatPct;
                                        // These locals start at 0, so if the total computation
                                        // throws, the VAT below is computed from 0.
                                        decimal antali = 0.00M;
                                        decimal prisi = 0.00M;
                                        decimal prisi_rv = 0.00M;
                                        decimal ialti = 0.00M, ialti_rv = 0.00M;

                                        try
                                        {
                                            if (antal.ToString() != "" && pris.ToString() != "")
                                            {

                                                try
                                                {
                                                    if (lesspct.ToString() != "")
                                                    {
                                                        lesspct = Convert.ToDecimal(lesspct);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                        "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", ex, "");
                                                }

                                                antali = antal;
                                                prisi = pris;
                                                prisi_rv = pris_rv;
                                                // The discount is a percentage of quantity times
                                                // price: 3 × 40 = 120 with RabatPct 10 gives 120 −
                                                // 12 = 108. The same formula is applied to the RV
                                                // price for IaltRV.
                                                if (rabatPct > 0.00M)
                                                {
                                                    ialti = (antali * prisi) - (antali * prisi / 100 * lesspct);
                                                    ialti_rv = (antali * prisi_rv) - (antali * prisi_rv / 100 * lesspct);
                                                }
                                                else
                                                {
                                                    ialti = antali * prisi;
                                                    ialti_rv = antali * prisi_rv;
                                                }

                                                // Totals are rounded to two decimals with midpoints
                                                // away from zero (2.345 becomes 2.35) before VAT is
                                                // computed, so VAT is based on the rounded total.
                                                ialti = System.Math.Round(ialti, 2, MidpointRounding.AwayFromZero);
                                                ialti_rv = System.Math.Round(ialti_rv, 2, MidpointRounding.AwayFromZero);
                                                myVareRow["Ialt"] = ialti;
                                                myVareRow["IaltRV"] = ialti_rv;

                                            }
                                        }
                                        catch
                                        {
                                            myVareRow["Ialt"] = 0.00M;
                                            myVareRow["IaltRV"] = 0.00M;
                                        }

                                        //0=Salgsmoms, 1=byttemoms, 2=momsfri


                                        if ((int)dtVare.Rows[0]["Salgsmomskode"] == 0)
                                        {
                                            myVareRow["MomsPct"] = momspct;
                                            decimal _moms = ialti * (momspct / 100);
                                            decimal _moms_rv = ialti_rv * (momspct / 100);

                                            myVareRow["Moms"] = System.Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                            myVareRow["MomsRV"] = System.Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);

                                        }
                                        else if ((int)dtVare.Rows[0]["Salgsmomskode"] == 1)
                                        {
                                            // For VAT code 1, a webshop price was already made net
                                            // above, so VAT is added on top. Otherwise the total
                                            // is taken to include VAT and the VAT part is
                                            // extracted: 108 − 108 / 1.25 = 21.60.
                                            if (_createdFrom == FakturaCreatedFrom.Webshop)
                                            {
                                                myVareRow["MomsPct"] = momspct;
                                                decimal _moms = ialti * (momspct / 100);
                                                decimal _moms_rv = ialti_rv * (momspct / 100);

                                                myVareRow["Moms"] = System.Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                myVareRow["MomsRV"] = System.Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                myVareRow["MomsPct"] = momspct;
                                                decimal _moms = ialti - (ialti / (1 + momspct / 100));
                                                decimal _moms_rv = ialti_rv - (ialti_rv / (1 + momspct / 100));

                                                myVareRow["Moms"] = System.Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                myVareRow["MomsRV"] = System.Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                            }

                                        }
                                        else if ((int)dtVare.Rows[0]["Salgsmomskode"] == 2)
                                        {
                                            // VAT code 2 stores rate and amounts as 0. A code
                                            // other than 0, 1 or 2 leaves Moms and MomsRV at their
                                            // NewRow defaults.
                                            myVareRow["MomsPct"] = 0.00M;
                                            myVareRow["Moms"] = 0.00M;
                                            myVareRow["MomsRV"] = 0.00M;
                                        }


                                        myVareRow["AfgiftPrEnhed"] = 0.00M;
                                        myVareRow["EkspNr"] = "";
                                        myVareRow["StrTab"] = 0;
                                        myVareRow["StrKod"] = 0;
                                        myVareRow["Varetype"] = 0;
                                        myVareRow["HovedVareNr"] = "";
                                        myVareRow["OrdreAntal"] = 0.00M;
                                        // Item lines count the whole quantity as delivered, while
                                        // the order, rest and invoiced quantities start at 0.
                                        myVareRow["LevAntal"] = antal;
                                        myVareRow["RestAntal"] = 0.00M;
                                        myVareRow["InColli"] = false;
                                        myVareRow["FakAntal"] = 0.00M;
                                        myVareRow["FlgseddelAntal"] = 0.00M;
                                        myVareRow["LevAntal_tmp"] = 0.00M;
                                        myVareRow["FakHvd_id"] = _Hvd_id;

                                        decimal avan = 0;
                                        decimal.TryParse(dr["Avance"].ToString(), out avan);
                                        myVareRow["Avance"] = avan;

                                        decimal listPriceVare = 0;
                                        decimal.TryParse(dr["list_price"].ToString(), out listPriceVare);
                                        myVareRow["list_price"] = listPriceVare;

                                        myVareRow["note"] = "";
                                        myVareRow["came_from"] = "";
                                        myVareRow["c_date"] = DateTime.Now;
                                        myVareRow["c_by"] = GlobalVar._CurrentUserId;

                                        myVareRow["m_date"] = DateTime.Now;
                                        myVareRow["m_by"] = GlobalVar._CurrentUserId;

                                        myVareRow["AfgiftPrEnhedRV"] = 0.00M;
                                        myVareRow["AfgiftPrLine"] = 0.00M;
                                        myVareRow["AfgiftPrLineRV"] = 0.00M;

                                        myVareRow["line_type_more"] = 0;
                                        int _time_entry_id = 0;
                                        myVareRow["time_entry_id"] = _time_entry_id; 

                                        faklin_tmp.Rows.Add(myVareRow);
                                        faklin_tmp.AcceptChanges();

                                        // Index of the row just added, used after the inventory
                                        // call to write its results back onto that row.
                                        int linkIndex = faklin_tmp.Rows.Count - 1;

                                        bool _okFaklin = true;
                                        long _identity = 0;

                                        #region "FAKLIN_TMP Varelinie identity"

                                        if (enumLinieType == FakturaLineTypes.Vare)
                                        {
                                            _identity = 0;
                                            // The inventory call receives the new row and fills
                                            // _identity by reference; its bool result is not used.
                                            // Whatever _identity holds afterwards, 0 if the call
                                            // left it untouched, is stored as identification_id.
                                            if (inven_transactions_from_order_lines(myVareRow, _okFaklin, orderProcessType, bundRabatPct, ref _identity, kundenr, kundnavn, 0, 0, myConn.da, myConn.cn))
                                            {

                                            }
                                        }
                                        // These values are written after the inventory call and
                                        // accepted again before the insert, so the database row
                                        // carries the identity and line_action 0.
                                        faklin_tmp.Rows[linkIndex]["m_date"] = DateTime.Now;
                                        faklin_tmp.Rows[linkIndex]["m_by"] = GlobalVar._CurrentUserId;
                                        faklin_tmp.Rows[linkIndex]["identification_id"] = _identity;
                                        faklin_tmp.Rows[linkIndex]["line_action"] = 0;

                                        faklin_tmp.AcceptChanges();
                                        #endregion


                                        // Advanced after the inventory call and before the insert,
                                        // as for empty lines.
                                        linieId = linieId + 1;

                                        if (_sqlType == SqlConnectTranactionsType.noTransaction)
                                        {
                                            int retT = DbFunctionsAll.DoInsert(faklin_tmp, faklin_tmp.Rows.Count - 1, 1, true);
                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.Transaction)
                                        {
                                            int retT = DbFunctionsAll.DoInsertTA(faklin_tmp, faklin_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                        break;
                                    #endregion

                                    #region "Konto"
                                 
                                    ////Interger = 2    //Linie    
                                    case FakturaLineTypes.Linie:

                                        // For an account line, VareNr holds a finance account
                                        // number; a value that does not parse looks up account 0.
                                        DataTable dtFinAccount = new DataTable();
                                        int finAccNr = 0;
                                        int.TryParse(varenr, out finAccNr);
                                        // If the account is not found, reading Momskode below
                                        // throws and the outer catch ends the temp pass.
                                        dtFinAccount = db_finance_accounts_func.get_finance_account(finAccNr, da);

                                        DataRow myLineRow = faklin_tmp.NewRow();
                                        myLineRow["Company"] = GlobalVar.ActiveId;
                                        myLineRow["BilagsType"] = _bilagstype;
                                        myLineRow["BilagsNr"] = _bilagsNr;
                                        myLineRow["LinieNr"] = linieId;
                                        myLineRow["LinieType"] = 2;
                                        myLineRow["VareNr"] = varenr;
                                        myLineRow["Betegnelse"] = (navn != "" ? navn : "");
                                        myLineRow["Antal"] = antal;
                                        myLineRow["Enhed"] = "";
                                        myLineRow["RabatPct"] = 0.00M;
                                        myLineRow["Ialt"] = 0.00M;
                                        myLineRow["VareMomsKode"] = 0;
                                        myLineRow["VareGruppe"] = 0;
                                        myLineRow["VareKøbsPris"] = 0.00M;
                                        // Account lines post to the account named by VareNr, so
                                        // the item account fields stay empty and no stock data is
                                        // set.
                                        myLineRow["VareSalgsFinansNr"] = "";
                                        myLineRow["VareForbrugFinansNr"] = "";
                                        myLineRow["LagerFinansNr"] = "";
                                        try
                                        {
                                            // A DBNull delivery date turns into an empty string,
                                            // which DateTime.Parse rejects, so the line falls back
                                            // to today's date.
                                            myLineRow["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                        }
                                        catch
                                        {
                                            myLineRow["LeveringsDato"] = DateTime.Now.Date;

                                        }
                                        myLineRow["VægtPrEnhed"] = 0.00M;
                                        myLineRow["LagerKode"] = 0;
                                        myLineRow["Lokation"] = "";
                                        myLineRow["TransaktionsArt"] = "F"; //Er F,O eller I
                                        myLineRow["TransportMåde"] = "";
                                        myLineRow["Lager"] = "";
                                        myLineRow["BatchNr"] = 0;
                                        myLineRow["SnBnKode"] = 0;
                                        myLineRow["IntrastatLøbeNr"] = 0;
                                        try
                                        {
                                            // Account lines never look up a price: the given price
                                            // is used and multiplied by valutaEnhed for PrisRV.
                                            myLineRow["Pris"] = pris;
                                            myLineRow["PrisRV"] = pris * valutaEnhed;
                                            pris_rv = pris * valutaEnhed;

                                        }
                                        catch
                                        {
                                            myLineRow["Pris"] = 0.00M;
                                            myLineRow["PrisRV"] = 0.00M;
                                            pris = 0.00M;
                                            pris_rv = 0.00M;

                                        }
                                        try
                                        {
                                            myLineRow["MomsPct"] = momspct;
                                        }
                                        catch
                                        {
                                            myLineRow["MomsPct"] = 0.00M;

                                        }
                                         
                                        //For momscalculation
                                        decimal lesspctVare = rabatPct;

                                        decimal antaliVare = 0.00M;
                                        decimal prisiVare = 0.00M;
                                        decimal prisiVare_rv = 0.00M;
                                        decimal ialtiVare = 0.00M, ialtiVare_rv = 0.00M;




                                        try
                                        {
                                            if (antal.ToString() != "" && pris.ToString() != "")
                                            {
                                                try
                                                {
                                                    if (lesspctVare.ToString() != "")
                                                    {
                                                        lesspctVare = Convert.ToDecimal(lesspctVare);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                        "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", ex, "");
                                                }



                                                antaliVare = antal;
                                                prisiVare = pris;
                                                prisiVare_rv = pris_rv;


                                                // The total follows the same discount formula and
                                                // two-decimal rounding as item lines.
                                                if (rabatPct > 0.00M)
                                                {
                                                    ialtiVare = (antaliVare * prisiVare) - (antaliVare * prisiVare / 100 * lesspctVare);
                                                    ialtiVare_rv = (antaliVare * prisiVare_rv) - (antaliVare * prisiVare_rv / 100 * lesspctVare);

                                                }
                                                else
                                                {
                                                    ialtiVare = antaliVare * prisiVare;

                                                    ialtiVare_rv = antaliVare * prisiVare_rv;
                                                }

                                                ialtiVare = System.Math.Round(ialtiVare, 2, MidpointRounding.AwayFromZero);
                                                ialtiVare_rv = System.Math.Round(ialtiVare_rv, 2, MidpointRounding.AwayFromZero);
                                                myLineRow["Ialt"] = ialtiVare;
                                                myLineRow["IaltRV"] = ialtiVare_rv;

                                            }
                                        }
                                        catch
                                        {
                                            myLineRow["Ialt"] = 0.00M;
                                            myLineRow["IaltRV"] = 0.00M;
                                        }

                                        // VAT starts at 0 and is set only when the account's
                                        // Momskode selects a computation.
                                        myLineRow["MomsPct"] = 0.00M;
                                        myLineRow["Moms"] = 0.00M;
                                        myLineRow["MomsRV"] = 0.00M;

                                        // A Momskode starting with "Ud" adds VAT on top of the
                                        // total (200 at 25 percent gives 50.00); one starting with
                                        // "Ind" extracts it from a total that includes VAT (200 −
                                        // 200 / 1.25 = 40.00). Any other code keeps 0.
                                        if (dtFinAccount.Rows[0]["Momskode"].ToString().StartsWith("Ud"))
                                        {
                                            myLineRow["MomsPct"] = momspct;
                                            decimal _moms = ialtiVare * (momspct / 100);
                                            decimal _moms_rv = ialtiVare_rv * (momspct / 100);

                                            myLineRow["Moms"] = System.Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                            myLineRow["MomsRV"] = System.Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);


                                        }
                                        else if (dtFinAccount.Rows[0]["Momskode"].ToString().StartsWith("Ind"))
                                        {
                                            myLineRow["MomsPct"] = momspct;
                                            decimal _moms = ialtiVare - (ialtiVare / (1 + momspct / 100));
                                            decimal _moms_rv = ialtiVare_rv - (ialtiVare_rv / (1 + momspct / 100));

                                            myLineRow["Moms"] = System.Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                            myLineRow["MomsRV"] = System.Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            myLineRow["MomsPct"] = 0.00M;
                                            myLineRow["Moms"] = 0.00M;
                                            myLineRow["MomsRV"] = 0.00M;
                                        }

                                        myLineRow["AfgiftPrEnhed"] = 0.00M;
                                        myLineRow["EkspNr"] = "";
                                        myLineRow["StrTab"] = 0;
                                        myLineRow["StrKod"] = 0;
                                        myLineRow["Varetype"] = 0;
                                        myLineRow["HovedVareNr"] = "";
                                        myLineRow["OrdreAntal"] = 0.00M;
                                        myLineRow["LevAntal"] = antal;
                                        myLineRow["RestAntal"] = 0.00M;
                                        myLineRow["InColli"] = false;
                                        myLineRow["FakAntal"] = 0.00M;
                                        myLineRow["FlgseddelAntal"] = 0.00M;
                                        myLineRow["LevAntal_tmp"] = 0.00M;
                                        myLineRow["FakHvd_id"] = _Hvd_id;

                                        decimal avanLin = 0;
                                        decimal.TryParse(dr["Avance"].ToString(), out avanLin);
                                        myLineRow["Avance"] = avanLin;

                                        decimal listPriceLin = 0;
                                        decimal.TryParse(dr["list_price"].ToString(), out listPriceLin);
                                        myLineRow["list_price"] = listPriceLin;

                                        myLineRow["note"] = "";
                                        myLineRow["came_from"] = "";

                                        myLineRow["c_date"] = DateTime.Now;
                                        myLineRow["c_by"] = GlobalVar._CurrentUserId;

                                        myLineRow["m_date"] = DateTime.Now;
                                        myLineRow["m_by"] = GlobalVar._CurrentUserId;

                                        myLineRow["AfgiftPrEnhedRV"] = 0.00M;
                                        myLineRow["AfgiftPrLine"] = 0.00M;
                                        myLineRow["AfgiftPrLineRV"] = 0.00M;

                                        myLineRow["line_type_more"] = 0;
                                        int _time_entry_id_line = 0;
                                        myLineRow["time_entry_id"] = _time_entry_id_line; 

                                        // Account lines get no inventory call and no
                                        // identification_id; the row is added, accepted and
                                        // inserted as is.
                                        faklin_tmp.Rows.Add(myLineRow);
                                        faklin_tmp.AcceptChanges();

                                        linieId = linieId + 1;

                                        if (_sqlType == SqlConnectTranactionsType.noTransaction)
                                        {
                                            int retT = DbFunctionsAll.DoInsert(faklin_tmp, faklin_tmp.Rows.Count - 1, 1, true);
                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.Transaction)
                                        {
                                            int retT = DbFunctionsAll.DoInsertTA(faklin_tmp, faklin_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }

                                        break;

                                    #endregion

                                    // Any other line type is skipped without a line number, a row
                                    // or an insert.
                                    default:
                                        break;
                                }

                            }

                        }

                    }

                    catch
                    {

                        // Reached when any temp line threw; the module-line pass below is then
                        // skipped.
                        _okCreate = false;
                    }

                }//End count()>0
            }//End if(_okCreate)

            // The module pass runs only when the header read and the temp pass both succeeded.
            if (_okCreate)
            {
                if (_dtLinesFromModule.Rows.Count > 0)
                {
                    //Create FAKLIN_TMP
                    try
                    {
                        // Module lines are copied from rows that already hold totals and VAT; only
                        // the RV columns and the accounts are worked out again here.
                        for (int i = 0; i < _dtLinesFromModule.Rows.Count; i++)
                        {
                            int _linieType = 0;
                            // TryParse keeps this pass going on bad input: a LinieType, quantity,
                            // price or discount that does not parse becomes 0.
                            int.TryParse(_dtLinesFromModule.Rows[i]["LinieType"].ToString(), out _linieType);

                            enumLinieType = (FakturaLineTypes)_linieType;

                            antal = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["Antal"].ToString(), out antal);
                            pris = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["Pris"].ToString(), out pris);
                            rabatPct = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["RabatPct"].ToString(), out rabatPct);

                            // The line's own VAT code and rate are used only for the RV amounts
                            // when the invoice is in a foreign currency.
                            int varemomskode = 0;
                            int.TryParse(_dtLinesFromModule.Rows[i]["VareMomsKode"].ToString(), out varemomskode);

                            decimal linemomspct = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["MomsPct"].ToString(), out linemomspct);

                            DataRow myNewtLinesRow = faklin_tmp.NewRow();
                            myNewtLinesRow["Company"] = GlobalVar.ActiveId;
                            myNewtLinesRow["BilagsType"] = _bilagstype;
                            myNewtLinesRow["BilagsNr"] = _bilagsNr;
                            myNewtLinesRow["LinieNr"] = linieId;
                            // The raw LinieType value is copied, while enumLinieType is only used
                            // to decide whether the inventory call runs.
                            myNewtLinesRow["LinieType"] = _dtLinesFromModule.Rows[i]["LinieType"];
                            myNewtLinesRow["VareNr"] = _dtLinesFromModule.Rows[i]["VareNr"];
                            myNewtLinesRow["Betegnelse"] = _dtLinesFromModule.Rows[i]["Betegnelse"];
                            
                            myNewtLinesRow["Enhed"] = _dtLinesFromModule.Rows[i]["Enhed"];

                            myNewtLinesRow["VareMomsKode"] = varemomskode; 
                            myNewtLinesRow["VareGruppe"] = _dtLinesFromModule.Rows[i]["VareGruppe"];
                            myNewtLinesRow["VareKøbsPris"] = _dtLinesFromModule.Rows[i]["VareKøbsPris"];

                            try
                            {
                                // A Gruppe value that does not convert to an int throws here, and
                                // the catch gives the line all three fallback accounts.
                                DataTable dtvareKonto = new DataTable();

                                // If the module line's accounts differ from the current mapping,
                                // the mapping wins. Matching fields keep the module line's accounts,
                                // and a missing mapping row sets the empty fallback.
                                dtvareKonto = db_accounting_func.get_sales_accounting(Convert.ToInt32(_dtLinesFromModule.Rows[i]["Gruppe"].ToString()), Convert.ToInt32(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"]), da);

                                if (dtvareKonto.Rows.Count > 0)
                                {
                                    myNewtLinesRow["VareSalgsFinansNr"] = _dtLinesFromModule.Rows[i]["VareSalgsFinansNr"];
                                    myNewtLinesRow["VareForbrugFinansNr"] = _dtLinesFromModule.Rows[i]["VareForbrugFinansNr"];
                                    myNewtLinesRow["LagerFinansNr"] = _dtLinesFromModule.Rows[i]["LagerFinansNr"];
                                    if (_dtLinesFromModule.Rows[i]["VareSalgsFinansNr"].ToString() != dtvareKonto.Rows[0]["VareSalgFinansNr"].ToString())
                                    {
                                        myNewtLinesRow["VareSalgsFinansNr"] = dtvareKonto.Rows[0]["VareSalgFinansNr"];

                                        if (Convert.ToString(dtvareKonto.Rows[0]["VareSalgFinansNr"]) == "")
                                        {
                                            myNewtLinesRow["VareSalgsFinansNr"] = vsaFinansNr;
                                        }
                                    }
                                    if (_dtLinesFromModule.Rows[i]["VareForbrugFinansNr"].ToString() != dtvareKonto.Rows[0]["VareForbrugFinansNr"].ToString())
                                    {
                                        myNewtLinesRow["VareForbrugFinansNr"] = dtvareKonto.Rows[0]["VareForbrugFinansNr"];
                                        if (Convert.ToString(dtvareKonto.Rows[0]["VareForbrugFinansNr"]) == "")
                                        {
                                            myNewtLinesRow["VareForbrugFinansNr"] = vfoFinansNr;
                                        }
                                    }
                                    if (_dtLinesFromModule.Rows[i]["LagerFinansNr"].ToString() != dtvareKonto.Rows[0]["LagerFinansNr"].ToString())
                                    {
                                        myNewtLinesRow["LagerFinansNr"] = dtvareKonto.Rows[0]["LagerFinansNr"];
                                        if (Convert.ToString(dtvareKonto.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            myNewtLinesRow["LagerFinansNr"] = lagerFinansNr;
                                        }
                                    }
                                }
                                else
                                {
                                    myNewtLinesRow["VareSalgsFinansNr"] = vsaFinansNr;
                                    myNewtLinesRow["VareForbrugFinansNr"] = vfoFinansNr;
                                    myNewtLinesRow["LagerFinansNr"] = lagerFinansNr;
                                }
                            }
                            catch
                            {
                                myNewtLinesRow["VareSalgsFinansNr"] = vsaFinansNr;
                                myNewtLinesRow["VareForbrugFinansNr"] = vfoFinansNr;
                                myNewtLinesRow["LagerFinansNr"] = lagerFinansNr;
                            }

                            myNewtLinesRow["Antal"] = antal;
                            myNewtLinesRow["LevAntal"] = antal;
                            
                            // Ialt and Moms are taken from the module line as they are, not
                            // recomputed from quantity, price and discount.
                            myNewtLinesRow["Ialt"] = _dtLinesFromModule.Rows[i]["Ialt"];
                            
                            myNewtLinesRow["RabatPct"] = rabatPct;
                            myNewtLinesRow["Pris"] = pris;
                            // MomsPct holds the header rate at first; the foreign-currency branch
                            // below replaces it.
                            myNewtLinesRow["MomsPct"] = momspct;
                            myNewtLinesRow["Moms"] = _dtLinesFromModule.Rows[i]["Moms"];

                            prisFromItem = 0.00M;
                            pris_rv = 0.00M;
                            ialt_rv = 0.00M;

                            // In the standard currency the RV columns copy the base values: Ialt
                            // into IaltRV, the price into PrisRV and Moms into MomsRV.
                            if (valuta == GlobalVar.ActiveStdValuta)
                            {
                                myNewtLinesRow["IaltRV"] = _dtLinesFromModule.Rows[i]["Ialt"];
                                
                                myNewtLinesRow["PrisRV"] = pris;
                                myNewtLinesRow["MomsRV"] = _dtLinesFromModule.Rows[i]["Moms"];
                            }
                            else if (valuta != GlobalVar.ActiveStdValuta)
                            {
                                //Beregn allevaluta

                                pris_rv = System.Math.Round(pris * valutaEnhed, 2, MidpointRounding.AwayFromZero);

                                myNewtLinesRow["PrisRV"] = pris_rv;

                                ialt_rv = antal * pris_rv;
                                myNewtLinesRow["MomsPct"] = 0.00M;
                                myNewtLinesRow["MomsRV"] = 0.00M;
                                if (rabatPct > 0.00M)
                                {
                                    ialt_rv = ialt_rv - (ialt_rv / 100 * rabatPct);
                                }

                                myNewtLinesRow["IaltRV"] = System.Math.Round(ialt_rv, 2, MidpointRounding.AwayFromZero);

                                // RV VAT uses the line's own VAT code and rate on the unrounded
                                // ialt_rv: code 0 adds it on top, code 1 extracts it from the
                                // total, and code 2 or any other code leaves MomsPct and MomsRV at
                                // 0.
                                if (varemomskode == 0)
                                {
                                    myNewtLinesRow["MomsPct"] = linemomspct;
                                    decimal _momsRV = ialt_rv * (linemomspct / 100);

                                    myNewtLinesRow["MomsRV"] = System.Math.Round(_momsRV, 2, MidpointRounding.AwayFromZero);

                                }
                                else if (varemomskode == 1)
                                {
                                    myNewtLinesRow["MomsPct"] = linemomspct;
                                    decimal _momsRV = ialt_rv - (ialt_rv / (1 + linemomspct / 100));

                                    myNewtLinesRow["MomsRV"] = System.Math.Round(_momsRV, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (varemomskode == 2)
                                {
                                    myNewtLinesRow["MomsPct"] = 0.00M;
                                    myNewtLinesRow["MomsRV"] = 0.00M;
                                }



                                
                            }
 
                            // The remaining fields are copied from the module line as they are,
                            // DBNull included.
                            myNewtLinesRow["LeveringsDato"] = _dtLinesFromModule.Rows[i]["LeveringsDato"];
                            myNewtLinesRow["VægtPrEnhed"] = _dtLinesFromModule.Rows[i]["VægtPrEnhed"];
                            myNewtLinesRow["LagerKode"] = _dtLinesFromModule.Rows[i]["LagerKode"];
                            myNewtLinesRow["Lokation"] = _dtLinesFromModule.Rows[i]["Lokation"];
                            myNewtLinesRow["TransaktionsArt"] = _dtLinesFromModule.Rows[i]["TransaktionsArt"];
                            myNewtLinesRow["TransportMåde"] = _dtLinesFromModule.Rows[i]["TransPortMåde"];
                            myNewtLinesRow["Lager"] = _dtLinesFromModule.Rows[i]["Lager"];
                            myNewtLinesRow["BatchNr"] = _dtLinesFromModule.Rows[i]["BatchNr"];
                            myNewtLinesRow["SnBnKode"] = _dtLinesFromModule.Rows[i]["SnBnKode"];
                            myNewtLinesRow["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[i]["IntrastatLøbeNr"];

                            myNewtLinesRow["AfgiftPrEnhed"] = _dtLinesFromModule.Rows[i]["AfgiftPrEnhed"];
                            myNewtLinesRow["EkspNr"] = _dtLinesFromModule.Rows[i]["EkspNr"];
                            myNewtLinesRow["StrTab"] = _dtLinesFromModule.Rows[i]["StrTab"];
                            myNewtLinesRow["StrKod"] = _dtLinesFromModule.Rows[i]["StrKod"];
                            myNewtLinesRow["Varetype"] = _dtLinesFromModule.Rows[i]["Varetype"];
                            myNewtLinesRow["HovedVareNr"] = _dtLinesFromModule.Rows[i]["HovedVareNr"];
                            // Quantity tracking starts over for the copied line: order, rest,
                            // invoiced and packing-slip quantities are 0 and InColli is DBNull.
                            myNewtLinesRow["OrdreAntal"] = 0.00M;
                            myNewtLinesRow["RestAntal"] = 0.00M;
                            myNewtLinesRow["InColli"] = DBNull.Value;
                            myNewtLinesRow["FakAntal"] = 0.00M;
                            myNewtLinesRow["FlgseddelAntal"] = 0.00M;
                            myNewtLinesRow["LevAntal_tmp"] = 0.00M;
                            myNewtLinesRow["FakHvd_id"] = _Hvd_id;

                            decimal avanLine = 0;
                            // Column lookup in a DataRow ignores case when no other column differs
                            // only in case, so "avance" reads the margin column of the module
                            // line.
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["avance"].ToString(), out avanLine);
                            myNewtLinesRow["Avance"] = avanLine;

                            decimal listPrice = 0;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["list_price"].ToString(), out listPrice);
                            myNewtLinesRow["list_price"] = listPrice;

                            myNewtLinesRow["note"] = "";
                            myNewtLinesRow["came_from"] = "";

                            myNewtLinesRow["AfgiftPrEnhedRV"] = 0.00M;
                            myNewtLinesRow["AfgiftPrLine"] = 0.00M;
                            myNewtLinesRow["AfgiftPrLineRV"] = 0.00M;

                            myNewtLinesRow["line_type_more"] = 0;
                            int _time_entry_id_lines = 0;
                            myNewtLinesRow["time_entry_id"] = _time_entry_id_lines; 

                            faklin_tmp.Rows.Add(myNewtLinesRow);
                            faklin_tmp.AcceptChanges();

                            // Index of the copied row, used to store the inventory identity once
                            // the call returns.
                            int linkIndex = faklin_tmp.Rows.Count - 1;


                            bool _okFaklin = true;
                            long _identity = 0;
                            //FAKLIN_TMMP Linierne identity
                            if (enumLinieType == FakturaLineTypes.Vare)
                            {
                                _identity = 0;
                                // Module item lines use the caller's da and cn for the inventory
                                // call, not a connection of their own.
                                if (inven_transactions_from_order_lines(myNewtLinesRow, _okFaklin, orderProcessType, bundRabatPct, ref _identity,
                                    kundenr, kundnavn, 0, 0, da, cn))
                                {
                                }
                            }
                            faklin_tmp.Rows[linkIndex]["m_date"] = DateTime.Now;
                            faklin_tmp.Rows[linkIndex]["m_by"] = GlobalVar._CurrentUserId;
                            faklin_tmp.Rows[linkIndex]["identification_id"] = _identity;
                            faklin_tmp.Rows[linkIndex]["line_action"] = 0;

                            faklin_tmp.AcceptChanges();



                            // The counter continues from the temp pass, so module lines follow the
                            // temp lines in numbering.
                            linieId = linieId + 1;

                            if (_sqlType == SqlConnectTranactionsType.noTransaction)
                            {
                                int retT = DbFunctionsAll.DoInsert(faklin_tmp, faklin_tmp.Rows.Count - 1, 1, true);
                            }
                            else if (_sqlType == SqlConnectTranactionsType.Transaction)
                            {
                                int retT = DbFunctionsAll.DoInsertTA(faklin_tmp, faklin_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                        }

                        // Set only after every module row was added and inserted.
                        _okCreate = true;
                    }
                    catch
                    {
                        // A failure on any module row skips the rows after it, while rows already
                        // inserted remain.
                        _okCreate = false;
                    }
                }
            }//End if (_okCreate)
            // The returned table holds the rows loaded at the start plus every line added before
            // any failure, so success is known only from _okCreate.
            return faklin_tmp;
        }//End CreateInvoiceLines_FAKLIN_TMP_From
    }//End Class
}
