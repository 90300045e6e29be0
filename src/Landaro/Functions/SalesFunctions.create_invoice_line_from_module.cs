/*
 * Turns an invoice header's temporary lines and module lines into stored invoice lines, collecting
 * every row in one DataTable, dt, which starts as the header's existing lines. A header step runs
 * first and fixes the next line number, the invoice currency and its conversion factor, the VAT
 * rate, the base discount, the customer and the tax code. The temp-line loop runs only if that
 * step completed, and the module-line loop runs only if neither earlier step failed. Both loops
 * share those header values, the sales-account rule list and the counter fakLineNo, which advances
 * after each new row. Each row is added to dt and accepted, and item lines are linked to a stock
 * transaction. The row is then inserted as dt's last row through the connection that _sqlType
 * selects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;

using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.DAL;
using Landaro.Parameters;


namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// Appends the lines for invoice header _Hvd_id: first one per row of _dtTempLines, then
        /// one per row of _dtLinesFromModule, inserting each line as soon as it is built. Header
        /// values come from row 0 of _dtFakHvd_tmp. _okCreate reports whether every step ran. The
        /// method returns all lines of the invoice, both existing and new.
        /// </summary>
        public static DataTable create_invoice_line_from_module(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines,
            FakturaCreatedFrom _createdFrom, int _bilagstype, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType,
            out bool _okCreate, DateTime delivery_date, bool _with_loader)
        {
            // The connection opened here serves every lookup in the method: product, sales-account
            // rules, item price, conversion rate and the stock-transaction calls. It is disposed
            // when the using block ends, whether by the return at the end or by an exception
            // leaving the method. Inserts in Transactions mode do not go through it; they run on
            // the connection and transaction held in GlobalVar.
            using (db_conn cn = new db_conn())
            {
                // With no loader the wait form is disposed at once, and every later use of it is
                // guarded by _with_loader.
                SplashScreen.CWaitFormSmall progressBarForm = new SplashScreen.CWaitFormSmall();
                // Only this branch shows the form. The module loop later updates its text for each
                // line, and the end of the method closes and disposes it, both guarded by the same
                // flag.
                if (_with_loader)
                {
                    progressBarForm.Show();
                    progressBarForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                    progressBarForm.settext1("Opretter faktura.");
                }
                else
                {
                    progressBarForm.Dispose();
                }

                // The out parameter is set to false before any work, so it holds false until the
                // header step in the try block below has completed.
                _okCreate = false;
                // saController receives the header's DebPrisKode. It is the fallback account for
                // item and module lines whenever no sales-account rule supplies one.
                string saController = "";
                // ExpNr is not assigned again after this, so every item and account line built
                // from temp lines stores an empty EkspNr.
                string ExpNr = "";
                string prodNo = "";
                string saLineText = "";
                // These working values are declared once and shared by both loops and all line
                // types. A value the current line does not assign therefore still holds what the
                // previous line left in it.
                Decimal saQty = 0.00M;
                Decimal saPrice = 0.00M;
                // saPriceRV and saPriceRVAddSec both hold a unit price in the invoice currency.
                // Debtor item lines, account lines and module lines build their RV amounts from
                // saPriceRV, while other item lines use saPriceRVAddSec.
                Decimal saPriceRV = 0.00M;
                Decimal saPriceRVAddSec = 0.00M;
                Decimal saLineDiscPct = 0.00M;
                // Read per temp line: 0 marks RabatPct as a percentage, any other value as a fixed
                // amount.
                int saLineDisc_type_more = 0;
                Decimal saAmount = 0.00M;
                Decimal saAmountRV = 0.00M;
                Decimal saMomsPct = 0.00M;
                // Starts as the standard currency and is replaced by the header's Valuta when that
                // is not empty. Comparing it with GlobalVar.ActiveStdValuta later decides whether
                // module lines get converted RV columns or plain copies.
                string exchangeRate = GlobalVar.ActiveStdValuta;
                // These are defaults until ExistValutaGetKurs returns the values for exchangeRate.
                // Faktor multiplies a unit price to give its RV value, and ValutaKurs is passed on
                // to the item price lookup and to every stock transaction.
                Decimal ValutaKurs = 100.00M, Faktor = 1.00M;
                // An empty table handed to ExistValutaGetKurs and replaced by the table it returns
                // through its out parameter.
                DataTable dtValuta = new DataTable();
                // _avance and _list_price hold the current temp line's margin and list price. The
                // list price drives discount_amount, ListPrice and ListPriceRV on item lines.
                Decimal _avance = 0.00m;
                Decimal _list_price = 0.00m;
                // Header tax code handed to every stock transaction. It stays 0 when the header
                // value is null or not a whole number.
                int Salestax_code = 0;
                order_processing order_editing_type = order_processing.none;
                Decimal _line_discount = 0.00m;
                // Customer number and name from the header; they are used only as arguments to the
                // stock-transaction calls.
                string Customer = "";
                string CustomerName = "";
                // Default type until a temp or module line sets it. The module loop tests it to
                // decide whether a stock transaction is created.
                FakturaLineTypes lineType = FakturaLineTypes.Vare;

                // If the read of existing lines in the try block throws, this empty table is what
                // the method returns, with _okCreate false.
                DataTable dt = new DataTable();
                // Line number for the next new row. It is written to LinieNr and incremented after
                // each row is added, so new lines are numbered consecutively across both loops.
                int fakLineNo = 0;

                // The default location for items without a location of their own comes from these
                // settings.
                inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // The sales-account rules are read once per call and then searched for every item
                // line and module line.
                var dtKontoFakturering = db_accounting_func.get_sales_accounting(cn.da);
                // This list, the settings load and the rule read all run before the try block, so
                // an exception from any of them passes straight to the caller.
                List<kont_sale.kont_sale_line> KontoFakturering = null;
                KontoFakturering = kont_sale.gen_kont_sale_list(dtKontoFakturering);

                try
                {
                    // dt starts with the invoice's existing temporary lines. It also serves as the
                    // schema for new rows and is the table returned, so the result holds both old
                    // and new lines.
                    dt = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, cn.da); 
                    // Reset here so that the value depends only on the rows just read for this
                    // header.
                    fakLineNo = 0;
                    if (dt.Rows.Count > 0)
                    {
                        int LineNr = 0;
                        // The next number comes from the last row returned, not from the highest
                        // LinieNr, so the numbering follows the order in which the rows are
                        // returned. Example: a last row with LinieNr 7 gives 8. An unparsable
                        // LinieNr leaves LineNr at 0, which gives 1.
                        int.TryParse(dt.Rows[dt.Rows.Count - 1]["LinieNr"].ToString(), out LineNr);
                        fakLineNo = LineNr + 1;
                    }
                    else
                    {
                        // An invoice with no lines yet starts its numbering at 0.
                        fakLineNo = 0;
                    }
                    //Check for Valuta
                    exchangeRate = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ?
                        _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;

                    // Reset before the lookup, so the defaults of 100 and 1 are what the out
                    // parameters replace.
                    ValutaKurs = 100.00M;
                    Faktor = 1.00M;
                    // The rate for exchangeRate comes back through the out parameters, together
                    // with the currency table that replaces dtValuta.
                    GlobalFunctionsFunc.ExistValutaGetKurs(exchangeRate, dtValuta, out dtValuta, out ValutaKurs, out Faktor);

                    // DebPrisKode serves as the fallback for all three ledger-account columns.
                    saController = _dtFakHvd_tmp.Rows[0]["DebPrisKode"].ToString();

                    // Get the Momskode and momspct for the Customer (prog) 
                    saMomsPct = 0.00M;
                    // The header's VAT rate applies to every temp line; module lines bring their
                    // own rate.
                    decimal.TryParse(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out saMomsPct);

                    _line_discount = 0.00m;
                    // BundRabatPct is only passed on to the stock transactions; it is not applied
                    // to the line amounts.
                    decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _line_discount);

                    // Number and name are read as text; a null value becomes an empty string.
                    Customer = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                    CustomerName = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();

                    Salestax_code = 0;
                    // A null tax_code keeps the value 0.
                    if (_dtFakHvd_tmp.Rows[0]["tax_code"] != System.DBNull.Value)
                        int.TryParse(_dtFakHvd_tmp.Rows[0]["tax_code"].ToString(), out Salestax_code);

                    // _okCreate becomes true only when every header read above has succeeded.
                    // Otherwise neither line loop runs and dt is returned as far as it was read.
                    _okCreate = true;
                }
                catch
                {
                    // Any failure in the header step ends here and skips both loops. Examples are
                    // a missing row 0 in _dtFakHvd_tmp, a missing column, or an error while
                    // reading the existing lines.
                    _okCreate = false;
                }
                
                // With no temp lines this block is skipped and _okCreate stays true, so the module
                // lines still run.
                if ((_okCreate == true) && (_dtTempLines.Rows.Count > 0))
                {
                    // create invoice lines
                    try
                    {
                        // Any exception in this loop ends it and sets _okCreate to false, and the
                        // module lines are then skipped. Lines already inserted stay inserted.
                        foreach (DataRow drTmpLine in _dtTempLines.Rows)
                        {
                            // LineType, Antal, Pris, RabatPct, line_disc_type_more, list_price,
                            // Avance, order_editing_type and KostPris must all be present and
                            // numeric. A null or non-numeric value throws and ends the loop.
                            lineType = (FakturaLineTypes)(int.Parse(drTmpLine["LineType"].ToString()));
                            // VareNr holds an item number on item lines and a ledger account
                            // number on account lines. Text lines ignore it.
                            prodNo = drTmpLine["VareNr"].ToString();
                            saLineText = drTmpLine["Tekst"].ToString();
                            // Convert.ToDecimal on the text uses the current culture's number
                            // format, so the temp row's values must be in that format.
                            saQty = Convert.ToDecimal(drTmpLine["Antal"].ToString());
                            saPrice = Convert.ToDecimal(drTmpLine["Pris"].ToString());
                            saLineDiscPct = Convert.ToDecimal(drTmpLine["RabatPct"].ToString());
                            // A line_disc_type_more of 0 means RabatPct is a percentage. Any other
                            // value means a fixed amount, and that only applies on item lines.
                            saLineDisc_type_more = Convert.ToInt32( drTmpLine["line_disc_type_more"] );
                            _list_price = Convert.ToDecimal(drTmpLine["list_price"].ToString());

                            // Avance is read with Convert here, so a bad value ends the loop. The
                            // item and account branches later parse the same column again with
                            // TryParse.
                            _avance = Convert.ToDecimal(drTmpLine["Avance"].ToString());

                            // This value is also passed to the stock transactions of module lines,
                            // which keep whatever the last temp line set, or none when there were
                            // no temp lines.
                            order_editing_type = (order_processing)(int.Parse(drTmpLine["order_editing_type"].ToString()));

                            // Per-line unit cost. Zero means none was given, and a positive value
                            // is stored as VareKøbsPris. The item branch also multiplies the temp
                            // row's KostPris by the quantity for the KostPris column.
                            decimal cost_price_module = Convert.ToDecimal(drTmpLine["KostPris"].ToString());

                            DataRow newrow;
                            Boolean Ok2Save;
                            // Fee values for this line. Only the item branch writes them, and it
                            // writes zeros.
                            Decimal saAfgiftPrEnhed = 0.00M, saAfgiftPrEnhedRV = 0.00M, saAfgiftPrLine = 0.00M, saAfgiftPrLineRV = 0.00M;

                            // A LineType other than Text, Vare or Konto matches no case. It writes
                            // no line and does not advance fakLineNo.
                            switch(lineType)
                            {
                                case FakturaLineTypes.Text:
                                    #region Fakturalin - Text/Beskrivelse

                                    // Text lines carry only their text: quantity 1, with no price,
                                    // VAT or accounts.
                                    newrow = dt.NewRow();

                                    //Fill out FakturaVareLin Table
                                    newrow["Company"] = GlobalVar.ActiveId;
                                    // BilagsType and BilagsNr come from the caller and are the
                                    // same on every new line, as is FakHvd_id.
                                    newrow["BilagsType"] = _bilagstype;
                                    newrow["BilagsNr"] = _bilagsNr;
                                    // Text lines take the next number in sequence like every other
                                    // line.
                                    newrow["LinieNr"] = fakLineNo;
                                    newrow["LinieType"] = (int)FakturaLineTypes.Text;
                                    newrow["VareNr"] = "";
                                    newrow["Betegnelse"] = saLineText;
                                    // Quantity 1 with price 0, so the stored total is 0 whatever
                                    // the temp line said.
                                    newrow["Antal"] = 1.00M;
                                    newrow["Pris"] = 0.00M;
                                    newrow["Enhed"] = "";
                                    newrow["RabatPct"] = 0.00M;
                                    newrow["Ialt"] = 0.00M;
                                    // On text lines the VAT code, group and account columns are
                                    // null. Account lines instead store empty strings in their
                                    // account columns.
                                    newrow["VareMomsKode"] = System.DBNull.Value;
                                    newrow["VareGruppe"] = System.DBNull.Value;
                                    newrow["VareKøbsPris"] = 0.00M;
                                    newrow["VareSalgsFinansNr"] = System.DBNull.Value;
                                    newrow["VareForbrugFinansNr"] = System.DBNull.Value;
                                    newrow["LagerFinansNr"] = System.DBNull.Value;
                                    // A delivery_date of DateTime.MinValue means none was passed.
                                    // Text lines then take today's date rather than the header
                                    // date.
                                    if (delivery_date == DateTime.MinValue) newrow["LeveringsDato"] = DateTime.Now.Date;
                                    else newrow["LeveringsDato"] = delivery_date;
                                    newrow["VægtPrEnhed"] = 0.00M;
                                    newrow["LagerKode"] = System.DBNull.Value;
                                    newrow["Lokation"] = System.DBNull.Value;
                                    newrow["IntrastatLøbeNr"] = 0.00M;
                                    // Only the first letter of the enum name is stored.
                                    newrow["TransaktionsArt"] = FaktKladdeLines_TransaktionsArt.Leverance.ToString().Substring(0, 1);
                                    newrow["TransportMåde"] = System.DBNull.Value;
                                    newrow["Lager"] = "";
                                    newrow["BatchNr"] = 0;
                                    newrow["SnBnKode"] = 0;
                                    newrow["MomsPct"] = System.DBNull.Value;
                                    newrow["Moms"] = System.DBNull.Value;
                                    newrow["AfgiftPrEnhed"] = 0.00M;
                                    newrow["EkspNr"] = "";

                                    newrow["StrTab"] = 0;
                                    newrow["StrKod"] = 0;
                                    newrow["Varetype"] = 0;
                                    newrow["HovedVareNr"] = "";
                                    newrow["OrdreAntal"] = 0.00M;
                                    newrow["LevAntal"] = 1.00M; //Values has to be default to 1.00 
                                    newrow["RestAntal"] = 0.00M;
           
                                    newrow["InColli"] = System.DBNull.Value;
                                    newrow["FakAntal"] = 0.00M;
                                    newrow["FlgseddelAntal"] = 0.00M;
                                    newrow["LevAntal_tmp"] = 0.00M;
                                    // FakHvd_id ties the new line to the invoice header passed in.
                                    newrow["FakHvd_id"] = _Hvd_id;
                                    // Margin and list price are stored as read from the temp row,
                                    // even though the line carries no price.
                                    newrow["Avance"] = _avance;
                                    newrow["list_price"] = _list_price;
                                    newrow["PrisRV"] = 0.00M;
                                    newrow["IaltRV"] = 0.00M;
                                    newrow["MomsRV"] = 0.00M;
                                    // A null note becomes an empty string.
                                    newrow["note"] = drTmpLine["note"].ToString();
                                    // came_from is copied as the raw value, so a null stays null.
                                    // Item lines convert it to a string instead.
                                    newrow["came_from"] = drTmpLine["came_from"];
                                    // Creation and modification stamps both take the current time
                                    // and the current user.
                                    newrow["c_date"] = DateTime.Now;
                                    newrow["c_by"] = GlobalVar._CurrentUserId;
                                    newrow["m_date"] = DateTime.Now;
                                    newrow["m_by"] = GlobalVar._CurrentUserId;
                                    newrow["AfgiftPrEnhedRV"] = 0.00M;
                                    newrow["AfgiftPrLine"] = 0.00M;
                                    newrow["AfgiftPrLineRV"] = 0.00M;
                                    newrow["line_type_more"] = 0;

                                    // A missing or unparsable time_entry_id is stored as 0.
                                    int temp_time_entry_id = 0;
                                    int.TryParse(drTmpLine["time_entry_id"].ToString(), out temp_time_entry_id);
                                    newrow["time_entry_id"] = temp_time_entry_id;

                                    dt.Rows.Add(newrow);
                                    // The row is added and accepted before the insert, and the
                                    // insert addresses it by index Count − 1, so it must be the
                                    // last row in dt.
                                    dt.AcceptChanges();
                                    // The number advances before the insert, and the insert's
                                    // return value is not checked, so a line whose insert fails
                                    // still uses up its number.
                                    fakLineNo++;

                                    // Only the Normal and Transactions modes write to the
                                    // database. Transactions mode uses the shared tracking
                                    // connection and transaction from GlobalVar. With any other
                                    // _sqlType the line exists only in the returned table.
                                    if (_sqlType == SqlConnectTranactionsType.Normal)
                                    {
                                        //save ok
                                        int ret = ToolLib.DbFunctionsAll.DoInsert(dt, dt.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.Transactions)
                                    {
                                        //save ok
                                        int ret = ToolLib.DbFunctionsAll.DoInsertTA(dt, dt.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    #endregion //Fakturalin - Text/Beskrivelse                                   
                                    break;

                                // Item lines look up the product, then set prices, discounts, VAT
                                // and accounts, create a stock transaction and insert the line.
                                case FakturaLineTypes.Vare:
                                    //Get the product detail and create invoice line
                                    DataTable dtProd = new DataTable();
                                    // One product lookup per item temp line, on the shared
                                    // connection.
                                    dtProd = db_products_func.get_product_by_no(prodNo, true, cn.da, cn.cn);
                                    // An item number that is not found writes no line and does not
                                    // advance fakLineNo. The temp line is dropped without leaving
                                    // a gap in the numbering.
                                    if (dtProd.Rows.Count > 0)
                                    {
                                        newrow = dt.NewRow();
                                        //Fill out FakturaVareLin Table

                                        newrow["Company"] = GlobalVar.ActiveId;
                                        newrow["BilagsType"] = _bilagstype;
                                        newrow["BilagsNr"] = _bilagsNr;
                                        // The number is set now but only advanced after the stock
                                        // transaction further down.
                                        newrow["LinieNr"] = fakLineNo;
                                        newrow["LinieType"] = (int)FakturaLineTypes.Vare;
                                        newrow["VareNr"] = prodNo;
                                        // An empty text takes the product name instead.
                                        newrow["Betegnelse"] = saLineText != "" ? saLineText : dtProd.Rows[0]["Navn"];
                                        newrow["Antal"] = saQty;
                                        // The product's sales unit is stored as text; a null unit
                                        // becomes an empty string.
                                        newrow["Enhed"] = dtProd.Rows[0]["Enhedsalg"].ToString() != "" ? dtProd.Rows[0]["Enhedsalg"].ToString() : "";
                                        // RabatPct is stored as given, whether it is a percentage
                                        // or a fixed amount. line_disc_type_more decides how the
                                        // amount calculation applies it.
                                        newrow["RabatPct"] = saLineDiscPct;
                                        // Placeholder total; the amount calculation below
                                        // overwrites it.
                                        newrow["Ialt"] = 0.00M;
                                        // A null VAT code or group is stored as 0. A non-null
                                        // value must be an int, because the cast throws otherwise
                                        // and that ends the loop.
                                        newrow["VareMomsKode"] = dtProd.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dtProd.Rows[0]["Salgsmomskode"] : 0;
                                        newrow["VareGruppe"] = dtProd.Rows[0]["Gruppe"] != DBNull.Value ? (int)dtProd.Rows[0]["Gruppe"] : 0;

                                        // vareKøbsPris
                                        if (cost_price_module == 0.00M)
                                        {
                                            try
                                            {
                                                // With no module cost the product's standard cost is
                                                // used, or 0 when it is null. A negative cost
                                                // matches neither branch and leaves VareKøbsPris at
                                                // the column's default.
                                                newrow["VareKøbsPris"] = dtProd.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dtProd.Rows[0]["StdKost"] : 0.00M;
                                            }
                                            catch
                                            {
                                                // Reached when StdKost is not stored as a decimal
                                                // and the unboxing cast fails.
                                                newrow["VareKøbsPris"] = 0.00M;
                                            }
                                        }
                                        else if(cost_price_module > 0.00M)
                                        {
                                            try
                                            {
                                                // A positive cost from the temp line takes
                                                // precedence over the product's standard cost.
                                                newrow["VareKøbsPris"] = cost_price_module;
                                            }
                                            catch
                                            {
                                                newrow["VareKøbsPris"] = 0.00M;
                                            }
                                        }

                                        #region Find the Product's accounting/Finans accounts
                                        // Any exception in the lookup lands in the catch below,
                                        // which sets all three accounts to DebPrisKode.
                                        try
                                        {
                                            //Get Varegruppe / Customer's Group
                                            Int32 saVareGruppe = 0;
                                            // Both groups are parsed from text, so a null item
                                            // group or customer group fails the parse.
                                            Boolean vg_ok = Int32.TryParse(dtProd.Rows[0]["Gruppe"].ToString(), out saVareGruppe);
                                            Int32 saVareDebGruppe = 0;
                                            // The customer group comes from the header and is
                                            // therefore the same for every line of the invoice.
                                            Boolean deB_ok = Int32.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out saVareDebGruppe);

                                            // If either group is not a whole number, none of the
                                            // three account columns is set here and they keep the
                                            // row's default values.
                                            if (vg_ok && deB_ok)
                                            {
                                                //Find Account
                                                kont_sale.kont_sale_line ksl = null;
                                                // Find returns the first rule whose item-group range
                                                // and customer-group range both contain the values,
                                                // so with overlapping ranges the list order decides.
                                                // An empty account in the matching rule, or no
                                                // matching rule at all, falls back to the header's
                                                // DebPrisKode.
                                                ksl = KontoFakturering.Find(kont => kont.FraVareGruppe <= saVareGruppe && kont.TilVareGruppe >= saVareGruppe && kont.FraDebitorGruppe <= saVareDebGruppe && kont.TilDebitorGruppe >= saVareDebGruppe);

                                                if (ksl != null)
                                                {
                                                    // Each account is checked on its own, so one rule
                                                    // may supply one account while the other two fall
                                                    // back to DebPrisKode.
                                                    if (ksl.VareSalgFinansNr != "") newrow["VareSalgsFinansNr"] = ksl.VareSalgFinansNr;
                                                    else newrow["VareSalgsFinansNr"] = saController;

                                                    if (ksl.VareForbrugFinansNr != "") newrow["VareForbrugFinansNr"] = ksl.VareForbrugFinansNr;
                                                    else newrow["VareForbrugFinansNr"] = saController;

                                                    if (ksl.LagerFinansNr != "") newrow["LagerFinansNr"] = ksl.LagerFinansNr;
                                                    else newrow["LagerFinansNr"] = saController;
                                                }
                                                else
                                                {
                                                    newrow["VareSalgsFinansNr"] = saController;
                                                    newrow["VareForbrugFinansNr"] = saController;
                                                    newrow["LagerFinansNr"] = saController; 
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // Reached for example when the rule list is null or a
                                            // rule field throws; all three accounts then take
                                            // DebPrisKode.
                                            newrow["VareSalgsFinansNr"] = saController;
                                            newrow["VareForbrugFinansNr"] = saController;
                                            newrow["LagerFinansNr"] = saController; 
                                        }
                                        #endregion
                                        try
                                        {
                                            // Without a passed delivery date the header's
                                            // LeveringsDato is used. A missing or unparsable
                                            // header date falls back to today.
                                            if (delivery_date == DateTime.MinValue) newrow["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                            else newrow["LeveringsDato"] = delivery_date;
                                        }
                                        catch
                                        {
                                            newrow["LeveringsDato"] = DateTime.Now.Date;
                                        }
                                        // Weight per unit is always 0 on lines built from temp
                                        // lines.
                                        newrow["VægtPrEnhed"] = 0.00M;
                                        // Lagerkode and Transportmaade must be non-null on the
                                        // product. Convert.ToInt16 and the string cast throw on
                                        // DBNull, and the exception ends the temp-line loop.
                                        newrow["LagerKode"] = Convert.ToInt16(dtProd.Rows[0]["Lagerkode"]);
                                        // TryParse sets location to 0 when it fails, so the
                                        // initial -1 is never kept.
                                        int location = -1;
                                        int.TryParse(dtProd.Rows[0]["Lokation"].ToString(), out location);
                                        // A location that is missing, unparsable or not positive
                                        // takes the default location from the inventory settings
                                        // loaded at the start.
                                        if (!(location > 0)) location = inventory_settings.default_location;
                                        // Lokation is stored as text, both for the product's own
                                        // location and for the default.
                                        newrow["Lokation"] = location.ToString();
                                        // Item lines store the same one-letter transaction kind as
                                        // text and account lines.
                                        newrow["TransaktionsArt"] = FaktKladdeLines_TransaktionsArt.Leverance.ToString().Substring(0, 1);
                                        newrow["TransportMåde"] = dtProd.Rows[0]["Transportmaade"].ToString();
                                        // Warehouse, batch, serial and Intrastat fields are blank
                                        // or 0 on temp item lines.
                                        newrow["Lager"] = "";
                                        newrow["BatchNr"] = 0;
                                        newrow["SnBnKode"] = 0;
                                        newrow["IntrastatLøbeNr"] = 0.00M;

                                        // Reset so that a pricing branch that does not set the
                                        // converted prices leaves them at 0 rather than at the
                                        // previous line's values.
                                        saPriceRV = 0.00M;
                                        saPriceRVAddSec = 0.00M;                                        
                                        try
                                        {
                                            // [0] Salgsmomskode - Udgående moms, [1] - Udland moms, [2] - Momsfrit
                                            if (_createdFrom == FakturaCreatedFrom.Debitor)
                                            {
                                                // The (int) casts need Salgsmomskode to be a
                                                // non-null int. Any exception here lands in the
                                                // catch below, which zeroes every price on the line
                                                // instead of aborting it.
                                                if ((int)dtProd.Rows[0]["Salgsmomskode"] == 0) // Salgsmomskode -> Salgsmomskode
                                                {
                                                    // Debitor prices come in including VAT, so they are
                                                    // divided by (100 + VAT %) / 100 to get the net
                                                    // price. Example: 125.00 at 25 % gives 125.00 / 1.25
                                                    // = 100.00. PrisRV is that net price times Faktor. A
                                                    // Salgsmomskode other than 0, 1 or 2 leaves Pris and
                                                    // PrisRV unset.
                                                    Decimal momsFactor = (saMomsPct + 100.00M) / 100.00M;
                                                    // From here on saPrice holds the net price, and the
                                                    // line amounts below are computed from it.
                                                    saPrice = saPrice / momsFactor;
                                                    newrow["Pris"] = saPrice;
                                                    newrow["PrisRV"] = saPrice * Faktor;
                                                    saPriceRV = saPrice * Faktor;
                                                }
                                                else if ((int)dtProd.Rows[0]["Salgsmomskode"] == 1) // Salgsmomskode -> Udland Salgsmomskode
                                                {
                                                    // Code 1 removes VAT from the price exactly as code
                                                    // 0 does.
                                                    Decimal momsFactor = (saMomsPct + 100.00M) / 100.00M;
                                                    saPrice = saPrice / momsFactor;
                                                    newrow["Pris"] = saPrice;
                                                    newrow["PrisRV"] = saPrice * Faktor;
                                                    saPriceRV = saPrice * Faktor;
                                                }
                                                else if ((int)dtProd.Rows[0]["Salgsmomskode"] == 2) // Salgsmomskode -> Momsfri
                                                {
                                                    // VAT-free items keep the price unchanged; only the
                                                    // RV price is derived with Faktor.
                                                    newrow["Pris"] = saPrice;
                                                    newrow["PrisRV"] = saPrice * Faktor;
                                                    saPriceRV = saPrice * Faktor;
                                                }
                                            } //customer invoices
                                            else
                                            {
                                                // For every other source, a zero price means no
                                                // price was given, so the item price is looked up.
                                                // Pris takes the returned value and PrisRV the out
                                                // value. saPrice is then replaced by the PrisRV
                                                // value, so the line amounts below are computed from
                                                // it. A non-zero price is used as Pris, and PrisRV
                                                // is that price times Faktor.
                                                if (saPrice == 0.00M)
                                                {
                                                    // The lookup result is turned into text and parsed
                                                    // back, so a null or non-numeric result leaves
                                                    // saPrice at 0. The out value saPriceRVAddSec is the
                                                    // price in the invoice currency.
                                                    Decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(prodNo, saController, ValutaKurs, exchangeRate, Faktor,
                                                        out saPriceRVAddSec, dtProd, cn.da).ToString(), out saPrice);
                                                    newrow["Pris"] = saPrice;
                                                    newrow["PrisRV"] = saPriceRVAddSec;
                                                    //saprice is new
                                                    saPrice = saPriceRVAddSec;
                                                }
                                                else
                                                {
                                                    // A price given on the temp line is used as is. For
                                                    // non-debtor sources no VAT is taken out of it.
                                                    // Example: 80.00 with Faktor 0.5 gives PrisRV 40.00.
                                                    newrow["Pris"] = saPrice;
                                                    newrow["PrisRV"] = saPrice * Faktor;
                                                    saPriceRVAddSec = saPrice * Faktor;
                                                }
                                                
                                            }//internal adjustments
                                        }
                                        catch
                                        {
                                            // Any failure in the pricing leaves the line with zero
                                            // prices rather than dropping it.
                                            newrow["Pris"] = 0.00M;
                                            // The zeroed prices also feed the amount calculation,
                                            // so the line totals become 0 as well.
                                            newrow["PrisRV"] = 0.00M;
                                            saPrice = 0.00M;
                                            saPriceRV = 0.00M;
                                            saPriceRVAddSec = 0.00M;
                                        }
                                        try
                                        {
                                            // The header rate is stored first. The VAT step
                                            // further down writes it again for codes 0 and 1, and
                                            // 0 for code 2.
                                            newrow["MomsPct"] = saMomsPct;
                                        }
                                        catch
                                        {
                                            newrow["MomsPct"] = 0.00M;
                                        }

                                        // Working copy of the discount. The conversion below keeps
                                        // its value.
                                        Decimal saDiscountPct = saLineDiscPct;
                                        // The discount totals start at 0 for each item line and
                                        // are filled in by the amount branches below.
                                        Decimal temp_discount_amount = 0.00M;
                                        Decimal temp_discount_amount_rv = 0.00M;
                                        Decimal temp_cost_list_price = 0.00m;

                                        try
                                        {
                                            if (saQty.ToString() != "" && saPrice.ToString() != "")
                                            {
                                                try
                                                {
                                                    if (saDiscountPct.ToString() != "")
                                                    {
                                                        saDiscountPct = Convert.ToDecimal(saDiscountPct);
                                                    }
                                                }
                                                catch (Exception ee)
                                                {
                                                    // The log timestamp is DateTime.Now as text, with
                                                    // slashes and spaces replaced by underscores and
                                                    // colons removed.
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                        "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", ee, "");
                                                }

                                                // The two branches differ only in the RV unit price.
                                                // Debtor lines take saPriceRV from the pricing step,
                                                // and other sources take the saPriceRVAddSec that
                                                // pricing set.
                                                switch (_createdFrom)
                                                {
                                                    case FakturaCreatedFrom.Debitor:
                                                        #region FakturaCreatedFrom.Debitor

                                                        // Discount type 0 means RabatPct is a percentage;
                                                        // any other type means a fixed amount off the line.
                                                        // Example: 3 × 40.00 = 120.00. With 10 % off this
                                                        // gives 108.00; with a fixed 10 it gives 110.00. A
                                                        // zero or negative RabatPct applies no discount at
                                                        // all.
                                                        saAmount = saQty * saPrice;
                                                        // The pricing step set saPriceRV for debtor lines,
                                                        // so it is copied into saPriceRVAddSec and the same
                                                        // formulas as in the default branch then apply.
                                                        saPriceRVAddSec = saPriceRV;
                                                        saAmountRV = saQty * saPriceRVAddSec; //saAmount (with saPriceRVAddSec )
                                                        // List-price total for the line. Example: 3 × 50.00
                                                        // = 150.00.
                                                        temp_cost_list_price = saQty * _list_price;

                                                        if (saLineDiscPct > 0.00M)
                                                        {
                                                            if (saLineDisc_type_more == 0)
                                                            {
                                                                saAmount = saAmount - (saAmount / 100 * saDiscountPct);
                                                            }
                                                            else
                                                            {
                                                                // A fixed discount is taken off the line total once,
                                                                // not once per unit.
                                                                saAmount = saAmount - saDiscountPct;
                                                            }
                                                        }

                                                        // discount_amount is the list-price total minus the
                                                        // discounted amount, so it also covers any gap
                                                        // between list price and sales price. Example: list
                                                        // price 50.00 × 3 = 150.00 against an amount of
                                                        // 108.00 gives 42.00.
                                                        temp_discount_amount = temp_cost_list_price - saAmount;

                                                        if (saLineDiscPct > 0.00M)
                                                        {
                                                            if (saLineDisc_type_more == 0)
                                                            {
                                                                // The RV total gets the same percentage as the
                                                                // standard total. Example: an RV total of 3 × 32.00
                                                                // = 96.00 with 10 % off gives 86.40.
                                                                temp_discount_amount_rv = ((saQty * _list_price) / 100 * saDiscountPct);
                                                                saAmountRV = saAmountRV - ((saQty * saPriceRVAddSec) / 100 * saDiscountPct);
                                                            }
                                                            else
                                                            {
                                                                // A fixed discount is subtracted from the RV total
                                                                // as the same number, without applying Faktor.
                                                                temp_discount_amount_rv = saDiscountPct;
                                                                saAmountRV = saAmountRV - saDiscountPct;
                                                            }
                                                        }

                                                        // Amounts are rounded to 2 decimals away from zero,
                                                        // so 2.345 becomes 2.35. The VAT further down is
                                                        // computed from these rounded amounts.
                                                        saAmount = Math.Round(saAmount, 2, MidpointRounding.AwayFromZero);
                                                        temp_discount_amount = Math.Round(temp_discount_amount, 2, MidpointRounding.AwayFromZero);
                                                        saAmountRV = Math.Round(saAmountRV, 2, MidpointRounding.AwayFromZero);
                                                        temp_discount_amount_rv = Math.Round(temp_discount_amount_rv, 2, MidpointRounding.AwayFromZero);

                                                        // The rounded totals are stored, and
                                                        // discount_amount_rv is written as 0 in both
                                                        // branches.
                                                        newrow["Ialt"] = saAmount;
                                                        newrow["discount_amount"] = temp_discount_amount;
                                                        newrow["IaltRV"] = saAmountRV;
                                                        newrow["discount_amount_rv"] = 0.00m;
                                                        #endregion
                                                        break;

                                                    default: //internal invoice adjustment
                                                        #region default
                                                        // Example: price 200.00 with Faktor 0.5 gives
                                                        // saPriceRVAddSec 100.00 in the pricing step. A
                                                        // quantity of 2 then gives 400.00 and 200.00 before
                                                        // any discount.
                                                        saAmount = saQty * saPrice;
                                                        saAmountRV = saQty * saPriceRVAddSec;
                                                        temp_cost_list_price = saQty * _list_price;

                                                        if (saLineDiscPct > 0.00M)
                                                        {
                                                            if (saLineDisc_type_more == 0)
                                                            {
                                                                // Percentage discount. Example: 400.00 with 5 % off
                                                                // gives 380.00.
                                                                saAmount = saAmount - (saAmount / 100 * saDiscountPct);
                                                            }
                                                            else
                                                            {
                                                                // Fixed discount taken off the whole line once.
                                                                saAmount = saAmount - saDiscountPct;
                                                            }
                                                        }

                                                        // Example: a list price of 220.00 × 2 = 440.00
                                                        // against an amount of 380.00 gives 60.00.
                                                        temp_discount_amount = temp_cost_list_price - saAmount;

                                                        if (saLineDiscPct > 0.00M)
                                                        {
                                                            if (saLineDisc_type_more == 0)
                                                            {
                                                                // Example: an RV total of 200.00 with 5 % off gives
                                                                // 190.00.
                                                                temp_discount_amount_rv = ((saQty * _list_price) / 100 * saDiscountPct);
                                                                saAmountRV = saAmountRV - ((saQty * saPriceRVAddSec) / 100 * saDiscountPct);
                                                            }
                                                            else
                                                            {
                                                                // The fixed discount is taken from the RV total
                                                                // without conversion, as in the debtor branch.
                                                                temp_discount_amount_rv = saDiscountPct;
                                                                saAmountRV = saAmountRV - saDiscountPct;
                                                            }
                                                        }

                                                        // Same rounding to 2 decimals away from zero as in
                                                        // the debtor branch.
                                                        saAmount = Math.Round(saAmount, 2, MidpointRounding.AwayFromZero);
                                                        temp_discount_amount = Math.Round(temp_discount_amount, 2, MidpointRounding.AwayFromZero);
                                                        saAmountRV = Math.Round(saAmountRV, 2, MidpointRounding.AwayFromZero);
                                                        temp_discount_amount_rv = Math.Round(temp_discount_amount_rv, 2, MidpointRounding.AwayFromZero);

                                                        newrow["Ialt"] = saAmount;
                                                        newrow["discount_amount"] = temp_discount_amount;
                                                        newrow["IaltRV"] = saAmountRV;
                                                        newrow["discount_amount_rv"] = 0.00m;
                                                        #endregion
                                                        break;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // Any failure in the amounts leaves zero totals, and
                                            // the line is still saved.
                                            newrow["Ialt"] = 0.00M;
                                            newrow["discount_amount"] = 0.00M;
                                            newrow["IaltRV"] = 0.00M;
                                            newrow["discount_amount_rv"] = 0.00m;
                                        }

                                        // Sales VAT code 0 adds VAT on top of the net amount.
                                        // Example: 108.00 at 25 % gives 27.00. A code other than
                                        // 0, 1 or 2 sets neither Moms nor MomsRV and keeps the
                                        // MomsPct set above.
                                        if ((int)dtProd.Rows[0]["Salgsmomskode"] == 0)
                                        {
                                            //Udgående moms
                                            newrow["MomsPct"] =  saMomsPct;
                                            // VAT is computed from the already rounded saAmount
                                            // and saAmountRV, and each result is rounded again to
                                            // 2 decimals.
                                            Decimal Moms = saAmount * (saMomsPct / 100);
                                            Decimal MomsRV = saAmountRV * (saMomsPct / 100);
                                            newrow["Moms"] = Math.Round(Moms, 2, MidpointRounding.AwayFromZero);
                                            newrow["MomsRV"] = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if ((int)dtProd.Rows[0]["Salgsmomskode"] == 1)
                                        {
                                            // With code 1, debtor lines add VAT just as code 0
                                            // does. Other sources treat the amount as
                                            // VAT-inclusive and extract the VAT. Example: 125.00
                                            // at 25 % gives 125.00 − 125.00 / 1.25 = 25.00.
                                            if (_createdFrom == FakturaCreatedFrom.Debitor)
                                            {
                                                //Udland Salgsmomskode
                                                newrow["MomsPct"] = saMomsPct;
                                                // Debtor lines with code 1 use the same formula as
                                                // code 0.
                                                Decimal Moms = saAmount * (saMomsPct / 100);
                                                Decimal MomsRV = saAmountRV * (saMomsPct / 100);
                                                newrow["Moms"] = Math.Round(Moms, 2, MidpointRounding.AwayFromZero);
                                                newrow["MomsRV"] = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                newrow["MomsPct"] = saMomsPct;
                                                // The RV amount is handled the same way. Example:
                                                // 50.00 at 25 % gives 50.00 − 40.00 = 10.00.
                                                Decimal Moms = saAmount - saAmount / (Decimal.One + saMomsPct / 100);
                                                Decimal MomsRV = saAmountRV - saAmountRV / (Decimal.One + saMomsPct / 100);
                                                newrow["Moms"] = Math.Round(Moms, 2, MidpointRounding.AwayFromZero);
                                                newrow["MomsRV"] = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                            }
                                        }
                                        else if ((int)dtProd.Rows[0]["Salgsmomskode"] == 2)
                                        {
                                            //Momsfri
                                            newrow["MomsPct"] =  0.00M;                                                                               
                                            // VAT-free lines store 0 % and no VAT in either
                                            // currency.
                                            newrow["Moms"] = 0.00M;
                                            newrow["MomsRV"] = 0.00M;
                                        }

                                        newrow["EkspNr"] = ExpNr;

                                        newrow["StrTab"] = 0;
                                        newrow["StrKod"] = 0;
                                        int Varetype = 0;
                                        // An unparsable product type is stored as 0.
                                        int.TryParse(dtProd.Rows[0]["VareType"].ToString(), out Varetype);
                                        newrow["Varetype"] = Varetype;
                                        newrow["HovedVareNr"] = "";
                                        newrow["OrdreAntal"] = 0.00M;
                                        // The delivered quantity equals the line quantity, whereas
                                        // text lines store 1.
                                        newrow["LevAntal"] = saQty;
                                        newrow["RestAntal"] = 0.00M;
                                        // InColli is false here, while text lines store null.
                                        newrow["InColli"] = false;
                                        newrow["FakAntal"] = 0.00M;
                                        newrow["FlgseddelAntal"] = 0.00M;
                                        newrow["LevAntal_tmp"] = 0.00M;
                                        newrow["FakHvd_id"] = _Hvd_id;
                                        Decimal AvancePCT = 0.00m;
                                        // Margin and list price are read again from the temp row;
                                        // a value that does not parse gives 0.
                                        Decimal.TryParse(drTmpLine["Avance"].ToString(), out AvancePCT);

                                        newrow["Avance"] = AvancePCT;
                                        Decimal PrisEkskl = 0.00m;
                                        Decimal.TryParse(drTmpLine["list_price"].ToString(), out PrisEkskl);
                                        newrow["list_price"] = PrisEkskl;

                                        newrow["note"] = drTmpLine["note"].ToString();
                                        // came_from is stored as text, so a null value becomes an
                                        // empty string.
                                        newrow["came_from"] = drTmpLine["came_from"].ToString();
                                        
                                        // These stamps are written again after the stock
                                        // transaction, just before the insert.
                                        newrow["c_date"] = DateTime.Now;
                                        newrow["c_by"] = GlobalVar._CurrentUserId;
                                        newrow["m_date"] = DateTime.Now;
                                        newrow["m_by"] = GlobalVar._CurrentUserId;

                                        #region get on line rate
                                        // order_line_currency_rate 
                                        //**of conversion rates
                                        temp_cost_list_price = 0.00M;
                                        // Recomputed from the line's quantity and list price for
                                        // the two ListPrice columns.
                                        temp_cost_list_price = saQty * _list_price;
                                        decimal temp_cost_price_module = 0.00m;
                                        // KostPris is the cost for the whole line: quantity times
                                        // the temp row's unit cost. Example: 3 × 20.00 = 60.00.
                                        // Unlike VareKøbsPris, a zero cost here stays 0.
                                        temp_cost_price_module = saQty * Convert.ToDecimal(drTmpLine["KostPris"].ToString());

                                        // Stays 1 unless the lookup sets it, and in that case the
                                        // RV totals equal the standard ones.
                                        decimal convfact_ = 1;
                                        // convfact_ converts from the standard currency to the
                                        // invoice currency, and the list and cost totals are
                                        // stored in both. Example: quantity 2 at list price 50.00
                                        // gives ListPrice 100.00, and with convfact_ 0.5
                                        // ListPriceRV 50.00. The rate is looked up for the c_date
                                        // of dt's first row, or of the new line when dt is empty.
                                        GlobalFunctionsFunc.GetConversionRate(GlobalVar.ActiveStdValuta, exchangeRate, (dt.Rows.Count > 0 ? dt.Rows[0]["c_date"] : newrow["c_date"]).ToString(),
                                                cn.da, out convfact_);

                                        // ListPrice and KostPris are whole-line totals in the
                                        // standard currency.
                                        newrow["ListPrice"] = temp_cost_list_price;
                                        newrow["ListPriceRV"] = temp_cost_list_price * convfact_;

                                        newrow["KostPris"] = temp_cost_price_module;
                                        // Example: a cost of 60.00 with convfact_ 0.5 gives
                                        // KostPrisRV 30.00.
                                        newrow["KostPrisRV"] = temp_cost_price_module * convfact_;
                                        #endregion

                                        #region NEW AFGIFT - AddSec = false
                                        // Temp item lines carry no fees in either currency.
                                        saAfgiftPrEnhed = 0.00M;
                                        saAfgiftPrEnhedRV = 0.00M;
                                        saAfgiftPrLine = 0.00M;
                                        saAfgiftPrLineRV = 0.00M;
                                        newrow["AfgiftPrEnhed"] = saAfgiftPrEnhed;
                                        newrow["AfgiftPrEnhedRV"] = saAfgiftPrEnhedRV;
                                        newrow["AfgiftPrLine"] = saAfgiftPrLine;
                                        newrow["AfgiftPrLineRV"] = saAfgiftPrLineRV;
                                        newrow["line_type_more"] = 0;
                                        #endregion

                                        // The row is added and accepted before the stock
                                        // transaction, and the call receives newrow itself.
                                        dt.Rows.Add(newrow);
                                        dt.AcceptChanges();

                                        // CurRow is taken before the stock transaction so that the
                                        // identification_id it returns can be written back to this
                                        // row.
                                        int CurRow = dt.Rows.Count - 1;

                                        // Ok2Save is passed as true on every call.
                                        Ok2Save = true;
                                        // Declared fresh for each line. identification_id stays 0
                                        // unless the stock-transaction call sets it, and 0 is what
                                        // the line then stores.
                                        Int64 identification_id = 0;
                                        if (lineType == FakturaLineTypes.Vare)
                                        {
                                            identification_id = 0;
                                            // The return value is ignored, so the line is saved
                                            // whether or not a stock transaction was created.
                                            // identification_id stays 0 unless the call sets it.
                                            if (module_functions.create_inven_transactions_from_order_lines(newrow, Ok2Save,
                                                        order_editing_type, _line_discount, ref identification_id, Customer,
                                                        CustomerName, 0, exchangeRate, ValutaKurs, Salestax_code, cn.da, cn.cn, false))
                                            {
                                                //ok 
                                            }
                                        }

                                        //update here
                                        dt.Rows[CurRow]["c_date"] = DateTime.Now;
                                        // The stamps are refreshed after the stock transaction, so
                                        // they reflect when the line was finished.
                                        dt.Rows[CurRow]["c_by"] = GlobalVar._CurrentUserId;
                                        dt.Rows[CurRow]["m_date"] = DateTime.Now;
                                        dt.Rows[CurRow]["m_by"] = GlobalVar._CurrentUserId;
                                        // identification_id links the invoice line to its stock
                                        // transaction. The row is accepted again so that the
                                        // insert below sees these values.
                                        dt.Rows[CurRow]["identification_id"] = identification_id;
                                        // line_action is written as 0 on every new line.
                                        dt.Rows[CurRow]["line_action"] = 0;
                                        dt.AcceptChanges();

                                        // The number advances after the stock transaction and
                                        // before the insert, whose return value is not checked.
                                        fakLineNo++;

                                        if (_sqlType == SqlConnectTranactionsType.Normal)
                                        {
                                            //save ok
                                            int ret = ToolLib.DbFunctionsAll.DoInsert(dt, dt.Rows.Count - 1, 1, true);
                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.Transactions)
                                        {
                                            //save ok
                                            int ret = ToolLib.DbFunctionsAll.DoInsertTA(dt, dt.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                    }
                                    break;

                                // Account lines post straight to a ledger account. They use no
                                // product lookup, no sales-account rules and no stock transaction.
                                case FakturaLineTypes.Konto:

                                    // The empty table is replaced by the result of GetFinanskonto.
                                    DataTable dtFinans = new DataTable();
                                    // For account lines VareNr holds a ledger account number, and
                                    // that account's Momskode sets the VAT below.
                                    dtFinans = DBFinansKontiFunc.GetFinanskonto(prodNo);

                                    // Built on dt's schema like every other new row.
                                    newrow = dt.NewRow();
                                    //Fill out FakturaVareLin Table

                                    newrow["Company"] = GlobalVar.ActiveId;
                                    newrow["BilagsType"] = _bilagstype;
                                    newrow["BilagsNr"] = _bilagsNr;
                                    newrow["LinieNr"] = fakLineNo;
                                    newrow["LinieType"] = (int)FakturaLineTypes.Konto;
                                    newrow["VareNr"] = prodNo;
                                    // An empty text stays empty, since there is no product name to
                                    // fall back on.
                                    newrow["Betegnelse"] = saLineText != "" ? saLineText : "";
                                    newrow["Antal"] = saQty;
                                    newrow["Enhed"] = "";
                                    newrow["RabatPct"] = 0.00M;
                                    newrow["Ialt"] = 0.00M;
                                    // VAT code and item group are 0 because there is no product.
                                    newrow["VareMomsKode"] = 0;
                                    newrow["VareGruppe"] = 0;
                                    // Unlike item lines, a zero cost price stays zero here,
                                    // because there is no product to take StdKost from.
                                    if (cost_price_module == 0.00M)
                                    {
                                        newrow["VareKøbsPris"] = 0.00M;
                                    }
                                    else if (cost_price_module > 0.00M)
                                    {
                                        try
                                        {
                                            // A positive cost is stored; a negative one matches
                                            // neither branch and leaves the column's default.
                                            newrow["VareKøbsPris"] = cost_price_module;
                                        }
                                        catch
                                        {
                                            newrow["VareKøbsPris"] = 0.00M;
                                        }
                                    }
                                    // The account columns are empty strings, not DebPrisKode.
                                    newrow["VareSalgsFinansNr"] = "";
                                    newrow["VareForbrugFinansNr"] = "";
                                    newrow["LagerFinansNr"] = "";
                                    try
                                    {
                                        // Same date rule as item lines: the passed date, else the
                                        // header date, else today.
                                        if (delivery_date == DateTime.MinValue) newrow["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                        else newrow["LeveringsDato"] = delivery_date;
                                    }
                                    catch
                                    {
                                        newrow["LeveringsDato"] = DateTime.Now.Date;
                                    }
                                    newrow["VægtPrEnhed"] = 0.00M;
                                    // Account lines have no stock code, location or transport
                                    // mode.
                                    newrow["LagerKode"] = 0;
                                    newrow["Lokation"] = "";
                                    newrow["TransaktionsArt"] = FaktKladdeLines_TransaktionsArt.Leverance.ToString().Substring(0, 1);
                                    newrow["TransportMåde"] = "";
                                    newrow["Lager"] = "";
                                    newrow["BatchNr"] = 0;
                                    newrow["SnBnKode"] = 0;
                                    newrow["IntrastatLøbeNr"] = 0.00M;

                                    // Reset before pricing, so a failure below leaves 0.
                                    saPriceRV = 0.00M;

                                    try
                                    {
                                        // Account-line prices are not reduced for VAT. PrisRV is
                                        // just the price times Faktor.
                                        newrow["Pris"] = saPrice;
                                        // Example: 50.00 with Faktor 0.5 gives PrisRV 25.00.
                                        newrow["PrisRV"] = saPrice * Faktor;
                                        saPriceRV = saPrice * Faktor;
                                    }
                                    catch
                                    {
                                        newrow["Pris"] = 0.00M;
                                        newrow["PrisRV"] = 0.00M;
                                        saPrice = 0.00M;
                                        saPriceRV = 0.00M;
                                    }
                                    try
                                    {
                                        // Overwritten further down once the account's VAT code has
                                        // been read.
                                        newrow["MomsPct"] = saMomsPct;
                                    }
                                    catch
                                    {
                                        newrow["MomsPct"] = 0.00M;
                                    }
                                    // Working copy of the discount. The conversion below keeps its
                                    // value.
                                    Decimal saDiscountC = saLineDiscPct;
                                    try
                                    {
                                        if (saQty.ToString() != "" && saPrice.ToString() != "")
                                        {
                                            try
                                            {
                                                if (saDiscountC.ToString() != "")
                                                {
                                                    saDiscountC = Convert.ToDecimal(saDiscountC);
                                                }
                                            }
                                            catch (Exception ec)
                                            {
                                                // Same timestamp format and log tag as the item
                                                // branch.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", ec, "");
                                            }

                                            // saAmountRV uses the saPriceRV set in the pricing
                                            // step just above.
                                            saAmount = saQty * saPrice;
                                            saAmountRV = saQty * saPriceRV;
                                            // Account lines always treat RabatPct as a percentage,
                                            // whatever line_disc_type_more says, and discount both
                                            // currencies the same way.
                                            if (saLineDiscPct > 0.00M)
                                            {
                                                // Example: 2 × 50.00 = 100.00 with 10 % off gives
                                                // 90.00. At Faktor 0.5 the RV total goes from 50.00
                                                // to 45.00.
                                                saAmount = saAmount - (saAmount / 100 * saDiscountC);
                                                saAmountRV = saAmountRV - (saAmountRV / 100 * saDiscountC);
                                            }

                                            saAmount = Math.Round(saAmount, 2, MidpointRounding.AwayFromZero);
                                            saAmountRV = Math.Round(saAmountRV, 2, MidpointRounding.AwayFromZero);
                                            newrow["Ialt"] = saAmount;
                                            newrow["IaltRV"] = saAmountRV;
                                        }
                                    }
                                    catch
                                    {
                                        // On failure the stored totals are 0. The VAT below is
                                        // then calculated from saAmount and saAmountRV as they
                                        // stand.
                                        newrow["Ialt"] = 0.00M;
                                        newrow["IaltRV"] = 0.00M;
                                    }

                                    // All three VAT columns start at 0, so that only the Ud and
                                    // Ind cases set a rate.
                                    newrow["MomsPct"] = 0.00M;
                                    newrow["Moms"] = 0.00M;
                                    newrow["MomsRV"] = 0.00M;
                                    // The account's Momskode decides the VAT. A value starting
                                    // with "Ud" adds VAT on top, a value starting with "Ind"
                                    // extracts it from an inclusive amount, and anything else
                                    // gives none. The account must exist, because Rows[0] on an
                                    // empty result throws and the exception ends the temp-line
                                    // loop.
                                    if (dtFinans.Rows[0]["Momskode"].ToString().StartsWith("Ud"))
                                    {
                                        //Udgående moms
                                        newrow["MomsPct"] = saMomsPct;
                                        // Example: 90.00 at 25 % gives Moms 22.50.
                                        Decimal Moms = saAmount * (saMomsPct / 100);
                                        Decimal MomsRV = saAmountRV * (saMomsPct / 100);
                                        newrow["Moms"] = Math.Round(Moms, 2, MidpointRounding.AwayFromZero);
                                        newrow["MomsRV"] = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (dtFinans.Rows[0]["Momskode"].ToString().StartsWith("Ind"))
                                    {
                                        newrow["MomsPct"] = saMomsPct;
                                        // Example: 90.00 at 25 % gives 90.00 − 72.00 = 18.00.
                                        Decimal Moms = saAmount - saAmount / (Decimal.One + saMomsPct / 100);
                                        Decimal MomsRV = saAmountRV - saAmountRV / (Decimal.One + saMomsPct / 100);
                                        newrow["Moms"] = Math.Round(Moms, 2, MidpointRounding.AwayFromZero);
                                        newrow["MomsRV"] = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        newrow["MomsPct"] = 0.00M;
                                        newrow["Moms"] = 0.00M;
                                        newrow["MomsRV"] = 0.00M;
                                    }

                                    newrow["AfgiftPrEnhed"] = 0.00M;

                                    newrow["EkspNr"] = ExpNr;

                                    newrow["StrTab"] = 0;
                                    newrow["StrKod"] = 0;
                                    newrow["Varetype"] = 0;
                                    newrow["HovedVareNr"] = "";
                                    newrow["OrdreAntal"] = 0.00M;
                                    // The delivered quantity equals the line quantity.
                                    newrow["LevAntal"] = saQty;
                                    newrow["RestAntal"] = 0.00M;
                                    newrow["InColli"] = false;
                                    newrow["FakAntal"] = 0.00M;
                                    newrow["FlgseddelAntal"] = 0.00M;
                                    newrow["LevAntal_tmp"] = 0.00M;
                                    newrow["FakHvd_id"] = _Hvd_id;
                                    Decimal AvancePCTF = 0.00M;
                                    // Margin and list price come from the temp row; unparsable
                                    // values give 0.
                                    Decimal.TryParse(drTmpLine["Avance"].ToString(), out AvancePCTF);
                                    newrow["Avance"] = AvancePCTF;
                                    Decimal PrisEkskl1 = 0.00m;
                                    Decimal.TryParse(drTmpLine["list_price"].ToString(), out PrisEkskl1);
                                    newrow["list_price"] = PrisEkskl1;

                                    // came_from is not written on account lines, so it keeps the
                                    // column default.
                                    newrow["note"] = drTmpLine["note"].ToString();
                                    newrow["c_date"] = DateTime.Now;
                                    newrow["c_by"] = GlobalVar._CurrentUserId;
                                    newrow["m_date"] = DateTime.Now;
                                    newrow["m_by"] = GlobalVar._CurrentUserId;
                                    newrow["AfgiftPrEnhedRV"] = 0.00M;
                                    newrow["AfgiftPrLine"] = 0.00M;
                                    newrow["AfgiftPrLineRV"] = 0.00M;
                                    newrow["line_type_more"] = 0;
                                    // A missing or unparsable time_entry_id gives 0.
                                    int temp_time_entry_id_c = 0;
                                    int.TryParse(drTmpLine["time_entry_id"].ToString(), out temp_time_entry_id_c);
                                    newrow["time_entry_id"] = temp_time_entry_id_c;

                                    dt.Rows.Add(newrow);
                                    dt.AcceptChanges();
                                    // Account lines advance the number before the insert, as text
                                    // lines do.
                                    fakLineNo++;

                                    if (_sqlType == SqlConnectTranactionsType.Normal)
                                    {
                                        //save ok
                                        int ret = ToolLib.DbFunctionsAll.DoInsert(dt, dt.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.Transactions)
                                    {
                                        //save ok
                                        int ret = ToolLib.DbFunctionsAll.DoInsertTA(dt, dt.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    break;
                            }                            
                        }
                    }
                    catch
                    {
                        // Rows added to dt before the failure stay in the returned table.
                        _okCreate = false;
                    }
                }

                //External items/modules

                if ((_okCreate == true) && (_dtLinesFromModule.Rows.Count > 0))
                {
                    // Module lines keep the prices, totals, VAT and stock fields the calling
                    // module prepared. Only the ledger accounts and, for a foreign invoice
                    // currency, the RV columns are worked out here.
                    int loop = 0;
                    // The total shown in the progress text.
                    int loopCnt = _dtLinesFromModule.Rows.Count;
                    try
                    {
                        // Rows are handled in table order, and each gets the next consecutive
                        // LinieNr after the temp lines.
                        for(int i = 0;  i < _dtLinesFromModule.Rows.Count; i++)
                        {
                            loop++;
                            // Example: the third of ten lines shows 3/10.
                            if (_with_loader) progressBarForm.settext1("Opretter linje - [ Behandler Linje " + loop + "/" + loopCnt + "]..");
                            
                            int lt = 0;
                            // An unparsable LinieType gives 0, which is cast to the enum
                            // unchanged.
                            int.TryParse(_dtLinesFromModule.Rows[i]["LinieType"].ToString(), out lt);
                            lineType = (FakturaLineTypes)lt;

                            saQty = 0.00m;
                            // Quantity, price and discount are parsed leniently. A missing or bad
                            // value becomes 0 instead of ending the loop.
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["Antal"].ToString(), out saQty);

                            saPrice = 0.00m;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["Pris"].ToString(), out saPrice);

                            saLineDiscPct = 0.00m;
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["RabatPct"].ToString(), out saLineDiscPct);

                            int tempVat = 0;
                            // A missing or unparsable VAT code gives 0, which the foreign-currency
                            // branch treats as code 0.
                            int.TryParse(_dtLinesFromModule.Rows[i]["VareMomsKode"].ToString(), out tempVat);

                            saMomsPct = 0.00m;
                            // saMomsPct is replaced by the module line's own rate and holds it
                            // until the next module line.
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["MomsPct"].ToString(), out saMomsPct);

                            DataRow newrow = dt.NewRow();
                            //Fill out FakturaVareLin Table
                            newrow["Company"] = GlobalVar.ActiveId;
                            newrow["BilagsType"] = _bilagstype;
                            newrow["BilagsNr"] = _bilagsNr;
                            newrow["LinieNr"] = fakLineNo;
                            // LinieType is copied as the module's raw value, not as the parsed lt.
                            newrow["LinieType"] = _dtLinesFromModule.Rows[i]["LinieType"];
                            newrow["VareNr"] = _dtLinesFromModule.Rows[i]["VareNr"];
                            newrow["Betegnelse"] = _dtLinesFromModule.Rows[i]["Betegnelse"];
                            newrow["Enhed"] = _dtLinesFromModule.Rows[i]["Enhed"];
                            newrow["VareMomsKode"] = tempVat;
                            newrow["VareGruppe"] = _dtLinesFromModule.Rows[i]["VareGruppe"];
                            // The cost is copied as the module set it, with no standard-cost
                            // fallback.
                            newrow["VareKøbsPris"] = _dtLinesFromModule.Rows[i]["VareKøbsPris"];

                            #region Find the Product's accounting/Finans accounts
                            try
                            {
                                //Get Varegruppe / Customer's Group
                                Int32 saVareGruppe = 0;
                                // Module lines use their own VareGruppe against the same account
                                // rules that apply to items.
                                Boolean vg_ok = Int32.TryParse(_dtLinesFromModule.Rows[i]["VareGruppe"].ToString(), out saVareGruppe);
                                // The same header customer group as for temp item lines.
                                Int32 saVareDebGruppe = 0;
                                Boolean deB_ok = Int32.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out saVareDebGruppe);

                                // When either group fails to parse, the account columns are left
                                // unset, as for items.
                                if (vg_ok && deB_ok)
                                {
                                    //Find Account
                                    kont_sale.kont_sale_line ksl = null;
                                    ksl = KontoFakturering.Find(kont => kont.FraVareGruppe <= saVareGruppe && kont.TilVareGruppe >= saVareGruppe && kont.FraDebitorGruppe <= saVareDebGruppe && kont.TilDebitorGruppe >= saVareDebGruppe);

                                    if (ksl != null)
                                    {
                                        if (ksl.VareSalgFinansNr != "") newrow["VareSalgsFinansNr"] = ksl.VareSalgFinansNr;
                                        else newrow["VareSalgsFinansNr"] = saController;

                                        if (ksl.VareForbrugFinansNr != "") newrow["VareForbrugFinansNr"] = ksl.VareForbrugFinansNr;
                                        else newrow["VareForbrugFinansNr"] = saController;

                                        if (ksl.LagerFinansNr != "") newrow["LagerFinansNr"] = ksl.LagerFinansNr;
                                        else newrow["LagerFinansNr"] = saController;
                                    }
                                    else
                                    {
                                        newrow["VareSalgsFinansNr"] =     saController;
                                        newrow["VareForbrugFinansNr"] =     saController;
                                        newrow["LagerFinansNr"] =     saController; 
                                    }
                                }
                                
                            }
                            catch
                            {
                                // Any exception in the lookup sets all three accounts to
                                // DebPrisKode.
                                newrow["VareSalgsFinansNr"] = saController;
                                newrow["VareForbrugFinansNr"] = saController;
                                newrow["LagerFinansNr"] = saController; 
                            }
                            #endregion

                            // The delivered quantity equals the invoiced quantity.
                            newrow["Antal"] = saQty;
                            newrow["LevAntal"] = saQty;
                            // Total and VAT are copied from the module row and are not recomputed
                            // from quantity, price and discount.
                            newrow["Ialt"] = _dtLinesFromModule.Rows[i]["Ialt"];
                            newrow["RabatPct"] = saLineDiscPct;
                            newrow["Pris"] = saPrice;                            
                            newrow["MomsPct"] = saMomsPct;
                            newrow["Moms"] = _dtLinesFromModule.Rows[i]["Moms"];

                            // Reset so that the RV calculation starts from 0 on every module line.
                            saPriceRV = 0.00M;
                            saAmount = 0.00M;
                            saAmountRV = 0.00M;
                            // In the standard currency the RV columns simply repeat the module's
                            // own price, total and VAT.
                            if (exchangeRate == GlobalVar.ActiveStdValuta)
                            {
                                // In the standard currency no conversion or rounding is applied.
                                newrow["IaltRV"] = _dtLinesFromModule.Rows[i]["Ialt"];
                                newrow["PrisRV"] = saPrice;                                
                                newrow["MomsRV"] = _dtLinesFromModule.Rows[i]["Moms"];
                            }
                            else if (exchangeRate != GlobalVar.ActiveStdValuta)
                            {
                                // PrisRV is rounded to 2 decimals before it is multiplied by the
                                // quantity, so IaltRV is built from the rounded unit price.
                                // Example: price 100.00 with Faktor 0.1344 gives 13.44. Then 3 ×
                                // 13.44 = 40.32, and 10 % off gives 36.288, which is stored as
                                // 36.29.
                                saPriceRV = Math.Round(saPrice * Faktor, 2, MidpointRounding.AwayFromZero);
                                // Example: 100.00 with Faktor 0.1344 gives PrisRV 13.44.
                                newrow["PrisRV"] = saPriceRV;
                                saAmount = saQty * saPrice;
                                saAmountRV = saQty * saPriceRV;
                                // MomsPct is reset to 0 and set again only for VAT codes 0 and 1.
                                // Any other code therefore keeps 0 % and a zero MomsRV, while Moms
                                // stays as copied from the module row.
                                newrow["MomsPct"] = 0.00M;
                                newrow["MomsRV"] = 0.00M;

                                if (saLineDiscPct > 0.00M)
                                {
                                    // The module discount is always a percentage here, applied to
                                    // the RV total.
                                    saAmountRV = saAmountRV - ((saAmountRV / 100) * saLineDiscPct);
                                }
                                // IaltRV is rounded, while saAmountRV stays unrounded for the VAT
                                // below.
                                newrow["IaltRV"] = Math.Round(saAmountRV, 2, MidpointRounding.AwayFromZero);

                                // VAT code 0 adds VAT to the invoice-currency amount, code 1
                                // extracts it from that amount as VAT-inclusive, and code 2
                                // carries none. MomsRV is computed from the unrounded amount, not
                                // from the rounded IaltRV.
                                if (tempVat == 0)
                                {
                                    newrow["MomsPct"] = saMomsPct;
                                    // Example: 36.288 at 25 % gives 9.072, stored as 9.07.
                                    Decimal MomsRV = saAmountRV * (saMomsPct / 100);
                                    newrow["MomsRV"] = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (tempVat == 1)
                                {
                                    newrow["MomsPct"] = saMomsPct;
                                    // Example: 36.288 at 25 % gives 36.288 − 29.0304 = 7.2576,
                                    // stored as 7.26.
                                    Decimal MomsRV = saAmountRV - saAmountRV / (Decimal.One + saMomsPct / 100);
                                    newrow["MomsRV"] = Math.Round(MomsRV, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (tempVat == 2)
                                {
                                    // VAT-free module lines store 0 % and no converted VAT.
                                    newrow["MomsPct"] = 0.00M;
                                    newrow["MomsRV"] = 0.00M;
                                }
                            }
                            if (delivery_date == DateTime.MinValue)
                            {
                                // Convert.ToString turns a null date into an empty string, which
                                // fails the parse.
                                object obj1 = _dtLinesFromModule.Rows[i]["LeveringsDato"];
                                DateTime d;
                                DateTime.TryParse(System.Convert.ToString(obj1), out d);
                                // An empty or unparsable date leaves DateTime.MinValue. Anything
                                // earlier than the cut-off, which is the lower bound of SQL
                                // Server's datetime type, is replaced by today.
                                newrow["LeveringsDato"] = d < new DateTime(1753, 1, 1) ? DateTime.Now.Date : d;
                            }
                            else newrow["LeveringsDato"] = delivery_date;
                            // Weight, stock code, location, transaction kind, transport and
                            // warehouse fields are copied as the module set them.
                            newrow["VægtPrEnhed"] = _dtLinesFromModule.Rows[i]["VægtPrEnhed"];
                            newrow["LagerKode"] = _dtLinesFromModule.Rows[i]["LagerKode"];
                            newrow["Lokation"] = _dtLinesFromModule.Rows[i]["Lokation"];
                            newrow["TransaktionsArt"] = _dtLinesFromModule.Rows[i]["TransaktionsArt"];
                            // The source column is addressed as TransPortMåde. DataTable column
                            // lookup by name falls back to a case-insensitive match.
                            newrow["TransportMåde"] = _dtLinesFromModule.Rows[i]["TransPortMåde"];
                            newrow["Lager"] = _dtLinesFromModule.Rows[i]["Lager"];
                            newrow["BatchNr"] = _dtLinesFromModule.Rows[i]["BatchNr"];
                            newrow["SnBnKode"] = _dtLinesFromModule.Rows[i]["SnBnKode"];
                            newrow["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[i]["IntrastatLøbeNr"];
                            newrow["EkspNr"] = _dtLinesFromModule.Rows[i]["EkspNr"];

                            ///***Serial & Batch number for EPOS/POS_Invoices ***///
                            if (_createdFrom == FakturaCreatedFrom.POS)
                            {
                                // Both branches copy serial_number and batch_number, so every
                                // source keeps them.
                                newrow["serial_number"] = _dtLinesFromModule.Rows[i]["serial_number"];
                                newrow["batch_number"] = _dtLinesFromModule.Rows[i]["batch_number"];
                            }
                            else
                            {
                                newrow["serial_number"] = _dtLinesFromModule.Rows[i]["serial_number"];
                                newrow["batch_number"] = _dtLinesFromModule.Rows[i]["batch_number"];
                            }
                            
                            // Size and variant fields and the main item number are copied from the
                            // module row.
                            newrow["StrTab"] = _dtLinesFromModule.Rows[i]["StrTab"];
                            newrow["StrKod"] = _dtLinesFromModule.Rows[i]["StrKod"];
                            newrow["Varetype"] = _dtLinesFromModule.Rows[i]["Varetype"];
                            newrow["HovedVareNr"] = _dtLinesFromModule.Rows[i]["HovedVareNr"];
                            // Order, rest and invoiced quantities start at 0, and InColli is null.
                            newrow["OrdreAntal"] = 0.00M;
                            newrow["InColli"] = System.DBNull.Value;
                            newrow["RestAntal"] = 0.00M;
                            newrow["FakAntal"] = 0.00M;
                            newrow["FlgseddelAntal"] = 0.00M;
                            newrow["LevAntal_tmp"] = 0.00M;
                            newrow["FakHvd_id"] = _Hvd_id;
                            //Avance / ListPrice / cost_price_module
                            Decimal _avancePCT = 0.00m;
                            // The module column is addressed as avance; a bad value gives 0.
                            decimal.TryParse(_dtLinesFromModule.Rows[i]["avance"].ToString(), out _avancePCT);
                            newrow["Avance"] = _avancePCT;
                            Decimal PrisEkskl2 = 0.00m;
                            decimal.TryParse( _dtLinesFromModule.Rows[i]["list_price"].ToString(), out PrisEkskl2);
                            newrow["list_price"] = PrisEkskl2;
                            // Only POS lines keep their Dim value; all others store an empty
                            // string.
                            if (_createdFrom == FakturaCreatedFrom.POS) newrow["Dim"] = _dtLinesFromModule.Rows[i]["Dim"].ToString();
                            else newrow["Dim"] = "";

                            // note is copied raw, so a null stays null, unlike on temp lines.
                            newrow["note"] = _dtLinesFromModule.Rows[i]["note"];

                            String FromModule = "";
                            // The source tag is appended to any existing came_from with "|".
                            // Example: "X" on an Ordre invoice becomes "X|AO". Sources not listed
                            // here give an empty tag, so "X" becomes "X|".
                            if (_createdFrom == FakturaCreatedFrom.Ordre) FromModule = "AO";
                            else if (_createdFrom == FakturaCreatedFrom.POS_Order) FromModule = "MK";
                            else if (_createdFrom == FakturaCreatedFrom.SO) FromModule = "ABO";
                            else if (_createdFrom == FakturaCreatedFrom.Debitor) FromModule = "SO";

                            // Convert.ToString turns null into an empty string, so a null
                            // came_from gets the tag alone.
                            if (string.IsNullOrEmpty(Convert.ToString(_dtLinesFromModule.Rows[i]["came_from"]))) newrow["came_from"] = FromModule;
                            else newrow["came_from"] = _dtLinesFromModule.Rows[i]["came_from"] + "|" + FromModule;

                            newrow["c_date"] = DateTime.Now;
                            newrow["c_by"] = GlobalVar._CurrentUserId;
                            newrow["m_date"] = DateTime.Now;
                            newrow["m_by"] = GlobalVar._CurrentUserId;

                            #region get on line rate
                            // order_line_currency_rate 
                            //**of conversion rates
                            Decimal sFab_AfgiftPrEnhed = 0.00M, sFab_AfgiftPrEnhed_RV = 0.00M, sFab_AfgiftPrLine = 0.00M, sFab_AfgiftPrLine_RV = 0.00M;
                            // Only POS lines carry fees and a time_entry_id; all other sources
                            // store zero for both.
                            if (_createdFrom == FakturaCreatedFrom.POS)
                            {
                                // POS fees are parsed from the module row; bad values give 0.
                                Decimal.TryParse(_dtLinesFromModule.Rows[i]["AfgiftPrEnhed"].ToString(), out sFab_AfgiftPrEnhed);
                                Decimal.TryParse(_dtLinesFromModule.Rows[i]["AfgiftPrEnhedRV"].ToString(), out sFab_AfgiftPrEnhed_RV);
                                Decimal.TryParse(_dtLinesFromModule.Rows[i]["AfgiftPrLine"].ToString(), out sFab_AfgiftPrLine);
                                Decimal.TryParse(_dtLinesFromModule.Rows[i]["AfgiftPrLineRV"].ToString(), out sFab_AfgiftPrLine_RV);

                                newrow["AfgiftPrEnhed"] = sFab_AfgiftPrEnhed;
                                newrow["AfgiftPrEnhedRV"] = sFab_AfgiftPrEnhed_RV;
                                newrow["AfgiftPrLine"] = sFab_AfgiftPrLine;
                                newrow["AfgiftPrLineRV"] = sFab_AfgiftPrLine_RV;
                                newrow["line_type_more"] = 0;

                                int temp_time_entry_id = 0;
                                // A missing or unparsable time_entry_id gives 0.
                                int.TryParse(_dtLinesFromModule.Rows[i]["time_entry_id"].ToString(), out temp_time_entry_id);
                                newrow["time_entry_id"] = temp_time_entry_id;
                            }
                            else
                            {
                                // Other sources store zero fees and time_entry_id 0.
                                newrow["AfgiftPrEnhed"] = sFab_AfgiftPrEnhed;
                                newrow["AfgiftPrEnhedRV"] = sFab_AfgiftPrEnhed_RV;
                                newrow["AfgiftPrLine"] = sFab_AfgiftPrLine;
                                newrow["AfgiftPrLineRV"] = sFab_AfgiftPrLine_RV;
                                newrow["line_type_more"] = 0;
                                newrow["time_entry_id"] = 0;
                            }
                            #endregion
                            
                            // remark is copied only on module lines.
                            newrow["remark"] = _dtLinesFromModule.Rows[i]["remark"];
                            dt.Rows.Add(newrow);
                            dt.AcceptChanges();
                            // The index of the new row, used to write back the identification_id
                            // after the stock transaction.
                            int CurRow = dt.Rows.Count - 1;
                            Boolean Ok2Save = true;
                            Int64 identification_id = 0;
                            // Only item lines from the modules create stock transactions, and they
                            // use the header's customer, currency and tax code.
                            if (lineType == FakturaLineTypes.Vare)
                            {
                                // Reset before each call; lines of other types store 0.
                                identification_id = 0;
                                if (module_functions.create_inven_transactions_from_order_lines(newrow,Ok2Save,
                                            order_editing_type, _line_discount, ref identification_id, Customer,
                                            CustomerName, 0, exchangeRate, ValutaKurs, Salestax_code, cn.da, cn.cn, false))
                                {
                                    //ok 
                                }
                            }
                          
                            //update here
                            dt.Rows[CurRow]["c_date"] = DateTime.Now;
                            dt.Rows[CurRow]["c_by"] = GlobalVar._CurrentUserId;
                            dt.Rows[CurRow]["m_date"] = DateTime.Now;
                            dt.Rows[CurRow]["m_by"] = GlobalVar._CurrentUserId;
                            // Links the invoice line to its stock transaction, or stores 0 when
                            // there is none.
                            dt.Rows[CurRow]["identification_id"] = identification_id;
                            dt.Rows[CurRow]["line_action"] = 0;
                            // Accepted again before the insert, so the insert sees the stamps and
                            // the identification_id.
                            dt.AcceptChanges();
                            // The number advances before the insert, so a failing insert still
                            // uses up its number.
                            fakLineNo++;

                            if (_sqlType == SqlConnectTranactionsType.Normal)
                            {
                                //save ok
                                int ret = ToolLib.DbFunctionsAll.DoInsert(dt, dt.Rows.Count - 1, 1, true);
                            }
                            else if (_sqlType == SqlConnectTranactionsType.Transactions)
                            {
                                //save ok
                                int ret = ToolLib.DbFunctionsAll.DoInsertTA(dt, dt.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }                            
                        }
                        // _okCreate ends true only if every module line was processed. On an
                        // exception the error is logged, and the lines already inserted stay
                        // inserted and stay in dt.
                        _okCreate = true;
                    }
                    catch(Exception ex)
                    {
                        _okCreate = false;
                        // Logged with the same timestamp format as the discount logging above.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "module_functions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Loop _dtLinesFromModule)", ex, "");
                    }
                }

                // The wait form exists only when _with_loader is true, so it is closed and
                // disposed only then.
                if (_with_loader)
                {
                    // The wait form is closed before it is disposed.
                    progressBarForm.CloseWaitForm();
                    if (_with_loader) progressBarForm.Dispose();
                }
                // New rows were accepted as they were added, and the table also holds the lines
                // that existed before the call.
                return dt;
            }
        }
    }
}
