/*
 * Builds purchase order lines for one purchase head and writes each one to the database as soon as
 * it is built. It first reads the lines already stored for that head to find the next line number.
 * It then takes the currency, VAT percent, base discount and invoice customer from the first row
 * of the header table. Lines from the temporary table are built by line type (comment, item,
 * account), with price, discount and VAT worked out here; lines from the module table are mostly
 * copied as given. Item lines also pass through inven_transactions_from_order_lines, and the
 * identification id it returns is stored on the line before the insert. The returned table holds
 * the existing lines plus each new one, and _okCreate tells whether the steps that ran finished
 * without an exception.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.UltraWinSchedule;
using LicensLib;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using ToolLib;
using MailBee.Mime;
using MailBee.ImapMail;
using MailBee.SmtpMail;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// Only row 0 of _dtFakHvd_tmp is read, so it must hold at least one row. _sqlType picks
        /// the insert path for every new line. da is handed to each lookup and to the inventory
        /// call.
        /// </summary>
        public DataTable create_purch_lines_PurchLine_TMP_From(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines, PurchOrdreCreatedFrom _createdFrom,
                                                                  int _bilagstype, int _bilagsNr, int _Hvd_id,
                                                                  SqlConnectTranactionsType _sqlType, out Boolean _okCreate,  SqlDataAdapter da)
        {
            #region variabel

            // _okCreate starts false, so a failure while reading the header skips both line
            // sections.
            _okCreate=false;

            String vTekst = "";
            String vVareNr = "";
            Decimal vAntal = 0.00M;
            Decimal vPris = 0.00M;
            Decimal vpBasis = 0.00M;
            Decimal vpBasisValuta = 0.00M;
            Decimal vRabatPct = 0.00M;
            Decimal vIalt = 0.00M;
            Decimal vMomsPct = 0.00M;
            Decimal vModulMomsPct = 0.00M;
            // Default currency, replaced below by the header's Valuta when that is not empty.
            String vValuta = GlobalVar.ActiveStdValuta;
            Decimal valutaKurs = 100.00M;
            // valutaEnheder is the factor applied later to account-line prices and to module-line
            // prices in a foreign currency.
            Decimal valutaEnheder = 1.00M;
            DataTable dtValuta = new DataTable();
            Decimal vBruttoDecimalValuta = 0.00M;
            Decimal vBund_rabat_pct = 0.00M;

            // This variable is reused for every temp row; TryParse sets it to 0 when a row's
            // location_id is empty or not a number.
            Int32 lokation_id = 0;
            FakturaLineTypes lineType = FakturaLineTypes.Kommentar;
            DataTable dtInsertSource = new DataTable();
            // Next line number to hand out. Each added line increments it, so numbers run on
            // without gaps across the temp and module sections.
            Int32 nr_linier = 0;
            // One order_processing instance is shared by every inventory call made in this run.
            order_processing o_processing = new order_processing();
            string fk_kunde_nr = "";
            string fk_kunde_navn = "";
            #endregion variabel

            try
            {
                // Loads the lines already stored for this head. New rows are added to this same
                // table, so they share its schema, and the returned table includes the old lines
                // too.
                dtInsertSource = db_purchase_func.get_PurchLine_TMP_on_head_id(_Hvd_id, da);
                nr_linier = 0;
                if (dtInsertSource.Rows.Count > 0)
                {
                    int tempInt = 0;
                    // The next number is one past the LinieNr of the last row; for example, a last
                    // LinieNr of 4 gives 5. This is the highest number only if the rows come back
                    // in ascending LinieNr order. A value that does not parse counts as 0 and
                    // gives 1.
                    int.TryParse(dtInsertSource.Rows[(dtInsertSource.Rows.Count - 1)]["LinieNr"].ToString(),out tempInt);
                    nr_linier =tempInt+1;
                }
                else
                {
                    // With no stored lines, numbering starts at 0.
                    nr_linier = 0;
                }
                // An empty Valuta on the header falls back to the standard currency, and that
                // choice later decides whether module lines get foreign-currency handling.
                vValuta = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ? _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;

                // Finder valutakurs
                valutaKurs = 100.00M;
                valutaEnheder = 1.00M;

                // Fills the rate and unit factor for vValuta through the shared adapter.
                GlobalFunctionsFunc.ExistValutaGetKurs(vValuta, dtValuta, out dtValuta, out valutaKurs, out valutaEnheder, da);

                vMomsPct = 0.00M;
                // A missing or non-numeric MomsPct leaves 0, which makes every VAT amount computed
                // from the header percent zero.
                decimal.TryParse(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out vMomsPct);

                vBund_rabat_pct = 0.00M;
                // The base discount is not used in the line math here; it is only passed on to the
                // inventory transactions.
                decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out vBund_rabat_pct);

                // The invoice customer number and name from the header go unchanged to every
                // inventory transaction.
                fk_kunde_nr =   _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                fk_kunde_navn = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();

                 // Reached only if every header read above succeeded. Any exception, such as an
                 // empty header table, jumps to the catch and leaves _okCreate false.
                 _okCreate=true;
            }
            catch
            {
                _okCreate=false;
            }

            #region SetupInsert udskrift tekst linier
            // Temporary lines are built only when the header was read. An exception anywhere in
            // the loop stops the remaining rows, but lines already inserted stay in the database
            // and in the returned table.
            if (_okCreate && _dtTempLines.Rows.Count > 0)
            {
                try
                {
                    foreach (DataRow drPoLine in _dtTempLines.Rows) //_dtTempLines er temp tabel med de linier der skal oprettes
                    {
                        // int.Parse and Convert.ToDecimal throw on an empty or non-numeric
                        // LineType, Antal, Pris or RabatPct, and that ends the whole loop through
                        // the outer catch.
                        lineType = (FakturaLineTypes)(int.Parse(drPoLine["LineType"].ToString()));
                        vVareNr = drPoLine["VareNr"].ToString();
                        vTekst = drPoLine["Tekst"].ToString();
                        vAntal = Convert.ToDecimal(drPoLine["Antal"].ToString());
                        vPris = Convert.ToDecimal(drPoLine["Pris"].ToString());
                        vRabatPct = Convert.ToDecimal(drPoLine["RabatPct"].ToString());
                        int.TryParse(drPoLine["location_id"].ToString(), out lokation_id);

                        // Reset for each row so that no total carries over from the previous line.
                        vIalt = 0.00M;

                        // Each case builds a complete row for dtInsertSource. Line types not
                        // listed fall to default, are skipped and use no line number.
                        switch (lineType)
                        {
                            #region kommentar
                            case FakturaLineTypes.Kommentar:
                                // Comment lines carry only their text: quantity 1, price and
                                // totals 0, and no VAT, group or account data.
                                DataRow drNewKommentar = dtInsertSource.NewRow(); //Vi opretter en ny, tom række
                                drNewKommentar["Company"] = GlobalVar.ActiveId;
                                drNewKommentar["BilagsType"] = _bilagstype;
                                drNewKommentar["BilagsNr"] = _bilagsNr;
                                drNewKommentar["LinieNr"] = nr_linier;
                                drNewKommentar["LinieType"] = ((int)FakturaLineTypes.Kommentar);
                                drNewKommentar["VareNr"] = ""; //varenr
                                drNewKommentar["Betegnelse"] = vTekst;
                                drNewKommentar["Antal"] = 1.00M;
                                drNewKommentar["Pris"] = 0.00M;
                                drNewKommentar["Enhed"] = "";
                                drNewKommentar["RabatPct"] = 0.00M;
                                drNewKommentar["Ialt"] = 0.00M;
                                drNewKommentar["VareMomsKode"] = System.DBNull.Value;
                                drNewKommentar["VareGruppe"] = System.DBNull.Value;
                                drNewKommentar["ItemPrics"] = 0.00M;
                                drNewKommentar["Lokation"] = lokation_id.ToString();
                                drNewKommentar["VareSalgsFinansNr"] = System.DBNull.Value;
                                drNewKommentar["VareForbrugFinansNr"] = System.DBNull.Value;
                                drNewKommentar["LagerFinansNr"] = System.DBNull.Value;
                                // Comment lines take today's date, not the header's delivery date.
                                drNewKommentar["LeveringsDato"] = DateTime.Now.Date;
                                drNewKommentar["WeightPrEnhed"] = 0.00M;
                                drNewKommentar["LagerKode"] = System.DBNull.Value;
                                drNewKommentar["IntrastatNr"] = 00.00M;
                                drNewKommentar["TransaktionsArt"] = "F";
                                drNewKommentar["TransportMaade"] = System.DBNull.Value;
                                drNewKommentar["Lager"] = "";
                                drNewKommentar["BatchNr"] = 0;
                                drNewKommentar["SnBnKode"] = 0;
                                drNewKommentar["MomsPct"] = System.DBNull.Value;
                                drNewKommentar["Moms"] = System.DBNull.Value;
                                drNewKommentar["AfgiftPrEnhed"] = 0.00M;
                                drNewKommentar["EkspNr"] = "";
                                drNewKommentar["StrTab"] = 0;
                                drNewKommentar["StrKod"] = 0;
                                drNewKommentar["Varetype"] = 0;
                                drNewKommentar["HovedVareNr"] = "";
                                drNewKommentar["OrdreAntal"] = 00.00M;
                                // LevAntal is 1 to match the fixed quantity of a comment line.
                                drNewKommentar["LevAntal"] = 1.00M;
                                drNewKommentar["RestAntal"] = 00.00M;
                                drNewKommentar["InColli"] = System.DBNull.Value;
                                drNewKommentar["FakAntal"] = 00.00M;
                                drNewKommentar["FlgseddelAntal"] = 00.00M;
                                drNewKommentar["LevAntal_tmp"] = 00.00M;
                                drNewKommentar["Hvd_id"] = _Hvd_id;
                                Decimal vmanualAvance = 0.00M;
                                // Avance and list_price are copied from the temp row when they
                                // parse, and become 0 otherwise.
                                Decimal.TryParse(drPoLine["Avance"].ToString(), out vmanualAvance);
                                drNewKommentar["Avance"] = vmanualAvance;
                                Decimal vstdListPrice = 0.00M;
                                Decimal.TryParse(drPoLine["list_price"].ToString(), out vstdListPrice);
                                drNewKommentar["list_price"] = vstdListPrice;
                                drNewKommentar["c_date"] = DateTime.Now;
                                // Creation time and the current user are stamped on the row before
                                // it is stored.
                                drNewKommentar["c_by"] = GlobalVar._CurrentUserId;
                                dtInsertSource.Rows.Add(drNewKommentar); //Vi henter denne nye række og sætter datatableens rækker
                                // AcceptChanges marks the new row as unchanged, and the insert
                                // below passes the row by its position, which is the last index,
                                // rather than by row state.
                                dtInsertSource.AcceptChanges();
                                nr_linier = nr_linier + 1;
                                // The row is written at once, either through the plain adapter or
                                // inside the shared global transaction. With any other _sqlType
                                // the row is only added to the returned table.
                                if (_sqlType == SqlConnectTranactionsType.sqlDataAdapter)
                                {

                                    int reValueBlan = ToolLib.DbFunctionsAll.DoInsert(dtInsertSource, (dtInsertSource.Rows.Count - 1), 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.TransactionSql)
                                {
                                    int reValueBlan = ToolLib.DbFunctionsAll.DoInsertTA(dtInsertSource, (dtInsertSource.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }

                                break;

                            #endregion kommentar

                            #region vare
                            case FakturaLineTypes.Vare:
                                DataTable dtProdOut_vare = new DataTable();
                                // Product data is read from row 0 of this lookup. If the lookup
                                // returns no rows, the indexing below throws and ends the loop
                                // through the outer catch.
                                dtProdOut_vare = db_products_func.get_product_by_no(vVareNr,true,da,cn);

                                DataTable dtFinansVareKonto = new DataTable();
                                // Purchase accounts are found by product group (0 when the product
                                // has none) and by the invoice customer group from the header.
                                dtFinansVareKonto = db_accounting_func.get_purch_accounting((dtProdOut_vare.Rows[0]["Gruppe"] != System.DBNull.Value) ? Convert.ToInt32(dtProdOut_vare.Rows[0]["Gruppe"]) : 0, Convert.ToInt32(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"]), da);

                                DataRow drNewVare = dtInsertSource.NewRow(); //Vi opretter en ny, tom række
                                drNewVare["Company"] = GlobalVar.ActiveId;
                                drNewVare["BilagsType"] = _bilagstype;
                                drNewVare["BilagsNr"] = _bilagsNr;
                                drNewVare["LinieNr"] = nr_linier;
                                drNewVare["LinieType"] = ((int)FakturaLineTypes.Vare);
                                drNewVare["VareNr"] = vVareNr; //varenr
                                // The temp line's own text wins; when it is empty, the product
                                // name is used.
                                drNewVare["Betegnelse"] = vTekst != "" ? vTekst : (string)dtProdOut_vare.Rows[0]["Navn"];
                                drNewVare["Antal"] = vAntal;
                                drNewVare["Enhed"] = dtProdOut_vare.Rows[0]["Enhedsalg"].ToString() != "" ? (string)dtProdOut_vare.Rows[0]["Enhedsalg"].ToString() : "";
                                drNewVare["RabatPct"] = vRabatPct;
                                drNewVare["Ialt"] = 0.00M;
                                // The product's Kobsmomskode is stored on the line and also
                                // selects the VAT rule further down.
                                drNewVare["VareMomsKode"] = dtProdOut_vare.Rows[0]["Kobsmomskode"] != System.DBNull.Value ? (int)dtProdOut_vare.Rows[0]["Kobsmomskode"] : 0;
                                drNewVare["VareGruppe"] = dtProdOut_vare.Rows[0]["Gruppe"] != System.DBNull.Value ? (int)dtProdOut_vare.Rows[0]["Gruppe"] : 0;
                                drNewVare["Lokation"] = lokation_id.ToString();

                                try
                                {
                                    // StdKost becomes the item cost. If the cast fails, for
                                    // example because the column does not hold a decimal, the cost
                                    // falls back to 0.
                                    drNewVare["ItemPrics"] = dtProdOut_vare.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)dtProdOut_vare.Rows[0]["StdKost"] : 0.00M;

                                }
                                catch
                                {
                                    drNewVare["ItemPrics"] = 0.00M;
                                }
                                try
                                {
                                    // Without an accounting row, these three fields keep the row's
                                    // default. With one, a DBNull or empty account number is
                                    // stored as an empty string, since Convert.ToString turns
                                    // DBNull into an empty string.
                                    if (dtFinansVareKonto.Rows.Count > 0)
                                    {
                                        drNewVare["VareSalgsFinansNr"] = dtFinansVareKonto.Rows[0]["VareKøbFinansNr"];
                                        drNewVare["VareForbrugFinansNr"] = dtFinansVareKonto.Rows[0]["LagerRegFinansNr"];
                                        drNewVare["LagerFinansNr"] = dtFinansVareKonto.Rows[0]["LagerFinansNr"];

                                        if (System.Convert.ToString(dtFinansVareKonto.Rows[0]["VareKøbFinansNr"]) == "") { drNewVare["VareSalgsFinansNr"] = ""; }
                                        if (System.Convert.ToString(dtFinansVareKonto.Rows[0]["LagerRegFinansNr"]) == "") { drNewVare["VareForbrugFinansNr"] = ""; }
                                        if (System.Convert.ToString(dtFinansVareKonto.Rows[0]["LagerFinansNr"]) == "") { drNewVare["LagerFinansNr"] = ""; }
                                    }

                                }
                                catch
                                {
                                    // Any failure while reading the accounts leaves all three as
                                    // empty strings instead of ending the line.
                                    drNewVare["VareSalgsFinansNr"] = "";
                                    drNewVare["VareForbrugFinansNr"] = "";
                                    drNewVare["LagerFinansNr"] = "";
                                }

                                try
                                {
                                    // Item lines take the header's delivery date; a missing or
                                    // unparseable date falls back to today.
                                    drNewVare["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                }
                                catch
                                {
                                    drNewVare["LeveringsDato"] = DateTime.Now.Date;
                                }

                                drNewVare["WeightPrEnhed"] = 0.00M;
                                // These are direct casts: a DBNull Lagerkode or Transportmaade
                                // throws and ends the loop through the outer catch.
                                drNewVare["LagerKode"] = (int)dtProdOut_vare.Rows[0]["Lagerkode"];
                                drNewVare["TransaktionsArt"] = "F";
                                drNewVare["TransportMaade"] =(string)dtProdOut_vare.Rows[0]["Transportmaade"];
                                drNewVare["Lager"] = "";
                                drNewVare["BatchNr"] = 0;
                                drNewVare["SnBnKode"] = 0;
                                drNewVare["IntrastatNr"] = 0;


                                vpBasis = 0.00M;
                                vpBasisValuta = 0.00M;

                                //Vi beregner linjen
                                //- hvis der er sat en pris i pris, skal den bruges, ellers bruges varens kostpris

                                try
                                {
                                    // A price of 0 on the temp line means the product's StdKost is
                                    // used. vPris is overwritten so the totals below use that
                                    // cost; for example, Pris 0 with StdKost 12.50 gives Pris
                                    // 12.50.
                                    if (vPris == 0.00M)
                                    {
                                        Decimal.TryParse(dtProdOut_vare.Rows[0]["StdKost"].ToString(), out vpBasis);
                                        drNewVare["Pris"] = vpBasis;
                                        vPris = vpBasis;
                                    }
                                    else
                                    {
                                        drNewVare["Pris"] = vPris;
                                        // An explicit price is kept as given and also becomes
                                        // vpBasisValuta.
                                        vpBasisValuta = vPris;
                                    }
                                }
                                catch
                                {
                                    drNewVare["Pris"] = 0.00M;
                                    vPris = 0.00M;
                                    vpBasisValuta = 0.00M;
                                    vpBasis = 0.00M;
                                }

                                try
                                {
                                    // The header VAT percent is set here, then kept or replaced by
                                    // the VAT-code block below.
                                    drNewVare["MomsPct"] = vMomsPct;
                                }
                                catch
                                {
                                    drNewVare["MomsPct"] = 0.00M;
                                }

                                //Vi udregner ialt og beløb
                                Decimal vRabat = vRabatPct;
                                // The working copies below are filled only inside the guarded
                                // block, so a failure there leaves them at 0.
                                Decimal vAntalDecimal = 0.00M;
                                Decimal vPrisDecimal = 0.00M;
                                Decimal vBruttoDecimal = 0.00M;
                                vBruttoDecimalValuta = 0.00M;

                                try
                                {
                                    if (vAntal.ToString() != "" && vPris.ToString() != "")
                                    {
                                        try
                                        {
                                            if (vRabat.ToString() != "")
                                            {
                                                vRabat = Convert.ToDecimal(vRabat);

                                            }
                                        }
                                        catch(Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", ex, "");
                                        }


                                        vAntalDecimal = vAntal;
                                        vPrisDecimal = vPris;
                                        vBruttoDecimalValuta = vpBasisValuta;

                                        // The discount applies only when RabatPct is above zero.
                                        // For example, Antal 3, Pris 10 and RabatPct 10 give 30 -
                                        // 30/100*10 = 27. A zero or negative discount leaves the
                                        // plain product of quantity and price.
                                        if (vRabatPct > 0.00M)
                                        {
                                            vBruttoDecimal = vAntalDecimal * vPrisDecimal - (vAntalDecimal * vPrisDecimal / 100 * vRabat);
                                            vIalt = vAntalDecimal * vBruttoDecimalValuta - (vAntalDecimal * vBruttoDecimalValuta / 100 * vRabat);

                                        }
                                        else
                                        {
                                            vBruttoDecimal = vAntalDecimal * vPrisDecimal;
                                            vIalt = vAntalDecimal * vBruttoDecimalValuta;
                                        }


                                        // Rounding uses AwayFromZero, so 2.345 becomes 2.35 rather
                                        // than the 2.34 that banker's rounding would give.
                                        vBruttoDecimal = Math.Round(vBruttoDecimal, 2, MidpointRounding.AwayFromZero);
                                        vIalt = Math.Round(vIalt, 2, MidpointRounding.AwayFromZero);

                                        // Ialt stores the amount in the line's own price,
                                        // vBruttoDecimal.
                                        drNewVare["Ialt"] = vBruttoDecimal;
                                    }
                                }
                                catch
                                {
                                    // If the calculation throws, Ialt is 0 and the line is still
                                    // built.
                                    drNewVare["Ialt"] = 0.00M;
                                }

                                //start moms
                                int kobsMomsKode = dtProdOut_vare.Rows[0]["Kobsmomskode"] != System.DBNull.Value ? (int)dtProdOut_vare.Rows[0]["Kobsmomskode"] : 0;

                                // Code 0 adds VAT on top of the net amount: an amount of 200 at 25
                                // % gives Moms 50.
                                if (kobsMomsKode == 0)
                                {
                                    drNewVare["MomsPct"] = vMomsPct;
                                    Decimal varemoms = (vBruttoDecimal * (vMomsPct/100.00M));
                                    Decimal varemoms_valuta = (vIalt * (vMomsPct / 100.00M));
                                    drNewVare["Moms"] = Math.Round(varemoms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (kobsMomsKode == 1)
                                {
                                    drNewVare["MomsPct"] = vMomsPct;
                                    // Code 1 treats the amount as including VAT and extracts it:
                                    // 200 at 25 % gives 200 - 200/1.25 = 40.
                                    Decimal varemoms = vBruttoDecimal - (vBruttoDecimal / (1.00M + (vMomsPct / 100.00M)));
                                    Decimal varemoms_valuta = vIalt - (vIalt / (1.00M + (vMomsPct / 100.00M)));
                                    drNewVare["Moms"] = Math.Round(varemoms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (kobsMomsKode == 2) //momsfri
                                {
                                    // With any code other than 0, 1 or 2, MomsPct keeps the header
                                    // percent set above and Moms is not set here.
                                    drNewVare["MomsPct"] = 0.00M;
                                    drNewVare["Moms"] = 0.00M;
                                }

                                //end moms
                                drNewVare["AfgiftPrEnhed"] = 0.00M;
                                drNewVare["EkspNr"] = "";
                                drNewVare["StrTab"] = 0;
                                drNewVare["StrKod"] = 0;
                                drNewVare["Varetype"] = 0;
                                drNewVare["HovedVareNr"] = "";
                                drNewVare["OrdreAntal"] = 00.00M;
                                // LevAntal starts equal to the line quantity, while OrdreAntal,
                                // RestAntal and FakAntal start at 0.
                                drNewVare["LevAntal"] = vAntal;
                                drNewVare["RestAntal"] = 00.00M;
                                // Item lines store false here, while comment and module lines
                                // store DBNull.
                                drNewVare["InColli"] = false;
                                drNewVare["FakAntal"] = 00.00M;
                                drNewVare["FlgseddelAntal"] = 00.00M;
                                drNewVare["LevAntal_tmp"] = 00.00M;
                                drNewVare["Hvd_id"] = _Hvd_id;

                                Decimal manualAvance = 0.00M;
                                Decimal.TryParse(drPoLine["Avance"].ToString(), out manualAvance);
                                drNewVare["Avance"] = manualAvance;

                                Decimal stdListPrice = 0.00M;
                                Decimal.TryParse(drPoLine["list_price"].ToString(), out stdListPrice);
                                drNewVare["list_price"] = stdListPrice;

                                drNewVare["c_date"] = DateTime.Now;
                                drNewVare["c_by"] = GlobalVar._CurrentUserId;

                                dtInsertSource.Rows.Add(drNewVare); //Vi henter denne nye række og sætter datatableens rækker
                                // The row is committed to the table before the inventory call,
                                // which receives this same row object.
                                dtInsertSource.AcceptChanges();

                                int rowIndex = (dtInsertSource.Rows.Count - 1);
                                bool inventoryHandled = true;
                                long identification_id = 0;

                              
                                // Inside this case the type is always Vare, so every item line
                                // gets an inventory transaction.
                                if (lineType == FakturaLineTypes.Vare)
                                {
                                    identification_id = 0;

                                    // The call receives the stored row, the shared
                                    // order_processing, the base discount and the invoice
                                    // customer, and it fills identification_id by reference. Its
                                    // boolean result does not change what happens next.
                                    if (inven_transactions_from_order_lines(drNewVare, inventoryHandled, o_processing, vBund_rabat_pct, ref identification_id, fk_kunde_nr, fk_kunde_navn, 1, 0, da,cn))
                                    {

                                    }
                                }
                                // The id is written after the inventory call and before the
                                // insert, so the stored row carries it. It stays 0 if the call
                                // leaves it unchanged.
                                dtInsertSource.Rows[rowIndex]["identification_id"] = identification_id;
                                dtInsertSource.Rows[rowIndex]["line_action"] = 0;
                                dtInsertSource.AcceptChanges();


                                // The number is advanced before the insert; the insert finds the
                                // row by its index, not by its number.
                                nr_linier = nr_linier + 1;

                                if (_sqlType == SqlConnectTranactionsType.sqlDataAdapter)
                                {
                                    int reValue111 = ToolLib.DbFunctionsAll.DoInsert(dtInsertSource, (dtInsertSource.Rows.Count - 1), 1, true);

                                }
                                else if (_sqlType == SqlConnectTranactionsType.TransactionSql)
                                {
                                    int reValueTrans = ToolLib.DbFunctionsAll.DoInsertTA(dtInsertSource, (dtInsertSource.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }

                                break;

                            #endregion vare

                            #region konto
                            case FakturaLineTypes.Konto:

                                DataTable dtfinsAcc = new DataTable();
                                int account_no = 0;
                                // The account number is read from the VareNr column; a non-numeric
                                // value becomes 0.
                                int.TryParse(vVareNr, out account_no);
                                // Only row 0 of this lookup is used, at the Momskode check below.
                                // If no rows come back, that check throws and ends the loop.
                                dtfinsAcc = db_finance_accounts_func.get_finance_account(account_no, da);


                                DataRow drNewKonto = dtInsertSource.NewRow();
                                drNewKonto["Company"] = GlobalVar.ActiveId;
                                drNewKonto["BilagsType"] = _bilagstype;
                                drNewKonto["BilagsNr"] = _bilagsNr;
                                drNewKonto["LinieNr"] = nr_linier;
                                drNewKonto["LinieType"] = ((int)FakturaLineTypes.Konto);
                                drNewKonto["VareNr"] = vVareNr;
                                drNewKonto["Betegnelse"] = vTekst != "" ? (string)vTekst : "";
                                drNewKonto["Antal"] = vAntal;
                                drNewKonto["Enhed"] = "";
                                drNewKonto["RabatPct"] = 0.00M;
                                drNewKonto["Ialt"] = 0.00M;
                                // Account lines have no product, so VAT code, group, cost and
                                // stock accounts are zero or empty.
                                drNewKonto["VareMomsKode"] = 0;
                                drNewKonto["VareGruppe"] = 0;
                                drNewKonto["ItemPrics"] = 0.00M;
                                drNewKonto["Lokation"] = lokation_id.ToString();
                                drNewKonto["VareSalgsFinansNr"] = "";
                                drNewKonto["VareForbrugFinansNr"] = "";
                                drNewKonto["LagerFinansNr"] = "";

                                try
                                {
                                    drNewKonto["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                }
                                catch
                                {
                                    drNewKonto["LeveringsDato"] = DateTime.Now.Date;
                                }

                                drNewKonto["WeightPrEnhed"] = 0.00M;
                                drNewKonto["LagerKode"] = 0;
                                drNewKonto["TransaktionsArt"] = "F";
                                drNewKonto["TransportMaade"] = "";
                                drNewKonto["Lager"] = "";
                                drNewKonto["BatchNr"] = 0;
                                drNewKonto["SnBnKode"] = 0;
                                drNewKonto["IntrastatNr"] = 0;

                                try
                                {
                                    // Account prices are used as given, with no cost fallback.
                                    // vpBasisValuta is the price times valutaEnheder; for example,
                                    // 100 at a factor of 1.5 gives 150.
                                    drNewKonto["Pris"] = vPris;
                                    vpBasisValuta = vPris * valutaEnheder;
                                }
                                catch
                                {
                                    drNewKonto["Pris"] = 0.00M;
                                    vPris = 0.00M;
                                    vpBasisValuta = 0.00M;
                                }

                                try
                                {
                                    drNewKonto["MomsPct"] = vMomsPct;

                                }
                                catch
                                {
                                    drNewKonto["MomsPct"] = 0.00M;
                                }

                                //Vi udregner ialy og beløb

                                Decimal kRabat = vRabatPct;
                                Decimal kAntalDecimal = 0.00M;
                                Decimal kPrisDecimal = 0.00M;
                                Decimal kBruttoDecimal = 0.00M;
                                Decimal kPrisDecimalValuta = 0.00M;
                                Decimal kBruttoDecimalValuta = 0.00M;


                                try
                                {
                                    if (vAntal.ToString() != "" && vPris.ToString() != "")
                                    {
                                        try
                                        {
                                            if (kRabat.ToString() != "")
                                            {
                                                kRabat = Convert.ToDecimal(kRabat);

                                            }
                                        }
                                        catch(Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", ex, "");
                                        }

                                        kAntalDecimal = vAntal;
                                        kPrisDecimal = vPris;
                                        kPrisDecimalValuta = vpBasisValuta;

                                        // Same discount rule as item lines: it applies only when
                                        // RabatPct is positive, so 2 × 50 at 10 % gives 90.
                                        if (vRabatPct > 0.00M)
                                        {
                                            kBruttoDecimal = kAntalDecimal * kPrisDecimal - (kAntalDecimal * kPrisDecimal / 100 * kRabat);
                                            kBruttoDecimalValuta = kAntalDecimal * kPrisDecimalValuta - (kAntalDecimal * kPrisDecimalValuta / 100 * kRabat);

                                        }
                                        else
                                        {
                                            kBruttoDecimal = kAntalDecimal * kPrisDecimal;
                                            kBruttoDecimalValuta = kAntalDecimal * kPrisDecimalValuta;

                                        }

                                        kBruttoDecimal = Math.Round(kBruttoDecimal, 2, MidpointRounding.AwayFromZero);
                                        kBruttoDecimalValuta = Math.Round(kBruttoDecimalValuta, 2, MidpointRounding.AwayFromZero);

                                        // As on item lines, Ialt holds the amount in the line's
                                        // own price.
                                        drNewKonto["Ialt"] = kBruttoDecimal;
                                    }
                                }
                                catch
                                {
                                    drNewKonto["Ialt"] = 00.00M;
                                }

                                //Vi sætter momsbeløbene
                                //start moms
                                drNewKonto["MomsPct"] = 0.00M;
                                // VAT is cleared first, so a Momskode that matches neither prefix
                                // below ends with 0.
                                drNewKonto["Moms"] = 0.00M;

                                if (dtfinsAcc.Rows[0]["Momskode"].ToString().StartsWith("Ud")) //Udgående
                                {
                                    // A Momskode starting with Ud adds VAT on top of the amount;
                                    // for example, 80 at 25 % gives 20.
                                    drNewKonto["MomsPct"] = vMomsPct;
                                    Decimal varemoms = (kBruttoDecimal * (vMomsPct / 100.00M));
                                    Decimal varemoms_valuta = (kBruttoDecimalValuta * (vMomsPct / 100.00M));
                                    drNewKonto["Moms"] = Math.Round(varemoms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (dtfinsAcc.Rows[0]["Momskode"].ToString().StartsWith("Ind"))
                                {
                                    // A Momskode starting with Ind extracts VAT from an amount
                                    // that already includes it; for example, 100 at 25 % gives 100
                                    // - 80 = 20.
                                    drNewKonto["MomsPct"] = vMomsPct;
                                    Decimal varemoms = kBruttoDecimal - (kBruttoDecimal / (1.00M + (vMomsPct / 100.00M)));
                                    Decimal varemoms_valuta = kBruttoDecimalValuta - (kBruttoDecimalValuta / (1.00M + (vMomsPct / 100.00M)));
                                    drNewKonto["Moms"] = Math.Round(varemoms, 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    drNewKonto["MomsPct"] = 0.00M;
                                    drNewKonto["Moms"] = 0.00M;
                                }
                                //end moms
                                
                                drNewKonto["AfgiftPrEnhed"] = 0.00M;
                                drNewKonto["EkspNr"] = "";
                                drNewKonto["StrTab"] = 0;
                                drNewKonto["StrKod"] = 0;
                                drNewKonto["Varetype"] = 0;
                                drNewKonto["HovedVareNr"] = "";
                                drNewKonto["OrdreAntal"] = 00.00M;
                                // As on item lines, LevAntal starts equal to the quantity.
                                drNewKonto["LevAntal"] = vAntal;
                                drNewKonto["RestAntal"] = 00.00M;
                                drNewKonto["InColli"] = false;
                                drNewKonto["FakAntal"] = 00.00M;
                                drNewKonto["FlgseddelAntal"] = 00.00M;
                                drNewKonto["LevAntal_tmp"] = 00.00M;
                                drNewKonto["Hvd_id"] = _Hvd_id;

                                Decimal manualAvance_konto = 0.00M;
                                Decimal.TryParse(drPoLine["Avance"].ToString(), out manualAvance_konto);
                                drNewKonto["Avance"] = manualAvance_konto;

                                Decimal stdListPrice_konto = 0.00M;
                                Decimal.TryParse(drPoLine["list_price"].ToString(), out stdListPrice_konto);
                                drNewKonto["list_price"] = stdListPrice_konto;
                                drNewKonto["c_date"] = DateTime.Now;
                                drNewKonto["c_by"] = GlobalVar._CurrentUserId;

                                // Account lines get no inventory call, and identification_id and
                                // line_action are not set here.
                                dtInsertSource.Rows.Add(drNewKonto);
                                dtInsertSource.AcceptChanges();

                                nr_linier = nr_linier + 1;

                                if (_sqlType == SqlConnectTranactionsType.sqlDataAdapter)
                                {
                                    int reValue123 = ToolLib.DbFunctionsAll.DoInsert(dtInsertSource, (dtInsertSource.Rows.Count - 1), 1, true);

                                }
                                else if (_sqlType == SqlConnectTranactionsType.TransactionSql)
                                {
                                    int reValue13TA = ToolLib.DbFunctionsAll.DoInsertTA(dtInsertSource, (dtInsertSource.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }

                                break;

                            #endregion
                            default:
                                break;
                        }
                    }

                }
                catch
                {
                    _okCreate=false;
                }

            }
            #endregion tekstlinier

            #region importerede fra modul

            // Module lines are built after the temp lines and only if those all succeeded.
            // Numbering continues where the temp lines stopped.
            if (_okCreate  && _dtLinesFromModule.Rows.Count > 0)
            {
                try
                {
                    for (int modRowNr = 0; modRowNr < _dtLinesFromModule.Rows.Count; modRowNr++)
                    {
                        int lt = 0;
                        // TryParse turns an unreadable LinieType into 0 for the inventory check
                        // below, while the raw column value is what gets stored.
                        int.TryParse(_dtLinesFromModule.Rows[modRowNr]["LinieType"].ToString(), out lt);
                        lineType = (FakturaLineTypes)(lt);
                        vAntal = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[modRowNr]["Antal"].ToString(), out vAntal);
                        vPris = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[modRowNr]["Pris"].ToString(), out vPris);
                        vRabatPct = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[modRowNr]["RabatPct"].ToString(), out vRabatPct);
                        // vMoms_kode and vModulMomsPct only change the VAT percent when the header
                        // currency is not the standard one.
                        int vMoms_kode = 0;
                        int.TryParse(_dtLinesFromModule.Rows[modRowNr]["VareMomsKode"].ToString(), out vMoms_kode);
                        vModulMomsPct = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[modRowNr]["MomsPct"].ToString(), out vModulMomsPct);

                        DataRow drNewVareModul = dtInsertSource.NewRow();
                        drNewVareModul["Company"] = GlobalVar.ActiveId;
                        drNewVareModul["BilagsType"] = _bilagstype;
                        drNewVareModul["BilagsNr"] = _bilagsNr;
                        drNewVareModul["LinieNr"] = nr_linier;
                        drNewVareModul["LinieType"] = _dtLinesFromModule.Rows[modRowNr]["LinieType"];
                        // Most fields are copied from the module row as given. Only accounts,
                        // quantities, price, discount and VAT percent are handled separately.
                        drNewVareModul["VareNr"] = _dtLinesFromModule.Rows[modRowNr]["VareNr"];
                        drNewVareModul["Betegnelse"] = _dtLinesFromModule.Rows[modRowNr]["Betegnelse"];

                        drNewVareModul["Enhed"] = _dtLinesFromModule.Rows[modRowNr]["Enhed"];
                        drNewVareModul["VareMomsKode"] = vMoms_kode;
                        drNewVareModul["VareGruppe"] = _dtLinesFromModule.Rows[modRowNr]["VareGruppe"];
                        drNewVareModul["ItemPrics"] = _dtLinesFromModule.Rows[modRowNr]["ItemPrics"];
                        drNewVareModul["Lokation"] = _dtLinesFromModule.Rows[modRowNr]["Lokation"];
                        drNewVareModul["VareSalgsFinansNr"] = _dtLinesFromModule.Rows[modRowNr]["VareSalgsFinansNr"];
                        drNewVareModul["VareForbrugFinansNr"] = _dtLinesFromModule.Rows[modRowNr]["VareForbrugFinansNr"];
                        drNewVareModul["LagerFinansNr"] = _dtLinesFromModule.Rows[modRowNr]["LagerFinansNr"];
                        
                        #region sales accounts
                        try
                        {
                            // get accouting setup for item
                            DataTable dtFinansVarePurAcc = new DataTable();
                            // Purchase accounts come from the module row's Gruppe and the header's
                            // customer group. A non-numeric Gruppe, or any other failure here,
                            // clears all three accounts.
                            dtFinansVarePurAcc = db_accounting_func.get_purch_accounting(Convert.ToInt32(_dtLinesFromModule.Rows[modRowNr]["Gruppe"].ToString()), Convert.ToInt32(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"]), da);

                            // hois accounting setup exist the get overwrite values
                            if (dtFinansVarePurAcc.Rows.Count > 0)
                            {
                                // Each account is replaced only when the setup value differs from
                                // the module value, compared as strings. An empty or DBNull setup
                                // value is stored as an empty string.
                                if (_dtLinesFromModule.Rows[modRowNr]["VareSalgsFinansNr"].ToString() != dtFinansVarePurAcc.Rows[0]["VareKøbFinansNr"].ToString())
                                {
                                    drNewVareModul["VareSalgsFinansNr"] = dtFinansVarePurAcc.Rows[0]["VareKøbFinansNr"];
                                    if (System.Convert.ToString(dtFinansVarePurAcc.Rows[0]["VareKøbFinansNr"]) == "") { drNewVareModul["VareSalgsFinansNr"] = ""; }
                                }
                                if (_dtLinesFromModule.Rows[modRowNr]["VareForbrugFinansNr"].ToString() != dtFinansVarePurAcc.Rows[0]["LagerRegFinansNr"].ToString())
                                {
                                    drNewVareModul["VareForbrugFinansNr"] = dtFinansVarePurAcc.Rows[0]["LagerRegFinansNr"];
                                    if (System.Convert.ToString(dtFinansVarePurAcc.Rows[0]["LagerRegFinansNr"]) == "") { drNewVareModul["VareForbrugFinansNr"] = ""; }
                                }
                                if (_dtLinesFromModule.Rows[modRowNr]["LagerFinansNr"].ToString() != dtFinansVarePurAcc.Rows[0]["LagerFinansNr"].ToString())
                                {
                                    drNewVareModul["LagerFinansNr"] = dtFinansVarePurAcc.Rows[0]["LagerFinansNr"];
                                    if (System.Convert.ToString(dtFinansVarePurAcc.Rows[0]["LagerFinansNr"]) == "") { drNewVareModul["LagerFinansNr"] = ""; }
                                }
                            }
                            else
                            {
                                // With no accounting setup, all three accounts are cleared, even
                                // if the module row carried them.
                                drNewVareModul["VareSalgsFinansNr"] = "";
                                drNewVareModul["VareForbrugFinansNr"] = "";
                                drNewVareModul["LagerFinansNr"] = "";

                            }
                        }
                        catch
                        {
                            drNewVareModul["VareSalgsFinansNr"] = "";
                            drNewVareModul["VareForbrugFinansNr"] = "";
                            drNewVareModul["LagerFinansNr"] = "";
                        }

                        #endregion sales accounts
                      
                        drNewVareModul["Antal"] = vAntal;
                        drNewVareModul["LevAntal"] = vAntal;
                        // Ialt and Moms are taken from the module row as given; this method does
                        // not recompute them.
                        drNewVareModul["Ialt"] = _dtLinesFromModule.Rows[modRowNr]["Ialt"];
                        drNewVareModul["RabatPct"] = vRabatPct;
                        drNewVareModul["Pris"] = vPris;

                        // The header VAT percent is the default; only a foreign-currency header
                        // replaces it below.
                        drNewVareModul["MomsPct"] = vMomsPct;
                        drNewVareModul["Moms"] = _dtLinesFromModule.Rows[modRowNr]["Moms"];

                        vpBasis = 0.00M;
                        vpBasisValuta = 0.00M;
                        vBruttoDecimalValuta = 0.00M;

                        // The comparison is by currency code string. With the standard currency,
                        // nothing more is changed.
                        if (vValuta == GlobalVar.ActiveStdValuta)
                        {
                        }
                        else if (vValuta != GlobalVar.ActiveStdValuta)
                        {
                            // In a foreign currency, the price is scaled by valutaEnheder and
                            // rounded, then multiplied by the quantity and reduced by a positive
                            // discount. For example, Pris 10, factor 1.5, Antal 2 and RabatPct 10
                            // give 15.00, then 30, then 27.
                            vpBasisValuta = Math.Round(vPris * valutaEnheder, 2, MidpointRounding.AwayFromZero);

                            vBruttoDecimalValuta = vAntal * vpBasisValuta;

                            // MomsPct is reset to 0, so a VAT code other than 0 or 1 ends with no
                            // VAT percent.
                            drNewVareModul["MomsPct"] = 0.00M;

                            if (vRabatPct > 0.00M)
                            {
                                vBruttoDecimalValuta = vBruttoDecimalValuta - (vBruttoDecimalValuta / 100.00M * vRabatPct);
                            }

                            // Codes 0 and 1 both store the module row's own MomsPct instead of the
                            // header's.
                            if (vMoms_kode == 0)
                            {
                                drNewVareModul["MomsPct"] = vModulMomsPct;
                                Decimal varemoms_valuta = (vBruttoDecimalValuta * (vModulMomsPct / 100.00M));
                            }
                            else if (vMoms_kode == 1)
                            {
                                drNewVareModul["MomsPct"] = vModulMomsPct;
                                Decimal varemoms_valuta = vBruttoDecimalValuta - (vBruttoDecimalValuta / (1.00M + (vModulMomsPct / 100.00M)));
                            }
                            else if (vMoms_kode == 2) //momsfri
                            {
                                drNewVareModul["MomsPct"] = 0.00M;
                            }
                        }

                        // Delivery date, stock and transport fields are taken from the module row
                        // as given, with no fallback.
                        drNewVareModul["LeveringsDato"] = _dtLinesFromModule.Rows[modRowNr]["LeveringsDato"];
                        drNewVareModul["WeightPrEnhed"] = _dtLinesFromModule.Rows[modRowNr]["WeightPrEnhed"];
                        drNewVareModul["LagerKode"] = _dtLinesFromModule.Rows[modRowNr]["LagerKode"];
                        drNewVareModul["TransaktionsArt"] = _dtLinesFromModule.Rows[modRowNr]["TransaktionsArt"];
                        drNewVareModul["TransportMaade"] = _dtLinesFromModule.Rows[modRowNr]["TransportMaade"];
                        drNewVareModul["Lager"] = _dtLinesFromModule.Rows[modRowNr]["Lager"];
                        drNewVareModul["BatchNr"] = _dtLinesFromModule.Rows[modRowNr]["BatchNr"];
                        drNewVareModul["SnBnKode"] = _dtLinesFromModule.Rows[modRowNr]["SnBnKode"];
                        drNewVareModul["IntrastatNr"] = _dtLinesFromModule.Rows[modRowNr]["IntrastatNr"];
                        drNewVareModul["AfgiftPrEnhed"] = _dtLinesFromModule.Rows[modRowNr]["AfgiftPrEnhed"];
                        drNewVareModul["EkspNr"] = _dtLinesFromModule.Rows[modRowNr]["EkspNr"];
                        drNewVareModul["StrTab"] = _dtLinesFromModule.Rows[modRowNr]["StrTab"];
                        drNewVareModul["StrKod"] = _dtLinesFromModule.Rows[modRowNr]["StrKod"];
                        drNewVareModul["Varetype"] = _dtLinesFromModule.Rows[modRowNr]["Varetype"];
                        drNewVareModul["HovedVareNr"] = _dtLinesFromModule.Rows[modRowNr]["HovedVareNr"];
                        drNewVareModul["OrdreAntal"] = 00.00M;
                        drNewVareModul["RestAntal"] = 00.00M;

                        // Module lines store DBNull here, while item lines store false.
                        drNewVareModul["InColli"] = System.DBNull.Value;
                        drNewVareModul["FakAntal"] = 00.00M;
                        drNewVareModul["FlgseddelAntal"] = 00.00M;
                        drNewVareModul["LevAntal_tmp"] = 00.00M;
                        drNewVareModul["Hvd_id"] = _Hvd_id;

                        Decimal manualAvance_vareModul = 0.00M;
                        Decimal.TryParse(_dtLinesFromModule.Rows[modRowNr]["avance"].ToString(), out manualAvance_vareModul);
                        drNewVareModul["Avance"] = manualAvance_vareModul;

                        Decimal stdListPrice_vareModul = 0.00M;
                        Decimal.TryParse(_dtLinesFromModule.Rows[modRowNr]["list_price"].ToString(), out stdListPrice_vareModul);
                        drNewVareModul["list_price"] = stdListPrice_vareModul;

                        dtInsertSource.Rows.Add(drNewVareModul);
                        dtInsertSource.AcceptChanges();

                        int rowIndex = (dtInsertSource.Rows.Count - 1);
                        bool inventoryHandled = true;
                        long identification_id = 0;

                        // Only module lines whose parsed type is Vare get an inventory
                        // transaction; other types keep identification_id 0.
                        if (lineType == FakturaLineTypes.Vare)
                        {
                            identification_id = 0;

                            if (inven_transactions_from_order_lines(drNewVareModul, inventoryHandled, o_processing, vBund_rabat_pct, ref identification_id, fk_kunde_nr, fk_kunde_navn, 1, 0, da, cn))
                            {

                            }
                        }
                        // As for item lines, the id and line_action are set after the inventory
                        // call and before the insert, so the stored row carries them.
                        dtInsertSource.Rows[rowIndex]["identification_id"] = identification_id;
                        dtInsertSource.Rows[rowIndex]["line_action"] = 0;
                        dtInsertSource.AcceptChanges();

                        nr_linier = nr_linier + 1;

                        if (_sqlType == SqlConnectTranactionsType.sqlDataAdapter)
                        {
                            int reValueNo1 = ToolLib.DbFunctionsAll.DoInsert(dtInsertSource, (dtInsertSource.Rows.Count - 1), 1, true);

                        }
                        else if (_sqlType == SqlConnectTranactionsType.TransactionSql)
                        {
                            int reValue1TA = ToolLib.DbFunctionsAll.DoInsertTA(dtInsertSource, (dtInsertSource.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }

                    }
                    // Set again after the loop. It is already true here, since this section runs
                    // only when it was.
                    _okCreate = true;
                }
                catch
                {
                    // An exception stops the remaining module lines; lines inserted before it
                    // stay.
                    _okCreate = false;
                }
            }

            #endregion importerede fra modul

            // Returns the stored lines plus the new ones whatever _okCreate says, so callers must
            // check the flag to know whether every line was created.
            return dtInsertSource; 
        }




    }
}
