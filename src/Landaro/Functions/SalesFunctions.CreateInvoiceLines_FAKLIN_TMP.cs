/*
 * Builds temporary invoice lines for one invoice header. It first loads the lines already stored
 * for that header and reads the currency, exchange rates, price code and VAT percent from the
 * first header row. It then turns each input row into a text line or an item line, appends it to
 * the loaded table and inserts that single row into the database. Line numbers carry on after the
 * last stored line. Item lines look up the item, its sales accounts and, when no price is given,
 * its price, then compute the line total and VAT as a line amount and as an RV amount at the
 * header's rate. Lines are created only if the header setup succeeds; otherwise the table is
 * returned as it stands.
 */
using Landaro.DAL;
using System;
using System.Data;
using Landaro.Utilities;
using ToolLib;

namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// Only Rows[0] of _dtToFakHvd_tmp is read. Each _dtTempLines row needs LineType, VareNr,
        /// Tekst, Antal, Pris, RabatPct, Avance and list_price, and item rows also need note.
        /// _okCreate reports only whether the header setup succeeded. The returned table holds the
        /// header's stored lines followed by the lines added here.
        /// </summary>
        public DataTable CreateInvoiceLines_FAKLIN_TMP(DataTable _dtToFakHvd_tmp, int _bilagstype, int _bilagsNr, int _Hvd_id, System.Data.DataTable _dtTempLines, SqlConnectTranactionsType _sqlType, out bool _okCreate)
        {
            // The connection's data adapter serves the line load and the price lookups. The using
            // block disposes it even when an exception escapes the line loop.
            using (db_conn conn_ds = new db_conn())
            {
                // Chooses the pricing rule used for item lines in the switch below. It is not
                // reassigned within this method.
                FakturaCreatedFrom _cFrom = FakturaCreatedFrom.FromOrdrer;
                _okCreate = false;
                string _emptyAccount = "";
                string _varene = "";
                string _tekst = "";
                decimal _antal = 0.00m;
                decimal _ppris = 0.00m;
                decimal _newprice = 0.00m;
                decimal _itemPrice = 0.00m;
                decimal _pcrab = 0.00m;
                decimal _unitPrice = 0.00m;
                decimal _ammnt = 0.00m;
                string _valuta = GlobalVar.ActiveStdValuta;
                // These defaults stand until ExistValutaGetKurs replaces them. valutaNder_RV
                // multiplies prices into the RV columns, and valutaOver_RV is passed to the item
                // price lookup.
                decimal valutaOver_RV = 100.00m;
                decimal valutaNder_RV = 1.00m;
                DataTable dtValuta = new DataTable();
                string _DebPrisKode = "";
                decimal _rabat = 0.00m;
                decimal _amountRV = 0.00m;
                FakturaLineTypes _lineType = FakturaLineTypes.TEXT;
                // This is the table that is returned. If loading the stored lines throws, it stays
                // this empty table and no lines are added.
                DataTable _dtFaklin = new DataTable();
                int _lineNr = 0;
                decimal _fpctValue = 0m;
                decimal _discount = 0.00m;
                string _fakKundeNr = "";
                string _fakKundeNavn = "";

                // Only the header setup is guarded here. Any exception, including an empty header
                // table when Rows[0] is read, sets _okCreate to false, and the line loop is then
                // skipped.
                try
                {
                    //*********************************************************************
                    //------------- FakLin_tmp Lines ----------------------------
                    _dtFaklin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, conn_ds.da);
                    // The next line number is the LinieNr of the last row as returned, plus one.
                    // For example, a last LinieNr of 7 gives 8, and an unparsable value gives 1. A
                    // header with no stored lines starts at 0. This relies on the rows coming back
                    // in line order.
                    _lineNr = 0;
                    if (_dtFaklin.Rows.Count > 0)
                    {
                        int tmpNr = 0;
                        int.TryParse(_dtFaklin.Rows[_dtFaklin.Rows.Count - 1]["LinieNr"].ToString(), out tmpNr);
                        _lineNr = tmpNr + 1;
                    }
                    else { _lineNr = 0; }

                    // An empty header currency falls back to the active standard currency, so the
                    // rate lookup below always receives a currency code.
                    if (_dtToFakHvd_tmp.Rows[0]["Valuta"].ToString() != "")
                        _valuta = _dtToFakHvd_tmp.Rows[0]["Valuta"].ToString();
                    else
                        _valuta = GlobalVar.ActiveStdValuta;

                    valutaOver_RV = 100.00m;
                    valutaNder_RV = 1.00m;

                    // Replaces dtValuta and both rates with the values found for _valuta. Every RV
                    // amount computed below depends on valutaNder_RV from this call.
                    GlobalFunctionsFunc.ExistValutaGetKurs(_valuta, dtValuta, out dtValuta, out valutaOver_RV, out valutaNder_RV);

                    _DebPrisKode = _dtToFakHvd_tmp.Rows[0]["DebPrisKode"].ToString();
                    _fpctValue = 0m;
                    // If MomsPct is empty or not numeric, TryParse leaves 0, so item lines then
                    // get no VAT under VAT codes 0 and 1.
                    decimal.TryParse(_dtToFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out _fpctValue);
                    _discount = 0.00m;
                    decimal.TryParse(_dtToFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _discount);


                    // The billing customer number and name are read from the header row; nothing
                    // later in this method writes them into the lines.
                    _fakKundeNr = _dtToFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                    _fakKundeNavn = _dtToFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();




                    // Reached only when every header read above has succeeded.
                    _okCreate = true;

                }
                catch
                {
                    _okCreate = false;
                }

                if (_okCreate == true)
                {

                    // Each input row adds at most one line. A LineType other than TEXT or VARE
                    // matches no case, so it adds no row and does not advance the line number.
                    foreach (DataRow dr in _dtTempLines.Rows)
                    {

                        //Check metype
                        _lineType = (FakturaLineTypes)int.Parse(dr["LineType"].ToString());
                        _varene = dr["VareNr"].ToString();
                        _tekst = dr["Tekst"].ToString();
                        // The LineType parse and these conversions sit outside any try. A
                        // non-numeric Antal, Pris or RabatPct therefore throws out of the method,
                        // even for text lines. Lines inserted for earlier rows are not undone
                        // here.
                        _antal = Convert.ToDecimal(dr["Antal"].ToString());
                        _ppris = Convert.ToDecimal(dr["Pris"].ToString());

                        _pcrab = Convert.ToDecimal(dr["RabatPct"].ToString());


                        switch (_lineType)
                        {
                            // Text lines carry only the input text. They get a quantity of 1
                            // (Antal and LevAntal), a zero price, zero totals, no VAT or account
                            // columns, and today's date as the delivery date.
                            case FakturaLineTypes.TEXT:
                                //*** Insert data into FakLin_TMP  ***

                                DataRow dRow = _dtFaklin.NewRow();

                                dRow["Company"] = GlobalVar.ActiveId;
                                dRow["BilagsType"] = _bilagstype;
                                dRow["BilagsNr"] = _bilagsNr;
                                dRow["LinieNr"] = (int)_lineNr;
                                dRow["LinieType"] = (int)FakturaLineTypes.TEXT;
                                dRow["VareNr"] = "";
                                dRow["Betegnelse"] = _tekst;
                                dRow["Antal"] = 1.00m;
                                dRow["Pris"] = 0.00m;
                                dRow["Enhed"] = "";
                                dRow["RabatPct"] = 0.00m;
                                dRow["Ialt"] = 0.00m;
                                dRow["VareMomsKode"] = DBNull.Value;
                                dRow["VareGruppe"] = DBNull.Value;
                                dRow["VareKøbsPris"] = 0.00m;
                                dRow["VareSalgsFinansNr"] = DBNull.Value;
                                dRow["VareForbrugFinansNr"] = DBNull.Value;
                                dRow["LagerFinansNr"] = DBNull.Value;
                                dRow["LeveringsDato"] = DateTime.Now.Date;
                                dRow["VægtPrEnhed"] = 0.00m;
                                dRow["LagerKode"] = DBNull.Value;
                                dRow["Lokation"] = DBNull.Value;
                                dRow["IntrastatLøbeNr"] = 0.00m;
                                dRow["TransaktionsArt"] = "F";
                                dRow["TransportMåde"] = DBNull.Value;
                                dRow["Lager"] = "";
                                dRow["BatchNr"] = 0;
                                dRow["SnBnKode"] = (int)FakturaSnBn.INGEN_SERIE_BATCHNR;
                                dRow["MomsPct"] = DBNull.Value;
                                dRow["Moms"] = DBNull.Value;
                                dRow["AfgiftPrEnhed"] = 0.00m;
                                dRow["EkspNr"] = "";
                                dRow["StrTab"] = 0;
                                dRow["StrKod"] = 0;
                                dRow["Varetype"] = 0;
                                dRow["HovedVareNr"] = "";
                                dRow["OrdreAntal"] = 0.00m;
                                dRow["LevAntal"] = 1.00m;
                                dRow["RestAntal"] = 0.00m;
                                dRow["InColli"] = DBNull.Value;
                                dRow["FakAntal"] = 0.00m;
                                dRow["FlgseddelAntal"] = 0.00m;
                                dRow["LevAntal_tmp"] = 0.00m;
                                dRow["FakHvd_id"] = _Hvd_id;
                                decimal _avance = 0.00m;
                                // Avance and list_price are copied from the input row. TryParse
                                // leaves 0 when a value is empty or not numeric.
                                decimal.TryParse(dr["Avance"].ToString(), out _avance);

                                decimal _list_price2 = 0.00m;
                                decimal.TryParse(dr["list_price"].ToString(), out _list_price2);

                                dRow["Avance"] = _avance;
                                dRow["list_price"] = _list_price2;
                                dRow["note"] = "";
                                dRow["came_from"] = "";

                                dRow["AfgiftPrEnhedRV"] = 0.00m;
                                dRow["AfgiftPrLine"] = 0.00m;
                                dRow["AfgiftPrLineRV"] = 0.00m;


                                dRow["line_type_more"] = 0;// for Logistic type
                                int itn = 0;
                                dRow["time_entry_id"] = itn;

                                // AcceptChanges marks the new row as Unchanged, so the table holds
                                // no pending Added rows. The insert below picks the row by index:
                                // Rows.Count - 1 is the row just added.
                                _dtFaklin.Rows.Add(dRow);
                                _dtFaklin.AcceptChanges();

                                int ko7;
                                // Only Transaction and Transaction_tracking write to the database.
                                // The tracking path uses the shared connection and transaction
                                // held in GlobalVar. With any other _sqlType, the row exists only
                                // in the returned table.
                                if (_sqlType == SqlConnectTranactionsType.Transaction)
                                {
                                    ko7 = DbFunctionsAll.DoInsert(_dtFaklin, _dtFaklin.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.Transaction_tracking)
                                {
                                    ko7 = DbFunctionsAll.DoInsertTA(_dtFaklin, _dtFaklin.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                }

                                // The line number advances whether or not an insert took place.
                                _lineNr = _lineNr + 1;

                                break;
                            // Item lines take their name, unit, VAT code, group, cost, stock code
                            // and location from the item record, and their accounts from the item
                            // group and the header's customer group.
                            case FakturaLineTypes.VARE:
                                //*********************************************************************
                                //------------- Varenr ----------------------------
                                DataTable dtVarenr = new DataTable();

                                // Rows[0] of this result is used below without a count check, so
                                // an unknown VareNr throws out of the method.
                                dtVarenr = DBVareFunc.GetVareByVareNr(_varene);

                                DataTable dtKonti = new DataTable();
                                // The sales accounts are looked up by the item group and by
                                // FakKundeGruppe from the header row. Both values are converted
                                // with Convert.ToInt32 and must be convertible.
                                dtKonti = DBSalgskonteringFunc.GetSalgskonteringskonti(Convert.ToInt32(dtVarenr.Rows[0]["Gruppe"]), Convert.ToInt32(_dtToFakHvd_tmp.Rows[0]["FakKundeGruppe"]));

                                DataRow dRow2 = _dtFaklin.NewRow();

                                dRow2["Company"] = GlobalVar.ActiveId;
                                dRow2["BilagsType"] = _bilagstype;
                                dRow2["BilagsNr"] = _bilagsNr;
                                dRow2["LinieNr"] = (int)_lineNr;
                                dRow2["LinieType"] = (int)FakturaLineTypes.VARE;
                                dRow2["VareNr"] = _varene;
                                // A non-empty input text overrides the item's own name.
                                dRow2["Betegnelse"] = _tekst != "" ? _tekst : Convert.ToString(dtVarenr.Rows[0]["Navn"]);
                                dRow2["Antal"] = _antal;
                                dRow2["Enhed"] = dtVarenr.Rows[0]["Enhedsalg"].ToString() != "" ? dtVarenr.Rows[0]["Enhedsalg"].ToString() : "";
                                dRow2["RabatPct"] = _pcrab;
                                dRow2["Ialt"] = 0.00m;
                                // A DBNull VAT code or group is stored as 0.
                                dRow2["VareMomsKode"] = dtVarenr.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dtVarenr.Rows[0]["Salgsmomskode"] : 0;
                                dRow2["VareGruppe"] = dtVarenr.Rows[0]["Gruppe"] != DBNull.Value ? (int)dtVarenr.Rows[0]["Gruppe"] : 0;

                                try
                                {
                                    // The cast needs StdKost to be stored as decimal. Any
                                    // exception, such as a value of another type, stores a cost of
                                    // 0.
                                    dRow2["VareKøbsPris"] = dtVarenr.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dtVarenr.Rows[0]["StdKost"] : 0.00m;
                                }
                                catch
                                {
                                    dRow2["VareKøbsPris"] = 0.00m;
                                }


                                try
                                {
                                    // When no account row is found, the three account columns keep
                                    // the new row's defaults. Empty account strings are replaced
                                    // with _emptyAccount, and an exception sets all three columns
                                    // to it.
                                    if (dtKonti.Rows.Count > 0)
                                    {
                                        dRow2["VareSalgsFinansNr"] = dtKonti.Rows[0]["VareSalgFinansNr"];
                                        dRow2["VareForbrugFinansNr"] = dtKonti.Rows[0]["VareForbrugFinansNr"];
                                        dRow2["LagerFinansNr"] = dtKonti.Rows[0]["LagerFinansNr"];
                                        if (Convert.ToString(dtKonti.Rows[0]["VareSalgFinansNr"]) == "")
                                        {
                                            dRow2["VareSalgsFinansNr"] = _emptyAccount;
                                        }
                                        if (Convert.ToString(dtKonti.Rows[0]["VareForbrugFinansNr"]) == "")
                                        {
                                            dRow2["VareForbrugFinansNr"] = _emptyAccount;
                                        }
                                        if (Convert.ToString(dtKonti.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            dRow2["LagerFinansNr"] = _emptyAccount;
                                        }
                                    }
                                }
                                catch
                                {
                                    dRow2["VareSalgsFinansNr"] = _emptyAccount;
                                    dRow2["VareForbrugFinansNr"] = _emptyAccount;
                                    dRow2["LagerFinansNr"] = _emptyAccount;
                                }
                                try
                                {
                                    // Takes the header's delivery date without its time part. An
                                    // empty or unparsable value falls back to today.
                                    dRow2["LeveringsDato"] = DateTime.Parse(_dtToFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                }
                                catch
                                {
                                    dRow2["LeveringsDato"] = DateTime.Now.Date;
                                }
                                dRow2["VægtPrEnhed"] = 0.00m;
                                // Unlike the VAT code and group above, Lagerkode is cast with no
                                // DBNull check.
                                dRow2["LagerKode"] = (int)dtVarenr.Rows[0]["Lagerkode"];
                                dRow2["Lokation"] = Convert.ToString(dtVarenr.Rows[0]["Lokation"]);
                                dRow2["TransaktionsArt"] = "F";
                                dRow2["TransportMåde"] = Convert.ToString(dtVarenr.Rows[0]["Transportmaade"]);
                                dRow2["Lager"] = "";
                                dRow2["BatchNr"] = 0;
                                dRow2["SnBnKode"] = (int)FakturaSnBn.INGEN_SERIE_BATCHNR;
                                dRow2["IntrastatLøbeNr"] = 0;

                                // Both values are reset for each line so that a price from the
                                // previous item cannot carry over.
                                _itemPrice = 0.00m;
                                _newprice = 0.00m;

                                try
                                {
                                    // For job lines with VAT code 0, the input price is taken as
                                    // VAT-inclusive and the VAT is divided out. For example, 125
                                    // at 25% gives OprPercent 1.25 and a Pris of 100. Code 1
                                    // leaves Pris, PrisRV and _newprice unset, and code 2 keeps
                                    // the price as given.
                                    if (_cFrom == FakturaCreatedFrom.FromJobs)
                                    {
                                        if ((int)dtVarenr.Rows[0]["Salgsmomskode"] == 0)
                                        {
                                            decimal OprPercent = 1.00m;
                                            OprPercent = (_fpctValue + 100m) / 100m;
                                            _ppris = _ppris / OprPercent;
                                            dRow2["Pris"] = _ppris;
                                            dRow2["PrisRV"] = _ppris * valutaNder_RV;
                                            _newprice = _ppris * valutaNder_RV;//for Inclu. Vat
                                        }
                                        else if ((int)dtVarenr.Rows[0]["Salgsmomskode"] == 1)
                                        {

                                        }
                                        else if ((int)dtVarenr.Rows[0]["Salgsmomskode"] == 2)
                                        {
                                            dRow2["Pris"] = _ppris;
                                            dRow2["PrisRV"] = _ppris * valutaNder_RV;
                                            _newprice = _ppris * valutaNder_RV;
                                        }
                                    }
                                    else
                                    {
                                        // A zero input price means the price is looked up by item,
                                        // price code, currency and VAT percent. The returned value
                                        // becomes Pris, and the out value becomes PrisRV. _ppris
                                        // takes the looked-up price so that the totals below use
                                        // it. If parsing fails, Pris is left at 0.
                                        if (_ppris == 0.00m)
                                        {
                                            decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(dtVarenr.Rows[0]["VareNr"].ToString(), _DebPrisKode, valutaOver_RV, _valuta, _fpctValue, out _newprice, conn_ds.da).ToString(), out _itemPrice);
                                            dRow2["Pris"] = _itemPrice;
                                            dRow2["PrisRV"] = _newprice;

                                            _ppris = _itemPrice;
                                        }
                                        else
                                        {
                                            // A nonzero input price is stored as Pris, and
                                            // PrisRV takes it at the header's exchange rate.
                                            dRow2["Pris"] = _ppris;
                                            dRow2["PrisRV"] = _ppris * valutaNder_RV;
                                            _newprice = _ppris * valutaNder_RV;
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any failure during pricing zeroes both stored prices and the
                                    // working prices, so the line totals come out as 0.
                                    dRow2["Pris"] = 0.00m;
                                    dRow2["PrisRV"] = 0.00m;
                                    _ppris = 0.00m;
                                    _newprice = 0.00m;
                                    _itemPrice = 0.00m;
                                }
                                try
                                {
                                    dRow2["MomsPct"] = _fpctValue;
                                }
                                catch
                                {
                                    dRow2["MomsPct"] = 0.00m;
                                }

                                _rabat = _pcrab;// Bund rabat is not used here


                                _ammnt = 0.00m;
                                _unitPrice = 0.00m;
                                _amountRV = 0.00m;
                                // Declared per line; it takes _newprice, the RV unit price, for
                                // the RV total.
                                decimal _unitPriceRV = 0.00m;



                                try
                                {
                                    if (_antal.ToString() != "" && _ppris.ToString() != "")
                                    {
                                        try
                                        {
                                            if (_rabat.ToString() != "")
                                            {
                                                _rabat = Convert.ToDecimal(_rabat);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", ex, "");
                                        }
                                        // _amountRV holds the quantity only until the next
                                        // statements overwrite it with the RV line total.
                                        _amountRV = _antal;
                                        _unitPrice = _ppris;
                                        _unitPriceRV = _newprice;

                                        // A discount is applied only when RabatPct is above 0, so
                                        // zero or negative values leave the total undiscounted.
                                        // Example: quantity 3 at price 40 with 10% gives 120 - 12
                                        // = 108. With an RV unit price of 400, the RV total is
                                        // 1200 - 120 = 1080.
                                        if (_pcrab > 0)
                                        {
                                            _ammnt = _amountRV * _unitPrice - _amountRV * _unitPrice / 100m * _rabat;
                                            _amountRV = _amountRV * _unitPriceRV - _amountRV * _unitPriceRV / 100m * _rabat;
                                        }
                                        else
                                        {
                                            _ammnt = _amountRV * _unitPrice;
                                            _amountRV = _amountRV * _unitPriceRV;
                                        }

                                        // Both totals are rounded to two decimals with midpoint
                                        // away from zero. For example, 10.125 becomes 10.13 and
                                        // -10.125 becomes -10.13.
                                        _ammnt = Math.Round(_ammnt, 2, MidpointRounding.AwayFromZero);
                                        _amountRV = Math.Round(_amountRV, 2, MidpointRounding.AwayFromZero);

                                        dRow2["Ialt"] = _ammnt;
                                        dRow2["IaltRV"] = _amountRV;
                                    }
                                }
                                catch
                                {
                                    // If computing the totals fails, both totals are stored as 0
                                    // instead of leaving them unset.
                                    dRow2["Ialt"] = 0.00m;
                                    dRow2["IaltRV"] = 0.00m;
                                }

                                // VAT is computed from the rounded totals according to the item's
                                // sales VAT code. Under code 0, VAT is the total times the
                                // percent: 108 at 25% gives 27. This cast has no DBNull check.
                                if ((int)dtVarenr.Rows[0]["Salgsmomskode"] == 0)//SALGSMOMSKODE_INKLUSIV = 0;
                                {
                                    dRow2["MomsPct"] = _fpctValue;
                                    decimal moms = ((decimal)_ammnt * (_fpctValue / 100));
                                    decimal momsRv = ((decimal)_amountRV * (_fpctValue / 100));
                                    dRow2["Moms"] = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                    dRow2["MomsRV"] = Math.Round(momsRv, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)dtVarenr.Rows[0]["Salgsmomskode"] == 1)//SALGSMOMSKODE_EXCLUSIV = 1;
                                {
                                    dRow2["MomsPct"] = _fpctValue;
                                    // Code 1 takes the VAT contained in the total: 125 at 25%
                                    // gives 125 - 125 / 1.25 = 25. Codes other than 0, 1 and 2
                                    // leave Moms and MomsRV unset and keep MomsPct as set earlier.
                                    decimal moms = (_ammnt - _ammnt / (1 + (_fpctValue / 100)));
                                    decimal momsRv = (_amountRV - _amountRV / (1 + (_fpctValue / 100)));
                                    dRow2["Moms"] = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                    dRow2["MomsRV"] = Math.Round(momsRv, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)dtVarenr.Rows[0]["Salgsmomskode"] == 2)//SALGSMOMSKODE_NULMOMS = 2;
                                {
                                    dRow2["MomsPct"] = 0.00m;
                                    dRow2["Moms"] = 0.00m;
                                    dRow2["MomsRV"] = 0.00m;
                                }
                                dRow2["AfgiftPrEnhed"] = 0.00m;
                                dRow2["EkspNr"] = "";
                                dRow2["StrTab"] = 0;
                                dRow2["StrKod"] = 0;
                                int iii = 0;
                                // A missing or non-numeric item type is stored as 0.
                                int.TryParse(dtVarenr.Rows[0]["VareType"].ToString(), out iii);
                                dRow2["Varetype"] = iii;
                                dRow2["HovedVareNr"] = "";
                                dRow2["OrdreAntal"] = 0.00m;
                                // The whole quantity is recorded as delivered, and the order, rest
                                // and invoiced quantities start at 0.
                                dRow2["LevAntal"] = _antal;
                                dRow2["RestAntal"] = 0.00m;
                                dRow2["InColli"] = false;
                                dRow2["FakAntal"] = 0.00m;
                                dRow2["FlgseddelAntal"] = 0.00m;
                                dRow2["LevAntal_tmp"] = 0.00m;
                                dRow2["FakHvd_id"] = _Hvd_id;

                                decimal _avance2 = 0.00m;
                                decimal.TryParse(dr["Avance"].ToString(), out _avance2);

                                decimal _list_price = 0.00m;
                                decimal.TryParse(dr["list_price"].ToString(), out _list_price);

                                dRow2["Avance"] = _avance2;
                                dRow2["list_price"] = _list_price;
                                // Unlike text lines, item lines copy the input note. This requires
                                // a note column in _dtTempLines.
                                dRow2["note"] = Convert.ToString(dr["note"]);
                                dRow2["came_from"] = "";

                                dRow2["AfgiftPrEnhedRV"] = 0.00m;
                                dRow2["AfgiftPrLine"] = 0.00m;
                                dRow2["AfgiftPrLineRV"] = 0.00m;




                                dRow2["line_type_more"] = 0;// for Logistic type
                                int au = 0;
                                dRow2["time_entry_id"] = au;
                                // As with text lines, the row is accepted before the insert. Here
                                // the line number advances first, which does not change which row
                                // is inserted, because the index is taken from Rows.Count.
                                _dtFaklin.Rows.Add(dRow2);
                                _dtFaklin.AcceptChanges();

                                _lineNr = _lineNr + 1;


                                int ko777;
                                // The same insert choice as for text lines: with any _sqlType
                                // other than the two transaction modes, the row is kept only in
                                // the returned table.
                                if (_sqlType == SqlConnectTranactionsType.Transaction)
                                {
                                    ko777 = DbFunctionsAll.DoInsert(_dtFaklin, _dtFaklin.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.Transaction_tracking)
                                {
                                    ko777 = DbFunctionsAll.DoInsertTA(_dtFaklin, _dtFaklin.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                }

                                    break;
                        }//end of switch
                    }//end of foreach
                }//end of _okCreate
                // Returns the stored lines plus every line added here, including any that were not
                // written to the database because of the _sqlType value.
                return _dtFaklin;
                //---------- END ----------
            }//end of using
        }//end of fun
    }
}
