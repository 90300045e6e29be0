/*
 * Appends invoice lines to the invoice header identified by _Hvd_id and returns them together with
 * the lines that header already had. The existing lines are loaded first, and their table also
 * serves as the template for new rows. Numbering continues after the last loaded LinieNr. Lines
 * come from two sources in a fixed order: first _dtTempLines, where each row is a text, product or
 * finance-account line priced and taxed here, then _dtLinesFromModule, whose rows are mostly
 * copied field by field. Each new row is inserted into the database as soon as it is built, so a
 * failure part way leaves the earlier rows stored, and _okCreate reports whether the run finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.Sql;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using kont_sale_line = Landaro.Utilities.Enities.kont_sale.kont_sale_line;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Called from Module spec. - Can create invoice lines from, order, offer, qoute, invoice and time-entry
        ///  <para><strong>.5DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id .6DAL.db_accounting_func.get_sales_accounting</strong></para>  
        /// </summary>                 
        public static DataTable create_invoice_line_from_module(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines, FakturaCreatedFrom _createdFrom, int _bilagstype, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out bool _okCreate, DateTime delivery_date, bool _with_loader)
        {
            // The db_conn supplies the data adapter (da) and connection (cn) used for the
            // existing-line, product, price and inventory calls below. The using block disposes it
            // once the result table has been returned.
            using (db_conn _dbc = new db_conn())
            {
                SplashScreen.CWaitFormSmall wait_form;

                // The wait form is always constructed but only shown when _with_loader is set;
                // otherwise it is disposed at once. Every later use of it is guarded by
                // _with_loader, so the disposed instance is never touched again.
                wait_form = new SplashScreen.CWaitFormSmall();
                if (_with_loader)
                {
                    wait_form.Show();
                    wait_form.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                    wait_form.settext1("Opretter faktura.");
                }
                else
                {
                    wait_form.Dispose();
                }
                #region variable for linelogic
                // Valutavariable    
                _okCreate = false;
                // Mere variable
                string sFinansKtoF = "", sVareNr = "", sTekst = "";
                // These working values are shared by all rows of both loops. The temp-line loop
                // overwrites dAntal, dPris, dRabatPct and dKostPris on each row, and the product
                // branch resets dPakPris and dNettoPris. dMomsPct is only assigned inside the
                // module-line loop, so in the temp-line loop it still holds its initial 0.
                decimal dAntal = 0.00M, dCheckpris = 0.00M, dPrisTilbage = 0.00M, dPris = 0.00M, dRabatPct = 0.00M, dMoms = 0.00M, dKostPris = 0.00M, dMomsPct = 0.00M;
                string sValuta = GlobalVar.ActiveStdValuta;
                // Defaults used until ExistValutaGetKurs returns real values for the header
                // currency. bmVKurs is the multiplier applied to every price and total to produce
                // the RV columns, so 1 leaves the RV values equal to the base values.
                decimal dVKurs = 100.00M;
                decimal bmVKurs = 1.00M;
                DataTable dtStd_Valuta = new DataTable();
                string sPrisGruppe = "";
                decimal dPakPris = 0.00M, dNettoPris = 0.00M;
                int iValuta = 0;
                // Passed unchanged to every create_inven_transactions_from_order_lines call. It is
                // never reassigned in this method.
                order_processing iorder_processing = order_processing.output_in_order;
                decimal dBundRabat = 0.00M;
                string sKundeNr = "", sKundeNavn = "";
                FakturaLineTypes ilinetype = FakturaLineTypes.TextLine;

                // find latest _dtTempLines 
                DataTable dtHvdLin = new DataTable();
                // The next free line number. It is set from the existing lines and then
                // incremented once per row that is actually added, in both loops.
                int iLinieNr = 0;
                // Get system setting for automatic line creatiom
                inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // The sales-accounting table is turned once into a list of range records. Every
                // product and module line then searches that list for its sales, consumption and
                // inventory accounts.
                DataTable dtSaleAcc = db_accounting_func.get_sales_accounting(_dbc.da);
                List<kont_sale_line> lst_kont_sale = null;
                lst_kont_sale = kont_sale.gen_kont_sale_list(dtSaleAcc);
                #endregion

                #region create_enities
                try
                {
                    // The existing lines of this header come back as a table that is extended and
                    // returned. New rows are created with dtHvdLin.NewRow, so their columns follow
                    // whatever schema this call returns.
                    dtHvdLin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, _dbc.da);
                    iLinieNr = 0;
                    if (dtHvdLin.Rows.Count > 0)
                    {
                        int ilinieno = 0;
                        int.TryParse(dtHvdLin.Rows[dtHvdLin.Rows.Count - 1]["LinieNr"].ToString(), out ilinieno);
                        iLinieNr = ilinieno + 1;
                    }
                    else
                    {
                        // With no existing lines, numbering starts at 0.
                        iLinieNr = 0;
                    }

                    // The header's Valuta is used unless it is empty, in which case the active
                    // standard currency applies. The comparison of sValuta with
                    // GlobalVar.ActiveStdValuta later decides how the module lines fill their RV
                    // columns. Any error in this block, such as a header table with no rows, is
                    // caught and leaves _okCreate false, which skips both loops.
                    sValuta = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ? _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                    dVKurs = (decimal)100.00M;
                    bmVKurs = (decimal)1.00M;
                    // Returns both the rate (dVKurs) and the multiplier (bmVKurs) for sValuta.
                    // dVKurs is handed to the price lookup and the inventory call, while bmVKurs
                    // is applied here to build the RV amounts.
                    GlobalFunctionsFunc.ExistValutaGetKurs(sValuta, dtStd_Valuta, out dtStd_Valuta, out dVKurs, out bmVKurs);
                    sPrisGruppe = _dtFakHvd_tmp.Rows[0]["DebPrisKode"].ToString();
                    dMoms = (decimal)0.00M;
                    // The header's MomsPct becomes dMoms, the VAT rate for every temp line and the
                    // MomsPct written on module lines in the standard currency. A value that does
                    // not parse leaves it at 0.
                    decimal.TryParse(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out dMoms);
                    dBundRabat = (decimal)0.00M;
                    // The header bottom discount is not applied to the totals computed here. It is
                    // only handed to create_inven_transactions_from_order_lines.
                    decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out dBundRabat);
                    sKundeNr = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                    sKundeNavn = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();
                    iValuta = 0;
                    // tax_code is parsed into iValuta, which is passed on to
                    // create_inven_transactions_from_order_lines. A DBNull or unparsable value
                    // leaves it 0.
                    if (_dtFakHvd_tmp.Rows[0]["tax_code"] != DBNull.Value)
                        int.TryParse(_dtFakHvd_tmp.Rows[0]["tax_code"].ToString(), out iValuta);

                    // Set only after every header field above was read without an exception. Both
                    // line loops require it.
                    _okCreate = true; // create
                }
                catch
                {
                    _okCreate = false; // Ikke create
                }

                // Temp lines are processed only when the header was read. The whole loop shares
                // one try, so the first exception stops all remaining temp lines, and rows
                // inserted before it stay in the database and in dtHvdLin.
                if ((_okCreate) && _dtTempLines.Rows.Count > 0)
                {
                    try
                    {
                        // loop over dtTmpLines
                        foreach (DataRow dr in _dtTempLines.Rows)
                        {
                            // Get line type 
                            ilinetype = (FakturaLineTypes)int.Parse(dr["LineType"].ToString());
                            sVareNr = dr["VareNr"].ToString();
                            sTekst = dr["Tekst"].ToString();
                            dAntal = Convert.ToDecimal(dr["Antal"].ToString());
                            dPris = Convert.ToDecimal(dr["Pris"].ToString());
                            dRabatPct = Convert.ToDecimal(dr["RabatPct"].ToString());
                            dKostPris = Convert.ToDecimal(dr["KostPris"].ToString());
                            // Only the three line types below build a row. Any other LineType
                            // value matches no case and the temp line is skipped without advancing
                            // iLinieNr.
                            switch (ilinetype)
                            {
                                case FakturaLineTypes.TextLine:
                                    // A text line carries only its description. Quantity and
                                    // delivered quantity are 1, price and totals are 0, and the
                                    // VAT, group and account columns are DBNull, so it adds
                                    // nothing to the invoice amounts.
                                    DataRow r3 = dtHvdLin.NewRow();
                                    r3["Company"] = GlobalVar.ActiveId;
                                    r3["BilagsType"] = _bilagstype;
                                    r3["BilagsNr"] = _bilagsNr;
                                    r3["LinieNr"] = iLinieNr;
                                    r3["LinieType"] = 0;
                                    r3["VareNr"] = "";
                                    r3["Betegnelse"] = sTekst;
                                    r3["Antal"] = (decimal)1.00M;
                                    r3["Pris"] = (decimal)0.00M;
                                    r3["Enhed"] = "";
                                    r3["RabatPct"] = (decimal)0.00M;
                                    r3["Ialt"] = (decimal)0.00M;
                                    r3["VareMomsKode"] = (DBNull.Value);
                                    r3["VareGruppe"] = (DBNull.Value);
                                    r3["VareKøbsPris"] = (decimal)0.00M;
                                    r3["VareSalgsFinansNr"] = (DBNull.Value);
                                    r3["VareForbrugFinansNr"] = (DBNull.Value);
                                    r3["LagerFinansNr"] = (DBNull.Value);
                                    // DateTime.MinValue is the value meaning no delivery date was
                                    // passed. For text lines that falls back to today, whereas
                                    // product and finance lines first try the header's
                                    // LeveringsDato.
                                    if (delivery_date == DateTime.MinValue)
                                        r3["LeveringsDato"] = DateTime.Now.Date;
                                    else
                                        r3["LeveringsDato"] = delivery_date;
                                    r3["VægtPrEnhed"] = (decimal)0.00M;
                                    r3["LagerKode"] = (DBNull.Value);
                                    r3["Lokation"] = (DBNull.Value);
                                    r3["IntrastatLøbeNr"] = (decimal)0.00M;
                                    r3["TransaktionsArt"] = "F";
                                    r3["TransportMåde"] = (DBNull.Value);
                                    r3["Lager"] = "";
                                    r3["BatchNr"] = 0;
                                    r3["SnBnKode"] = 0;
                                    r3["MomsPct"] = (DBNull.Value);
                                    r3["Moms"] = (DBNull.Value);
                                    r3["AfgiftPrEnhed"] = (decimal)0.00M;
                                    r3["EkspNr"] = "";
                                    r3["StrTab"] = 0;
                                    r3["StrKod"] = 0;
                                    r3["Varetype"] = 0;
                                    r3["HovedVareNr"] = "";
                                    r3["OrdreAntal"] = (decimal)0.00M;
                                    r3["LevAntal"] = (decimal)1.00M;
                                    r3["RestAntal"] = (decimal)0.00M;
                                    r3["InColli"] = (DBNull.Value);
                                    r3["FakAntal"] = (decimal)0.00M;
                                    r3["FlgseddelAntal"] = (decimal)0.00M;
                                    r3["LevAntal_tmp"] = (decimal)0.00M;
                                    r3["FakHvd_id"] = _Hvd_id;
                                    decimal dAvance_lineText = 0.00M;
                                    // Avance, list_price and time_entry_id are parsed with
                                    // TryParse, so a missing or non-numeric value in the temp row
                                    // becomes 0 instead of failing the line.
                                    decimal.TryParse(dr["Avance"].ToString(), out dAvance_lineText);
                                    r3["Avance"] = dAvance_lineText;
                                    decimal dListPrice_lineText = 0.00M;
                                    decimal.TryParse(dr["list_price"].ToString(), out dListPrice_lineText);
                                    r3["list_price"] = dListPrice_lineText;
                                    r3["PrisRV"] = (decimal)0.00M;
                                    r3["IaltRV"] = (decimal)0.00M;
                                    r3["MomsRV"] = (decimal)0.00M;
                                    r3["note"] = dr["note"].ToString();
                                    // came_from is copied as the raw cell value here, so a DBNull
                                    // stays DBNull. The product and finance branches write it
                                    // through ToString instead.
                                    r3["came_from"] = dr["came_from"];
                                    r3["c_date"] = DateTime.Now;
                                    r3["c_by"] = GlobalVar._CurrentUserId;
                                    r3["m_date"] = DateTime.Now;
                                    r3["m_by"] = GlobalVar._CurrentUserId;
                                    r3["AfgiftPrEnhedRV"] = (decimal)0.00M;
                                    r3["AfgiftPrLine"] = (decimal)0.00M;
                                    r3["AfgiftPrLineRV"] = (decimal)0.00M;
                                    r3["line_type_more"] = 0;
                                    int itime_entry_idText = 0;
                                    int.TryParse(dr["time_entry_id"].ToString(), out itime_entry_idText);
                                    r3["time_entry_id"] = itime_entry_idText;
                                    // The row is added to dtHvdLin and accepted before the insert.
                                    // The insert is then given the index of the last row, which is
                                    // the row just added.
                                    dtHvdLin.Rows.Add(r3);
                                    dtHvdLin.AcceptChanges();
                                    iLinieNr = iLinieNr + 1;
                                    // _sqlType chooses a plain insert or one that runs on the
                                    // global tracking connection and transaction. With any other
                                    // value the row exists only in the returned table and is not
                                    // written.
                                    if (_sqlType == SqlConnectTranactionsType.normal)
                                    {
                                        int addok = ToolLib.DbFunctionsAll.DoInsert(dtHvdLin, (dtHvdLin.Rows.Count - 1), 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.ta)
                                    {
                                        int addok = ToolLib.DbFunctionsAll.DoInsertTA(dtHvdLin, (dtHvdLin.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    break;
                                case FakturaLineTypes.ProductLine:
                                    DataTable dt = new DataTable();
                                    // The product is looked up by its number. If no product is
                                    // found, the whole temp line is skipped: no row is added and
                                    // iLinieNr is not advanced.
                                    dt = db_products_func.get_product_by_no(sVareNr, true, _dbc.da, _dbc.cn);
                                    if (dt.Rows.Count > 0)
                                    {
                                        DataRow r2 = dtHvdLin.NewRow();
                                        r2["Company"] = GlobalVar.ActiveId;
                                        r2["BilagsType"] = _bilagstype;
                                        r2["BilagsNr"] = _bilagsNr;
                                        r2["LinieNr"] = iLinieNr;
                                        r2["LinieType"] = 1;
                                        r2["VareNr"] = sVareNr;
                                        // A description supplied on the temp line overrides the
                                        // product name.
                                        r2["Betegnelse"] = sTekst != "" ? sTekst : (string)dt.Rows[0]["Navn"];
                                        r2["Antal"] = dAntal;
                                        r2["Enhed"] = (dt.Rows[0]["Enhedsalg"].ToString() != "") ? dt.Rows[0]["Enhedsalg"].ToString() : "";
                                        r2["RabatPct"] = dRabatPct;
                                        r2["Ialt"] = (decimal)0.00M;
                                        // A DBNull sales VAT code or group is stored as 0. The
                                        // direct (int) casts throw if the column holds another
                                        // type, which ends the temp loop through the outer catch.
                                        r2["VareMomsKode"] = dt.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt.Rows[0]["Salgsmomskode"] : 0;
                                        r2["VareGruppe"] = dt.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt.Rows[0]["Gruppe"] : 0;
                                        // A cost price of 0 on the temp line means the product's
                                        // StdKost is used, or 0 if that is DBNull or cannot be
                                        // cast. A positive value is used as given. A negative
                                        // value matches neither branch and leaves VareKøbsPris at
                                        // the row's default.
                                        if (dKostPris == (decimal)0.00M)
                                        {
                                            try
                                            {
                                                r2["VareKøbsPris"] = dt.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt.Rows[0]["StdKost"] : (decimal)0.00M;
                                            }
                                            catch
                                            {
                                                r2["VareKøbsPris"] = (decimal)0.00M;
                                            }
                                        }
                                        else if (dKostPris > (decimal)0.00M)
                                        {
                                            try
                                            {
                                                r2["VareKøbsPris"] = dKostPris;
                                            }
                                            catch
                                            {
                                                r2["VareKøbsPris"] = (decimal)0.00M;
                                            }
                                        }


                                        // Finds the posting accounts for this item group and
                                        // customer group. If the item group or the header's
                                        // FakKundeGruppe does not parse as an integer, none of the
                                        // three account columns is assigned here.
                                        try // Finansielkonti var sale, var consumption, var inventory
                                        {
                                            int vare_gruppe = 0;
                                            bool is_vgrup_nmb = int.TryParse(dt.Rows[0]["Gruppe"].ToString(), out vare_gruppe);
                                            int debitor_group = 0;
                                            bool is_dgroup_nmb = int.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out debitor_group);
                                            if (is_vgrup_nmb & is_dgroup_nmb)
                                            {
                                                kont_sale_line kont_line = null;
                                                // Find returns the first record whose item-group
                                                // range and debitor-group range both contain the
                                                // values, with inclusive bounds. For example, item
                                                // group 12 and debitor group 3 match a record with
                                                // item groups 10 to 19 and debitor groups 1 to 5.
                                                // When ranges overlap, list order decides.
                                                kont_line = lst_kont_sale.Find(delegate(kont_sale_line kont) { return (kont.FraVareGruppe <= vare_gruppe && kont.TilVareGruppe >= vare_gruppe && kont.FraDebitorGruppe <= debitor_group && kont.TilDebitorGruppe >= debitor_group); });
                                                if (kont_line != null)
                                                {
                                                    // Each of the three accounts falls back to
                                                    // sFinansKtoF on its own when the matched record
                                                    // leaves that account empty. Having no matching
                                                    // record at all sends all three to the same
                                                    // fallback.
                                                    if (kont_line.VareSalgFinansNr != "") r2["VareSalgsFinansNr"] = kont_line.VareSalgFinansNr; else r2["VareSalgsFinansNr"] = sFinansKtoF;
                                                    if (kont_line.VareForbrugFinansNr != "") r2["VareForbrugFinansNr"] = kont_line.VareForbrugFinansNr; else r2["VareForbrugFinansNr"] = sFinansKtoF;
                                                    if (kont_line.LagerFinansNr != "") r2["LagerFinansNr"] = kont_line.LagerFinansNr; else r2["LagerFinansNr"] = sFinansKtoF;
                                                }
                                                else
                                                {
                                                    r2["VareSalgsFinansNr"] = sFinansKtoF;
                                                    r2["VareForbrugFinansNr"] = sFinansKtoF;
                                                    r2["LagerFinansNr"] = sFinansKtoF;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            r2["VareSalgsFinansNr"] = sFinansKtoF;
                                            r2["VareForbrugFinansNr"] = sFinansKtoF;
                                            r2["LagerFinansNr"] = sFinansKtoF;
                                        }


                                        try
                                        {
                                            // Without a passed date, the header's LeveringsDato is
                                            // used with its time part dropped. A DBNull or
                                            // unparsable header value makes DateTime.Parse throw,
                                            // and the catch uses today.
                                            if (delivery_date == DateTime.MinValue)
                                                r2["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                            else
                                                r2["LeveringsDato"] = delivery_date;
                                        }
                                        catch
                                        {
                                            r2["LeveringsDato"] = DateTime.Now.Date;
                                        }
                                        r2["VægtPrEnhed"] = (decimal)0.00M;
                                        // The direct cast throws on a DBNull Lagerkode, which
                                        // aborts the remaining temp lines through the outer catch.
                                        r2["LagerKode"] = (int)dt.Rows[0]["Lagerkode"];
                                        int iLokation = -1;
                                        int.TryParse(dt.Rows[0]["Lokation"].ToString(), out iLokation);
                                        // TryParse sets iLokation to 0 on failure, overwriting the
                                        // -1. A missing, zero or negative product location
                                        // therefore takes the default location from the inventory
                                        // settings loaded before the loop.
                                        if (!(iLokation > 0))
                                            iLokation = inventory_settings.default_location;
                                        r2["Lokation"] = iLokation.ToString();
                                        r2["TransaktionsArt"] = "F"; // Normal salg, ved { H(ent), M(åned) A(ar) =Interval
                                        r2["TransportMåde"] = dt.Rows[0]["Transportmaade"].ToString();
                                        r2["Lager"] = "";
                                        r2["BatchNr"] = 0;
                                        r2["SnBnKode"] = 0; // Intetta
                                        r2["IntrastatLøbeNr"] = 0;

                                        // These are reset per product so a value from a previous
                                        // temp line cannot leak into this line's RV price.
                                        dPakPris = 0.00M;
                                        dNettoPris = 0.00M;
                                        // Find pris or "Visse/ikke(xxxx88)"-("Retail/other sales(xxxx88)")
                                        try
                                        {
                                            // In this mode the supplied price is kept instead of
                                            // looking up the product price. For VAT codes 0 and 1
                                            // it is treated as VAT-inclusive and reduced to net:
                                            // with dMoms 25, a price of 125 becomes 125 / 1.25 =
                                            // 100. Code 2 keeps the price as is. Any other code
                                            // leaves Pris unset and dPakPris 0.
                                            if (_createdFrom == FakturaCreatedFrom.create_or_edit_invoice_from_other_modules_avoid_product_price)
                                            {
                                                if ((int)dt.Rows[0]["Salgsmomskode"] == 0) // Moms + 
                                                {
                                                    decimal _momspct = (dMoms + 100.00M) / 100.00M;
                                                    dPris = dPris / _momspct;
                                                    r2["Pris"] = dPris;
                                                    r2["PrisRV"] = dPris * bmVKurs;
                                                    dPakPris = (dPris * bmVKurs);
                                                }
                                                else if ((int)dt.Rows[0]["Salgsmomskode"] == 1) // Moms+ m.fradrag af Moms
                                                {
                                                    decimal _momspct = (dMoms + 100.00M) / 100.00M;
                                                    dPris = dPris / _momspct;
                                                    r2["Pris"] = dPris;
                                                    r2["PrisRV"] = dPris * bmVKurs;
                                                    dPakPris = (dPris * bmVKurs);
                                                }
                                                else if ((int)dt.Rows[0]["Salgsmomskode"] == 2) // "Visse/ikke"-("Retail/other sales")
                                                {
                                                    r2["Pris"] = dPris;
                                                    r2["PrisRV"] = dPris * bmVKurs;
                                                    dPakPris = (dPris * bmVKurs);
                                                }
                                            }
                                            else
                                            {
                                                // A zero price triggers the product price lookup for
                                                // the header's price group and currency. Its return
                                                // value, parsed, becomes the net Pris and the new
                                                // dPris used in the totals, and its out value
                                                // dPakPris becomes PrisRV.
                                                if (dPris == (decimal)0.00M)
                                                {
                                                    decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(sVareNr, sPrisGruppe, dVKurs, sValuta, dMomsPct, out dPakPris, dt, _dbc.da).ToString(), out dNettoPris);
                                                    r2["Pris"] = dNettoPris;
                                                    r2["PrisRV"] = dPakPris;
                                                    dPris = dNettoPris;
                                                }
                                                else
                                                {
                                                    // A typed price is written to Pris, and PrisRV is
                                                    // converted with bmVKurs, as in the branch above.
                                                    r2["Pris"] = dPris;
                                                    r2["PrisRV"] = dPris * bmVKurs;
                                                    dPakPris = (dPris * bmVKurs);
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // If the price step throws, the line gets zero prices,
                                            // so its totals below also come out as 0.
                                            r2["Pris"] = (decimal)0.00M;
                                            r2["PrisRV"] = (decimal)0.00M;
                                            dPris = (decimal)0.00M;
                                            dPakPris = (decimal)0.00M;
                                            dNettoPris = (decimal)0.00M;
                                        }
                                        // Momspct
                                        try
                                        {
                                            // This MomsPct is a provisional value. The VAT block
                                            // below overwrites it for codes 0, 1 and 2, so it only
                                            // survives for any other code.
                                            r2["MomsPct"] = dMoms;
                                        }
                                        catch
                                        {
                                            r2["MomsPct"] = (decimal)0.00M;
                                        }

                                        // For example, Antal 3, Pris 100 and RabatPct 10 give 300
                                        // - (300 / 100) * 10 = 270. Ialt and IaltRV use the same
                                        // formula, based on dPris and dPakPris respectively.
                                        decimal avrage_discount = dRabatPct;
                                        decimal _antal = (decimal)0,
                                            _pris = 0,
                                            _ialt = 0,
                                            _pakpris = 0,
                                            _ialt_rv = 0;
                                        try
                                        {
                                            if (dAntal.ToString() != "" && dPris.ToString() != "")
                                            {
                                                try
                                                {
                                                    if (avrage_discount.ToString() != "")
                                                    {
                                                        avrage_discount = System.Convert.ToDecimal(avrage_discount);
                                                    }
                                                }
                                                catch (System.Exception _ex2)
                                                {
                                                    // The log entry name is the current timestamp with
                                                    // slashes and spaces replaced by underscores and
                                                    // colons removed.
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", _ex2, "");
                                                }
                                                _antal = dAntal;
                                                _pris = dPris;
                                                _pakpris = dPakPris;
                                                // The discount is applied only when it is positive,
                                                // so a zero or negative RabatPct leaves the gross
                                                // amount unchanged.
                                                if (dRabatPct > 0)
                                                {
                                                    _ialt = (_antal * _pris) - (((_antal * _pris) / 100) * avrage_discount);
                                                    _ialt_rv = (_antal * _pakpris) - (((_antal * _pakpris) / 100) * avrage_discount);
                                                }
                                                else
                                                {
                                                    _ialt = (_antal * _pris);
                                                    _ialt_rv = (_antal * _pakpris);
                                                }
                                                // Both totals are rounded to two decimals with
                                                // midpoint away from zero, for example 12.345
                                                // becomes 12.35. The VAT below is computed from
                                                // these rounded totals.
                                                _ialt = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                                _ialt_rv = Math.Round(_ialt_rv, 2, MidpointRounding.AwayFromZero);
                                                r2["Ialt"] = _ialt;
                                                r2["IaltRV"] = _ialt_rv;
                                            }
                                        }
                                        catch
                                        {
                                            r2["Ialt"] = (decimal)0.00M;
                                            r2["IaltRV"] = (decimal)0.00M;
                                        }

                                        // Code 0 adds VAT on top of the net total. With Ialt 270
                                        // and dMoms 25, Moms is 270 * 0.25 = 67.50. The same
                                        // calculation is applied to IaltRV for MomsRV.
                                        if ((int)dt.Rows[0]["Salgsmomskode"] == 0) // Moms
                                        {
                                            r2["MomsPct"] = dMoms;
                                            decimal _moms = _ialt * (dMoms / 100);
                                            decimal _moms_rv = _ialt_rv * (dMoms / 100);
                                            r2["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                            r2["MomsRV"] = Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if ((int)dt.Rows[0]["Salgsmomskode"] == 1)
                                        {
                                            // In the avoid-product-price mode the code 1 price was
                                            // already reduced to net above, so VAT is added on top
                                            // as for code 0. Otherwise the total is taken as
                                            // VAT-inclusive and the VAT is extracted from it: 270
                                            // - 270 / 1.25 = 54.00.
                                            if (_createdFrom == FakturaCreatedFrom.create_or_edit_invoice_from_other_modules_avoid_product_price)
                                            {
                                                r2["MomsPct"] = dMoms;
                                                decimal _moms = _ialt * (dMoms / 100);
                                                decimal _moms_rv = _ialt_rv * (dMoms / 100);
                                                r2["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                r2["MomsRV"] = Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                r2["MomsPct"] = dMoms;
                                                decimal _moms = _ialt - (_ialt / (1.00M + (dMoms / 100)));
                                                decimal _moms_rv = _ialt_rv - (_ialt_rv / (1.00M + (dMoms / 100)));
                                                r2["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                r2["MomsRV"] = Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                            }
                                        }
                                        else if ((int)dt.Rows[0]["Salgsmomskode"] == 2) // none/in
                                        {
                                            // Code 2 carries no VAT. For any code other than 0, 1
                                            // and 2, Moms and MomsRV are not assigned here.
                                            r2["MomsPct"] = (decimal)0.00M;
                                            r2["Moms"] = (decimal)0.00M;
                                            r2["MomsRV"] = (decimal)0.00M;
                                        }
                                        r2["EkspNr"] = "";
                                        r2["StrTab"] = 0;
                                        r2["StrKod"] = 0;
                                        int vareType = 0;
                                        int.TryParse(dt.Rows[0]["VareType"].ToString(), out vareType);
                                        r2["Varetype"] = vareType;
                                        r2["HovedVareNr"] = "";
                                        r2["OrdreAntal"] = (decimal)0.00M;
                                        // The delivered quantity equals the ordered quantity
                                        // Antal, while OrdreAntal, RestAntal and FakAntal start at
                                        // 0.
                                        r2["LevAntal"] = dAntal;
                                        r2["RestAntal"] = (decimal)0.00M;
                                        r2["InColli"] = (bool)false;
                                        r2["FakAntal"] = (decimal)0.00M;
                                        r2["FlgseddelAntal"] = (decimal)0.00M;
                                        r2["LevAntal_tmp"] = (decimal)0.00M;
                                        r2["FakHvd_id"] = _Hvd_id;
                                        decimal dAvance_line = 0.00M;
                                        decimal.TryParse(dr["Avance"].ToString(), out dAvance_line);
                                        r2["Avance"] = dAvance_line;
                                        decimal dListPrice_line = 0.00M;
                                        decimal.TryParse(dr["list_price"].ToString(), out dListPrice_line);
                                        r2["list_price"] = dListPrice_line;
                                        r2["note"] = dr["note"].ToString();
                                        r2["came_from"] = dr["came_from"].ToString();
                                        r2["c_date"] = DateTime.Now;
                                        r2["c_by"] = GlobalVar._CurrentUserId;
                                        r2["m_date"] = DateTime.Now;
                                        r2["m_by"] = GlobalVar._CurrentUserId;
                                        // afgift variable - Spirits tax " Liquor Taxes"
                                        decimal dAfgiftPrEnhed = 0.00M, dAfgiftPrEnhedRV = 0.00M, dAfgiftPrLine = 0.00M, dAfgiftPrLineRV = 0.00M;
                                        // The excise fields are declared and written as 0 for
                                        // every product temp line. Nothing in this branch assigns
                                        // them another value.
                                        r2["AfgiftPrEnhed"] = dAfgiftPrEnhed;
                                        r2["AfgiftPrEnhedRV"] = dAfgiftPrEnhedRV;
                                        r2["AfgiftPrLine"] = dAfgiftPrLine;
                                        r2["AfgiftPrLineRV"] = dAfgiftPrLineRV;
                                        r2["line_type_more"] = 0;
                                        int itime_entry_id = 0;
                                        int.TryParse(dr["time_entry_id"].ToString(), out itime_entry_id);
                                        r2["time_entry_id"] = itime_entry_id;
                                        // The row is added and accepted first so that it belongs
                                        // to dtHvdLin and inewrow can address it. The inventory
                                        // call below receives this same row, and afterwards the
                                        // modification stamp, identification_id and line_action
                                        // are written to it and accepted again before the insert.
                                        dtHvdLin.Rows.Add(r2);
                                        dtHvdLin.AcceptChanges();
                                        int inewrow = dtHvdLin.Rows.Count - 1;
                                        bool _CheckForPrice = true;// Search for price if no price is given
                                        // Get identificationsnr
                                        long identificationid = 0;
                                        // Always true inside the ProductLine case, so every
                                        // product temp line that was found gets an
                                        // inventory-transaction call.
                                        if (ilinetype == FakturaLineTypes.ProductLine)
                                        {
                                            identificationid = 0;
                                            // One line
                                            if (!create_inven_transactions_from_order_lines(r2, _CheckForPrice, iorder_processing, dBundRabat, ref identificationid, sKundeNr, sKundeNavn, 0, sValuta, dVKurs, iValuta, _dbc.da, _dbc.cn, false))
                                            {
                                                // no action
                                            }
                                        }
                                        dtHvdLin.Rows[inewrow]["m_date"] = DateTime.Now;
                                        dtHvdLin.Rows[inewrow]["m_by"] = GlobalVar._CurrentUserId;
                                        dtHvdLin.Rows[inewrow]["identification_id"] = identificationid;
                                        dtHvdLin.Rows[inewrow]["line_action"] = 0;
                                        dtHvdLin.AcceptChanges();
                                        // The line number advances before the insert, and only for
                                        // products that were found.
                                        iLinieNr = iLinieNr + 1;

                                        if (_sqlType == SqlConnectTranactionsType.normal)
                                        {
                                            int addok = ToolLib.DbFunctionsAll.DoInsert(dtHvdLin, (dtHvdLin.Rows.Count - 1), 1, true);
                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.ta)
                                        {
                                            int addok = ToolLib.DbFunctionsAll.DoInsertTA(dtHvdLin, (dtHvdLin.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                    }
                                    break;
                                case FakturaLineTypes.FinanceAccountLine:
                                {
                                    DataTable dtFinKto = new DataTable();
                                    // The finance account is looked up by the temp line's VareNr.
                                    // Its first row is read unguarded at the VAT step, so an
                                    // unknown account throws before the row is added. That ends
                                    // the temp loop and sets _okCreate to false.
                                    dtFinKto = DBFinansKontiFunc.GetFinanskonto(sVareNr);

                                    DataRow r = dtHvdLin.NewRow();
                                    r["Company"] = GlobalVar.ActiveId;
                                    r["BilagsType"] = _bilagstype;
                                    r["BilagsNr"] = _bilagsNr;
                                    r["LinieNr"] = iLinieNr;
                                    r["LinieType"] = 2;
                                    r["VareNr"] = sVareNr;
                                    r["Betegnelse"] = sTekst != "" ? sTekst : "";
                                    r["Antal"] = dAntal;
                                    r["Enhed"] = "";
                                    r["RabatPct"] = (decimal)0.00M;
                                    r["Ialt"] = (decimal)0.00M;
                                    r["VareMomsKode"] = 0;
                                    r["VareGruppe"] = 0;
                                    // Unlike product lines, a zero cost price stays 0, because
                                    // there is no item cost to fall back to. A negative value
                                    // again leaves the column at its default.
                                    if (dKostPris == (decimal)0.00M)
                                    {
                                        r["VareKøbsPris"] = (decimal)0.00M;
                                    }
                                    else if (dKostPris > (decimal)0.00M)
                                    {
                                        try
                                        {
                                            r["VareKøbsPris"] = dKostPris;
                                        }
                                        catch
                                        {
                                            r["VareKøbsPris"] = (decimal)0.00M;
                                        }
                                    }
                                    // Finance lines get empty posting-account columns instead of a
                                    // lookup in the sales-accounting ranges, and they carry no
                                    // inventory code or location.
                                    r["VareSalgsFinansNr"] = "";
                                    r["VareForbrugFinansNr"] = "";
                                    r["LagerFinansNr"] = "";
                                    try
                                    {
                                        if (delivery_date == DateTime.MinValue)
                                            r["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                        else
                                            r["LeveringsDato"] = delivery_date;
                                    }
                                    catch
                                    {
                                        r["LeveringsDato"] = DateTime.Now.Date;
                                    }
                                    r["VægtPrEnhed"] = (decimal)0.00M;
                                    r["LagerKode"] = 0;
                                    r["Lokation"] = "";
                                    r["TransaktionsArt"] = "F"; // Normalt salg, ved H M, A=Interval
                                    r["TransportMåde"] = "";
                                    r["Lager"] = "";
                                    r["BatchNr"] = 0;
                                    r["SnBnKode"] = 0; // Intetta
                                    r["IntrastatLøbeNr"] = 0;
                                    try
                                    {
                                        // The supplied price is used as given, and PrisRV is that
                                        // price times bmVKurs. With bmVKurs 1, PrisRV equals Pris.
                                        r["Pris"] = dPris;
                                        r["PrisRV"] = dPris * bmVKurs;
                                        dPakPris = (dPris * bmVKurs);
                                    }
                                    catch
                                    {
                                        r["Pris"] = (decimal)0.00M;
                                        r["PrisRV"] = (decimal)0.00M;
                                        dPris = (decimal)0.00M;
                                        dPakPris = (decimal)0.00M;
                                    }
                                    // Momspct
                                    try
                                    {
                                        r["MomsPct"] = dMoms;
                                    }
                                    catch
                                    {
                                        r["MomsPct"] = (decimal)0.00M;
                                    }
                                    // Opdater 
                                    decimal avrage_discount = dRabatPct;
                                    // Totals use the same formula and rounding as product lines.
                                    // For example, Antal 2, Pris 50 and RabatPct 0 give Ialt
                                    // 100.00.
                                    decimal _antal = 0,
                                        _pris = 0,
                                        _ialt = 0,
                                        _pakpris = 0,
                                        _ialt_rv = 0;
                                    try
                                    {
                                        if (dAntal.ToString() != "" && dPris.ToString() != "")
                                        {
                                            try
                                            {
                                                if (avrage_discount.ToString() != "")
                                                {
                                                    avrage_discount = System.Convert.ToDecimal(avrage_discount);
                                                }
                                            }
                                            catch (System.Exception _ex2)
                                            {
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", _ex2, "");
                                            }

                                            _antal = dAntal;
                                            _pris = dPris;
                                            _pakpris = dPakPris;
                                            if (dRabatPct > 0)
                                            {
                                                _ialt = (_antal * _pris) - (((_antal * _pris) / 100) * avrage_discount);
                                                _ialt_rv = (_antal * _pakpris) - (((_antal * _pakpris) / 100) * avrage_discount);
                                            }
                                            else
                                            {
                                                _ialt = (_antal * _pris);
                                                _ialt_rv = (_antal * _pakpris);
                                            }
                                            _ialt = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                            _ialt_rv = Math.Round(_ialt_rv, 2, MidpointRounding.AwayFromZero);
                                            r["Ialt"] = _ialt;
                                            r["IaltRV"] = _ialt_rv;
                                        }
                                    }
                                    catch
                                    {
                                        r["Ialt"] = (decimal)0.00M;
                                        r["IaltRV"] = (decimal)0.00M;
                                    }
                                    // VAT is reset to zero before the account's Momskode decides
                                    // it, so any code not matched below leaves the line without
                                    // VAT.
                                    r["MomsPct"] = (decimal)0.00M;
                                    r["Moms"] = (decimal)0.00M;
                                    r["MomsRV"] = (decimal)0.00M;
                                    // A Momskode starting with "Ud" adds dMoms on top of the
                                    // total, for example 100 * 0.25 = 25.00. One starting with
                                    // "Ind" extracts VAT from a VAT-inclusive total: 100 - 100 /
                                    // 1.25 = 20.00.
                                    if (dtFinKto.Rows[0]["Momskode"].ToString().StartsWith("Ud")) // Momspct
                                    {
                                        r["MomsPct"] = dMoms;
                                        decimal _moms = _ialt * (dMoms / 100);
                                        decimal _moms_rv = _ialt_rv * (dMoms / 100);
                                        r["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                        r["MomsRV"] = Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (dtFinKto.Rows[0]["Momskode"].ToString().StartsWith("Ind")) // Momspct m.fradrag af Moms
                                    {
                                        r["MomsPct"] = dMoms;
                                        decimal _moms = _ialt - (_ialt / (1.00M + (dMoms / 100)));
                                        decimal _moms_rv = _ialt_rv - (_ialt_rv / (1.00M + (dMoms / 100)));
                                        r["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                        r["MomsRV"] = Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else // ikke moms
                                    {
                                        r["MomsPct"] = (decimal)0.00M;
                                        r["Moms"] = (decimal)0.00M;
                                        r["MomsRV"] = (decimal)0.00M;
                                    }
                                    r["AfgiftPrEnhed"] = (decimal)0.00M;
                                    r["EkspNr"] = "";
                                    r["StrTab"] = 0;
                                    r["StrKod"] = 0;
                                    r["Varetype"] = 0;
                                    r["HovedVareNr"] = "";
                                    r["OrdreAntal"] = (decimal)0.00M;
                                    r["LevAntal"] = dAntal;
                                    r["RestAntal"] = (decimal)0.00M;
                                    r["InColli"] = (bool)false;
                                    r["FakAntal"] = (decimal)0.00M;
                                    r["FlgseddelAntal"] = (decimal)0.00M;
                                    r["LevAntal_tmp"] = (decimal)0.00M;
                                    r["FakHvd_id"] = _Hvd_id;
                                    decimal dAvance_lineFin = 0.00M;
                                    decimal.TryParse(dr["Avance"].ToString(), out dAvance_lineFin);
                                    r["Avance"] = dAvance_lineFin;
                                    decimal dListPrice_lineFin = 0.00M;
                                    decimal.TryParse(dr["list_price"].ToString(), out dListPrice_lineFin);
                                    r["list_price"] = dListPrice_lineFin;
                                    r["note"] = dr["note"].ToString();
                                    r["came_from"] = dr["came_from"].ToString();
                                    r["c_date"] = DateTime.Now;
                                    r["c_by"] = GlobalVar._CurrentUserId;
                                    r["m_date"] = DateTime.Now;
                                    r["m_by"] = GlobalVar._CurrentUserId;
                                    r["AfgiftPrEnhedRV"] = (decimal)0.00M;
                                    r["AfgiftPrLine"] = (decimal)0.00M;
                                    r["AfgiftPrLineRV"] = (decimal)0.00M;
                                    r["line_type_more"] = 0;
                                    int itime_entry_id = 0;
                                    int.TryParse(dr["time_entry_id"].ToString(), out itime_entry_id);
                                    r["time_entry_id"] = itime_entry_id;
                                    // Finance lines are added and inserted directly. Only product
                                    // lines go through the inventory-transaction call.
                                    dtHvdLin.Rows.Add(r);
                                    dtHvdLin.AcceptChanges();
                                    iLinieNr = iLinieNr + 1;
                                    if (_sqlType == SqlConnectTranactionsType.normal)
                                    {
                                        int addok = ToolLib.DbFunctionsAll.DoInsert(dtHvdLin, (dtHvdLin.Rows.Count - 1), 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.ta)
                                    {
                                        int addok = ToolLib.DbFunctionsAll.DoInsertTA(dtHvdLin, (dtHvdLin.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    break;
                                }
                            }
                        }// Once over dtTmpLines }
                    }
                    catch
                    {
                        _okCreate = false;
                    }
                }
                // Module lines are processed only if the header read and the whole temp-line loop
                // succeeded. A failure in the temp lines therefore also skips every module line.
                if (_okCreate && _dtLinesFromModule.Rows.Count > 0)
                {
                    int i_line = 0;
                    int i_no_lines = _dtLinesFromModule.Rows.Count;
                    try
                    {
                        // By module are build (structure) lines
                        for (int i = 0; i < _dtLinesFromModule.Rows.Count; i++)
                        {
                            i_line = i_line + 1;
                            // The progress text shows the 1-based position against the total, for
                            // example 3 of 10, and is updated only when the wait form is shown.
                            if (_with_loader) wait_form.settext1("Opretter linje - [ Behandler Linje " + i_line + "/" + i_no_lines + "]..");
                            int i_linetype = 0;
                            // Numeric fields of module rows are read with TryParse, so an empty or
                            // non-numeric value becomes 0 instead of aborting the loop. The parsed
                            // type decides at the end whether the inventory call runs, while the
                            // raw LinieType value is what the row stores.
                            int.TryParse(_dtLinesFromModule.Rows[i]["LinieType"].ToString(), out i_linetype);
                            ilinetype = (FakturaLineTypes)i_linetype;
                            dAntal = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["Antal"].ToString(), out dAntal);
                            dPris = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["Pris"].ToString(), out dPris);
                            dRabatPct = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["RabatPct"].ToString(), out dRabatPct);
                            int i_moms_code = 0;
                            // The module line's own VAT code and rate are used only for the
                            // foreign-currency RV calculation below. In the standard currency,
                            // Moms is copied from the module line as is.
                            int.TryParse(_dtLinesFromModule.Rows[i]["VareMomsKode"].ToString(), out i_moms_code);
                            dMomsPct = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["MomsPct"].ToString(), out dMomsPct);

                            // A module row copies most of its fields straight from the source row
                            // as raw values, including Ialt and Moms. Pris and RabatPct are not
                            // used to recompute the base-currency totals.
                            DataRow r = dtHvdLin.NewRow();
                            r["Company"] = GlobalVar.ActiveId;
                            r["BilagsType"] = _bilagstype;
                            r["BilagsNr"] = _bilagsNr;
                            r["LinieNr"] = iLinieNr;
                            r["LinieType"] = _dtLinesFromModule.Rows[i]["LinieType"];
                            r["VareNr"] = _dtLinesFromModule.Rows[i]["VareNr"];
                            r["Betegnelse"] = _dtLinesFromModule.Rows[i]["Betegnelse"];
                            r["Enhed"] = _dtLinesFromModule.Rows[i]["Enhed"];
                            r["VareMomsKode"] = i_moms_code;
                            r["VareGruppe"] = _dtLinesFromModule.Rows[i]["VareGruppe"];
                            r["VareKøbsPris"] = _dtLinesFromModule.Rows[i]["VareKøbsPris"];

                            try // Finansielkonti var sale, var consumption, var inventory
                            {
                                int vare_gruppe = 0;
                                // Same account-range lookup as for product temp lines, but the
                                // item group comes from the module line's VareGruppe instead of
                                // the product record.
                                bool is_vgrup_nmb = int.TryParse(_dtLinesFromModule.Rows[i]["VareGruppe"].ToString(), out vare_gruppe);
                                int debitor_group = 0;
                                bool is_dgroup_nmb = int.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out debitor_group);
                                if (is_vgrup_nmb & is_dgroup_nmb)
                                {
                                    kont_sale_line kont_line = null;
                                    kont_line = lst_kont_sale.Find(delegate(kont_sale_line kont) { return (kont.FraVareGruppe <= vare_gruppe && kont.TilVareGruppe >= vare_gruppe && kont.FraDebitorGruppe <= debitor_group && kont.TilDebitorGruppe >= debitor_group); });
                                    if (kont_line != null)
                                    {
                                        if (kont_line.VareSalgFinansNr != "") r["VareSalgsFinansNr"] = kont_line.VareSalgFinansNr; else r["VareSalgsFinansNr"] = sFinansKtoF;
                                        if (kont_line.VareForbrugFinansNr != "") r["VareForbrugFinansNr"] = kont_line.VareForbrugFinansNr; else r["VareForbrugFinansNr"] = sFinansKtoF;
                                        if (kont_line.LagerFinansNr != "") r["LagerFinansNr"] = kont_line.LagerFinansNr; else r["LagerFinansNr"] = sFinansKtoF;
                                    }
                                    else
                                    {
                                        r["VareSalgsFinansNr"] = sFinansKtoF;
                                        r["VareForbrugFinansNr"] = sFinansKtoF;
                                        r["LagerFinansNr"] = sFinansKtoF;
                                    }
                                }
                            }
                            catch
                            {
                                r["VareSalgsFinansNr"] = sFinansKtoF;
                                r["VareForbrugFinansNr"] = sFinansKtoF;
                                r["LagerFinansNr"] = sFinansKtoF;
                            }

                            r["Antal"] = dAntal;
                            r["LevAntal"] = dAntal;
                            r["Ialt"] = _dtLinesFromModule.Rows[i]["Ialt"];
                            r["RabatPct"] = dRabatPct;
                            r["Pris"] = dPris;
                            // MomsPct is first set to the header rate dMoms. In a foreign currency
                            // it is overwritten below from the module line's own rate, or set to
                            // 0.
                            r["MomsPct"] = dMoms;
                            r["Moms"] = _dtLinesFromModule.Rows[i]["Moms"];
                            dPrisTilbage = 0.00M;
                            dCheckpris = 0.00M;
                            decimal _ialt_rv = 0.00M;
                            // In the standard currency the RV columns simply mirror the copied
                            // Ialt, Pris and Moms. Otherwise they are recomputed from the module
                            // line's price with bmVKurs.
                            if (sValuta == GlobalVar.ActiveStdValuta)
                            {
                                r["IaltRV"] = _dtLinesFromModule.Rows[i]["Ialt"];
                                r["PrisRV"] = dPris;
                                r["MomsRV"] = _dtLinesFromModule.Rows[i]["Moms"];
                            }
                            else if (sValuta != GlobalVar.ActiveStdValuta)
                            {
                                // The RV price is rounded to two decimals before multiplying by
                                // the quantity. For example, Pris 100 with bmVKurs 7.45 gives
                                // 745.00, and quantity 2 gives 1490.
                                dCheckpris = System.Math.Round((dPris * bmVKurs), 2, System.MidpointRounding.AwayFromZero);
                                r["PrisRV"] = dCheckpris;
                                _ialt_rv = dAntal * dCheckpris;
                                r["MomsPct"] = (decimal)0.00M;
                                r["MomsRV"] = (decimal)0.00M;
                                if (dRabatPct > 0)
                                {
                                    // A positive discount reduces the RV total, for example 10% of
                                    // 1490 gives 1341. That unrounded value feeds the VAT, while
                                    // IaltRV stores it rounded.
                                    _ialt_rv = _ialt_rv - ((_ialt_rv / 100) * dRabatPct);
                                }
                                r["IaltRV"] = Math.Round(_ialt_rv, 2, MidpointRounding.AwayFromZero);
                                // Code 0 adds VAT on top, so 1341 at 25% gives MomsRV 335.25. Code
                                // 1 extracts it, 1341 - 1341 / 1.25 = 268.20. Code 2, and any
                                // other code, leaves MomsPct and MomsRV at 0.
                                if (i_moms_code == 0)
                                {
                                    r["MomsPct"] = dMomsPct;
                                    decimal _moms_rv = _ialt_rv * (dMomsPct / 100);
                                    r["MomsRV"] = Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (i_moms_code == 1)
                                {
                                    r["MomsPct"] = dMomsPct;
                                    decimal _moms_rv = _ialt_rv - (_ialt_rv / (1.00M + (dMomsPct / 100)));
                                    r["MomsRV"] = Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (i_moms_code == 2)
                                {
                                    r["MomsPct"] = (decimal)0.00M;
                                    r["MomsRV"] = (decimal)0.00M;
                                }
                            }


                            // Without a passed date, the module line's own date is used. A DBNull
                            // or unparsable value leaves svr at DateTime.MinValue. Anything before
                            // 1753-01-01, the lowest value SQL Server's datetime type accepts, is
                            // replaced by today.
                            if (delivery_date == DateTime.MinValue)
                            {
                                object _del_date = _dtLinesFromModule.Rows[i]["LeveringsDato"];
                                DateTime svr;
                                DateTime.TryParse(Convert.ToString(_del_date), out svr);
                                r["LeveringsDato"] = svr >= new System.DateTime(1753, 1, 1) ? svr : DateTime.Now.Date;
                            }
                            else
                                r["LeveringsDato"] = delivery_date;
                            r["VægtPrEnhed"] = _dtLinesFromModule.Rows[i]["VægtPrEnhed"];
                            r["LagerKode"] = _dtLinesFromModule.Rows[i]["LagerKode"];
                            r["Lokation"] = _dtLinesFromModule.Rows[i]["Lokation"];
                            r["TransaktionsArt"] = _dtLinesFromModule.Rows[i]["TransaktionsArt"];
                            r["TransportMåde"] = _dtLinesFromModule.Rows[i]["TransPortMåde"];
                            r["Lager"] = _dtLinesFromModule.Rows[i]["Lager"];
                            r["BatchNr"] = _dtLinesFromModule.Rows[i]["BatchNr"];
                            r["SnBnKode"] = _dtLinesFromModule.Rows[i]["SnBnKode"];
                            r["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[i]["IntrastatLøbeNr"];
                            r["EkspNr"] = _dtLinesFromModule.Rows[i]["EkspNr"];

                            if (_createdFrom == FakturaCreatedFrom.opretFTAfterAO) // Kun fra tilbud i ACONTO
                            {
                                r["serial_number"] = _dtLinesFromModule.Rows[i]["serial_number"];
                                r["batch_number"] = _dtLinesFromModule.Rows[i]["batch_number"];
                            }
                            else
                            {
                                r["serial_number"] = _dtLinesFromModule.Rows[i]["serial_number"];
                                r["batch_number"] = _dtLinesFromModule.Rows[i]["batch_number"];
                            }
                            r["StrTab"] = _dtLinesFromModule.Rows[i]["StrTab"];
                            r["StrKod"] = _dtLinesFromModule.Rows[i]["StrKod"];
                            r["Varetype"] = _dtLinesFromModule.Rows[i]["Varetype"];
                            r["HovedVareNr"] = _dtLinesFromModule.Rows[i]["HovedVareNr"];
                            r["OrdreAntal"] = (decimal)0.00M;
                            r["RestAntal"] = (decimal)0.00M;
                            r["InColli"] = (DBNull.Value);
                            r["FakAntal"] = (decimal)0.00M;
                            r["FlgseddelAntal"] = (decimal)0.00M;
                            r["LevAntal_tmp"] = (decimal)0.00M;
                            r["FakHvd_id"] = _Hvd_id;
                            decimal dAvance_line = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["avance"].ToString(), out dAvance_line);
                            r["Avance"] = dAvance_line;
                            decimal dListPrice_line = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["list_price"].ToString(), out dListPrice_line);
                            r["list_price"] = dListPrice_line;
                            // Dim is carried over only for opretFTAfterAO. Every other source gets
                            // an empty Dim.
                            if (_createdFrom == FakturaCreatedFrom.opretFTAfterAO)
                                r["Dim"] = _dtLinesFromModule.Rows[i]["Dim"].ToString();
                            else
                                r["Dim"] = "";
                            r["note"] = _dtLinesFromModule.Rows[i]["note"];
                            // Create came_from
                            string came_from = "";
                            // Each of the four listed sources maps to a short origin code, and any
                            // other source gets an empty code. An existing came_from value is kept
                            // with "|" and the new code appended, for example "MK" from an invoice
                            // source becomes "MK|ABO".
                            if (_createdFrom == FakturaCreatedFrom.opretFTAfterAO) came_from = "AO";
                            else if (_createdFrom == FakturaCreatedFrom.create_or_edit_invoice_from_TimeEntry) came_from = "MK";
                            else if (_createdFrom == FakturaCreatedFrom.create_or_edit_invoice_from_Invoice) came_from = "ABO";
                            else if (_createdFrom == FakturaCreatedFrom.create_or_edit_invoice_from_Order) came_from = "SO";
                            if (String.IsNullOrEmpty(Convert.ToString(_dtLinesFromModule.Rows[i]["came_from"])))
                                r["came_from"] = came_from;
                            else
                                r["came_from"] = _dtLinesFromModule.Rows[i]["came_from"] + "|" + came_from;
                            r["c_date"] = DateTime.Now;
                            r["c_by"] = GlobalVar._CurrentUserId;
                            r["m_date"] = DateTime.Now;
                            r["m_by"] = GlobalVar._CurrentUserId;
                            // afgift variable - Spirits tax " Liquor Taxes"
                            decimal dAfgiftPrEnhed = 0.00M, dAfgiftPrEnhedRV = 0.00M, dAfgiftPrLine = 0.00M, dAfgiftPrLineRV = 0.00M;
                            // Only opretFTAfterAO carries the module line's excise amounts and
                            // time_entry_id over. Every other source writes 0 for all of them.
                            if (_createdFrom == FakturaCreatedFrom.opretFTAfterAO)
                            {
                                decimal.TryParse(_dtLinesFromModule.Rows[i]["AfgiftPrEnhed"].ToString(), out dAfgiftPrEnhed);
                                decimal.TryParse(_dtLinesFromModule.Rows[i]["AfgiftPrEnhedRV"].ToString(), out dAfgiftPrEnhedRV);
                                decimal.TryParse(_dtLinesFromModule.Rows[i]["AfgiftPrLine"].ToString(), out dAfgiftPrLine);
                                decimal.TryParse(_dtLinesFromModule.Rows[i]["AfgiftPrLineRV"].ToString(), out dAfgiftPrLineRV);
                                r["AfgiftPrEnhed"] = dAfgiftPrEnhed;
                                r["AfgiftPrEnhedRV"] = dAfgiftPrEnhedRV;
                                r["AfgiftPrLine"] = dAfgiftPrLine;
                                r["AfgiftPrLineRV"] = dAfgiftPrLineRV;
                                r["line_type_more"] = 0;
                                int itime_entry_id = 0;
                                int.TryParse(_dtLinesFromModule.Rows[i]["time_entry_id"].ToString(), out itime_entry_id);
                                r["time_entry_id"] = itime_entry_id;
                            }
                            else
                            {
                                r["AfgiftPrEnhed"] = dAfgiftPrEnhed;
                                r["AfgiftPrEnhedRV"] = dAfgiftPrEnhedRV;
                                r["AfgiftPrLine"] = dAfgiftPrLine;
                                r["AfgiftPrLineRV"] = dAfgiftPrLineRV;
                                r["line_type_more"] = 0;
                                r["time_entry_id"] = 0;
                            }
                            // As with product temp lines, the row is added and accepted before the
                            // inventory call so that inewrow addresses it. The follow-up fields
                            // are written afterwards.
                            dtHvdLin.Rows.Add(r);
                            dtHvdLin.AcceptChanges();
                            int inewrow = dtHvdLin.Rows.Count - 1;
                            bool _CheckForPrice = true;// Search for price if no price is given
                            // Get identificationsnr
                            long identificationid = 0;
                            // Only module lines whose parsed type is ProductLine get an
                            // inventory-transaction call. The resulting identificationid is stored
                            // regardless of the call's bool result.
                            if (ilinetype == FakturaLineTypes.ProductLine)
                            {
                                identificationid = 0;
                                // One line
                                if (!create_inven_transactions_from_order_lines(r, _CheckForPrice, iorder_processing, dBundRabat, ref identificationid, sKundeNr, sKundeNavn, 0, sValuta, dVKurs, iValuta, _dbc.da, _dbc.cn, false))
                                {
                                    // no action
                                }
                            }
                            dtHvdLin.Rows[inewrow]["m_date"] = DateTime.Now;
                            dtHvdLin.Rows[inewrow]["m_by"] = GlobalVar._CurrentUserId;
                            dtHvdLin.Rows[inewrow]["identification_id"] = identificationid;
                            dtHvdLin.Rows[inewrow]["line_action"] = 0;
                            dtHvdLin.AcceptChanges();
                            // Every module row is numbered and inserted, whatever its type. There
                            // is no lookup here that can skip a row.
                            iLinieNr = iLinieNr + 1;

                            if (_sqlType == SqlConnectTranactionsType.normal)
                            {
                                int addok = ToolLib.DbFunctionsAll.DoInsert(dtHvdLin, (dtHvdLin.Rows.Count - 1), 1, true);
                            }
                            else if (_sqlType == SqlConnectTranactionsType.ta)
                            {
                                int addok = ToolLib.DbFunctionsAll.DoInsertTA(dtHvdLin, (dtHvdLin.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                        }
                        // Reached only when every module line was built and inserted without an
                        // exception.
                        _okCreate = true;
                    }
                    catch (Exception ee)
                    {
                        _okCreate = false;
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "module_functions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Loop _dtLinesFromModule)", ee, "");
                    }
                }

                // The wait form is closed and disposed only when it was shown. Without the loader
                // it was already disposed right after being created.
                if (_with_loader) { wait_form.CloseWaitForm(10); wait_form.Dispose(); }
                // The returned table holds the existing lines plus every line added in this call,
                // even when _okCreate is false. Callers should check _okCreate rather than the row
                // count.
                return dtHvdLin;
                #endregion
            }
        }
    }
}
