/*
 * Totals a project's lines into its header row, and builds new project lines from an input table.
 * CalculateAndUpdateProject reads the Ialt and Moms columns of a lines table, the same columns
 * CreateProjectLines fills in. It writes Subtotal, Momspligtigt, KontantRabat, Moms and Ialt into
 * header row 0 and then saves that row. CreateProjectLines loads the lines already stored for a
 * header id and carries their LinieNr on. It turns each input row into a text line or a product
 * line and inserts each new row as soon as it is built. Both methods write either directly or
 * through GlobalVar.Transaction, chosen by the SqlConnectTranactionsType argument.
 */
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using System;
using System.Data;
using ToolLib;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class GlobalFunctions :IDisposable
    {
        public bool CalculateAndUpdateProject(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)
        {
            // The result is true only when every step up to the header write runs without an
            // exception. On any exception it is false, and header row 0 may already hold the new
            // values in memory.
            bool _ok = false;
            decimal _momsBelob = 0.00m;
            decimal _ialt = 0.00m;
            decimal _moms = 0.00m;
            decimal _momspligtigt = 0.00m;
            decimal _rabat = 0.00m;
            decimal _subtotal = 0.00m;
            decimal _bundmoms = 0.00m;
            decimal _ialt0 = 0.00m;
            decimal _bundrabat = 0.00m;
            Int32 _momskode = 0;
            try
            {
                _momskode = 0;
                // A value that fails to parse stays 0. VAT is then not computed.
                Int32.TryParse(_dtWorkHoved.Rows[0]["MomsKode"].ToString(), out _momskode);

                // MomsPct is a percentage, since every use divides it by 100. For example, 25
                // gives a rate of 0.25.
                _bundmoms = 0.00m;
                Decimal.TryParse(_dtWorkHoved.Rows[0]["MomsPct"].ToString(), out _bundmoms);

                _bundrabat = 0.00m;
                Decimal.TryParse(_dtWorkHoved.Rows[0]["BundRabatPct"].ToString(), out _bundrabat);

                _subtotal = 0.00m;
                // With an empty filter this sums Ialt over all lines. On an empty table Compute
                // returns DBNull, whose ToString is empty, so TryParse fails and the subtotal
                // stays 0.
                Object dre2 = _dtWorkLines.Compute("Sum(Ialt)", "");
                Decimal.TryParse(dre2.ToString(), out _subtotal);

                _momspligtigt = 0.00m;
                // Only lines whose Moms is nonzero count towards the VAT-liable amount.
                Object dre1 = _dtWorkLines.Compute("Sum(Ialt)", "Moms <> 0");
                Decimal.TryParse(dre1.ToString(), out _momspligtigt);

                // Only MomsKode 1 produces VAT. Any other code leaves it at 0. Example: liable
                // 800.00 at 25 % gives 200.00.
                if (_momskode == 1)
                {
                    // The amount is rounded to two decimals with midpoints away from zero, so
                    // 0.125 becomes 0.13.
                    _momsBelob = Math.Round(_momspligtigt * _bundmoms / 100.00m, 2, MidpointRounding.AwayFromZero);
                }
                // With a header discount, the discount is taken from the full subtotal but
                // subtracted only from the liable amount. VAT is then recomputed on the reduced
                // base when MomsKode is 1. Example: subtotal 1000.00, liable 800.00, 5 % gives
                // discount 50.00 and liable 750.00. At 25 % VAT is 187.50, and the total is 950.00
                // + 187.50 = 1137.50.
                if (_bundrabat > 0.00m)
                {
                    _ialt0 = 0.00m;
                    _rabat = Math.Round((_subtotal / 100.00m) * _bundrabat, 2, MidpointRounding.AwayFromZero);
                    _ialt0 = _momspligtigt - _rabat;
                    // The reduced base replaces the liable amount, so the Momspligtigt stored in
                    // the header is the amount after the discount.
                    _momspligtigt = _ialt0;
                    _momsBelob = (_momskode == 1) ? Math.Round(_momspligtigt * _bundmoms / 100.00m, 2, MidpointRounding.AwayFromZero) : 0.00m;

                    // Despite its name, _moms holds the subtotal minus the discount here. The VAT
                    // amount is kept in _momsBelob.
                    _moms = _subtotal - _rabat;
                    _ialt = _moms + _momsBelob;
                }
                else
                {
                    // Without a header discount, KontantRabat stays 0. Example: subtotal 1000.00
                    // with VAT 200.00 gives 1200.00.
                    _ialt = _subtotal + _momsBelob;
                }

                // Only row 0 of the header table is used. If the table has no rows, Rows[0] throws
                // and the method returns false.
                _dtWorkHoved.Rows[0]["KontantRabat"] = _rabat;
                _dtWorkHoved.Rows[0]["Subtotal"] = _subtotal;
                _dtWorkHoved.Rows[0]["Momspligtigt"] = _momspligtigt;

                _dtWorkHoved.Rows[0]["Moms"] = _momsBelob;
                _dtWorkHoved.Rows[0]["Ialt"] = _ialt;
                // AcceptChanges clears the row's changed state before the write. The write is
                // addressed by row index 0, a count of 1 and the key column id.
                _dtWorkHoved.AcceptChanges();

                Int32 fint = 0;
                // Any other _sqlType value skips the write and the method still returns true.
                if (_sqlType == SqlConnectTranactionsType.txStandard)
                {
                    fint = DbFunctionsAll.DoUpdate(_dtWorkHoved, 0, 1, true, "id");
                }
                else if (_sqlType == SqlConnectTranactionsType.txTransaction)
                {
                    fint = DbFunctionsAll.DoUpdateTA(_dtWorkHoved, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }
                _ok = true;
            }
            catch
            {
                _ok = false;
            }

            return _ok;
        }

        /// <summary>Create Project lines</summary>
        /// <param name="_dtWorkHvd">Project Header table</param>
        /// <param name="_bilagsNr">Project number</param>
        /// <param name="_Hvd_Id">Project Header idenity</param>
        /// <param name="_dtLines">Table with lines</param>
        public DataTable CreateProjectLines(DataTable _dtWorkHvd, Int32 _bilagsNr, Int32 _Hvd_Id, DataTable _dtLines, SqlConnectTranactionsType _sqlType, out bool _okCreate)
        {
            // The flag stays false until the existing lines for the header have loaded.
            _okCreate = false;
            // This value stays empty throughout the method, so every account fallback below writes
            // an empty string.
            String fakVareNrVareNrInt = "";
            String Beskrivelse = "";
            String varenr = "";
            Decimal antal = 0.00m;
            Decimal pris = 0.00m;
            Decimal prosent = 0.00m;
            DateTime lineDate = DateTime.Today;
            FakturaLineTypes linetype = FakturaLineTypes.Standard;

            DataTable dtBilagProjLineTmp = new DataTable();

            Int32 linieNr = 0;

            try
            {
                // The loaded table supplies the schema for new rows, and it is also the table
                // returned. Existing lines and new lines end up together in it.
                dtBilagProjLineTmp = DBProjbilagFunc.Get_Projlin_Tmp_ById(_Hvd_Id);

                linieNr = 0;
                if (dtBilagProjLineTmp.Rows.Count > 0)
                {
                    Int32 iLinieNr = 0;
                    // The next number is the last row's LinieNr plus one, taken from the last row
                    // and not the maximum. For example, a last row of 4 gives 5. If it fails to
                    // parse, it counts as 0 and gives 1.
                    Int32.TryParse(dtBilagProjLineTmp.Rows[dtBilagProjLineTmp.Rows.Count - 1]["LinieNr"].ToString(), out iLinieNr);
                    linieNr = iLinieNr + 1;

                }
                else
                {
                    // With no stored lines, numbering starts at 0.
                    linieNr = 0;
                }

                _okCreate = true;
            }
            catch
            {
                _okCreate = false;
            }
            // If loading failed, no lines are built. The caller gets an empty table and a false
            // flag.
            if (_okCreate)
            {
                try
                {
                    #region Create Lines
                    // Each input row needs LineType, VareNr, Tekst, Antal, Pris, RabatPct and
                    // LineDate. A failed parse of any of the first six ends the loop through the
                    // outer catch, and rows inserted before it stay written.
                    foreach (DataRow row in _dtLines.Rows)
                    {
                        // LineType values other than Standard and Products reach the default case.
                        // They are skipped without using up a line number.
                        linetype = (FakturaLineTypes)int.Parse(row["LineType"].ToString());
                        varenr = row["VareNr"].ToString();
                        Beskrivelse = row["Tekst"].ToString();
                        antal = Convert.ToDecimal(row["Antal"].ToString());
                        pris = Convert.ToDecimal(row["Pris"].ToString());
                        prosent = Convert.ToDecimal(row["RabatPct"].ToString());
                        try
                        {
                            // A missing or unparsable LineDate falls back to today.
                            lineDate = Convert.ToDateTime(row["LineDate"].ToString());
                        }
                        catch
                        {
                            lineDate = DateTime.Today;
                        }
                        switch (linetype)
                        {
                            // A Standard line carries only text. Quantity is 1, price and total
                            // are 0, and there is no product, VAT or accounts, so the input Antal,
                            // Pris and RabatPct are ignored.
                            case FakturaLineTypes.Standard:
                                DataRow drLines = dtBilagProjLineTmp.NewRow();
                                drLines["Company"] = GlobalVar.ActiveId;
                                drLines["BilagsNr"] = _bilagsNr;
                                drLines["LinieNr"] = linieNr;
                                drLines["LinieType"] = 0;
                                drLines["Hvd_id"] = _Hvd_Id;
                                // The chained assignment sets both art_id and VareNr to an empty
                                // string.
                                drLines["art_id"] = drLines["VareNr"] = "";
                                drLines["Betegnelse"] = Beskrivelse;

                                drLines["Antal"] = 1.00m;
                                drLines["Pris"] = 0.00m;

                                drLines["Enhed"] = "";
                                drLines["RabatPct"] = 0.00m;
                                drLines["Ialt"] = 0.00m;

                                drLines["VareMomsKode"] = System.DBNull.Value;
                                drLines["VareGruppe"] = System.DBNull.Value;
                                drLines["VareKøbsPris"] = 0.00m;
                                drLines["VareSalgsFinansNr"] = System.DBNull.Value;
                                drLines["VareForbrugFinansNr"] = System.DBNull.Value;

                                drLines["LagerFinansNr"] = System.DBNull.Value;
                                // A text line always gets today's date, not the input LineDate.
                                drLines["LeveringsDato"] = DateTime.Now.Date;
                                drLines["VægtPrEnhed"] = 0.00m;
                                drLines["LagerKode"] = System.DBNull.Value;
                                drLines["Lokation"] = System.DBNull.Value;

                                drLines["IntrastatLøbeNr"] = 0.00m;
                                drLines["TransaktionsArt"] = "F";
                                drLines["TransportMåde"] = System.DBNull.Value;

                                drLines["Lager"] = "";
                                drLines["BatchNr"] = 0;
                                drLines["SnBnKode"] = 0;

                                drLines["MomsPct"] = System.DBNull.Value;
                                drLines["Moms"] = System.DBNull.Value;
                                drLines["AfgiftPrEnhed"] = 0.00m;
                                drLines["EkspNr"] = "";
                                drLines["StrTab"] = 0;

                                drLines["StrKod"] = 0;
                                drLines["Varetype"] = 0;
                                drLines["HovedVareNr"] = "";
                                drLines["OrdreAntal"] = 0.00m;
                                drLines["LevAntal"] = 1.00m;

                                drLines["RestAntal"] = 0.00m;
                                drLines["InColli"] = System.DBNull.Value;

                                dtBilagProjLineTmp.Rows.Add(drLines);
                                // After Add and AcceptChanges, the new row is the last one, so the
                                // insert addresses it by index Rows.Count - 1 with a count of 1.
                                dtBilagProjLineTmp.AcceptChanges();

                                if (_sqlType == SqlConnectTranactionsType.txStandard)
                                {
                                    Int32 fint1 = DbFunctionsAll.DoInsert(dtBilagProjLineTmp, dtBilagProjLineTmp.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.txTransaction)
                                {
                                    Int32 fint1 = DbFunctionsAll.DoInsertTA(dtBilagProjLineTmp, dtBilagProjLineTmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }
                                // The line number advances only after the insert call, so numbers
                                // stay in sequence across both line types.
                                linieNr++;
                                break;
                            case FakturaLineTypes.Products:

                                DataTable dtVare = new DataTable();
                                // The product is looked up by VareNr, and Rows[0] is read
                                // throughout this case. An unknown product number throws and ends
                                // the loop through the outer catch.
                                dtVare = DBVareFunc.GetVareByVareNr(varenr);

                                DataTable dtSalgsKonto = new DataTable();
                                // Sales accounts depend on the product group (DBNull counts as 0)
                                // and the header's FakKundeGruppe.
                                dtSalgsKonto = DBSalgskonteringFunc.GetSalgskonteringskonti((dtVare.Rows[0]["Gruppe"] != System.DBNull.Value) ? Convert.ToInt32(dtVare.Rows[0]["Gruppe"]) : 0, Convert.ToInt32(_dtWorkHvd.Rows[0]["FakKundeGruppe"]));

                                DataRow drLine = dtBilagProjLineTmp.NewRow();
                                drLine["Company"] = GlobalVar.ActiveId;
                                drLine["BilagsNr"] = _bilagsNr;
                                drLine["LinieNr"] = linieNr;
                                drLine["LinieType"] = 1;
                                drLine["VareNr"] = varenr;
                                // Input Tekst takes precedence. An empty text falls back to the
                                // product's Navn.
                                drLine["Betegnelse"] = (Beskrivelse != "") ? Beskrivelse : (string)dtVare.Rows[0]["Navn"];

                                drLine["Antal"] = antal;
                                drLine["Enhed"] = (dtVare.Rows[0]["Enhedsalg"].ToString() != "") ? dtVare.Rows[0]["Enhedsalg"].ToString() : "";
                                drLine["RabatPct"] = prosent;
                                drLine["Ialt"] = 0.00m;

                                drLine["VareMomsKode"] = (dtVare.Rows[0]["Salgsmomskode"] != System.DBNull.Value) ? (int)dtVare.Rows[0]["Salgsmomskode"] : 0;
                                drLine["VareGruppe"] = (dtVare.Rows[0]["Gruppe"] != System.DBNull.Value) ? (int)dtVare.Rows[0]["Gruppe"] : 0;
                                try
                                {
                                    // The cast needs StdKost to be a decimal. If the cast throws,
                                    // the cost price is set to 0.
                                    drLine["VareKøbsPris"] = (dtVare.Rows[0]["StdKost"] != System.DBNull.Value) ? (decimal)dtVare.Rows[0]["StdKost"] : 0.00m;
                                }
                                catch
                                {
                                    drLine["VareKøbsPris"] = 0.00m;
                                }

                                try
                                {
                                    // When no account row matches, the three account columns keep
                                    // whatever NewRow gave them.
                                    if (dtSalgsKonto.Rows.Count > 0)
                                    {
                                        drLine["VareSalgsFinansNr"] = dtSalgsKonto.Rows[0]["VareSalgFinansNr"];
                                        drLine["VareForbrugFinansNr"] = dtSalgsKonto.Rows[0]["VareForbrugFinansNr"];
                                        drLine["LagerFinansNr"] = dtSalgsKonto.Rows[0]["LagerFinansNr"];

                                        // An empty account from the lookup is replaced by
                                        // fakVareNrVareNrInt, one column at a time.
                                        if (Convert.ToString(dtSalgsKonto.Rows[0]["VareSalgFinansNr"]) == "")
                                        {
                                            drLine["VareSalgsFinansNr"] = fakVareNrVareNrInt;
                                        }
                                        if (Convert.ToString(dtSalgsKonto.Rows[0]["VareForbrugFinansNr"]) == "")
                                        {
                                            drLine["VareForbrugFinansNr"] = fakVareNrVareNrInt;
                                        }
                                        if (Convert.ToString(dtSalgsKonto.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            drLine["LagerFinansNr"] = fakVareNrVareNrInt;
                                        }
                                    }
                                }
                                catch
                                {
                                    drLine["VareSalgsFinansNr"] = fakVareNrVareNrInt;
                                    drLine["VareForbrugFinansNr"] = fakVareNrVareNrInt;
                                    drLine["LagerFinansNr"] = fakVareNrVareNrInt;
                                }
                                try
                                {
                                    // lineDate holds either the input LineDate or today, and only
                                    // its date part is stored.
                                    drLine["LeveringsDato"] = lineDate.Date;
                                }
                                catch
                                {
                                    try
                                    {
                                        drLine["LeveringsDato"] = DateTime.Parse(_dtWorkHvd.Rows[0]["LeveringsDato"].ToString()).Date;
                                    }
                                    catch
                                    {
                                        drLine["LeveringsDato"] = DateTime.Now.Date;
                                    }
                                }

                                drLine["VægtPrEnhed"] = 0.00m;
                                // Lagerkode, Lokation and Transportmaade are cast directly. A
                                // DBNull or a mismatched type throws here and ends the loop
                                // through the outer catch.
                                drLine["LagerKode"] = (int)dtVare.Rows[0]["Lagerkode"];
                                drLine["Lokation"] = (string)dtVare.Rows[0]["Lokation"];
                                drLine["TransaktionsArt"] = "F";
                                drLine["TransportMåde"] = (string)dtVare.Rows[0]["Transportmaade"];
                                drLine["Lager"] = "";
                                drLine["BatchNr"] = 0;
                                drLine["SnBnKode"] = 0;
                                drLine["IntrastatLøbeNr"] = 0;
                                try
                                {
                                    // An input price of 0 means the price is looked up through
                                    // GetPrisVare with the header's DebPrisKode and MomsPct. The
                                    // returned price is also used for the line total below.
                                    if (pris == 0.00m)
                                    {
                                        pris = GetPrisVare(varenr, _dtWorkHvd.Rows[0]["DebPrisKode"].ToString(), _dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                        drLine["Pris"] = pris;
                                    }
                                    else
                                    {
                                        drLine["Pris"] = pris;
                                    }
                                }
                                catch
                                {
                                    // If the price lookup fails, both the stored price and pris
                                    // become 0, so the line total is 0 as well.
                                    drLine["Pris"] = 0.00m;
                                    pris = 0.00m;
                                }
                                try
                                {
                                    drLine["MomsPct"] = Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                }
                                catch
                                {
                                    drLine["MomsPct"] = 0.00m;
                                }
                                decimal lineProsent = prosent;
                                Decimal anta = 0.00m;
                                Decimal price = 0.00m;
                                Decimal lin_ialt = 0.00m;
                                try
                                {
                                    if (antal.ToString() != "" && pris.ToString() != "")
                                    {
                                        try
                                        {
                                            if (lineProsent.ToString() != "")
                                                lineProsent = Convert.ToDecimal(lineProsent);
                                        }
                                        catch (Exception exc)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateProjectLines (#Vare)", exc, "");
                                        }
                                        anta = Convert.ToDecimal(antal.ToString());
                                        price = Convert.ToDecimal(pris.ToString());
                                        // The total is quantity times price, less the RabatPct
                                        // percentage. Example: 3 × 100.00 at 10 % gives 300.00 −
                                        // 30.00 = 270.00.
                                        if (prosent > 0.00m) lin_ialt = ((anta * price) - ((anta * price) / 100.00m * lineProsent));
                                        else lin_ialt = (anta * price);
                                        // The line total is rounded to two decimals before it is
                                        // stored and before VAT is derived from it.
                                        lin_ialt = Math.Round(lin_ialt, 2, MidpointRounding.AwayFromZero);
                                        drLine["Ialt"] = lin_ialt;
                                    }
                                }
                                catch
                                {
                                    drLine["Ialt"] = 0.00m;
                                }
                                // Salgsmomskode selects how VAT is derived from the line total.
                                // DBNull is treated as 0, as VareMomsKode above does.
                                int vareMomsKode = (dtVare.Rows[0]["Salgsmomskode"] != System.DBNull.Value) ? (int)dtVare.Rows[0]["Salgsmomskode"] : 0;
                                // Code 0 adds VAT on top of the total. Example: 270.00 at 25 %
                                // gives 67.50.
                                if (vareMomsKode == 0)
                                {
                                    // This conversion sits outside a try block. An unparsable
                                    // header MomsPct throws here and ends the loop, even though
                                    // the earlier assignment fell back to 0.
                                    drLine["MomsPct"] = Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                    Decimal mom1 = Convert.ToDecimal(lin_ialt.ToString()) * Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString()) / 100.00m;
                                    drLine["Moms"] = Math.Round(mom1, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (vareMomsKode == 1)
                                {
                                    // Code 1 treats the total as already including VAT and
                                    // extracts it. Example: 270.00 − 270.00 / 1.25 gives 54.00.
                                    drLine["MomsPct"] = Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                    Decimal mom1 = Convert.ToDecimal(lin_ialt.ToString()) - (Convert.ToDecimal(lin_ialt.ToString()) / (1.00m + (Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString()) / 100.00m)));
                                    drLine["Moms"] = Math.Round(mom1, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (vareMomsKode == 2)
                                {
                                    // Code 2 carries no VAT. Any other code keeps the MomsPct set
                                    // above and leaves Moms as NewRow gave it.
                                    drLine["MomsPct"] = 0.00m;
                                    drLine["Moms"] = 0.00m;
                                }

                                drLine["AfgiftPrEnhed"] = 0.00m;
                                drLine["EkspNr"] = "";
                                drLine["StrTab"] = 0;
                                drLine["StrKod"] = 0;
                                drLine["Varetype"] = 0;
                                drLine["HovedVareNr"] = "";
                                drLine["OrdreAntal"] = 0.00m;
                                // The delivered quantity equals the input Antal, while OrdreAntal
                                // and RestAntal are 0.
                                drLine["LevAntal"] = antal;
                                drLine["RestAntal"] = 0.00m;
                                drLine["InColli"] = System.DBNull.Value;

                                // Add new Line into BilagProjLinTmp
                                dtBilagProjLineTmp.Rows.Add(drLine);
                                // The same insert pattern as for text lines applies: the row just
                                // added is written by its index.
                                dtBilagProjLineTmp.AcceptChanges();

                                if (_sqlType == SqlConnectTranactionsType.txStandard)
                                {
                                    Int32 fint1 = DbFunctionsAll.DoInsert(dtBilagProjLineTmp, dtBilagProjLineTmp.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.txTransaction)
                                {
                                    Int32 fint1 = DbFunctionsAll.DoInsertTA(dtBilagProjLineTmp, dtBilagProjLineTmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }
                                linieNr++;
                                break;
                            // Unknown line types produce no row, no insert and no number.
                            default:
                                break;
                        }
                    }
                    #endregion
                }
                catch
                {
                    // A failure partway through sets the flag to false. Rows inserted before it
                    // are not removed here, and they stay in the returned table.
                    _okCreate = false;
                }
            }

            // The returned table holds the previously stored lines plus every line built before
            // any failure.
            return dtBilagProjLineTmp;
        }
    }
}
