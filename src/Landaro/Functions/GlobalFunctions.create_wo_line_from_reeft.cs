/*
 * Adds a new line to an open work order, or updates an existing one, from a reeft_vare record. It
 * works only against the temporary header and line tables. The header is found by the numeric case
 * number. If that header exists and isn't locked, a non-empty RecId rewrites the quantity and
 * tracking fields of the matching stored line. An empty RecId prices a new line from the product,
 * posts its stock transaction, inserts it and recalculates the order total. Each failure appends
 * one "sagsnr: ..." line to the caller's line_error and makes the method return false, and every
 * database call goes through the one db_conn opened here.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        #region WorkOrder Functions

        /// <summary>
        /// Returns true once the line update or insert has gone through, even if the later total
        /// recalculation reports false. _wo_hvd_id is reset to 0 and gets the header id whenever a
        /// temporary header is found, locked or not. line_error is only appended to, so one string
        /// can collect the results of many calls.
        /// </summary>
        public bool create_wo_line_from_reeft(reeft_vare _data, ref string line_error, ref int _wo_hvd_id)
        {
            bool return_value = false;
            int LineNr = 0;

            // Default rate values; the currency lookup overwrites both once an existing, unlocked
            // header is found, and that is the only path that reads them.
            decimal ExcRateNields = (decimal)100.00;
            decimal MaxExcRate = (decimal)1.00;

            string CurrencyCode = GlobalVar.ActiveStdValuta;
            DataTable CURRENCIES = new DataTable();

            // The stock-posting calls on both paths receive this order kind, and nothing else is
            // ever assigned to it.
            order_processing UseSale = order_processing.Ordre;
            decimal spDiscountPct = 0;

            string CustAccount = "";
            string CustName = "";

            string VareNr = "";
            string SagsNummer = "";
            string KundeNr = "";
            string DebPrisKode = "";

            decimal AntalOprdr = 0;
            int VareMomsKode = 0;
            int VareGruppe = 0;
            int CustDiscountGrCode = 0;
            decimal VareKøbsPris = 0;
            decimal MomsSats = 0;
            decimal MomsPct = 0;

            decimal LineAmountNoVat = 0;
            decimal LineAmountWithVat = 0;

            decimal LinieRabatPct = 0;
            decimal LineSpDiscount = 0;
            decimal Varesalgspris = 0;
            decimal Pris = 0;

            string VareSalgsFinansNr = "";
            string VareForbrugFinansNr = "";
            string LagerFinansNr = "";
            decimal VægtPrEnhed = 0;
            int LagerKode = 0;

            decimal AfgiftPrEnhed = 0;
            decimal AfgiftPrLine = 0;
            decimal AfgiftPrLineRV = 0;
            decimal LineVatfreighttoMat = 0;

            int Varetype = 0;

            decimal avancePct = 0;

            bool ordrelineposted = false;

            int SagsNummerint = 0;
            // A case number that isn't numeric leaves SagsNummerint at 0, and that 0 is then used
            // for the header lookup and in every error message.
            int.TryParse(_data.Sagsnummer, out SagsNummerint);
            int wo_system_id1 = 0;

            string dim = "";
            _wo_hvd_id = 0;

            using (db_conn _db = new db_conn())
            {
                // Looks in the temporary header table with system id 0. An empty result means the
                // order is unknown or already archived, and the final else branch tells these two
                // apart.
                DataTable HeadNewTableMaster = db_work_order_func.get_opghvd_tmp_on_annex_no(wo_system_id1, SagsNummerint, _db.da);
                bool is_exists = false;
                if (HeadNewTableMaster.Rows.Count > 0)
                    is_exists = true;
                else
                    is_exists = false;

                bool _is_locked = false;
                if (is_exists)
                {
                    _is_locked = false;
                    // A Locked value that can't be parsed as a boolean leaves _is_locked false, so
                    // such a header is treated as unlocked.
                    bool.TryParse(HeadNewTableMaster.Rows[0]["Locked"].ToString(), out _is_locked);

                    _wo_hvd_id = 0;
                    int.TryParse(HeadNewTableMaster.Rows[0]["id"].ToString(), out _wo_hvd_id);

                    // The header's dimension is kept so that a new line is stored under the same
                    // Dim as its order.
                    if (HeadNewTableMaster.Rows[0]["Dim"] != DBNull.Value)
                        dim = HeadNewTableMaster.Rows[0]["Dim"].ToString();
                    else
                        dim = "";
                }
                // Only an existing, unlocked header reaches the update or create logic; the other
                // two combinations are handled by the branches at the end.
                if (is_exists && !_is_locked)
                {
                    #region setup
                    // The settings must be loaded before the code below reads
                    // wo_reeft_to_landaro_create_user, cal_avance_from and the inventory settings.
                    workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    #endregion

                    #region bogholderi
                    int HeadId = 0;
                    int.TryParse(HeadNewTableMaster.Rows[0]["id"].ToString(), out HeadId);
                    // The invoice customer number serves as the customer account for the avance
                    // and discount lookups and for the stock posting.
                    KundeNr = HeadNewTableMaster.Rows[0]["FakKundeNr"].ToString();
                    DebPrisKode = HeadNewTableMaster.Rows[0]["DebPrisKode"].ToString();

                    MomsSats = 0;
                    decimal.TryParse(HeadNewTableMaster.Rows[0]["MomsPct"].ToString(), out MomsSats);

                    // -1 is only a starting value, because int.TryParse sets its out value to 0 on
                    // failure, so an unparseable customer group ends up as 0.
                    CustDiscountGrCode = -1;
                    int.TryParse(HeadNewTableMaster.Rows[0]["FakKundeGruppe"].ToString(), out CustDiscountGrCode);

                    spDiscountPct = 0;
                    // The header's bottom discount percentage is passed unchanged to the
                    // stock-posting calls on both paths.
                    decimal.TryParse(HeadNewTableMaster.Rows[0]["BundRabatPct"].ToString(), out spDiscountPct);

                    CustAccount = KundeNr;
                    CustName = HeadNewTableMaster.Rows[0]["FakKundeNavn"].ToString();
                    // An empty currency on the header falls back to the company's standard
                    // currency.
                    CurrencyCode = HeadNewTableMaster.Rows[0]["Valuta"].ToString() != "" ? HeadNewTableMaster.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                    ExcRateNields = (decimal)100.00;
                    MaxExcRate = (decimal)1.00;

                    // Fills the exchange rate and the maximum rate for CurrencyCode, which the
                    // price, avance, discount and excise calculations below take as inputs.
                    GlobalFunctionsFunc.ExistValutaGetKurs(CurrencyCode, CURRENCIES, out CURRENCIES, out ExcRateNields, out MaxExcRate);

                    // A non-empty RecId means the record refers to a line already on the work
                    // order, which is updated in place; an empty RecId creates a new line.
                    if (_data.RecId != "")
                    {
                        int rec_id = 0;
                        // A RecId that isn't numeric gives rec_id 0, which must still match
                        // exactly one stored line before anything changes.
                        int.TryParse(_data.RecId.ToString(), out rec_id);

                        DataTable OrderTableLines = db_work_order_func.get_opglin_tmp_by_id(rec_id, _db.da);
                        // Zero matches and several matches both lead to the same "line not found
                        // or deleted/invoiced" message.
                        if (OrderTableLines.Rows.Count == 1)
                        {
                            string varenr_no = OrderTableLines.Rows[0]["VareNr"].ToString();
                            // Only quantity and tracking fields are rewritten, so the update is
                            // refused when the item on the stored line differs from the incoming
                            // item number.
                            if (varenr_no == _data.Varenummer)
                            {
                                try
                                {
                                    int _mobil_id = 0;
                                    int.TryParse(_data.Reeft_ID.ToString(), out _mobil_id);

                                    long identification_id = 0;
                                    // The line's existing stock-transaction id is read before the
                                    // row is changed and is passed by reference to the stock
                                    // posting below.
                                    long.TryParse(OrderTableLines.Rows[0]["identification_id"].ToString(), out identification_id);

                                    // Only the mobile id, quantity, header id and modifier fields
                                    // change; prices and totals on the stored line stay as they
                                    // were.
                                    OrderTableLines.Rows[0]["mobil_id"] = _mobil_id.ToString();
                                    OrderTableLines.Rows[0]["Antal"] = _data.Antal;
                                    OrderTableLines.Rows[0]["wo_head_id"] = HeadId;
                                    int _m_by1 = 0;
                                    // A negative configured user id is replaced by 1. For example,
                                    // a setting of -1 records user 1 as modifier, while 0 or 12
                                    // are kept.
                                    _m_by1 = workorder_settings.wo_reeft_to_landaro_create_user >= 0 ? workorder_settings.wo_reeft_to_landaro_create_user : 1;
                                    OrderTableLines.Rows[0]["m_by"] = _m_by1;
                                    OrderTableLines.Rows[0]["m_date"] = DateTime.Now;


                                    OrderTableLines.AcceptChanges();

                                    // Only a result of exactly 1 goes on; any other result leaves
                                    // return_value false without adding an error message.
                                    int ret1 = DbFunctionsAll.DoUpdate_WOC(OrderTableLines, 0, 1, true, "id", _db.cn);

                                    if (ret1 == 1)
                                    {

                                        DataTable dtinven_trans = new DataTable();
                                        dtinven_trans = db_inven_transactions_func.get_inven_transactions_by_identification_id(_db.da, identification_id);



                                        // Posts stock again for the updated row with the posted
                                        // flag false and the REEFT insert transaction type. The
                                        // method's outcome is decided by the steps around this
                                        // call, not by its boolean result.
                                        if (inven_transactions_from_order_lines(OrderTableLines.Rows[0], false, UseSale, spDiscountPct, ref identification_id, CustAccount, CustName, (int)SqlConnectTranactionsType.From_Order_Line_Insert_reeft, 0, _db.da, _db.cn))
                                        {
                                        }

                                        // Recalculates the order total from the header row. A
                                        // false result is turned into true because the line itself
                                        // is already saved.
                                        return_value = GlobalFunctionsFunc.CalcAndUpdateArbejdsOrdreTotal(HeadNewTableMaster, SqlConnectTranactionsType.Standard);
                                        if (!return_value)
                                            return_value = true;
                                    }

                                }
                                catch
                                {
                                    // Any exception thrown by the update, the stock posting or the
                                    // total recalculation ends here as a failed update.
                                    return_value = false;
                                    line_error = line_error + Environment.NewLine + "sagsnr: " + SagsNummerint + " - Linje fejlede under opdatering!";
                                }
                            }
                            else
                            {
                                return_value = false;
                                line_error = line_error + Environment.NewLine + "sagsnr: " + SagsNummerint + " - Varenummer på linjen er skiftet, så linje kan ikke rettes!";
                            }
                        }
                        else
                        {
                            return_value = false;
                            line_error = line_error + Environment.NewLine + "sagsnr: " + SagsNummerint + " - Kunne rette linje da linje ikke findes ikke i Arbejdsordre eller den er slettet/faktureret!";
                        }
                    }
                    else if (_data.RecId == "")
                    {
                        // All current lines of the header are loaded, so the new row gets the next
                        // line number and is added to the same table that DoInsert_WOC reads from.
                        DataTable OrderTableLines = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(HeadId, _db.da);
                        DataTable find_vare = db_products_func.get_product_by_no(_data.Varenummer, true, _db.da, _db.cn);
                        // The stock location list is used further down to turn the record's stock
                        // name into a location id.
                        DataTable inven_locations = db_inven_locations_func.get_all_inven_locations(_db.da);
                        DataTable employees_tmp = db_app_users_func.get_all_active_users(_db.da);

                        // An unknown item number is reported and nothing is written.
                        if (find_vare.Rows.Count > 0)
                        {
                            try
                            {
                                // The next line number is the last returned row's LinieNr plus
                                // one. If the last row is 7, the new line gets 8; with no rows, -1
                                // + 1 gives 0; an unparseable LinieNr gives 1.
                                if (OrderTableLines.Rows.Count > 0)
                                    int.TryParse(OrderTableLines.Rows[OrderTableLines.Rows.Count - 1]["LinieNr"].ToString(), out LineNr);
                                else
                                    LineNr = -1;
                                //Add 1
                                LineNr++;


                                LagerVareTyper LxItemWithType = LagerVareTyper.Normal;


                                Varetype = 0;
                                int.TryParse(find_vare.Rows[0]["VareType"].ToString(), out Varetype);
                                // The numeric VareType is cast straight to LagerVareTyper, and
                                // that type decides both the cost price and the sales-price method
                                // below.
                                LxItemWithType = (LagerVareTyper)Varetype;


                                VareNr = _data.Varenummer;
                                // SagsNummer is reused here for the account returned by
                                // get_error_account; it no longer holds the case number.
                                SagsNummer = db_finance_accounts_func.get_error_account(da);

                                // Because TryParse gives 0 on failure, an unreadable VAT code
                                // counts as code 0 and takes the header's VAT rate.
                                VareMomsKode = -1;
                                int.TryParse(find_vare.Rows[0]["Salgsmomskode"].ToString(), out VareMomsKode);

                                MomsPct = 0;
                                // Codes 0 and 1 both take the header's VAT rate, and any other
                                // code gives 0. With a header rate of 25, code 1 gives 25 and code
                                // 2 gives 0.
                                if (VareMomsKode == 0)
                                {
                                    MomsPct = MomsSats;
                                }
                                else if (VareMomsKode == 1)
                                {
                                    MomsPct = MomsSats;
                                }
                                else
                                {
                                    MomsPct = 0;
                                }


                                VareGruppe = -1;
                                int.TryParse(find_vare.Rows[0]["Gruppe"].ToString(), out VareGruppe);

                                LagerKode = 0;
                                int.TryParse(find_vare.Rows[0]["Lagerkode"].ToString(), out LagerKode);

                                VareKøbsPris = 0;
                                // For a Stykliste item, a zero standard cost is replaced by the
                                // cost computed from its components; every other item type uses
                                // StdKost as stored.
                                if (LxItemWithType == LagerVareTyper.Stykliste)
                                {
                                    decimal.TryParse(find_vare.Rows[0]["StdKost"].ToString(), out VareKøbsPris);
                                    if (VareKøbsPris == 0)
                                    {
                                        try
                                        {
                                            // If the component calculation throws, StdKost is read
                                            // again, so the cost keeps the stored value.
                                            decimal.TryParse(GlobalFunctionsFunc.CalculateKostPrisStykliste(VareNr).ToString(), out VareKøbsPris);
                                        }
                                        catch
                                        {
                                            decimal.TryParse(find_vare.Rows[0]["StdKost"].ToString(), out VareKøbsPris);
                                        }
                                    }
                                }
                                else
                                {
                                    decimal.TryParse(find_vare.Rows[0]["StdKost"].ToString(), out VareKøbsPris);
                                }

                                LinieRabatPct = 0;
                                // This value acts as the list price: it drives the "list_price"
                                // avance calculation and is saved in the line's list_price column.
                                decimal.TryParse(find_vare.Rows[0]["StdKostDiscount"].ToString(), out LinieRabatPct);

                                // Fills the sales, consumption and stock account numbers by
                                // reference, using the item group, the customer group and the
                                // account read above.
                                GlobalFunctionsFunc.GetAccountingSales(VareGruppe, CustDiscountGrCode, SagsNummer, ref VareSalgsFinansNr, ref VareForbrugFinansNr, ref LagerFinansNr, _db.da);



                                AntalOprdr = _data.Antal;


                                Varesalgspris = 0;
                                Pris = 0;

                                assemble_product_salesprice_method use_sales_prices_method = assemble_product_salesprice_method.FROM_ITEM;
                                use_sales_prices_method = assemble_product_salesprice_method.FROM_ITEM;
                                // Only Bundvare items follow the configured inventory price
                                // method; every other type prices from the item itself.
                                if (LxItemWithType == LagerVareTyper.Bundvare)
                                {
                                    use_sales_prices_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                                }
                                else
                                {
                                    use_sales_prices_method = assemble_product_salesprice_method.FROM_ITEM;
                                }
                                // With SUM_OF_INVENTORYITEMS the line gets no item price, avance,
                                // discount or excise tax. Varesalgspris and Pris then stay 0, and
                                // the totals below are computed from zeros.
                                if (use_sales_prices_method != assemble_product_salesprice_method.SUM_OF_INVENTORYITEMS)
                                {

                                    // The return value of GetPriceItem becomes Varesalgspris, and
                                    // Pris comes back as an out value. Both are worked out from
                                    // the debtor price code, exchange rate, currency and VAT rate.
                                    decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(VareNr, DebPrisKode, ExcRateNields, CurrencyCode, MomsPct, out Pris, find_vare, _db.da).ToString(), out Varesalgspris);

                                    //Find Avance
                                    LicenseUtils.ModAvance = true;
                                    avancePct = 0;
                                    // ModAvance is set to true on the line above, so on this path
                                    // the avance lookup always runs.
                                    if (LicenseUtils.ModAvance)
                                    {
                                        ItemCustAvance.GetFromAvance(VareNr, CustAccount, AntalOprdr, CurrencyCode, ref avancePct, _db.cn, _db.da);
                                        // A non-zero avancePct from the lookup causes the prices
                                        // to be rebuilt from the base chosen by cal_avance_from.
                                        if (avancePct != 0)
                                        {
                                            // With "cost_price" the avance is applied to the
                                            // purchase price, and only when that price is above 0.
                                            // With "list_price" it is applied to the list price.
                                            // Any other setting leaves the prices unchanged.
                                            if (sales_settings.cal_avance_from == "cost_price" && VareKøbsPris > 0)
                                            {
                                                GlobalFunctionsFunc.CalcNewPriceAvance(ref avancePct, 0, VareKøbsPris, MaxExcRate, CurrencyCode, ref Varesalgspris, ref Pris);
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                GlobalFunctionsFunc.CalcNewPriceAvance(ref avancePct, 0, LinieRabatPct, MaxExcRate, CurrencyCode, ref Varesalgspris, ref Pris);
                                            }
                                            // A rebuilt price of 0 clears the avance, which also
                                            // sends the line through the derived-avance
                                            // calculation further down.
                                            if (Varesalgspris == 0)
                                                avancePct = 0;
                                        }
                                    }

                                    LicenseUtils.ModPriceBook = true;
                                    LineSpDiscount = 0;
                                    if (LicenseUtils.ModPriceBook)
                                    {
                                        decimal CustDiscPct = 0;
                                        decimal CustDiscAmt = 0;
                                        // The discount lookup can return a percentage, an amount
                                        // and a line special discount. The percentage and amount
                                        // rewrite the prices, while LineSpDiscount is stored as
                                        // the line's RabatPct.
                                        ItemCustDiscount.GetFromDiscount(VareNr, CustAccount, AntalOprdr, CurrencyCode, ref CustDiscPct, ref CustDiscAmt, ref LineSpDiscount, _db.da);

                                        if (CustDiscAmt != 0 || CustDiscPct != 0)
                                            GlobalFunctionsFunc.CalcNewPriceDiscount(CustDiscAmt, CustDiscPct, MaxExcRate, CurrencyCode, ref Varesalgspris, ref Pris);

                                    }
                                }
                                else
                                {
                                    // Lines priced by the sum of their inventory items store
                                    // neither an avance from a rule nor a line discount.
                                    avancePct = 0;
                                    LineSpDiscount = 0;
                                }


                                LineAmountNoVat = 0;
                                LineAmountWithVat = 0;
                                // Both line totals, without and with VAT, come from the quantity,
                                // the two prices and the line discount.
                                GlobalFunctionsFunc.CalcTotalLine(AntalOprdr, Varesalgspris, Pris, LineSpDiscount, ref LineAmountNoVat, ref LineAmountWithVat);

                                if (use_sales_prices_method != assemble_product_salesprice_method.SUM_OF_INVENTORYITEMS)
                                {
                                    LineVatfreighttoMat = 0;
                                    decimal.TryParse(find_vare.Rows[0]["excise_tax"].ToString(), out LineVatfreighttoMat);
                                    // The per-unit excise tax is rounded to two decimals with
                                    // midpoints away from zero, so 2.345 becomes 2.35 and -2.345
                                    // becomes -2.35.
                                    LineVatfreighttoMat = Math.Round(LineVatfreighttoMat, 2, MidpointRounding.AwayFromZero);

                                    AfgiftPrEnhed = 0;
                                    AfgiftPrLine = 0;
                                    AfgiftPrLineRV = 0;
                                    // Turns the rounded excise value into per-unit and per-line
                                    // amounts for this quantity, exchange rate and currency.
                                    GlobalFunctionsFunc.CalcTotalLine_excise_tax(AntalOprdr, LineVatfreighttoMat, ExcRateNields, CurrencyCode, ref AfgiftPrEnhed, ref AfgiftPrLine, ref AfgiftPrLineRV);
                                }
                                else
                                {
                                    LineVatfreighttoMat = 0;
                                    AfgiftPrEnhed = 0;
                                    AfgiftPrLine = 0;
                                    AfgiftPrLineRV = 0;
                                }

                                decimal DebValItemAmtVAT = 0;
                                decimal DebValItemLCYAmtVAT = 0;
                                decimal DebValItemLCYAmt = 0;
                                decimal DebValItemCostLCYAmt = 0;

                                // Of the four VAT results, only DebValItemAmtVAT is stored on the
                                // line, as its Moms value.
                                GlobalFunctionsFunc.CalcVatAmountSalesItem(LineAmountNoVat, LineAmountWithVat, AfgiftPrLine, AfgiftPrLineRV, VareMomsKode, MomsPct, ref DebValItemAmtVAT, ref DebValItemLCYAmtVAT, ref DebValItemLCYAmt, ref DebValItemCostLCYAmt);

                                decimal _spDiscPct = 0;
                                // When no avance was applied, one is derived from the price
                                // actually used. Under "cost_price", a Pris of 125 and a cost of
                                // 100 give (125/100 - 1) * 100 = 25. Under "list_price", the list
                                // price takes the place of the cost. If neither condition holds,
                                // the avance stays 0.
                                if (avancePct == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price" && VareKøbsPris > 0)
                                    {
                                        if (VareKøbsPris > 0)
                                            _spDiscPct = ((Pris / VareKøbsPris) - 1) * 100;
                                        else
                                            _spDiscPct = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price" && LinieRabatPct > 0)
                                    {
                                        if (LinieRabatPct > 0)
                                            _spDiscPct = ((Pris / LinieRabatPct) - 1) * 100;
                                        else
                                            _spDiscPct = 10000;
                                    }

                                    avancePct = _spDiscPct;
                                }

                                // NewRow uses the schema of the loaded line table, so every column
                                // assigned below must exist in that query's result.
                                DataRow NewOrderTableRow = OrderTableLines.NewRow();
                                #region wo_lines


                                NewOrderTableRow["Company"] = GlobalVar.ActiveId;
                                NewOrderTableRow["BilagsType"] = (int)order_docuements.WorkOrder;
                                NewOrderTableRow["BilagsNr"] = _data.Sagsnummer;
                                NewOrderTableRow["LinieNr"] = LineNr;
                                NewOrderTableRow["LinieType"] = 1;
                                NewOrderTableRow["VareNr"] = VareNr;
                                NewOrderTableRow["Betegnelse"] = _data.Beskrivelse;
                                NewOrderTableRow["Antal"] = AntalOprdr;
                                NewOrderTableRow["Enhed"] = find_vare.Rows[0]["Enhedsalg"].ToString() != "" ? find_vare.Rows[0]["Enhedsalg"].ToString() : "";
                                NewOrderTableRow["RabatPct"] = LineSpDiscount;
                                NewOrderTableRow["Pris"] = Varesalgspris;
                                NewOrderTableRow["Ialt"] = LineAmountNoVat;
                                NewOrderTableRow["VareMomsKode"] = VareMomsKode;
                                NewOrderTableRow["VareGruppe"] = VareGruppe;
                                NewOrderTableRow["VareKøbsPris"] = VareKøbsPris;
                                NewOrderTableRow["VareSalgsFinansNr"] = VareSalgsFinansNr;
                                NewOrderTableRow["VareForbrugFinansNr"] = VareForbrugFinansNr;
                                NewOrderTableRow["LagerFinansNr"] = LagerFinansNr;
                                NewOrderTableRow["LeveringsDato"] = _data.LeveringsDato;
                                VægtPrEnhed = 0;
                                decimal.TryParse(find_vare.Rows[0]["VaegtPrEnhed"].ToString(), out VægtPrEnhed);
                                NewOrderTableRow["VægtPrEnhed"] = VægtPrEnhed;
                                NewOrderTableRow["LagerKode"] = LagerKode;
                                int _locationid = -1;
                                // The location comes from the record's stock name first, then from
                                // the product's Lokation, then from the default location. If all
                                // three give 0 or less, the column is left empty.
                                if (_data.Lager != "")
                                    _locationid = get_inven_location_id_from_name(inven_locations, _data.Lager);

                                if (_locationid <= 0)
                                    int.TryParse(find_vare.Rows[0]["Lokation"].ToString(), out _locationid);
                                if (_locationid <= 0)
                                    _locationid = inventory_settings.default_location;

                                NewOrderTableRow["Lokation"] = _locationid > 0 ? _locationid.ToString() : "";
                                NewOrderTableRow["IntrastatLøbeNr"] = 0;
                                NewOrderTableRow["TransaktionsArt"] = "F";
                                NewOrderTableRow["TransportMåde"] = find_vare.Rows[0]["Transportmaade"].ToString();
                                NewOrderTableRow["Lager"] = "";
                                NewOrderTableRow["BatchNr"] = "";
                                NewOrderTableRow["SnBnKode"] = 0;
                                NewOrderTableRow["MomsPct"] = MomsPct;
                                NewOrderTableRow["Moms"] = DebValItemAmtVAT;
                                NewOrderTableRow["AfgiftPrEnhed"] = AfgiftPrEnhed;
                                NewOrderTableRow["EkspNr"] = "";
                                NewOrderTableRow["StrTab"] = 0;
                                NewOrderTableRow["StrKod"] = 0;
                                NewOrderTableRow["Varetype"] = Varetype;
                                NewOrderTableRow["HovedVareNr"] = "";
                                NewOrderTableRow["OrdreAntal"] = 0;
                                NewOrderTableRow["LevAntal"] = 0;
                                NewOrderTableRow["RestAntal"] = 0;
                                NewOrderTableRow["InColli"] = false;
                                NewOrderTableRow["OPG_employee_id"] = 0;
                                NewOrderTableRow["OPG_start_datetime"] = DateTime.Now;
                                NewOrderTableRow["OPG_end_datetime"] = DateTime.Now;
                                NewOrderTableRow["OPG_registered"] = 0;
                                NewOrderTableRow["avance"] = avancePct;
                                NewOrderTableRow["list_price"] = LinieRabatPct;


                                NewOrderTableRow["art_id"] = DBNull.Value;
                                // The REEFT id and came_from value mark where the line came from,
                                // and note holds the employee text from the record.
                                NewOrderTableRow["mobil_id"] = _data.Reeft_ID;
                                NewOrderTableRow["note"] = _data.Medarbejder;
                                NewOrderTableRow["came_from"] = "REEFT";



                                NewOrderTableRow["c_date"] = DateTime.Now;
                                int _c_by = 0;
                                // The same rule as on the update path applies: a negative
                                // configured user becomes 1, and that user is recorded as both
                                // creator and modifier.
                                _c_by = workorder_settings.wo_reeft_to_landaro_create_user >= 0 ? workorder_settings.wo_reeft_to_landaro_create_user : 1;
                                NewOrderTableRow["c_by"] = _c_by;
                                NewOrderTableRow["m_date"] = DateTime.Now;
                                NewOrderTableRow["m_by"] = _c_by;
                                NewOrderTableRow["is_sendt_to_invoice"] = 0;


                                // The rounded per-unit excise is stored in AfgiftPrEnhedRV, beside
                                // the per-line amounts worked out above.
                                NewOrderTableRow["AfgiftPrEnhedRV"] = LineVatfreighttoMat;
                                NewOrderTableRow["AfgiftPrLine"] = AfgiftPrLine;
                                NewOrderTableRow["AfgiftPrLineRV"] = AfgiftPrLineRV;


                                // identification_id starts at 0 and line_action at Nothing; the
                                // stock posting below supplies the real id before the insert.
                                NewOrderTableRow["identification_id"] = 0;
                                NewOrderTableRow["line_action"] = (int)LineActionType.Nothing;
                                NewOrderTableRow["time_entry_id"] = DBNull.Value;
                                NewOrderTableRow["Dim"] = dim;

                                NewOrderTableRow["wo_head_id"] = HeadId;
                                #endregion
                                // The row is added and accepted before the posting, so the posting
                                // finds it as the last row of the table.
                                OrderTableLines.Rows.Add(NewOrderTableRow);
                                OrderTableLines.AcceptChanges();

                                ordrelineposted = true;

                                long identification_id = 0;



                                // Exceptions from the stock posting are passed on, so the line is
                                // not inserted and the creation error is reported.
                                try
                                {
                                    identification_id = 0;
                                    // Unlike the update path, the posted flag is true here.
                                    // identification_id is passed by reference and comes back
                                    // holding the posting's id.
                                    if (inven_transactions_from_order_lines(OrderTableLines.Rows[OrderTableLines.Rows.Count - 1], ordrelineposted, UseSale, spDiscountPct, ref identification_id, CustAccount, CustName, (int)SqlConnectTranactionsType.From_Order_Line_Insert_reeft, 0, _db.da, _db.cn))
                                    {

                                    }

                                }
                                catch
                                {
                                    throw;

                                }

                                // The id from the posting is written onto the row before the
                                // insert, so the stored line carries it.
                                OrderTableLines.Rows[OrderTableLines.Rows.Count - 1]["identification_id"] = identification_id;
                                OrderTableLines.Rows[OrderTableLines.Rows.Count - 1]["line_action"] = (int)LineActionType.Nothing;
                                OrderTableLines.AcceptChanges();


                                // Inserts only the last row, the new one, and none of the lines
                                // that were already loaded.
                                int retworkcard = DbFunctionsAll.DoInsert_WOC(OrderTableLines, OrderTableLines.Rows.Count - 1, 1, true, _db.cn);
                                // A result below 1 leaves return_value false without an error
                                // message.
                                if (retworkcard >= 1)
                                {

                                    // The header's m_date is updated in memory before the total is
                                    // recalculated from this row.
                                    HeadNewTableMaster.Rows[0]["m_date"] = DateTime.Now;
                                    HeadNewTableMaster.AcceptChanges();

                                    // The status check below runs only when the total
                                    // recalculation succeeds.
                                    return_value = GlobalFunctionsFunc.CalcAndUpdateArbejdsOrdreTotal(HeadNewTableMaster, SqlConnectTranactionsType.Standard);
                                    if (return_value)
                                    {

                                        int _opgStatus = 0;
                                        OpgaveStatusTypes OpStatus = OpgaveStatusTypes.Ingenting;
                                        int.TryParse(HeadNewTableMaster.Rows[0]["OpgStatus"].ToString(), out _opgStatus);
                                        OpStatus = (OpgaveStatusTypes)_opgStatus;
                                        // A header still at Ingenting is moved to Draft once it
                                        // has a line; a header in any other status keeps it.
                                        if (OpStatus == OpgaveStatusTypes.Ingenting)
                                        {
                                            OpgaveStatusTypes OpStatus_new = OpgaveStatusTypes.Ingenting;
                                            OpStatus_new = OpgaveStatusTypes.Draft;
                                            HeadNewTableMaster.Rows[0]["OpgStatus"] = (int)OpStatus_new;
                                            HeadNewTableMaster.Rows[0]["m_date"] = DateTime.Now;
                                            HeadNewTableMaster.AcceptChanges();
                                            int ret2 = DbFunctionsAll.DoUpdate_WOC(HeadNewTableMaster, 0, 1, true, "id", _db.cn);
                                        }

                                    }
                                    // As on the update path, a failed total recalculation still
                                    // counts as success because the line is already inserted.
                                    if (!return_value)
                                        return_value = true;
                                }
                            }
                            catch
                            {
                                // Reached by any exception in the creation block, including one
                                // rethrown from the stock posting.
                                return_value = false;
                                line_error = line_error + Environment.NewLine + "sagsnr: " + SagsNummerint + " - Linje fejlede under oprettelse!";
                            }
                        }
                        else
                        {
                            return_value = false;
                            line_error = line_error + Environment.NewLine + "sagsnr: " + SagsNummerint + " - Varenummer: " + _data.Varenummer + " findes ikke i Landaro!";
                        }
                    }

                    #endregion
                }
                else if (is_exists & _is_locked)
                {
                    // A locked header is reported and nothing is changed, although _wo_hvd_id
                    // still carries its id.
                    return_value = false;
                    line_error = line_error + Environment.NewLine + "sagsnr: " + SagsNummerint + " - er låst af en anden bruger!";
                }
                else
                {
                    return_value = false;

                    // The header isn't in the temporary table, so the archive is checked. No
                    // archive row means the order doesn't exist; otherwise the message includes
                    // the archive row's m_date.
                    DataTable ARCH_HeadOrder = db_work_order_func.get_opghvd(wo_system_id1, SagsNummerint, _db.da);
                    if (ARCH_HeadOrder.Rows.Count == 0)
                        line_error = line_error + Environment.NewLine + "sagsnr: " + SagsNummerint + " - Kunne ikke tilføje linje da Arbejdsordren ikke findes ikke i Arbejdsordre eller arkiv!";
                    else
                        line_error = line_error + Environment.NewLine + "sagsnr: " + SagsNummerint + " - Kunne ikke tilføje linje da Arbejdsordren er blevet arkiveret d. " + ARCH_HeadOrder.Rows[0]["m_date"];
                }
            }
            return return_value;
        }
        #endregion
    }
}
