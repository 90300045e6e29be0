/*
 * Appends new line rows to the lines already stored for one header id and returns the combined
 * table. It first reads header values (currency, rate factor, price code, percentage, discount,
 * customer) and finds the next line number. It then converts the rows of `_dtTempLines` into text,
 * product or account lines, and after that copies the rows of `_dtLinesFromModule`. Each new row
 * is added to the shared table `dtLinNr`, given the running `line_nr`, and inserted with the call
 * that `_sqlType` selects. Product lines also go through an inventory-transaction call before they
 * are inserted. `_okCreate` carries success from one stage to the next, so a failure in an early
 * stage skips every later stage.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using System.Transactions;

namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// `_dtFakHvd_tmp` must hold at least one row, because every header value is read from
        /// `Rows[0]`. `_createdFrom` changes how product prices and the `Moms` columns are derived,
        /// and `_Hvd_id` selects the existing lines and is stamped on each new row. `da` and `cn`
        /// are passed on to the lookups and to the module-line inventory call. The returned table
        /// holds the fetched rows followed by every row added before the method finished or failed.
        /// </summary>
        public DataTable CreateInvoiceLines_FAKLIN_TMP_From(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines,
           FakturaCreatedFrom _createdFrom, int _bilagstype, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out bool _okCreate,
            SqlDataAdapter da, SqlConnection cn)
        {
            // Starts as false and becomes true only after all header reads succeed. Each later
            // stage checks this flag before it runs.
            _okCreate = false;

            // Nothing in this method assigns `FinansNr` again. Every fallback that writes it into
            // an account column therefore writes this initial value.
            string FinansNr = "";
            string VareNr = "";
            string Betegnelse = "";
            decimal AntalFak = 0.00M;
            decimal PrisFak = 0.00M;
            decimal PrisFakt = 0.00M;
            decimal RabatPct = 0.00M;
            decimal MomsPct = 0.00M;
            decimal MomsPctLine = 0.00M;
            // `valuta`, `kurs` and `faktor` hold defaults until the header's currency is resolved
            // inside the first try block.
            string valuta = GlobalVar.ActiveStdValuta;
            decimal kurs = 100.00M;
            decimal faktor = 1.00M;
            DataTable dtVal = new DataTable();
            string DebitprisKode = "";
            // `PrisFakRV` receives the price found by the price lookup. `PrisRV` holds the rounded
            // converted price of a module line. Both are reset before each line uses them.
            decimal PrisFakRV = 0.00M;
            decimal PrisRV = 0.00M;
            // Holds the location of the row being processed. It is reassigned from each temp row,
            // so a value found for one product line does not carry over to the next.
            string location_id = "";
           

            // Runs before any line is built. The product branch later reads
            // `inventory_settings.default_location` when neither the temp row nor the product
            // gives a location.
            Landaro.Parameters.inventory_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);

            // `_Line_Type` is overwritten for every temp row and every module row. It selects the
            // `switch` case and decides whether the inventory call runs.
            FakturaLineTypes _Line_Type = FakturaLineTypes._Tekst;
            DataTable dtLinNr = new DataTable();
            // `line_nr` is the `LinieNr` for the next new row. It grows by one for each row that
            // is actually added, and is shared by both loops so that module lines continue after
            // the temp lines.
            int line_nr = 0;

            System.Data.DataRow drFaklin;

            // ORDER
            Landaro.Utilities.order_processing _current_order_processing = default(Landaro.Utilities.order_processing);
            // These values are read once from the header. They are passed unchanged to every
            // inventory-transaction call for product lines.
            decimal _discount_pcts = 0.00M;
            string _to_customer_no = "";
            string _to_customer_name = "";

            try
            {
                // The fetched table serves both as the source of the last line number and as the
                // table new rows are created in. `NewRow` takes the fetched columns as its schema,
                // and the method returns this table.
                dtLinNr = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, da);
                line_nr = 0;

                // Continues numbering after the last fetched row. For example, if the last row has
                // `LinieNr` 4, the first new line gets 5. With no rows, numbering starts at 0.
                if (dtLinNr.Rows.Count > 0)
                {
                    int _line_nr1 = 0;
                    // If the last row's `LinieNr` does not parse, `_line_nr1` stays 0 and
                    // numbering starts at 1.
                    int.TryParse(dtLinNr.Rows[dtLinNr.Rows.Count - 1]["LinieNr"].ToString(), out _line_nr1);

                    line_nr = _line_nr1 + 1;
                }
                else
                {
                    line_nr = 0;
                }
                // An empty `Valuta` on the header falls back to the active standard currency.
                valuta = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ? _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                kurs = 100.00M;
                faktor = 1.00M;

                // Replaces `kurs` and `faktor` for the resolved currency. `faktor` is the
                // multiplier that turns `Pris` values into the `PrisRV` and `IaltRV` values
                // further down.
                GlobalFunctionsFunc.ExistValutaGetKurs(valuta, dtVal, out dtVal, out kurs, out faktor, da);
                // `DebitprisKode` is passed to the price lookup when a product line arrives with a
                // zero price.
                DebitprisKode = _dtFakHvd_tmp.Rows[0]["DebPrisKode"].ToString();
                MomsPct = 0.00M;
                // This percentage is used for every line built from temp rows. A value that does
                // not parse leaves it at 0, which makes every derived `Moms` amount zero.
                decimal.TryParse(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out MomsPct);

                
                _discount_pcts = 0.00M;
                // `BundRabatPct` is only passed on to the inventory calls. It does not enter any
                // line total computed here.
                decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _discount_pcts);

                _to_customer_no = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                _to_customer_name = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();
                // Reached only if every header read above succeeded.
                _okCreate = true;
            }
            catch
            {
                // Any exception in the header stage lands here, for example an empty
                // `_dtFakHvd_tmp` when `Rows[0]` is read. Both loops are then skipped and the
                // fetched table is returned without new rows.
                _okCreate = false;
            }

            // Temp rows are processed only after a successful header stage. An empty
            // `_dtTempLines` leaves `_okCreate` true, so the module-line stage still runs.
            if (_okCreate && _dtTempLines.Rows.Count > 0)
            {
                try
                {
                    // `cln` is disposed when the loop ends. Its `da` and `cn` are used only by the
                    // inventory call in the product branch; every other lookup uses the `da`
                    // parameter.
                    using (Landaro.DAL.db_conn cln = new db_conn())
                    {
                        // A single try block wraps the whole loop. An exception on one row stops
                        // all remaining temp rows, but rows already added and inserted stay in
                        // `dtLinNr`.
                        foreach (DataRow dr in _dtTempLines.Rows)
                        {
                            // `int.Parse` throws on an empty or non-numeric `LineType`, which
                            // aborts the loop. A number with no matching case adds no row and does
                            // not advance `line_nr`.
                            _Line_Type = (FakturaLineTypes)int.Parse(dr["LineType"].ToString());
                            VareNr = dr["VareNr"].ToString();
                            Betegnelse = dr["Tekst"].ToString();
                            // These `Convert.ToDecimal` calls throw on an empty string, so a temp
                            // row with a blank `Antal`, `Pris` or `RabatPct` aborts the loop.
                            AntalFak = System.Convert.ToDecimal(dr["Antal"].ToString());
                            PrisFak = System.Convert.ToDecimal(dr["Pris"].ToString());
                            RabatPct = System.Convert.ToDecimal(dr["RabatPct"].ToString());
                            location_id = dr["location_id"].ToString();
                            switch (_Line_Type)
                            {
                                // A text line keeps only the row's `Tekst`. Its quantity is fixed
                                // at 1 and every price, total and percentage column is zero or
                                // `DBNull`, so it adds nothing to any amount.
                                case FakturaLineTypes._Tekst:
                                {
                                    drFaklin = dtLinNr.NewRow();
                                    drFaklin["Company"] = GlobalVar.ActiveId;
                                    drFaklin["BilagsType"] = _bilagstype;
                                    drFaklin["BilagsNr"] = _bilagsNr;
                                    drFaklin["LinieNr"] = line_nr;
                                    drFaklin["LinieType"] = 0;
                                    drFaklin["VareNr"] = "";
                                    drFaklin["Betegnelse"] = Betegnelse;
                                    drFaklin["Antal"] = 1.00M;
                                    drFaklin["Pris"] = 0.00M;
                                    drFaklin["Enhed"] = "";
                                    drFaklin["RabatPct"] = 0.00M;
                                    drFaklin["Ialt"] = 0.00M;
                                    drFaklin["VareMomsKode"] = DBNull.Value;
                                    drFaklin["VareGruppe"] = DBNull.Value;
                                    drFaklin["VareKøbsPris"] = 0.00M;
                                    drFaklin["VareSalgsFinansNr"] = DBNull.Value;
                                    drFaklin["VareForbrugFinansNr"] = DBNull.Value;
                                    drFaklin["LagerFinansNr"] = DBNull.Value;
                                    // A text line always gets today's date. It does not read
                                    // `LeveringsDato` from the header.
                                    drFaklin["LeveringsDato"] = System.DateTime.Now.Date;
                                    drFaklin["VægtPrEnhed"] = 0.00M;
                                    drFaklin["LagerKode"] = DBNull.Value;
                                    drFaklin["Lokation"] = DBNull.Value;
                                    drFaklin["IntrastatLøbeNr"] = 0.00M;
                                    drFaklin["TransaktionsArt"] = "F";
                                    drFaklin["TransportMåde"] = DBNull.Value ;
                                    drFaklin["Lager"] = "";
                                    drFaklin["BatchNr"] = 0;
                                    drFaklin["SnBnKode"] = 0;
                                    drFaklin["MomsPct"] = DBNull.Value;
                                    drFaklin["Moms"] = DBNull.Value;
                                    drFaklin["AfgiftPrEnhed"] = 0.00M;
                                    drFaklin["EkspNr"] = "";
                                    drFaklin["StrTab"] = 0;
                                    drFaklin["StrKod"] = 0;
                                    drFaklin["Varetype"] = 0;
                                    drFaklin["HovedVareNr"] = "";
                                    drFaklin["OrdreAntal"] = 0.00M;
                                    drFaklin["LevAntal"] = 1.00M;
                                    drFaklin["RestAntal"] = 0.00M;
                                    drFaklin["InColli"] = DBNull.Value; ;
                                    drFaklin["FakAntal"] = 0.00M;
                                    drFaklin["FlgseddelAntal"] = 0.00M;
                                    drFaklin["LevAntal_tmp"] = 0.00M;
                                    drFaklin["FakHvd_id"] = _Hvd_id;

                                    decimal _aa1 = 0.00M;
                                    // A blank or non-numeric `Avance` or `list_price` in the temp
                                    // row is stored as 0 instead of failing.
                                    decimal.TryParse(dr["Avance"].ToString(), out _aa1);
                                    drFaklin["Avance"] = _aa1;
                                    
                                    decimal _lp = 0.00M;
                                    decimal.TryParse(dr["list_price"].ToString(), out _lp);
                                    drFaklin["list_price"] = _lp;

                                    drFaklin["PrisRV"] = 0.00M;
                                    drFaklin["IaltRV"] = 0.00M;
                                    drFaklin["MomsRV"] = 0.00M;
                                    drFaklin["note"] = "";
                                    drFaklin["came_from"] = "";
                                    drFaklin["c_date"] = System.DateTime.Now;
                                    drFaklin["c_by"] = GlobalVar._CurrentUserId;
                                    drFaklin["m_date"] = System.DateTime.Now;
                                    drFaklin["m_by"] = GlobalVar._CurrentUserId;
                                    drFaklin["AfgiftPrEnhedRV"] = 0.00M;
                                    drFaklin["AfgiftPrLine"] = 0.00M;
                                    drFaklin["AfgiftPrLineRV"] = 0.00M;
                                    drFaklin["line_type_more"] = 0;

                                    int time_entry_id = 0;
                                    drFaklin["time_entry_id"] = time_entry_id;


                                    // `AcceptChanges` marks the new row as unchanged before the
                                    // insert call. The insert is given the index of the last row
                                    // (`Count - 1`), which is the row just added, and a count of
                                    // 1.
                                    dtLinNr.Rows.Add(drFaklin);
                                    dtLinNr.AcceptChanges();
                                    // The counter advances before the insert, so the next row gets
                                    // the next number even if this insert's return value shows no
                                    // rows written.
                                    line_nr = line_nr + 1;
                                    // Only `_sqlConn` and `_sqlTA` insert anything. Any other
                                    // `_sqlType` value leaves the new row only in the returned
                                    // table.
                                    if (_sqlType == SqlConnectTranactionsType._sqlConn)
                                    {
                                        int retur_num_rows = ToolLib.DbFunctionsAll.DoInsert(dtLinNr, dtLinNr.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType._sqlTA)
                                    {
                                        // The transactional variant passes the global tracking
                                        // connection and transaction instead of opening its own
                                        // connection.
                                        int retur_num_rows = ToolLib.DbFunctionsAll.DoInsertTA(dtLinNr, dtLinNr.Rows.Count - 1, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    break;
                                }
                                // A product line takes its name, unit, purchase price, group,
                                // location and accounts from the product record. Its price, total
                                // and `Moms` columns are derived from the temp row and the header.
                                case FakturaLineTypes._Vare:
                                {
                                    DataTable dtVare_All = new DataTable();
                                    // `Rows[0]` is read without a count check. An unknown `VareNr`
                                    // therefore throws and aborts the remaining temp rows.
                                    dtVare_All = Landaro.DAL.db_products_func.get_product_by_product_no(VareNr, true, da);


                                    DataTable dt_Fin_acc = new DataTable();
                                    // The three account columns come from a lookup keyed by the
                                    // product's `Gruppe` and the header's `FakKundeGruppe`.
                                    dt_Fin_acc = Landaro.DAL.db_accounting_func.get_sales_accounting(System.Convert.ToInt32(dtVare_All.Rows[0]["Gruppe"]),
                                        System.Convert.ToInt32(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"]), da);
                                   
                                    drFaklin = dtLinNr.NewRow();
                                    drFaklin["Company"] = GlobalVar.ActiveId;
                                    drFaklin["BilagsType"] = _bilagstype;
                                    drFaklin["BilagsNr"] = _bilagsNr;
                                    drFaklin["LinieNr"] = line_nr;
                                    drFaklin["LinieType"] = 1;
                                    drFaklin["VareNr"] = VareNr;
                                    // A blank text in the temp row falls back to the product's
                                    // `Navn`.
                                    drFaklin["Betegnelse"] = (Betegnelse != "" ? Betegnelse : (string)dtVare_All.Rows[0]["Navn"]);
                                    drFaklin["Antal"] = AntalFak;
                                    drFaklin["Enhed"] = (dtVare_All.Rows[0]["Enhedsalg"].ToString() != "" ? dtVare_All.Rows[0]["Enhedsalg"].ToString() : "");
                                    drFaklin["RabatPct"] = RabatPct;
                                    drFaklin["Ialt"] = 0.00M;
                                    // A `DBNull` `Salgsmomskode` is stored as 0 here. The `Moms`
                                    // branches below also treat `DBNull` the same as code 0.
                                    drFaklin["VareMomsKode"] = dtVare_All.Rows[0]["Salgsmomskode"] != DBNull.Value ?
                                        (int)dtVare_All.Rows[0]["Salgsmomskode"] : 0;

                                    drFaklin["VareGruppe"] = dtVare_All.Rows[0]["Gruppe"] != DBNull.Value ?
                                        (int)dtVare_All.Rows[0]["Gruppe"] : 0;
                                    try
                                    {
                                        // If `StdKost` holds something that is not a decimal, the
                                        // cast throws and the purchase price becomes 0.
                                        drFaklin["VareKøbsPris"] = dtVare_All.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dtVare_All.Rows[0]["StdKost"] : 0.00M;
                                    }
                                    catch
                                    {
                                        drFaklin["VareKøbsPris"] = 0.00M;
                                    }

                                    try
                                    {

                                        // Account values are copied from the lookup, and any that
                                        // are empty are replaced by `FinansNr`. If the lookup
                                        // returns no rows, the three columns keep the default of
                                        // the new row.
                                        if (dt_Fin_acc.Rows.Count > 0)
                                        {
                                            drFaklin["VareSalgsFinansNr"] = dt_Fin_acc.Rows[0]["VareSalgFinansNr"];
                                            drFaklin["VareForbrugFinansNr"] = dt_Fin_acc.Rows[0]["VareForbrugFinansNr"];
                                            drFaklin["LagerFinansNr"] = dt_Fin_acc.Rows[0]["LagerFinansNr"];

                                            if (System.Convert.ToString(dt_Fin_acc.Rows[0]["VareSalgFinansNr"]) == "")
                                            {
                                                drFaklin["VareSalgsFinansNr"] = FinansNr;
                                            }
                                            if (System.Convert.ToString(dt_Fin_acc.Rows[0]["VareForbrugFinansNr"]) == "")
                                            {
                                                drFaklin["VareForbrugFinansNr"] = FinansNr;
                                            }
                                            if (System.Convert.ToString(dt_Fin_acc.Rows[0]["LagerFinansNr"]) == "")
                                            {
                                                drFaklin["LagerFinansNr"] = FinansNr;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // Any failure while reading the lookup row sets all three
                                        // account columns to `FinansNr`.
                                        drFaklin["VareSalgsFinansNr"] = FinansNr;
                                        drFaklin["VareForbrugFinansNr"] = FinansNr;
                                        drFaklin["LagerFinansNr"] = FinansNr;
                                    }
                                    try
                                    {
                                        // The header's delivery date is used when present. A
                                        // `DBNull` or unparsable value falls back to today.
                                        if (_dtFakHvd_tmp.Rows[0]["LeveringsDato"] != DBNull.Value)
                                            drFaklin["LeveringsDato"] = System.DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                        else
                                            drFaklin["LeveringsDato"] = System.DateTime.Now.Date;
                                    }
                                    catch
                                    {
                                        drFaklin["LeveringsDato"] = System.DateTime.Now.Date;
                                    }


                                    // lager
                                    if (location_id == "")
                                    {
                                        // The location is chosen in order: the temp row's
                                        // `location_id`, then the product's `Lokation`, then the
                                        // company default location. Each fallback is used only if
                                        // the previous value is empty.
                                        location_id = dtVare_All.Rows[0]["Lokation"].ToString();
                                        if (location_id == "")
                                            location_id = Landaro.Parameters.inventory_settings.default_location.ToString();
                                    }


                                    drFaklin["VægtPrEnhed"] = 0.00M;
                                    // `Lagerkode` is cast directly. A `DBNull` value throws and
                                    // aborts the remaining temp rows.
                                    drFaklin["LagerKode"] = (int)dtVare_All.Rows[0]["Lagerkode"];
                                    drFaklin["Lokation"] = (location_id != "" ? location_id : "");
                                    drFaklin["TransaktionsArt"] = "F";
                                    drFaklin["TransportMåde"] = dtVare_All.Rows[0]["Transportmaade"].ToString();
                                    drFaklin["Lager"] = "";
                                    drFaklin["BatchNr"] = 0;
                                    drFaklin["SnBnKode"] = 0;
                                    drFaklin["IntrastatLøbeNr"] = 0;
                                    // Resets the derived prices so nothing from the previous row
                                    // leaks into this one. This matters when a branch below does
                                    // not assign them.
                                    PrisFakRV = 0.00M;
                                    PrisFakt = 0.00M;

                                    try
                                    {
                                        // For lines created from `fromPO`, a `Salgsmomskode` of 0
                                        // or 1 means the incoming price has the header percentage
                                        // divided out. Code 2 keeps the price as given. Any other
                                        // code leaves `Pris` and `PrisRV` unset and `PrisFakt` at
                                        // 0.
                                        if (_createdFrom == FakturaCreatedFrom.fromPO)
                                        {
                                            if ((int)dtVare_All.Rows[0]["Salgsmomskode"] == 0)
                                            {
                                                // Example: with `MomsPct` 25 the divisor is 1.25, so
                                                // an incoming `PrisFak` of 125 becomes 100. `PrisRV`
                                                // is then 100 times `faktor`.
                                                decimal _MomsPct = (MomsPct + 100.00M) / 100.00M;
                                                PrisFak = PrisFak / _MomsPct;
                                                drFaklin["Pris"] = PrisFak;


                                                drFaklin["PrisRV"] = PrisFak * faktor;
                                                PrisFakt = PrisFak * faktor;
                                            }
                                            else if ((int)dtVare_All.Rows[0]["Salgsmomskode"] == 1)
                                            {
                                                decimal _MomsPct = (MomsPct + 100.00M) / 100.00M;
                                                PrisFak = PrisFak / _MomsPct;
                                                drFaklin["Pris"] = PrisFak;


                                                drFaklin["PrisRV"] = PrisFak * faktor;
                                                PrisFakt = PrisFak * faktor;
                                            }
                                            else if ((int)dtVare_All.Rows[0]["Salgsmomskode"] == 2)
                                            {
                                                // Code 2 keeps the price unchanged and only converts
                                                // it with `faktor`.
                                                drFaklin["Pris"] = PrisFak;
                                                drFaklin["PrisRV"] = PrisFak * faktor;
                                                PrisFakt = PrisFak * faktor;
                                            }
                                        }
                                        else
                                        {
                                            // Outside `fromPO`, a zero price is looked up through
                                            // `GetPriceItem` using the header price code, rate,
                                            // currency and percentage. The parsed return value
                                            // becomes `Pris`, and the `out` value becomes
                                            // `PrisRV`.
                                            if (PrisFak == 0.00M)
                                            {
                                                decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(dtVare_All.Rows[0]["VareNr"].ToString(), DebitprisKode, kurs, valuta, MomsPct, out PrisFakt, da).ToString(), out PrisFakRV);
                                                drFaklin["Pris"] = PrisFakRV;
                                                drFaklin["PrisRV"] = PrisFakt;
                                                // `PrisFak` is updated so the total below is
                                                // computed from the looked-up price rather than from
                                                // zero.
                                                PrisFak = PrisFakRV;
                                            }
                                            else
                                            {
                                                // A non-zero price from the temp row is kept, and
                                                // its `RV` value is the price times `faktor`.
                                                drFaklin["Pris"] = PrisFak;
                                                drFaklin["PrisRV"] = PrisFak * faktor;
                                                PrisFakt = PrisFak * faktor;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // Any failure in the price step zeroes every price
                                        // variable. The totals and `Moms` amounts for this line
                                        // then come out as 0.
                                        drFaklin["Pris"] = 0.00M;
                                        drFaklin["PrisRV"] = 0.00M;
                                        PrisFak = 0.00M;
                                        PrisFakt = 0.00M;
                                        PrisFakRV = 0.00M;
                                    }
                                    try
                                    {
                                        // Sets a default percentage. The `Moms` branches further
                                        // down overwrite it according to `Salgsmomskode`.
                                        drFaklin["MomsPct"] = MomsPct;
                                    }
                                    catch
                                    {
                                        drFaklin["MomsPct"] = 0.00M;
                                    }
                                    decimal RabatPct1 = RabatPct;
                                    decimal _Antal = 0.00M;
                                    decimal _Belob = 0.00M;
                                    decimal _BelobFra = 0.00M;
                                    decimal _BelobTil = 0.00M;
                                    decimal _BelobRV = 0.00M;
                                    try
                                    {
                                        if (AntalFak.ToString() != "" && PrisFak.ToString() != "")
                                        {
                                            try
                                            {
                                                if (RabatPct1.ToString() != "")
                                                {
                                                    RabatPct1 = System.Convert.ToDecimal(RabatPct1);
                                                }

                                            }
                                            catch (Exception ex0)
                                            {
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)"
                                               , ex0, "");
                                            }
                                            // `_BelobFra` is the price in `Pris` terms and
                                            // `_BelobTil` is the `faktor`-converted price. Both go
                                            // through the same discount and rounding to give
                                            // `Ialt` and `IaltRV`.
                                            _Antal = AntalFak;
                                            _BelobFra = PrisFak;
                                            _BelobTil = PrisFakt;
                                            // Example: `Antal` 3, price 100 and `RabatPct` 10 give
                                            // 300 − (300 / 100 × 10) = 270. A discount of zero or
                                            // less uses the plain product.
                                            if (RabatPct > 0.00M)
                                            {
                                                _Belob = (_Antal * (_BelobFra)) - ((((_Antal * (_BelobFra)) / 100.00M) * RabatPct1));
                                                _BelobRV = (_Antal * (_BelobTil)) - ((((_Antal * (_BelobTil)) / 100.00M) * RabatPct1));

                                            }
                                            else
                                            {

                                                _Belob = (_Antal * (_BelobFra));
                                                _BelobRV = (_Antal * (_BelobTil));
                                            }

                                            // Totals are rounded to two decimals with midpoint
                                            // away from zero, so 2.675 becomes 2.68. The `Moms`
                                            // amounts below are computed from these rounded
                                            // totals.
                                            _Belob = Math.Round(_Belob, 2, MidpointRounding.AwayFromZero);
                                            _BelobRV = Math.Round(_BelobRV, 2, MidpointRounding.AwayFromZero);

                                            drFaklin["Ialt"] = _Belob;
                                            drFaklin["IaltRV"] = _BelobRV;
                                        }
                                    }
                                    catch
                                    {
                                        // A failure in the total step stores zero totals. `_Belob`
                                        // and `_BelobRV` may still hold values that the `Moms`
                                        // step then uses.
                                        drFaklin["Ialt"] = 0.00M;
                                        drFaklin["IaltRV"] = 0.00M;
                                    }

                                    // For code 0 or `DBNull`, the amount is added on top of the
                                    // total. Example: a total of 270 at 25 percent gives `Moms`
                                    // 67.50.
                                    if (dtVare_All.Rows[0]["Salgsmomskode"] == DBNull.Value || (int)dtVare_All.Rows[0]["Salgsmomskode"] == 0)
                                    {

                                        drFaklin["MomsPct"] = MomsPct;
                                        decimal _MomsFak = ((_Belob) * (MomsPct / 100.00M));
                                        decimal _MomsFakRV = ((_BelobRV) * (MomsPct / 100.00M));

                                        drFaklin["Moms"] = Math.Round(_MomsFak, 2, MidpointRounding.AwayFromZero);
                                        drFaklin["MomsRV"] = Math.Round(_MomsFakRV, 2, MidpointRounding.AwayFromZero);

                                    }
                                    else if ((int)dtVare_All.Rows[0]["Salgsmomskode"] == 1)
                                    {
                                        // For a `fromPO` line the percentage was already divided
                                        // out of the price above, so the amount is added on top in
                                        // the same way as code 0.
                                        if (_createdFrom == FakturaCreatedFrom.fromPO)
                                        {
                                            drFaklin["MomsPct"] = MomsPct;
                                            decimal _MomsFak = ((_Belob) * (MomsPct / 100.00M));
                                            decimal _MomsFakRV = ((_BelobRV) * (MomsPct / 100.00M));
                                            drFaklin["Moms"] = Math.Round(_MomsFak, 2, MidpointRounding.AwayFromZero);
                                            drFaklin["MomsRV"] = Math.Round(_MomsFakRV, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            drFaklin["MomsPct"] = MomsPct;
                                            // In other cases the amount is extracted from a total
                                            // that already includes it. Example: 125 − 125 / 1.25
                                            // = 25.00.
                                            decimal _MomsFak = (_Belob) - ((_Belob) / (1.00M + (MomsPct / 100.00M)));
                                            decimal _MomsFakRV = (_BelobRV) - ((_BelobRV) / (1.00M + (MomsPct / 100.00M)));
                                            drFaklin["Moms"] = Math.Round(_MomsFak, 2, MidpointRounding.AwayFromZero);
                                            drFaklin["MomsRV"] = Math.Round(_MomsFakRV, 2, MidpointRounding.AwayFromZero);
                                        }
                                    }
                                    else if ((int)dtVare_All.Rows[0]["Salgsmomskode"] == 2)
                                    {
                                        // Code 2 lines carry no percentage and no amount. A code
                                        // outside 0 to 2 keeps the percentage set earlier and
                                        // leaves `Moms` and `MomsRV` unset.
                                        drFaklin["MomsPct"] = 0.00M;
                                        drFaklin["Moms"] = 0.00M;
                                        drFaklin["MomsRV"] = 0.00M;
                                    }
                                    drFaklin["AfgiftPrEnhed"] = 0.00M;
                                    drFaklin["EkspNr"] = "";
                                    drFaklin["StrTab"] = 0;
                                    drFaklin["StrKod"] = 0;
                                    drFaklin["Varetype"] = 0;
                                    drFaklin["HovedVareNr"] = "";
                                    drFaklin["OrdreAntal"] = 0.00M;
                                    // The delivered quantity mirrors the invoiced quantity, while
                                    // the order and rest quantities are zero.
                                    drFaklin["LevAntal"] = AntalFak;
                                    drFaklin["RestAntal"] = 0.00M;
                                    drFaklin["InColli"] = false;
                                    drFaklin["FakAntal"] = 0.00M;
                                    drFaklin["FlgseddelAntal"] = 0.00M;
                                    drFaklin["LevAntal_tmp"] = 0.00M;
                                    drFaklin["FakHvd_id"] = _Hvd_id;

                                    decimal _aa1 = 0.00M;
                                    decimal.TryParse(dr["Avance"].ToString(), out _aa1);
                                    drFaklin["Avance"] = _aa1;
                                    
                                    decimal _lp = 0.00M;
                                    decimal.TryParse(dr["list_price"].ToString(), out _lp);
                                    drFaklin["list_price"] = _lp;

                                    drFaklin["note"] = "";
                                    drFaklin["came_from"] = "";
                                    drFaklin["c_date"] = System.DateTime.Now;
                                    drFaklin["c_by"] = GlobalVar._CurrentUserId;
                                    drFaklin["m_date"] = System.DateTime.Now;
                                    drFaklin["m_by"] = GlobalVar._CurrentUserId;
                                    drFaklin["AfgiftPrEnhedRV"] = 0.00M;
                                    drFaklin["AfgiftPrLine"] = 0.00M;
                                    drFaklin["AfgiftPrLineRV"] = 0.00M;
                                    drFaklin["line_type_more"] = 0;

                                    int time_entry_id1 = 0;
                                    drFaklin["time_entry_id"] = time_entry_id1;



                                    dtLinNr.Rows.Add(drFaklin);
                                    dtLinNr.AcceptChanges();

                                    // `row_id` keeps the index of the new row. It is used to
                                    // update that row after the inventory call has filled
                                    // `identification_id`.
                                    int row_id = dtLinNr.Rows.Count - 1;

                                    // Each product line is passed as a stock item, together with
                                    // the header discount and customer, the active standard
                                    // currency at a rate of 100, and the connection of `cln`.
                                    bool _lager_item = true;
                                    long identification_id = 0;
                                    if (_Line_Type == FakturaLineTypes._Vare)
                                    {
                                        identification_id = 0;
                                        // `identification_id` is passed by reference and may be
                                        // set by the call. The call's boolean result does not
                                        // change anything that follows.
                                        if (module_functions.create_inven_transactions_from_order_lines(drFaklin, 
                                            _lager_item, _current_order_processing, _discount_pcts, 
                                            ref identification_id, _to_customer_no, _to_customer_name, 0,
                                            GlobalVar.ActiveStdValuta, 100.00M, 0, cln.da, cln.cn, false)) 
                                        {
                                            
                                        }
                                    }

                                    // These updates happen before the insert, so the row passed to
                                    // the insert already carries `identification_id` and
                                    // `line_action` 0.
                                    dtLinNr.Rows[row_id]["m_date"] = System.DateTime.Now;
                                    dtLinNr.Rows[row_id]["m_by"] = GlobalVar._CurrentUserId;
                                    dtLinNr.Rows[row_id]["identification_id"] = identification_id;
                                    dtLinNr.Rows[row_id]["line_action"] = 0;
                                    dtLinNr.AcceptChanges();
                                    line_nr = line_nr + 1;

                                    // The product row is inserted only after its inventory call
                                    // and the updates that follow it.
                                    if (_sqlType == SqlConnectTranactionsType._sqlConn)
                                    {
                                        int retur_num_rows = ToolLib.DbFunctionsAll.DoInsert(dtLinNr, dtLinNr.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType._sqlTA)
                                    {
                                        int retur_num_rows = ToolLib.DbFunctionsAll.DoInsertTA(dtLinNr, dtLinNr.Rows.Count - 1, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    break;
                                }
                                // An account line uses `VareNr` as a finance account number. Its
                                // price comes straight from the temp row, and the `Momskode` of
                                // that account decides how the `Moms` amount is derived.
                                case FakturaLineTypes._FinansKonto:
                                {
                                    DataTable dtFinBal = new DataTable();
                                    int FinBalType;
                                    // A non-numeric `VareNr` leaves `FinBalType` at 0, and that
                                    // value is what gets looked up.
                                    int.TryParse(VareNr, out FinBalType);
                                    // `Rows[0]` of this table is read later without a count check.
                                    // An account that is not found throws at that point and aborts
                                    // the remaining temp rows.
                                    dtFinBal = Landaro.DAL.db_finance_accounts_func.get_finance_account(FinBalType, da);
                                    drFaklin = dtLinNr.NewRow();
                                    drFaklin["Company"] = GlobalVar.ActiveId;
                                    drFaklin["BilagsType"] = _bilagstype;
                                    drFaklin["BilagsNr"] = _bilagsNr;
                                    drFaklin["LinieNr"] = line_nr;
                                    drFaklin["LinieType"] = 2;
                                    drFaklin["VareNr"] = VareNr;
                                    drFaklin["Betegnelse"] = (Betegnelse != "" ? Betegnelse : "");
                                    drFaklin["Antal"] = AntalFak;
                                    drFaklin["Enhed"] = "";
                                    drFaklin["RabatPct"] = 0.00M;
                                    drFaklin["Ialt"] = 0.00M;
                                    drFaklin["VareMomsKode"] = 0;
                                    drFaklin["VareGruppe"] = 0;
                                    drFaklin["VareKøbsPris"] = 0.00M;
                                    drFaklin["VareSalgsFinansNr"] = "";
                                    drFaklin["VareForbrugFinansNr"] = "";
                                    drFaklin["LagerFinansNr"] = "";
                                    try
                                    {
                                        // There is no `DBNull` check here; an empty or unparsable
                                        // header date throws inside the try and becomes today.
                                        drFaklin["LeveringsDato"] = System.DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                    }
                                    catch
                                    {
                                        drFaklin["LeveringsDato"] = System.DateTime.Now.Date;
                                    }
                                    drFaklin["VægtPrEnhed"] = 0.00M;
                                    drFaklin["LagerKode"] = 0;
                                    drFaklin["Lokation"] = "";
                                    drFaklin["TransaktionsArt"] = "F";
                                    drFaklin["TransportMåde"] = "";
                                    drFaklin["Lager"] = "";
                                    drFaklin["BatchNr"] = 0;
                                    drFaklin["SnBnKode"] = 0;
                                    drFaklin["IntrastatLøbeNr"] = 0;
                                    try
                                    {
                                        // There is no price lookup for account lines, so a zero
                                        // price stays zero. `PrisRV` is the price times `faktor`.
                                        drFaklin["Pris"] = PrisFak;
                                        drFaklin["PrisRV"] = PrisFak * faktor;
                                        PrisFakt = PrisFak * faktor;
                                    }
                                    catch
                                    {
                                        drFaklin["Pris"] = 0.00M;
                                        drFaklin["PrisRV"] = 0.00M;
                                        PrisFak = 0.00M;
                                        PrisFakt = 0.00M;
                                    }
                                    try
                                    {
                                        drFaklin["MomsPct"] = MomsPct;
                                    }
                                    catch
                                    {
                                        drFaklin["MomsPct"] = 0.00M;
                                    }
                                    // The discount, total and rounding steps match the product
                                    // branch. For example, 2 × 50 with `RabatPct` 0 gives `Ialt`
                                    // 100.00.
                                    decimal RabatPct1 = RabatPct;
                                    decimal _Antal = 0.00M;
                                    decimal _Belob = 0.00M;
                                    decimal _BelobFra = 0.00M;
                                    decimal _BelobTil = 0.00M;
                                    decimal _BelobRV = 0.00M;
                                    try
                                    {
                                        if (AntalFak.ToString() != "" && PrisFak.ToString() != "")
                                        {
                                            try
                                            {
                                                if (RabatPct1.ToString() != "")
                                                {
                                                    RabatPct1 = System.Convert.ToDecimal(RabatPct1);
                                                }

                                            }
                                            catch (Exception ex0)
                                            {
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)"
                                               , ex0, "");
                                            }
                                            _Antal = AntalFak;
                                            _BelobFra = PrisFak;
                                            _BelobTil = PrisFakt;
                                            if (RabatPct > 0.00M)
                                            {
                                                _Belob = (_Antal * (_BelobFra)) - ((((_Antal * (_BelobFra)) / 100.00M) * RabatPct1));
                                                _BelobRV = (_Antal * (_BelobTil)) - ((((_Antal * (_BelobTil)) / 100.00M) * RabatPct1));

                                            }
                                            else
                                            {
                                                _Belob = (_Antal * (_BelobFra));
                                                _BelobRV = (_Antal * (_BelobTil));
                                            }

                                            _Belob = Math.Round(_Belob, 2, MidpointRounding.AwayFromZero);
                                            _BelobRV = Math.Round(_BelobRV, 2, MidpointRounding.AwayFromZero);

                                            drFaklin["Ialt"] = _Belob;
                                            drFaklin["IaltRV"] = _BelobRV;
                                        }
                                    }
                                    catch
                                    {
                                        drFaklin["Ialt"] = 0.00M;
                                        drFaklin["IaltRV"] = 0.00M;
                                    }

                                    // These zeros are written first so that a `Momskode` matching
                                    // neither prefix leaves a line without any percentage or
                                    // amount.
                                    drFaklin["MomsPct"] = 0.00M;
                                    drFaklin["Moms"] = 0.00M;
                                    drFaklin["MomsRV"] = 0.00M;

                                    // A `Momskode` starting with "Ud" adds the amount on top of
                                    // the total. One starting with "Ind" extracts it from the
                                    // total. Example at 25 percent: a total of 100 gives 25.00 on
                                    // top, or 100 − 100 / 1.25 = 20.00 extracted.
                                    if (dtFinBal.Rows[0]["Momskode"].ToString().StartsWith("Ud"))
                                    {
                                        drFaklin["MomsPct"] = MomsPct;
                                        decimal _MomsFak = ((_Belob) * (MomsPct / 100.00M));
                                        decimal _MomsFakRV = ((_BelobRV) * (MomsPct / 100.00M));
                                        drFaklin["Moms"] = Math.Round(_MomsFak, 2, MidpointRounding.AwayFromZero);
                                        drFaklin["MomsRV"] = Math.Round(_MomsFakRV, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (dtFinBal.Rows[0]["Momskode"].ToString().StartsWith("Ind"))
                                    {
                                        drFaklin["MomsPct"] = MomsPct;
                                        decimal _MomsFak = (_Belob) - ((_Belob) / (1.00M + (MomsPct / 100.00M)));
                                        decimal _MomsFakRV = (_BelobRV) - ((_BelobRV) / (1.00M + (MomsPct / 100.00M)));
                                        drFaklin["Moms"] = Math.Round(_MomsFak, 2, MidpointRounding.AwayFromZero);
                                        drFaklin["MomsRV"] = Math.Round(_MomsFakRV, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        drFaklin["MomsPct"] = 0.00M;
                                        drFaklin["Moms"] = 0.00M;
                                        drFaklin["MomsRV"] = 0.00M;
                                    }
                                    drFaklin["AfgiftPrEnhed"] = 0.00M;
                                    drFaklin["EkspNr"] = "";
                                    drFaklin["StrTab"] = 0;
                                    drFaklin["StrKod"] = 0;
                                    drFaklin["Varetype"] = 0;
                                    drFaklin["HovedVareNr"] = "";
                                    drFaklin["OrdreAntal"] = 0.00M;
                                    drFaklin["LevAntal"] = AntalFak;
                                    drFaklin["RestAntal"] = 0.00M;
                                    drFaklin["InColli"] = false;
                                    drFaklin["FakAntal"] = 0.00M;
                                    drFaklin["FlgseddelAntal"] = 0.00M;
                                    drFaklin["LevAntal_tmp"] = 0.00M;
                                    drFaklin["FakHvd_id"] = _Hvd_id;

                                    decimal _aa1 = 0.00M;
                                    decimal.TryParse(dr["Avance"].ToString(), out _aa1);
                                    drFaklin["Avance"] = _aa1;
                                    
                                    decimal _lp = 0.00M;
                                    decimal.TryParse(dr["list_price"].ToString(), out _lp);
                                    drFaklin["list_price"] = _lp;

                                    drFaklin["note"] = "";
                                    drFaklin["came_from"] = "";
                                    drFaklin["c_date"] = System.DateTime.Now;
                                    drFaklin["c_by"] = GlobalVar._CurrentUserId;
                                    drFaklin["m_date"] = System.DateTime.Now;
                                    drFaklin["m_by"] = GlobalVar._CurrentUserId;
                                    drFaklin["AfgiftPrEnhedRV"] = 0.00M;
                                    drFaklin["AfgiftPrLine"] = 0.00M;
                                    drFaklin["AfgiftPrLineRV"] = 0.00M;
                                    drFaklin["line_type_more"] = 0;

                                    int time_entry_id1 = 0;
                                    drFaklin["time_entry_id"] = time_entry_id1;


                                    dtLinNr.Rows.Add(drFaklin);
                                    dtLinNr.AcceptChanges();
                                    // Account lines have no inventory call. The counter advances
                                    // and the row is inserted right after it is added.
                                    line_nr = line_nr + 1;


                                    if (_sqlType == SqlConnectTranactionsType._sqlConn)
                                    {
                                        int retur_num_rows = ToolLib.DbFunctionsAll.DoInsert(dtLinNr, dtLinNr.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType._sqlTA)
                                    {
                                        int retur_num_rows = ToolLib.DbFunctionsAll.DoInsertTA(dtLinNr, dtLinNr.Rows.Count - 1, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    _okCreate = false;
                }

            }

            // Module rows are copied only if the header stage and the temp-line stage both
            // succeeded. A failure in the temp loop skips this stage entirely.
            if (_okCreate && _dtLinesFromModule.Rows.Count > 0)
            {
                try
                {
                    for (int i_module_lines = 0; i_module_lines < _dtLinesFromModule.Rows.Count; i_module_lines++)
                    {
                        int linieType = 0;
                        // Unlike the temp loop, every numeric field here is read with `TryParse`.
                        // Blank or invalid values become 0 instead of aborting the loop.
                        int.TryParse(_dtLinesFromModule.Rows[i_module_lines]["LinieType"].ToString(), out linieType);

                        _Line_Type = (FakturaLineTypes)linieType;

                        AntalFak = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[i_module_lines]["Antal"].ToString(), out AntalFak);
                        PrisFak = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[i_module_lines]["Pris"].ToString(), out PrisFak);
                        RabatPct = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[i_module_lines]["RabatPct"].ToString(), out RabatPct);

                        int VareMomsKode = 0;
                        // `VareMomsKode` selects how `MomsRV` is derived when the header currency
                        // differs from the standard one.
                        int.TryParse(_dtLinesFromModule.Rows[i_module_lines]["VareMomsKode"].ToString(), out VareMomsKode);

                        MomsPctLine = 0.00M;
                        // `MomsPctLine` is the module row's own percentage. It is used only in the
                        // foreign-currency branch; otherwise the header percentage is stored.
                        decimal.TryParse(_dtLinesFromModule.Rows[i_module_lines]["MomsPct"].ToString(), out MomsPctLine);

                        drFaklin = dtLinNr.NewRow();
                        drFaklin["Company"] = GlobalVar.ActiveId;
                        drFaklin["BilagsType"] = _bilagstype;
                        drFaklin["BilagsNr"] = _bilagsNr;
                        drFaklin["LinieNr"] = line_nr;
                        // Most descriptive columns are copied from the module row as stored,
                        // including `DBNull`.
                        drFaklin["LinieType"] = _dtLinesFromModule.Rows[i_module_lines]["LinieType"];
                        drFaklin["VareNr"] = _dtLinesFromModule.Rows[i_module_lines]["VareNr"];
                        drFaklin["Betegnelse"] = _dtLinesFromModule.Rows[i_module_lines]["Betegnelse"];
                        drFaklin["Enhed"] = _dtLinesFromModule.Rows[i_module_lines]["Enhed"];
                        drFaklin["VareMomsKode"] = VareMomsKode;
                        drFaklin["VareGruppe"] = _dtLinesFromModule.Rows[i_module_lines]["VareGruppe"];
                        drFaklin["VareKøbsPris"] = _dtLinesFromModule.Rows[i_module_lines]["VareKøbsPris"];
                        try
                        {
                            DataTable dt_Fin_acc = new DataTable();
                            // The accounting lookup uses the module row's `Gruppe`. A blank
                            // `Gruppe` makes `Convert.ToInt32` throw, and the catch below sets all
                            // three accounts to `FinansNr`.
                            dt_Fin_acc = Landaro.DAL.db_accounting_func.get_sales_accounting(System.Convert.ToInt32(_dtLinesFromModule.Rows[i_module_lines]["Gruppe"].ToString()),
                                System.Convert.ToInt32(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"]), da);


                            if (dt_Fin_acc.Rows.Count > 0)
                            {
                                // Each looked-up account is written only when it differs from the
                                // module row's value. An empty looked-up value is replaced by
                                // `FinansNr`.
                                if (_dtLinesFromModule.Rows[i_module_lines]["VareSalgsFinansNr"].ToString() != dt_Fin_acc.Rows[0]["VareSalgFinansNr"].ToString())
                                {
                                    drFaklin["VareSalgsFinansNr"] = dt_Fin_acc.Rows[0]["VareSalgFinansNr"];

                                    if (System.Convert.ToString(dt_Fin_acc.Rows[0]["VareSalgFinansNr"]) == "")
                                    {
                                        drFaklin["VareSalgsFinansNr"] = FinansNr;
                                    }
                                }
                                if (_dtLinesFromModule.Rows[i_module_lines]["VareForbrugFinansNr"].ToString() != dt_Fin_acc.Rows[0]["VareForbrugFinansNr"].ToString())
                                {
                                    drFaklin["VareForbrugFinansNr"] = dt_Fin_acc.Rows[0]["VareForbrugFinansNr"];
                                    if (System.Convert.ToString(dt_Fin_acc.Rows[0]["VareForbrugFinansNr"]) == "")
                                    {
                                        drFaklin["VareForbrugFinansNr"] = FinansNr;
                                    }
                                }
                                if (_dtLinesFromModule.Rows[i_module_lines]["LagerFinansNr"].ToString() != dt_Fin_acc.Rows[0]["LagerFinansNr"].ToString())
                                {
                                    drFaklin["LagerFinansNr"] = dt_Fin_acc.Rows[0]["LagerFinansNr"];
                                    if (System.Convert.ToString(dt_Fin_acc.Rows[0]["LagerFinansNr"]) == "")
                                    {
                                        drFaklin["LagerFinansNr"] = FinansNr;
                                    }
                                }
                            }
                            else
                            {
                                // With no accounting row, all three account columns get
                                // `FinansNr`.
                                drFaklin["VareSalgsFinansNr"] = FinansNr;
                                drFaklin["VareForbrugFinansNr"] = FinansNr;
                                drFaklin["LagerFinansNr"] = FinansNr;
                            }

                        }
                        catch
                        {
                            drFaklin["VareSalgsFinansNr"] = FinansNr;
                            drFaklin["VareForbrugFinansNr"] = FinansNr;
                            drFaklin["LagerFinansNr"] = FinansNr;
                        }
                        drFaklin["Antal"] = AntalFak;
                        drFaklin["LevAntal"] = AntalFak;
                        // `Ialt` and `Moms` are copied from the module row, not recomputed.
                        // `Pris`, `Antal` and `RabatPct` come from the parsed values, and
                        // `MomsPct` comes from the header.
                        drFaklin["Ialt"] = _dtLinesFromModule.Rows[i_module_lines]["Ialt"];
                        drFaklin["RabatPct"] = RabatPct;
                        drFaklin["Pris"] = PrisFak;
                        drFaklin["MomsPct"] = MomsPct;
                        drFaklin["Moms"] = _dtLinesFromModule.Rows[i_module_lines]["Moms"];
                        PrisFakRV = 0.00M;
                        PrisFakt = 0.00M;
                        PrisRV = 0.00M;
                        // In the standard currency, the `RV` columns repeat the copied price,
                        // total and amount.
                        if (valuta == GlobalVar.ActiveStdValuta)
                        {
                            drFaklin["IaltRV"] = _dtLinesFromModule.Rows[i_module_lines]["Ialt"];
                            drFaklin["PrisRV"] = PrisFak;
                            drFaklin["MomsRV"] = _dtLinesFromModule.Rows[i_module_lines]["Moms"];
                        }
                        else if (valuta != GlobalVar.ActiveStdValuta)
                        {
                            // Example: `PrisFak` 10 with `faktor` 7.45 gives `PrisRV` 74.50. With
                            // `Antal` 2 that is 149.00, and a 10 percent discount makes `IaltRV`
                            // 134.10.
                            PrisRV = Math.Round(PrisFak * faktor, 2, MidpointRounding.AwayFromZero);
                            drFaklin["PrisRV"] = PrisRV;
                            decimal _LineAmountRateRV = (AntalFak * (PrisRV));
                            // These zeros hold for a `VareMomsKode` outside 0 to 2. The branches
                            // below replace them with the module row's percentage.
                            drFaklin["MomsPct"] = 0.00M;
                            drFaklin["MomsRV"] = 0.00M;

                            if (RabatPct > 0.00M)
                            {
                                _LineAmountRateRV = _LineAmountRateRV - ((((_LineAmountRateRV / 100.00M) * RabatPct)));
                            }

                            drFaklin["IaltRV"] = Math.Round(_LineAmountRateRV, 2, MidpointRounding.AwayFromZero);
                           

                            // Example continued: code 0 at 25 percent gives 134.10 × 0.25 =
                            // 33.525, rounded to `MomsRV` 33.53. Code 1 extracts 134.10 − 134.10 /
                            // 1.25 = 26.82, and code 2 gives zero.
                            if (VareMomsKode == 0)
                            {
                                drFaklin["MomsPct"] = MomsPctLine;
                                decimal _MomsFakR = ((_LineAmountRateRV) * (MomsPctLine / 100.00M));

                                drFaklin["MomsRV"] = Math.Round(_MomsFakR, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (VareMomsKode == 1)
                            {
                                drFaklin["MomsPct"] = MomsPctLine;
                                decimal _MomsFakR = (_LineAmountRateRV) - ((_LineAmountRateRV) / (1.00M + (MomsPctLine / 100.00M)));

                                drFaklin["MomsRV"] = Math.Round(_MomsFakR, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (VareMomsKode == 2)
                            {
                                drFaklin["MomsPct"] = 0.00M;

                                drFaklin["MomsRV"] = 0.00M;

                            }
                        }

                        // Delivery date, stock and transport fields are copied from the module
                        // row, not derived from the header or a product record.
                        drFaklin["LeveringsDato"] = _dtLinesFromModule.Rows[i_module_lines]["LeveringsDato"];
                        drFaklin["VægtPrEnhed"] = _dtLinesFromModule.Rows[i_module_lines]["VægtPrEnhed"];
                        drFaklin["LagerKode"] = _dtLinesFromModule.Rows[i_module_lines]["LagerKode"];
                        drFaklin["Lokation"] = _dtLinesFromModule.Rows[i_module_lines]["Lokation"];
                        drFaklin["TransaktionsArt"] = _dtLinesFromModule.Rows[i_module_lines]["TransaktionsArt"];
                        drFaklin["TransportMåde"] = _dtLinesFromModule.Rows[i_module_lines]["TransPortMåde"];

                        drFaklin["Lager"] = _dtLinesFromModule.Rows[i_module_lines]["Lager"];
                        drFaklin["BatchNr"] = _dtLinesFromModule.Rows[i_module_lines]["BatchNr"];
                        drFaklin["SnBnKode"] = _dtLinesFromModule.Rows[i_module_lines]["SnBnKode"];
                        drFaklin["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[i_module_lines]["IntrastatLøbeNr"];
                        drFaklin["AfgiftPrEnhed"] = _dtLinesFromModule.Rows[i_module_lines]["AfgiftPrEnhed"];
                        drFaklin["EkspNr"] = _dtLinesFromModule.Rows[i_module_lines]["EkspNr"];
                        drFaklin["StrTab"] = _dtLinesFromModule.Rows[i_module_lines]["StrTab"];
                        drFaklin["StrKod"] = _dtLinesFromModule.Rows[i_module_lines]["StrKod"];
                        drFaklin["Varetype"] = _dtLinesFromModule.Rows[i_module_lines]["Varetype"];
                        drFaklin["HovedVareNr"] = _dtLinesFromModule.Rows[i_module_lines]["HovedVareNr"];
                        drFaklin["OrdreAntal"] = 0.00M;
                        drFaklin["RestAntal"] = 0.00M;
                        // Module lines store `DBNull` in `InColli`, while product lines built from
                        // temp rows store false.
                        drFaklin["InColli"] = DBNull.Value;
                        drFaklin["FakAntal"] = 0.00M;
                        drFaklin["FlgseddelAntal"] = 0.00M;
                        drFaklin["LevAntal_tmp"] = 0.00M;
                        drFaklin["FakHvd_id"] = _Hvd_id;
                        decimal _avance = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[i_module_lines]["avance"].ToString(), out _avance);
                        drFaklin["Avance"] = _avance;
                        decimal _lp = 0.00M;
                        decimal.TryParse(_dtLinesFromModule.Rows[i_module_lines]["list_price"].ToString(), out _lp);
                        drFaklin["list_price"] = _lp;

                        drFaklin["note"] = "";
                        drFaklin["came_from"] = "";
                        drFaklin["AfgiftPrEnhedRV"] = 0.00M;
                        drFaklin["AfgiftPrLine"] = 0.00M;
                        drFaklin["AfgiftPrLineRV"] = 0.00M;
                        drFaklin["line_type_more"] = 0;

                        int time_entry_id = 0;
                        drFaklin["time_entry_id"] = time_entry_id;


                        // The row is accepted before the inventory call. `row_id` lets the call's
                        // result be written back into this row.
                        dtLinNr.Rows.Add(drFaklin);
                        dtLinNr.AcceptChanges();

                        int row_id = dtLinNr.Rows.Count - 1;

                        bool _lager_item = true;
                        long identification_id = 0;
                        // Only product-type module rows get an inventory transaction. This call
                        // receives the method's own `da` and `cn`, not those of a `db_conn`.
                        if (_Line_Type == FakturaLineTypes._Vare)
                        {
                            identification_id = 0;
                            if (InventoryFunctions.inven_transactions_from_order_lines(drFaklin, _lager_item, _current_order_processing, 
                                _discount_pcts, ref identification_id, _to_customer_no, _to_customer_name, 0, 0, da, cn))
                            {
                               
                            }
                        }

                        // The timestamp, user, `identification_id` and `line_action` are written
                        // before the insert, so the inserted row includes them.
                        dtLinNr.Rows[row_id]["m_date"] = System.DateTime.Now;
                        dtLinNr.Rows[row_id]["m_by"] = GlobalVar._CurrentUserId;
                        dtLinNr.Rows[row_id]["identification_id"] = identification_id;
                        dtLinNr.Rows[row_id]["line_action"] = 0;
                        dtLinNr.AcceptChanges();
                        line_nr = line_nr + 1;

                        // As in the temp loop, only `_sqlConn` and `_sqlTA` write the row. Any
                        // other value keeps it only in the returned table.
                        if (_sqlType == SqlConnectTranactionsType._sqlConn)
                        {
                            int retur_num_rows = ToolLib.DbFunctionsAll.DoInsert(dtLinNr, dtLinNr.Rows.Count - 1, 1, true);
                        }
                        else if (_sqlType == SqlConnectTranactionsType._sqlTA)
                        {
                            int retur_num_rows = ToolLib.DbFunctionsAll.DoInsertTA(dtLinNr, dtLinNr.Rows.Count - 1, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }


                    }

                    // Set again here so that success reports that every module row was processed.
                    // An exception on any row jumps to the catch and leaves the remaining rows
                    // unprocessed.
                    _okCreate = true;
                }
                catch
                {
                    _okCreate = false;
                }

            }

            // The returned table also includes rows added before a failure, so callers should
            // check `_okCreate` rather than the row count.
            return dtLinNr;
        }
    }
}
