/*
 * Turns input line rows into OPGLIN_TMP records for one voucher type and number, pricing goods
 * lines and posting a stock transaction for each. CreateArbejdsOrdreLinje_run reads header values
 * from the first row of the header table and loads the voucher's current rows, mainly to get the
 * table's columns. For each input line it then clears that table, builds one free-text or goods
 * row and inserts it through ToolLib, either directly or inside the global transaction.
 * CreateWoFromService is a static entry point that runs CreateWoFromService_run on a disposable
 * instance and logs any exception.
 */
using System;
using System.Collections.Generic; // IEnumerable
using System.Data; //DataView
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using SplashScreen;
using Infragistics.Win;
using ToolLib;

using Landaro.Functions;
using Landaro.DAL;
using System.Web;
namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {
        /// <summary>
        /// Only the first row of _dtFakHvd is read, so it must hold at least one row. Because dt2
        /// is cleared at the start of every pass, the returned table holds only the row built for
        /// the last input line. If that line's type is neither Freetext nor Goodsaccount, the
        /// returned table is empty. If _dtLines is empty, the table holds the rows loaded from the
        /// database.
        /// </summary>
        public DataTable CreateArbejdsOrdreLinje_run(
            DataTable _dtFakHvd
            , int _bilagstype
            , int _bilagsNr
            , DataTable _dtLines
            , SqlConnectTranactionsType _sqlType
            , bool _fastPrisThis)
        {
            // l_finansNr is never reassigned, so every posting-account fallback below writes an
            // empty string.
            string l_finansNr = "";
            string l_text = "";
            string l_vareNr = "";
            decimal l_antal = 0.00m;
            decimal l_pris = 0.00m;
            decimal l_rab = 0.00m;
            DateTime l_lineDate = DateTime.Today;
            FakturaLineTypes l_lineType = FakturaLineTypes.Freetext;
            int wo_head_id = 0;

            // These four values are passed unchanged to the stock transaction call for every goods
            // line.
            order_processing l_order_processing = order_processing.Normal;
            decimal l_order_last_stock_act = 0.00m;
            string l_actName = "";
            string l_accNo = "";

            l_order_last_stock_act = 0.00m;    //used to insert right qty in transactions
            // If BundRabatPct does not parse, TryParse leaves 0, and 0 is what the stock
            // transaction receives.
            decimal.TryParse(_dtFakHvd.Rows[0]["BundRabatPct"].ToString(), out l_order_last_stock_act);
            l_actName = _dtFakHvd.Rows[0]["FakKundeNr"].ToString();
            l_accNo = _dtFakHvd.Rows[0]["FakKundeNavn"].ToString();

            // If the header id does not parse, wo_head_id stays 0 and is stored as 0 on every
            // line.
            wo_head_id = 0; int.TryParse(_dtFakHvd.Rows[0]["id"].ToString(), out wo_head_id);
            string _valueCode = _dtFakHvd.Rows[0]["Valuta"].ToString();
            // Kurs is treated as a rate per 100 units further down. If it does not parse, _rate is
            // 0, and the currency conversion of a goods line then divides by zero outside any try,
            // ending the whole call.
            decimal _rate; decimal.TryParse(Convert.ToString(_dtFakHvd.Rows[0]["Kurs"]), out _rate);

            DataTable dt2 = new DataTable("OPGLIN_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // The filter uses only integer values and GlobalVar.ActiveId. Sorting by LinieNr keeps
            // any loaded rows in line order.
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN_TMP " +
                "WHERE Company=" + GlobalVar.ActiveId + " AND BilagsType=" + _bilagstype + " AND BilagsNr=" + _bilagsNr + " " +
                "ORDER BY LinieNr";

            // Fill gives dt2 the OPGLIN_TMP columns that the NewRow calls below rely on.
            da.Fill(dt2);

            foreach (DataRow dr_inv in _dtLines.Rows)
            {
                // Clearing the table each pass leaves only the new row in dt2, so each insert
                // sends just that one line.
                dt2.Rows.Clear();
                // int.Parse throws on an empty or non-numeric LineType, and nothing here catches
                // it. Antal, Pris and RabatPct below behave the same way with Convert.ToDecimal.
                l_lineType = (FakturaLineTypes)int.Parse(dr_inv["LineType"].ToString());
                l_vareNr = dr_inv["VareNr"].ToString();
                l_text = dr_inv["Tekst"].ToString();
                l_antal = Convert.ToDecimal(dr_inv["Antal"].ToString());
                l_pris = Convert.ToDecimal(dr_inv["Pris"].ToString());
                l_rab = Convert.ToDecimal(dr_inv["RabatPct"].ToString());

                try
                {
                    // A failed TryParse sets l_lineDate to DateTime.MinValue, which the next check
                    // replaces with today's date.
                    DateTime.TryParse(dr_inv["LineDate"].ToString(), out l_lineDate);
                    if (l_lineDate == DateTime.MinValue)
                    {
                        l_lineDate = DateTime.Today;
                    }
                }
                catch (Exception l_err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateArbejdsOrdreLinje (#_lineDate)", l_err, "");
                }
                // Every numeric column starts at 0 and is_sendt_to_invoice starts at false.
                // Columns that neither case sets are still filled, for example the tax-per-line
                // fields.
                DataRow drn = dt2.NewRow();
                drn["Antal"] = 0;
                drn["RabatPct"] = 0;
                drn["Pris"] = 0;
                drn["Ialt"] = 0;
                drn["VareKøbsPris"] = 0;
                drn["MomsPct"] = 0;
                drn["Moms"] = 0;
                drn["AfgiftPrEnhed"] = 0;
                drn["OrdreAntal"] = 0;
                drn["LevAntal"] = 0;
                drn["RestAntal"] = 0;
                drn["Avance"] = 0;
                drn["list_price"] = 0;
                drn["AfgiftPrEnhedRV"] = 0;
                drn["AfgiftPrLine"] = 0;
                drn["AfgiftPrLineRV"] = 0;
                drn["is_sendt_to_invoice"] = false;

                switch (l_lineType)
                {
                    case FakturaLineTypes.Freetext:
                        drn["Company"] = GlobalVar.ActiveId;
                        drn["BilagsType"] = _bilagstype;
                        drn["BilagsNr"] = _bilagsNr;
                        // The line number is fetched per line, before this row is inserted.
                        drn["LinieNr"] = DBOpgavebilagFunc.GetNextLinieNrOpgave(_bilagstype, _bilagsNr);
                        drn["LinieType"] = 0;
                        drn["VareNr"] = "";
                        drn["Betegnelse"] = l_text;
                        // A free-text line carries only its text: quantity 1, delivered quantity 1
                        // and all amounts 0, with null VAT percent and VAT. It posts no stock
                        // transaction, so identification_id and the audit columns are left unset.
                        drn["Antal"] = 1.00M;
                        drn["Pris"] = 0.00M;
                        drn["Enhed"] = "";
                        drn["RabatPct"] = 0.00M;
                        drn["Ialt"] = 0.00M;
                        drn["VareMomsKode"] = DBNull.Value;
                        drn["VareGruppe"] = DBNull.Value;
                        drn["VareKøbsPris"] = 0.00m;
                        drn["VareSalgsFinansNr"] = DBNull.Value;
                        drn["VareForbrugFinansNr"] = DBNull.Value;
                        drn["LagerFinansNr"] = DBNull.Value;
                        drn["LeveringsDato"] = DateTime.Now.Date;
                        drn["VægtPrEnhed"] = 0.00m;
                        drn["LagerKode"] = DBNull.Value;
                        drn["Lokation"] = DBNull.Value;
                        drn["IntrastatLøbeNr"] = 0.00m;
                        drn["TransaktionsArt"] = "F";
                        drn["TransportMåde"] = DBNull.Value;
                        drn["Lager"] = "";
                        drn["BatchNr"] = 0;
                        drn["SnBnKode"] = 0;
                        drn["MomsPct"] = DBNull.Value;
                        drn["Moms"] = DBNull.Value;
                        drn["AfgiftPrEnhed"] = 0.00M;
                        drn["EkspNr"] = "";
                        drn["StrTab"] = 0;
                        drn["StrKod"] = 0;
                        drn["Varetype"] = 0;
                        drn["HovedVareNr"] = "";
                        drn["OrdreAntal"] = 0.00m;
                        drn["LevAntal"] = 1.00m;
                        drn["RestAntal"] = 0.00m;
                        drn["InColli"] = DBNull.Value;
                        drn["wo_head_id"] = wo_head_id;
                        drn["PrisRV"] = 0;
                        drn["IaltRV"] = 0;
                        drn["MomsRV"] = 0;
                        drn["NetWeight"] = 0;
                        drn["GrossWeight"] = 0;
                        dt2.Rows.Add(drn);
                        dt2.AcceptChanges();
                        break;
                    case FakturaLineTypes.Goodsaccount:

                        DataTable dt1 = new DataTable();
                        // Rows[0] is read without a count check, so an item number with no match
                        // throws here and ends the call.
                        dt1 = DBVareFunc.GetVareByVareNr(l_vareNr);


                        DataTable dt_fin = new DataTable();
                        // The posting accounts are looked up by the item's group together with the
                        // customer group taken from the header.
                        dt_fin = DBSalgskonteringFunc.GetSalgskonteringskonti(Convert.ToInt32(dt1.Rows[0]["Gruppe"]), Convert.ToInt32(_dtFakHvd.Rows[0]["FakKundeGruppe"]));

                        drn["Company"] = GlobalVar.ActiveId;
                        drn["BilagsType"] = _bilagstype;
                        drn["BilagsNr"] = _bilagsNr;
                        drn["LinieNr"] = DBOpgavebilagFunc.GetNextLinieNrOpgave(_bilagstype, _bilagsNr);
                        drn["LinieType"] = 1;
                        drn["VareNr"] = l_vareNr;
                        // An empty input text falls back to the item's own name.
                        drn["Betegnelse"] = l_text != "" ? l_text : (string)dt1.Rows[0]["Navn"];
                        drn["Antal"] = l_antal;
                        drn["Enhed"] = (dt1.Rows[0]["Enhedsalg"].ToString() != "" ? dt1.Rows[0]["Enhedsalg"].ToString() : "");
                        drn["RabatPct"] = l_rab;
                        drn["Ialt"] = 0.00M;
                        drn["VareMomsKode"] = dt1.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt1.Rows[0]["Salgsmomskode"] : 0;
                        drn["VareGruppe"] = dt1.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt1.Rows[0]["Gruppe"] : 0;
                        try
                        {
                            // If StdKost cannot be unboxed as a decimal, the cast throws and the
                            // catch stores 0 instead.
                            drn["VareKøbsPris"] = dt1.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt1.Rows[0]["StdKost"] : 0.00m;
                        }
                        catch
                        {
                            drn["VareKøbsPris"] = 0.00m;
                        }
                        try
                        {
                            // When no posting row is found, the three account columns keep
                            // whatever value NewRow gave them. Each blank account in a found row
                            // is replaced individually, and any exception replaces all three.
                            if (dt_fin.Rows.Count > 0)
                            {
                                drn["VareSalgsFinansNr"] = dt_fin.Rows[0]["VareSalgFinansNr"];
                                drn["VareForbrugFinansNr"] = dt_fin.Rows[0]["VareForbrugFinansNr"];
                                drn["LagerFinansNr"] = dt_fin.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(dt_fin.Rows[0]["VareSalgFinansNr"]) == "")
                                {
                                    drn["VareSalgsFinansNr"] = l_finansNr;
                                }
                                if (Convert.ToString(dt_fin.Rows[0]["VareForbrugFinansNr"]) == "")
                                {
                                    drn["VareForbrugFinansNr"] = l_finansNr;
                                }
                                if (Convert.ToString(dt_fin.Rows[0]["LagerFinansNr"]) == "")
                                {
                                    drn["LagerFinansNr"] = l_finansNr;
                                }
                            }
                        }
                        catch
                        {
                            drn["VareSalgsFinansNr"] = l_finansNr;
                            drn["VareForbrugFinansNr"] = l_finansNr;
                            drn["LagerFinansNr"] = l_finansNr;
                        }


                        try
                        {
                            // The delivery date comes from the line date, which is already today
                            // when the input date was missing. The header date and then today act
                            // only as further fallbacks.
                            drn["LeveringsDato"] = l_lineDate.Date;
                        }
                        catch
                        {
                            try
                            {
                                drn["LeveringsDato"] = DateTime.Parse(_dtFakHvd.Rows[0]["LeveringsDato"].ToString()).Date;
                            }
                            catch
                            {
                                drn["LeveringsDato"] = DateTime.Now.Date;
                            }
                        }
                        drn["VægtPrEnhed"] = 0.00m;
                        drn["LagerKode"] = (int)dt1.Rows[0]["Lagerkode"];
                        drn["Lokation"] = dt1.Rows[0]["Lokation"].ToString();
                        drn["TransaktionsArt"] = "F";
                        drn["TransportMåde"] = (string)dt1.Rows[0]["Transportmaade"];
                        drn["Lager"] = "";
                        drn["BatchNr"] = 0;
                        drn["SnBnKode"] = 0;
                        drn["IntrastatLøbeNr"] = 0;
                        try
                        {
                            // Only a zero input price triggers a lookup by the header's price code
                            // and VAT percent. A failed lookup leaves the price at 0.
                            if (l_pris == 0)
                            {
                                l_pris = InventoryFunctions.GetPrisVare(l_vareNr, _dtFakHvd.Rows[0]["DebPrisKode"].ToString(), _dtFakHvd.Rows[0]["MomsPct"].ToString());
                            }
                        }
                        catch
                        {
                            l_pris = 0.00m;
                        }
                        drn["Pris"] = l_pris;

                        try
                        {
                            // This MomsPct is overwritten below by the value chosen from the
                            // item's VAT code.
                            drn["MomsPct"] = Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());
                        }
                        catch
                        {
                            drn["MomsPct"] = 0.00m;
                        }
                        decimal _rabat = l_rab;
                        decimal _antal = 0.00m;
                        decimal _pris = 0.00m;
                        decimal _iAlt = 0.00m;
                        try
                        {
                            //Determine PriceAlt
                            if ((l_antal.ToString() != "") && (l_pris.ToString() != ""))
                            {
                                try
                                {
                                    if (_rabat.ToString() != "")
                                    {
                                        _rabat = Convert.ToDecimal(_rabat);
                                    }
                                }
                                catch (Exception SaveErr)
                                {
                                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateArbejdsOrdreLinje (#_rabatPctCalc)", SaveErr, "");
                                }
                                _antal = Convert.ToDecimal(l_antal.ToString());
                                _pris = Convert.ToDecimal(l_pris.ToString());
                                // The discount is applied only when it is positive. A zero or
                                // negative RabatPct gives the plain quantity times price.
                                if (l_rab > Decimal.Zero)
                                {
                                    // For example, quantity 2, price 50 and 10 percent discount
                                    // give 100 - 100 / 100 * 10 = 90.00 before rounding.
                                    _iAlt = _antal * _pris - ((_antal * _pris) / 100.00m * _rabat);
                                }
                                else
                                {
                                    _iAlt = _antal * _pris;
                                }
                                // The total is rounded to two decimals with midpoint values away
                                // from zero, so 12.345 becomes 12.35.
                                _iAlt = Math.Round(_iAlt, 2, MidpointRounding.AwayFromZero);
                                drn["Ialt"] = _iAlt;
                            }
                        }
                        catch
                        {
                            drn["Ialt"] = 0.00m;
                        }


                        //Determine MomsPct
                        decimal _momsPct = 0.00m;
                        decimal _momsAmt = 0.00m;
                        // The item's sales VAT code selects the method. Code 0 adds VAT on top of
                        // the total, code 1 treats the total as already including VAT, and code 2
                        // is VAT free. Any other code leaves percent and amount at 0.
                        int _salgsMomsKode = dt1.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt1.Rows[0]["Salgsmomskode"] : 0;
                        if (_salgsMomsKode == 0)
                        {
                            _momsPct = Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());
                            // With a total of 90.00 and a header MomsPct of 25, VAT is 90 * 25 /
                            // 100 = 22.50.
                            decimal _momsC = (Convert.ToDecimal(_iAlt.ToString()) * Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString()) / 100.00M);
                            _momsAmt = Math.Round(_momsC, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (_salgsMomsKode == 1)
                        {
                            _momsPct = Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());
                            // With a total of 90.00 and 25 percent, the VAT included in the total
                            // is 90 - 90 / 1.25 = 18.00.
                            decimal _momsC = (Convert.ToDecimal(_iAlt.ToString()) - (Convert.ToDecimal(_iAlt.ToString()) / (1 + (Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString()) / 100.00M))));
                            _momsAmt = Math.Round(_momsC, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (_salgsMomsKode == 2)
                        {
                            _momsPct = 0.00m;
                            _momsAmt = 0.00m;
                        }
                        drn["MomsPct"] = _momsPct;
                        drn["Moms"] = _momsAmt;
                        drn["AfgiftPrEnhed"] = 0.00M;
                        drn["EkspNr"] = "";
                        drn["StrTab"] = 0;
                        drn["StrKod"] = 0;
                        drn["Varetype"] = 0;
                        drn["HovedVareNr"] = "";
                        drn["OrdreAntal"] = 0.00m;
                        // The delivered quantity equals the input quantity, while ordered and
                        // remaining quantities stay 0.
                        drn["LevAntal"] = l_antal;
                        drn["RestAntal"] = 0.00m;
                        drn["InColli"] = DBNull.Value;
                        drn["wo_head_id"] = wo_head_id;

                        //init Dim
                        drn["Dim"] = dr_inv["Dim"];

                        // These replace the Pris and Ialt set above with values divided by the
                        // rate per 100, unrounded. For example, a total of 90.00 at rate 745
                        // becomes 90 / 7.45, about 12.08. The RV columns below keep the amounts
                        // before conversion.
                        drn["Pris"] = (_pris / (_rate / 100.00m));
                        drn["Ialt"] = (_iAlt / (_rate / 100.00m));
                        drn["Moms"] = (_momsAmt / (_rate / 100.00m));

                        drn["PrisRV"] = _pris;
                        drn["IaltRV"] = _iAlt;
                        drn["MomsRV"] = _momsAmt;
                        drn["NetWeight"] = 0;
                        drn["GrossWeight"] = 0;
                        dt2.Rows.Add(drn);
                        dt2.AcceptChanges();
                        // This is the index of the row just added, which is always 0 because dt2
                        // was cleared for this line.
                        int _lastRow = dt2.Rows.Count - 1;

                        bool _fastPrisThat = true;
                        long l_identityId = 0;
                        if (l_lineType == FakturaLineTypes.Goodsaccount)
                        {
                            //Save transaction on stock item
                            l_identityId = 0;
                            // The finished row is passed to the stock transaction routine together
                            // with the adapter and connection fields. The id it returns through
                            // l_identityId is stored on the row below.
                            InventoryFunctions.inven_transactions_from_order_lines(drn, _fastPrisThat, l_order_processing, l_order_last_stock_act, ref l_identityId, l_actName, l_accNo, 2, 0, da, cn);
                        }
                        // save inventoryid
                        dt2.Rows[_lastRow]["m_date"] = DateTime.Now;
                        dt2.Rows[_lastRow]["m_by"] = GlobalVar._CurrentUserId;
                        dt2.Rows[_lastRow]["identification_id"] = l_identityId;
                        dt2.Rows[_lastRow]["line_action"] = 0;
                        dt2.AcceptChanges();
                        break;
                }
                if (dt2.Rows.Count > 0)
                {
                    // Normal inserts on its own, and TransactionAccess inserts on the global
                    // tracking connection inside GlobalVar.Transaction. Any other value inserts
                    // nothing.
                    if (_sqlType == SqlConnectTranactionsType.Normal)
                    {
                        ToolLib.DbFunctionsAll.DoInsert(dt2, 0, 1, true);
                    }
                    else if (_sqlType == SqlConnectTranactionsType.TransactionAccess)
                    {
                        ToolLib.DbFunctionsAll.DoInsertTA(dt2, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                    }
                }
            }
            // This returns the table as it was after the last input line, not an accumulation of
            // all lines.
            return dt2;
        }
        /// <summary>
        /// _fastPrisThis is not passed on; the call below always supplies false for that flag.
        /// </summary>
        public static DataTable CreateWoFromService(
            string _debitorNo
            , int _bilagstype
            , int _bilagsNr
            , FakturaCreatedFrom _createdFrom
            , int _projNr
            , DateTime _next_service_startdate
            , DateTime _period_startdate
            , DateTime _period_enddate
            , bool _fastPrisThis)
        {
            DataTable _dtWoServiceFin = new DataTable();
            // The using block disposes the instance whether or not the run throws.
            using (WoFunctions DBWoFunc = new WoFunctions())
            {
                try
                {
                    // Any exception is logged with its details, and the caller receives the empty
                    // table created above.
                    _dtWoServiceFin = DBWoFunc.CreateWoFromService_run(_debitorNo, _bilagstype, _bilagsNr, _createdFrom, _projNr, _next_service_startdate, _period_startdate, _period_enddate, false);
                }
                catch (Exception ex)
                {
                    string l_err = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateWoFromService", ex, "");
                }
            }
            return _dtWoServiceFin;
        }
    }
}
