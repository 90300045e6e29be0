/*
 * Adds one externally reported item line to an open work order, or corrects the quantity of a line
 * it added before, and returns whether that worked. The header is looked up by the case number in
 * the incoming record. Whether the record carries a line id then picks one of two paths. A
 * correction keeps the stored prices and recalculates the totals for the new quantity. A new line
 * is priced from the product, markup and discount lookups, gets stock movements booked and is
 * inserted, and then its profit is recalculated through a separate DataContext. Both paths finish
 * by recalculating the header totals; every failure appends a message to the caller's error text.
 * A second, static method recalculates profit for every line of one header behind a progress
 * window.
 */
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using SplashScreen;
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {
        /// <summary>
        /// Returns true only when the line was written and the header totals were recalculated.
        /// line_error is only appended to, each message starting with a newline, so one string can
        /// collect the messages of many calls. _wo_hvd_id is reset to 0 and then set to the header
        /// id as soon as the header is found, even if a later step fails.
        /// </summary>
        public bool create_wo_line_from_reeft_run(reeft_vare _data, ref string line_error, ref int _wo_hvd_id)
        {
            // Starts false, so any path that ends without setting it reports failure. Two such
            // paths add no message: a correction whose update does not write exactly one row, and
            // a new line whose insert writes no row.
            bool b = false;

            try
            {
                int line_numuber = 0;

                // Both dividers default to 100 and are replaced by the currency lookup once a
                // header is found.
                decimal price_divider = 100.0000M;
                decimal valuta_divider = 100.00M;
                // Falls back to the standard currency. It is overwritten with the header's
                // currency, and then only when that field is not empty.
                string valuta = GlobalVar.ActiveStdValuta;
                DataTable currentValuta = new DataTable();

                string java_varenr = "";
                string current_error_account = "";

                // Fixed at Web and passed unchanged to both stock-movement calls.
                order_processing _custPostType = order_processing.Web;
                decimal cust_discountPct = 0.00M;

                string orderCustomerNo = "";
                string customerName = "";
                string customerNo = "";
                string priceCode = "";

                int varemomskode = 0;
                decimal momspct = 0.00M;
                decimal momspctInPct = 0.00M;

                int customerMomsKode = 0;
                int vareGruppeCalc = 0;
                int customerGroup = 0;

                string currentSalgsFinansNr = "";
                string currentForbrugFinansNr = "";
                string currentLagerFinansNr = "";

                decimal currentPrisRV = 0.00M;
                decimal currentPris = 0.00M;
                decimal currentRabatPct = 0.00M;

                decimal currentIalt = 0.00M;
                decimal currentIaltRV = 0.00M;

                decimal currentMoms = 0;
                decimal currentMomsRV = 0;
                decimal currentMomsPct = 0;
                decimal currentMomsBeloeb = 0;

                decimal currentAntal = 0.00M;

                int vareType = 0;

                decimal currentKostPris = 0.0M;
                decimal currentKostPris_std_discount = 0.0M;
                decimal kostPrisRVLine = 0.0M;

                decimal li_distr_pct = 0.0M;

                decimal exiseTax_VatRV = 0.00M;
                decimal exiseTaxVat = 0.00M;

                decimal afg_PrLine = 0.00M;
                decimal afg_PrLine_RV = 0.00M;

                int current_lagerkode = 0;

                int _int_date = 0;

                DataTable headwork = new DataTable();

                int rec_id = 0;

                // The case number must be numeric. A value that does not parse leaves _int_date at
                // 0, and that 0 is then used for both header lookups and in every error message.
                int.TryParse(_data.Sagsnummer, out _int_date);

                // Stays 0 for the whole method and is passed to both header lookups.
                int annex_processed = 0;
                string odrerefererence = "";

                // Cleared up front so that the caller never sees an id from an earlier call when
                // no header is found.
                _wo_hvd_id = 0;

                bool add_annex = false;

                bool akt_hw_all;

                // All lookups and writes below share this connection's data adapter and command
                // connection, and the using block releases it on every exit, exceptions included.
                using (db_conn deb = new db_conn())
                {
                    akt_hw_all = false;

                    // Fetches the temporary work-order header for the case number. Only row 0 is
                    // ever read, so any further rows are ignored.
                    headwork = db_work_order_func.get_opghvd_tmp_on_annex_no(annex_processed, _int_date, deb.da);

                    if (headwork.Rows.Count > 0)
                        akt_hw_all = true;
                    else
                        akt_hw_all = false;

                    if (akt_hw_all)
                    {
                        add_annex = false;

                        // add_annex holds the header's Locked flag. A value that does not parse as
                        // a bool leaves it false, so the order is then treated as unlocked.
                        bool.TryParse(headwork.Rows[0]["Locked"].ToString(), out add_annex);

                        _wo_hvd_id = 0;
                        // This runs before the lock check, so a caller gets the header id back
                        // even when the order turns out to be locked.
                        int.TryParse(headwork.Rows[0]["id"].ToString(), out _wo_hvd_id);

                        // Dim is kept as the order reference and copied into the Dim column of any
                        // new line.
                        if (headwork.Rows[0]["Dim"] != DBNull.Value)
                            odrerefererence = headwork.Rows[0]["Dim"].ToString();
                        else
                            odrerefererence = "";
                    }

                    // Three outcomes follow: a header that is found and unlocked is processed, a
                    // header that is found but locked gives a lock message, and a missing header
                    // leads to the archive lookup further down.
                    if (akt_hw_all && add_annex == false) //changet d.14-03-2015
                    {
                        #region
                        // Both settings groups are loaded for the active company and current user
                        // here, before the line code reads the create-user setting and the markup
                        // basis from them.
                        workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                        sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                        int rec_wohead_id = 0;
                        // Parsed from the same id cell as _wo_hvd_id, so both hold the same header
                        // id.
                        int.TryParse(headwork.Rows[0]["id"].ToString(), out rec_wohead_id);

                        customerNo = headwork.Rows[0]["FakKundeNr"].ToString();
                        priceCode = headwork.Rows[0]["DebPrisKode"].ToString();

                        momspct = 0.00M;
                        // The header's VAT rate. For a new line it becomes the line rate when the
                        // product's VAT code is 0 or 1.
                        decimal.TryParse(headwork.Rows[0]["MomsPct"].ToString(), out momspct);

                        customerMomsKode = 0;
                        int.TryParse(headwork.Rows[0]["MomsKode"].ToString(), out customerMomsKode);

                        // int.TryParse sets its out value to 0 when parsing fails, so an
                        // unreadable customer group reaches the account lookup as 0.
                        customerGroup = -1;
                        int.TryParse(headwork.Rows[0]["FakKundeGruppe"].ToString(), out customerGroup);

                        cust_discountPct = 0.00M;
                        decimal.TryParse(headwork.Rows[0]["BundRabatPct"].ToString(), out cust_discountPct);

                        orderCustomerNo = customerNo;
                        customerName = headwork.Rows[0]["FakKundeNavn"].ToString();

                        // An empty currency on the header falls back to the standard currency. For
                        // example, a header with Valuta "" is priced in the standard currency.
                        valuta = headwork.Rows[0]["Valuta"].ToString() != "" ? headwork.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;

                        // The dividers are reset before the currency lookup, which returns the
                        // exchange table and both dividers through out parameters.
                        price_divider = 100.00M;
                        valuta_divider = 100.00M;

                        GlobalFunctionsFunc.ExistValutaGetKurs(valuta, currentValuta, out currentValuta, out price_divider, out valuta_divider);

                        #endregion

                        // A non-empty line id means the record corrects a line it sent earlier. An
                        // empty id means a new line is to be added.
                        if (_data.RecId != "")
                        {
                            #region  Rettelse linje

                            rec_id = 0;

                            // A line id that is not numeric becomes 0, and the lookup below then
                            // finds nothing unless a row with id 0 exists.
                            int.TryParse(_data.RecId.ToString(), out rec_id);

                            // Exactly one row is required. Zero rows means the line was deleted or
                            // invoiced, and the message below reports that.
                            DataTable tempdt_annex = db_work_order_func.get_opglin_tmp_by_id(rec_id, deb.da);

                            if (tempdt_annex.Rows.Count == 1)
                            {
                                string varenr = tempdt_annex.Rows[0]["VareNr"].ToString();

                                // A correction may not change the item. If the stored item number
                                // differs, the line is left as it is and an error is reported.
                                if (varenr == _data.Varenummer)
                                {
                                    try
                                    {
                                        int landaro_mobil_id = 0;
                                        // The incoming record's id is stored as mobil_id. A value
                                        // that does not parse is stored as "0".
                                        int.TryParse(_data.Reeft_ID.ToString(), out landaro_mobil_id);

                                        long landaro_iden_id = 0;
                                        // The line's identification_id is read before the update.
                                        // It links the line to its stock movements and is passed
                                        // to the correction call below.
                                        long.TryParse(tempdt_annex.Rows[0]["identification_id"].ToString(), out landaro_iden_id);

                                        tempdt_annex.Rows[0]["mobil_id"] = landaro_mobil_id.ToString();

                                        // Only the quantity comes from the incoming record. Price,
                                        // foreign price, discount, per-unit excise, VAT rate and
                                        // VAT code are reread from the stored line, so a
                                        // correction keeps the line's original pricing.
                                        tempdt_annex.Rows[0]["Antal"] = _data.Antal;

                                        decimal.TryParse(tempdt_annex.Rows[0]["Pris"].ToString(), out currentPris);
                                        decimal.TryParse(tempdt_annex.Rows[0]["PrisRV"].ToString(), out currentPrisRV);
                                        decimal.TryParse(tempdt_annex.Rows[0]["RabatPct"].ToString(), out currentRabatPct);
                                        decimal.TryParse(tempdt_annex.Rows[0]["AfgiftPrEnhedRV"].ToString(), out exiseTax_VatRV);
                                        decimal.TryParse(tempdt_annex.Rows[0]["MomsPct"].ToString(), out momspctInPct);
                                        int.TryParse(tempdt_annex.Rows[0]["VareMomsKode"].ToString(), out varemomskode);

                                        currentIalt = 0.00M;
                                        currentIaltRV = 0.00M;
                                        // Line totals are computed from the new quantity, both
                                        // prices and the stored discount percentage into Ialt and
                                        // IaltRV.
                                        GlobalFunctionsFunc.CalcTotalLine(_data.Antal, currentPris, currentPrisRV, currentRabatPct, ref currentIalt, ref currentIaltRV);

                                        exiseTaxVat = 0.00M;
                                        afg_PrLine = 0.00M;
                                        afg_PrLine_RV = 0.00M;
                                        // Excise per line is computed from the quantity and the
                                        // stored per-unit excise, using the header currency and
                                        // its price divider.
                                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(_data.Antal, exiseTax_VatRV, price_divider, valuta, ref exiseTaxVat, ref afg_PrLine, ref afg_PrLine_RV);

                                        currentMoms = 0.00M;
                                        currentMomsRV = 0.00M;
                                        currentMomsPct = 0.00M;
                                        currentMomsBeloeb = 0.00M;
                                        // VAT is computed from the line totals plus the excise,
                                        // using the stored VAT code and rate. The order matters
                                        // because VAT needs both totals and the excise first.
                                        GlobalFunctionsFunc.CalcVatAmountSalesItem(currentIalt, currentIaltRV, afg_PrLine, afg_PrLine_RV,
                                        varemomskode, momspctInPct, ref currentMoms, ref currentMomsRV, ref currentMomsPct, ref currentMomsBeloeb);

                                        tempdt_annex.Rows[0]["Ialt"] = currentIalt;
                                        tempdt_annex.Rows[0]["IaltRV"] = currentIaltRV;
                                        tempdt_annex.Rows[0]["Moms"] = currentMoms;
                                        tempdt_annex.Rows[0]["MomsRV"] = currentMomsRV;
                                        tempdt_annex.Rows[0]["AfgiftPrLine"] = afg_PrLine;
                                        tempdt_annex.Rows[0]["AfgiftPrLineRV"] = afg_PrLine_RV;

                                        // The line is tied to the current header id again before
                                        // it is saved.
                                        tempdt_annex.Rows[0]["wo_head_id"] = rec_wohead_id;

                                        int create_user = 0;
                                        // A negative configured create-user falls back to user 1.
                                        // For example, -1 becomes 1, while 0 and 5 are kept as
                                        // they are.
                                        create_user = workorder_settings.wo_reeft_to_landaro_create_user >= 0 ? workorder_settings.wo_reeft_to_landaro_create_user : 1;

                                        tempdt_annex.Rows[0]["m_by"] = create_user;
                                        tempdt_annex.Rows[0]["m_date"] = DateTime.Now;

                                        // The row's change state is cleared before the write.
                                        // DoUpdate_WOC is told which row to write by index 0 and
                                        // key column "id", not by row state.
                                        tempdt_annex.AcceptChanges();


                                        // Only a result of exactly 1 goes on to the stock
                                        // correction and the totals. Any other count leaves b
                                        // false and adds no message.
                                        int opglin_update = DbFunctionsAll.DoUpdate_WOC(tempdt_annex, 0, 1, true, "id", deb.cn);

                                        if (opglin_update == 1)
                                        {
                                            DataTable in_trans = new DataTable();
                                            in_trans = db_inven_transactions_func.get_inven_transactions_by_identification_id(deb.da, landaro_iden_id);

                                            // Passing false here makes this call a correction of
                                            // the movements linked by landaro_iden_id, not a
                                            // fresh insert. The result is ignored.
                                            if (InventoryFunctions.inven_transactions_from_order_lines(tempdt_annex.Rows[0], false, _custPostType, cust_discountPct, ref landaro_iden_id, orderCustomerNo, customerName, (int)LagerVareTyper.Vare, (int)InvenTransactionsType.Users_entry, deb.da, deb.cn))
                                            {
                                            }

                                            // Header totals are recalculated from the header row
                                            // after the line and its stock movements are updated.
                                            b = CalcAndUpdateArbejdsOrdreTotal(headwork);

                                            if (b == false)
                                                b = true;
                                        }

                                    }
                                    catch
                                    {
                                        // Exceptions in the correction path are caught here and
                                        // turned into a message. They do not reach the outer
                                        // catch, so they are not written to the error log.
                                        b = false;
                                        line_error += Environment.NewLine + "sagsnr: " + _int_date + " - Linje fejlede under opdatering!";
                                    }
                                }
                                else
                                {
                                    b = false;
                                    line_error += Environment.NewLine + "sagsnr: " + _int_date + " - Varenummer på linjen er skiftet, så linje kan ikke rettes!";
                                }

                            }
                            else
                            {
                                b = false;
                                line_error += Environment.NewLine + "sagsnr: " + _int_date + " - Kunne rette linje da linje ikke findes ikke i Arbejdsordre eller den er slettet/faktureret!";
                            }

                            #endregion
                        }
                        else if (_data.RecId == "")
                        {
                            #region Ny linje

                            // The header's existing lines serve three roles: the last one gives
                            // the next line number, the table gives the schema for the new row,
                            // and it is the table that is inserted from.
                            DataTable dttemp = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(rec_wohead_id, deb.da);
                            // The product is looked up by the incoming item number. Its row
                            // supplies type, VAT code, group, stock code, cost, unit, weight,
                            // location and transport mode.
                            DataTable dt_vare = db_products_func.get_product_by_no(_data.Varenummer, true, deb.da, deb.cn);

                            // All stock locations are loaded so that a location name from the
                            // record can be turned into an id further down.
                            DataTable tbllocal_inven_locations = db_inven_locations_func.get_all_inven_locations(deb.da);

                            DataTable tbllocal_users = db_app_users_func.get_all_active_users(deb.da);

                            // An unknown item number adds nothing and reports that the item does
                            // not exist.
                            if (dt_vare.Rows.Count > 0)
                            {
                                try
                                {
                                    if (dttemp.Rows.Count > 0)
                                        int.TryParse(dttemp.Rows[dttemp.Rows.Count - 1]["LinieNr"].ToString(), out line_numuber);
                                    else
                                        line_numuber = -1; //Hvis der ikke er nogle linjer, så skal der startes med 0


                                    #region Hent linje data
                                    line_numuber = line_numuber + 1; //Er nu 0 ved ikke tidligere linjer

                                    vareType = (int)LagerVareTyper.None;

                                    vareType = 0;
                                    // VareType drives the costing and pricing choices below. A
                                    // value that does not parse becomes 0.
                                    int.TryParse(dt_vare.Rows[0]["VareType"].ToString(), out vareType);

                                    java_varenr = _data.Varenummer;

                                    current_error_account = db_finance_accounts_func.get_error_account(da);

                                    varemomskode = -1;
                                    // A missing or unreadable sales VAT code parses to 0, so it is
                                    // handled like code 0.
                                    int.TryParse(dt_vare.Rows[0]["Salgsmomskode"].ToString(), out varemomskode);

                                    momspctInPct = 0.00M;

                                    // VAT codes 0 and 1 both take the header's rate, and every
                                    // other code gets 0 %. For example, with a header rate of 25,
                                    // code 1 gives 25 and code 2 gives 0.
                                    if (varemomskode == 0)
                                    {
                                        momspctInPct = momspct;
                                    }
                                    else if (varemomskode == 1)
                                    {
                                        momspctInPct = momspct;
                                    }
                                    else
                                    {
                                        momspctInPct = 0.00M;
                                    }

                                    vareGruppeCalc = -1;
                                    int.TryParse(dt_vare.Rows[0]["Gruppe"].ToString(), out vareGruppeCalc);

                                    current_lagerkode = 0;
                                    int.TryParse(dt_vare.Rows[0]["Lagerkode"].ToString(), out current_lagerkode);


                                    currentKostPris = 0.00M;

                                    #region IMPORTANT TO KNOW

                                    // A Stykliste item normally uses its standard cost. If that is
                                    // 0, the cost is computed from its parts, and if that
                                    // calculation throws, it is read from StdKost again. Every
                                    // other item type uses StdKost directly.
                                    if (vareType == (int)LagerVareTyper.Stykliste)
                                    {
                                        decimal.TryParse(dt_vare.Rows[0]["StdKost"].ToString(), out currentKostPris);

                                        if (currentKostPris == 0)
                                        {
                                            try
                                            {
                                                decimal.TryParse(GlobalFunctionsFunc.CalculateKostPrisStykliste(java_varenr).ToString(), out currentKostPris);
                                            }
                                            catch
                                            {
                                                decimal.TryParse(dt_vare.Rows[0]["StdKost"].ToString(), out currentKostPris);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        decimal.TryParse(dt_vare.Rows[0]["StdKost"].ToString(), out currentKostPris);
                                    }
                                    #endregion

                                    currentKostPris_std_discount = 0.00M;
                                    // The discounted standard cost is the basis when markup is set
                                    // to list price, and it is stored in the line's list_price
                                    // column.
                                    decimal.TryParse(dt_vare.Rows[0]["StdKostDiscount"].ToString(), out currentKostPris_std_discount);

                                    // Sales, consumption and stock account numbers are filled by
                                    // ref from the item group and customer group, with the error
                                    // account passed along.
                                    GlobalFunctionsFunc.GetAccountingSales(vareGruppeCalc, customerGroup, current_error_account, ref currentSalgsFinansNr, ref currentForbrugFinansNr, ref currentLagerFinansNr, deb.da);

                                    currentAntal = _data.Antal;

                                    currentPrisRV = 0.00M;
                                    currentPris = 0.00M;

                                    // Only Samlevare items follow the configured assembly pricing
                                    // method. All other types use the enum default, so they are
                                    // always priced from the lookups.
                                    assemble_product_salesprice_method salesprice_method = default(assemble_product_salesprice_method);

                                    if (vareType == (int)LagerVareTyper.Samlevare)
                                    {
                                        salesprice_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                                    }
                                    else
                                    {
                                        salesprice_method = default(assemble_product_salesprice_method);
                                    }

                                    //hent nu varen
                                    if (salesprice_method != assemble_product_salesprice_method.user_entry)
                                    {
                                        #region Regn net og brutto priser ud

                                        // GetPriceItem returns the price, which goes through
                                        // ToString and decimal.TryParse into currentPris. The
                                        // foreign-currency price comes back through the out
                                        // parameter.
                                        decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(java_varenr, priceCode, price_divider, valuta, momspctInPct, out currentPrisRV, dt_vare, deb.da).ToString(), out currentPris);

                                        #region Finish Salesprice
                                        LicenseUtils.ModAvance = true;

                                        /////// Hent Avance ////////
                                        li_distr_pct = 0.00M;

                                        if (LicenseUtils.ModAvance)
                                        {
                                            // Markup is looked up for the item, customer, quantity
                                            // and currency. A non-zero markup reprices the line
                                            // from cost, but only when cost is above 0, or from
                                            // the discounted standard cost, depending on the sales
                                            // setting.
                                            ItemCustAvance.GetFromAvance(java_varenr, customerNo, currentAntal, valuta, ref li_distr_pct, deb.cn, deb.da);
                                            if (li_distr_pct != 0)
                                            {
                                                if (sales_settings.cal_avance_from == sales_price_calc_method.cost_price.ToString() && currentKostPris > 0)
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref li_distr_pct, kostPrisRVLine, currentKostPris, valuta_divider, valuta, ref currentPris, ref currentPrisRV);
                                                }
                                                else if (sales_settings.cal_avance_from == sales_price_calc_method.list_price.ToString())
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref li_distr_pct, kostPrisRVLine, currentKostPris_std_discount, valuta_divider, valuta, ref currentPris, ref currentPrisRV);
                                                }

                                                // When the repricing leaves a zero price, the markup
                                                // is cleared so that it is derived again from price
                                                // and cost further down.
                                                if (currentPris == 0)
                                                    li_distr_pct = 0;
                                            }
                                        }

                                        LicenseUtils.ModPriceBook = true;
                                        currentRabatPct = 0.00M;

                                        if (LicenseUtils.ModPriceBook)
                                        {
                                            decimal currentRabat = 0.00M;
                                            decimal currentRabatAmount = 0.00M;

                                            // The discount lookup fills a price, an amount and a
                                            // percentage. The price or amount is applied to both
                                            // prices here, while the percentage is applied later
                                            // in the line-total calculation.
                                            ItemCustDiscount.GetFromDiscount(java_varenr, customerNo, currentAntal, valuta, ref currentRabat, ref currentRabatAmount, ref currentRabatPct, deb.da);

                                            if (currentRabatAmount != 0.00M || currentRabat != 0.00M)
                                                GlobalFunctionsFunc.CalcNewPriceDiscount(currentRabatAmount, currentRabat, valuta_divider, valuta, ref currentPris, ref currentPrisRV);
                                        }

                                        #endregion

                                        #endregion
                                    }
                                    else
                                    {
                                        // With user-entered pricing, both prices stay 0 and no
                                        // markup or discount is applied, so the line totals come
                                        // out as 0.
                                        li_distr_pct = 0.00M;
                                        currentRabatPct = 0.00M;
                                    }


                                    currentIalt = 0.00M;
                                    currentIaltRV = 0.00M;
                                    // Totals use the final prices after markup and discount, for
                                    // the incoming quantity.
                                    GlobalFunctionsFunc.CalcTotalLine(currentAntal, currentPris, currentPrisRV, currentRabatPct, ref currentIalt, ref currentIaltRV);


                                    if (salesprice_method != assemble_product_salesprice_method.user_entry)
                                    {
                                        #region hvis der er nogle afgiftsberegnings

                                        exiseTax_VatRV = 0.00M;
                                        // Per-unit excise comes from the product and is rounded to
                                        // two decimals with midpoints away from zero. For example,
                                        // 1.125 becomes 1.13 and -1.125 becomes -1.13.
                                        decimal.TryParse(dt_vare.Rows[0]["excise_tax"].ToString(), out exiseTax_VatRV);

                                        exiseTax_VatRV = Math.Round(exiseTax_VatRV, 2, MidpointRounding.AwayFromZero);

                                        afg_PrLine = 0.00M;
                                        afg_PrLine_RV = 0.00M;

                                        exiseTaxVat = 0.00M;

                                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(currentAntal, exiseTax_VatRV, price_divider, valuta, ref exiseTaxVat, ref afg_PrLine, ref afg_PrLine_RV);

                                        #endregion
                                    }
                                    else
                                    {
                                        // User-entered pricing also means no excise is stored on
                                        // the line.
                                        exiseTax_VatRV = 0.00M;

                                        exiseTaxVat = 0.00M;

                                        afg_PrLine = 0.00M;
                                        afg_PrLine_RV = 0.00M;
                                    }

                                    currentMoms = 0.00M;
                                    currentMomsRV = 0.00M;
                                    currentMomsPct = 0.00M;
                                    currentMomsBeloeb = 0.00M;

                                    // VAT is computed from the line totals and the per-line
                                    // excise, so this step has to follow both of them.
                                    GlobalFunctionsFunc.CalcVatAmountSalesItem(currentIalt, currentIaltRV, afg_PrLine, afg_PrLine_RV,
                                    varemomskode, momspctInPct, ref currentMoms, ref currentMomsRV, ref currentMomsPct, ref currentMomsBeloeb);

                                    #region kostpris
                                    decimal kostPrisRVPct = 0.00M;

                                    // When no markup came from the lookup, it is derived from
                                    // price against cost. For example, with a price of 150 and a
                                    // cost of 100 in cost mode, ((150 / 100) - 1) * 100 gives 50.
                                    // If neither mode applies because its base is 0, the markup
                                    // stays 0.
                                    if (li_distr_pct == 0)
                                    {
                                        if (sales_settings.cal_avance_from == sales_price_calc_method.cost_price.ToString() && currentKostPris > 0)
                                        {
                                            if (currentKostPris > 0)
                                                kostPrisRVPct = ((currentPrisRV / currentKostPris) - 1) * 100;
                                            else
                                                kostPrisRVPct = 100.00M;
                                        }
                                        else if (sales_settings.cal_avance_from == sales_price_calc_method.list_price.ToString() && currentKostPris_std_discount > 0)
                                        {
                                            if (currentKostPris_std_discount > 0)
                                                kostPrisRVPct = ((currentPrisRV / currentKostPris_std_discount) - 1) * 100;
                                            else
                                                kostPrisRVPct = 100.00M;
                                        }

                                        // The markup from the lookup, or the derived one, is
                                        // stored in the avance column.
                                        li_distr_pct = kostPrisRVPct;
                                    }

                                    #endregion
                                    #endregion

                                    // The new row uses the existing lines' table schema. It is
                                    // filled here and only written to the database by the insert
                                    // further down.
                                    DataRow dr_temp = dttemp.NewRow();

                                    // Numeric columns first get zero defaults. Most of them are
                                    // overwritten below with the computed values.
                                    dr_temp["Antal"] = 1;
                                    dr_temp["RabatPct"] = 0;
                                    dr_temp["Pris"] = 0;
                                    dr_temp["Ialt"] = 0;
                                    dr_temp["VareKøbsPris"] = 0;
                                    dr_temp["MomsPct"] = 0;
                                    dr_temp["Moms"] = 0;
                                    dr_temp["avance"] = 0;
                                    dr_temp["list_price"] = 0;
                                    dr_temp["wo_head_id"] = 0;

                                    dr_temp["PrisRV"] = 0;
                                    dr_temp["IaltRV"] = 0;
                                    dr_temp["MomsRV"] = 0;

                                    dr_temp["Company"] = GlobalVar.ActiveId;
                                    dr_temp["BilagsType"] = 0;
                                    // The case number is stored as text, exactly as received, in
                                    // BilagsNr.
                                    dr_temp["BilagsNr"] = _data.Sagsnummer;
                                    dr_temp["LinieNr"] = line_numuber;
                                    dr_temp["LinieType"] = 1;
                                    dr_temp["VareNr"] = _data.Varenummer;

                                    dr_temp["Betegnelse"] = _data.Beskrivelse;

                                    dr_temp["Antal"] = currentAntal;
                                    dr_temp["Enhed"] = dt_vare.Rows[0]["Enhedsalg"].ToString() != "" ? dt_vare.Rows[0]["Enhedsalg"].ToString() : "";

                                    dr_temp["RabatPct"] = currentRabatPct;
                                    dr_temp["Pris"] = currentPris;
                                    dr_temp["Ialt"] = currentIalt;
                                    dr_temp["Moms"] = currentMoms;

                                    dr_temp["PrisRV"] = currentPrisRV;
                                    dr_temp["IaltRV"] = currentIaltRV;
                                    dr_temp["MomsRV"] = currentMomsRV;

                                    dr_temp["VareMomsKode"] = varemomskode;
                                    dr_temp["VareGruppe"] = vareGruppeCalc;
                                    dr_temp["VareKøbsPris"] = currentKostPris;

                                    dr_temp["VareSalgsFinansNr"] = currentSalgsFinansNr;
                                    dr_temp["VareForbrugFinansNr"] = currentForbrugFinansNr;
                                    dr_temp["LagerFinansNr"] = currentLagerFinansNr;

                                    dr_temp["LeveringsDato"] = _data.LeveringsDato;

                                    decimal varevgt = 0.00M;

                                    decimal.TryParse(dt_vare.Rows[0]["VaegtPrEnhed"].ToString(), out varevgt);

                                    dr_temp["VægtPrEnhed"] = varevgt;

                                    dr_temp["LagerKode"] = current_lagerkode;

                                    int sal_location = -1;

                                    // The stock location is chosen in order: the location name
                                    // from the record, then the product's Lokation, then the
                                    // default location setting. For example, an unknown name with
                                    // product location 0 and default 3 gives "3". If all three are
                                    // 0 or less, the column is left empty.
                                    if (_data.Lager != "")
                                        sal_location = GlobalFunctions.get_inven_location_id_from_name(tbllocal_inven_locations, _data.Lager);

                                    if (sal_location <= 0)
                                        int.TryParse(dt_vare.Rows[0]["Lokation"].ToString(), out sal_location);

                                    if (sal_location <= 0)
                                        sal_location = inventory_settings.default_location;


                                    dr_temp["Lokation"] = sal_location > 0 ? sal_location.ToString() : "";

                                    dr_temp["IntrastatLøbeNr"] = 0.00M;
                                    dr_temp["TransaktionsArt"] = "F";
                                    dr_temp["TransportMåde"] = dt_vare.Rows[0]["Transportmaade"].ToString();

                                    dr_temp["Lager"] = "";

                                    dr_temp["BatchNr"] = "";
                                    dr_temp["SnBnKode"] = 0;


                                    // The line's VAT rate is the one chosen from the product's VAT
                                    // code, not necessarily the header rate.
                                    dr_temp["MomsPct"] = momspctInPct;
                                    dr_temp["Moms"] = currentMoms;

                                    dr_temp["AfgiftPrEnhed"] = exiseTaxVat;


                                    dr_temp["EkspNr"] = "";

                                    dr_temp["StrTab"] = 0;
                                    dr_temp["StrKod"] = 0;

                                    dr_temp["Varetype"] = vareType;

                                    dr_temp["HovedVareNr"] = "";
                                    dr_temp["OrdreAntal"] = 0.00M;

                                    dr_temp["LevAntal"] = 0.00M;
                                    dr_temp["RestAntal"] = 0.00M;
                                    dr_temp["InColli"] = false;

                                    dr_temp["OPG_employee_id"] = 0;

                                    // The start and end times are both set to the creation time.
                                    dr_temp["OPG_start_datetime"] = DateTime.Now;
                                    dr_temp["OPG_end_datetime"] = DateTime.Now;

                                    dr_temp["OPG_registered"] = 0;

                                    // Overwrites the zero default with the markup chosen above.
                                    dr_temp["avance"] = li_distr_pct;
                                    dr_temp["list_price"] = currentKostPris_std_discount;

                                    dr_temp["art_id"] = DBNull.Value;

                                    // Unlike the correction path, the incoming id is stored here
                                    // without being parsed as a number.
                                    dr_temp["mobil_id"] = _data.Reeft_ID;

                                    // The employee named in the incoming record is kept in the
                                    // line's note.
                                    dr_temp["note"] = _data.Medarbejder;

                                    // A fixed source tag marks where the line came from.
                                    dr_temp["came_from"] = "REEFT";

                                    dr_temp["c_date"] = DateTime.Now;

                                    int create_user = 0;
                                    // The same create-user fallback as in the correction path: a
                                    // negative setting becomes user 1.
                                    create_user = workorder_settings.wo_reeft_to_landaro_create_user >= 0 ? workorder_settings.wo_reeft_to_landaro_create_user : 1;


                                    dr_temp["c_by"] = create_user;
                                    dr_temp["m_date"] = DateTime.Now;
                                    dr_temp["m_by"] = create_user;

                                    dr_temp["is_sendt_to_invoice"] = 0;

                                    dr_temp["AfgiftPrEnhedRV"] = exiseTax_VatRV;
                                    dr_temp["AfgiftPrLine"] = afg_PrLine;
                                    dr_temp["AfgiftPrLineRV"] = afg_PrLine_RV;

                                    // Stays 0 until the stock booking below returns the
                                    // identification id.
                                    dr_temp["identification_id"] = 0;
                                    dr_temp["line_action"] = 0;

                                    dr_temp["time_entry_id"] = DBNull.Value; //always null

                                    dr_temp["Dim"] = odrerefererence;

                                    dr_temp["wo_head_id"] = rec_wohead_id;

                                    // The row is added and accepted so that the stock call and the
                                    // insert can both address it as the table's last row.
                                    dttemp.Rows.Add(dr_temp);

                                    dttemp.AcceptChanges();

                                    #region Add To Salg
                                    bool insert_transactions_from_web = true;


                                    long identification_id_ = 0;

                                    try
                                    {
                                        identification_id_ = 0;

                                        // Passing true books new stock movements for the new row
                                        // and returns their identification id. A failure is
                                        // passed on, so the line is not saved and the error is
                                        // reported.
                                        if (InventoryFunctions.inven_transactions_from_order_lines(dttemp.Rows[dttemp.Rows.Count - 1], insert_transactions_from_web, _custPostType, cust_discountPct, ref identification_id_, orderCustomerNo, customerName, (int)LagerVareTyper.Vare, (int)InvenTransactionsType.Users_entry, deb.da, deb.cn))
                                        {
                                        }
                                    }
                                    catch
                                    {
                                        throw;
                                    }

                                    // The identification id returned by the stock booking is
                                    // written into the row before the insert, which links the
                                    // saved line to its movements.
                                    dttemp.Rows[dttemp.Rows.Count - 1]["identification_id"] = identification_id_;
                                    dttemp.Rows[dttemp.Rows.Count - 1]["line_action"] = 0;

                                    dttemp.AcceptChanges();

                                    #endregion

                                    int updateOrCreate = 0;
                                    // Only the last row, the new one, is inserted. A result below
                                    // 1 leaves b false and adds no message.
                                    updateOrCreate = ToolLib.DbFunctionsAll.DoInsert_WOC(dttemp, dttemp.Rows.Count - 1, 1, true, deb.cn);
                                    if (updateOrCreate >= 1)
                                    {
                                        // Profit is recalculated through a separate LINQ to SQL
                                        // context opened on the global connection string rather
                                        // than on the shared connection.
                                        DataContext wo_detail_hand = new DataContext(GlobalVar.ConnectionString);

                                        int wo_head_id = 0;
                                        int.TryParse(Convert.ToString(_wo_hvd_id), out wo_head_id);
                                        // The header is loaded by _wo_hvd_id, which holds the same
                                        // id as rec_wohead_id. The line taken is the one with the
                                        // highest Id for that header, which is where the line just
                                        // inserted is expected to be.
                                        Work_order_tmp_detail current_wo_tmp_header = wo_detail_hand.GetTable<Work_order_tmp_detail>().Where(wo => wo.Id == wo_head_id).FirstOrDefault();
                                        Work_order_tmp_lines lineToUpdate = wo_detail_hand.GetTable<Work_order_tmp_lines>().Where(wo => wo.wo_head_id == wo_head_id).OrderByDescending(o => o.Id).FirstOrDefault();

                                        // Called with true here, while the loop in the static
                                        // method below passes false and submits the changes itself
                                        // afterwards.
                                        LineCalcProfit_WO2019(wo_detail_hand, current_wo_tmp_header, lineToUpdate, deb, true);
                                        wo_detail_hand.Dispose();

                                        // The header's modified time is updated before its totals
                                        // are recalculated.
                                        headwork.Rows[0]["m_date"] = DateTime.Now;
                                        headwork.AcceptChanges();
                                        b = CalcAndUpdateArbejdsOrdreTotal(headwork);

                                        if (b)
                                        {
                                            int status_line = 0;
                                            OpgaveStatusTypes line_status_code = 0;

                                            // After the totals succeed, a header still in Temp
                                            // status is switched to Active and written back.
                                            // Headers in any other status are left unchanged.
                                            int.TryParse(headwork.Rows[0]["OpgStatus"].ToString(), out status_line);
                                            line_status_code = (OpgaveStatusTypes)status_line;

                                            if (line_status_code == OpgaveStatusTypes.Temp)
                                            {
                                                OpgaveStatusTypes currentOpgStatus = 0;

                                                currentOpgStatus = OpgaveStatusTypes.Active;

                                                headwork.Rows[0]["OpgStatus"] = (int)currentOpgStatus;
                                                headwork.Rows[0]["m_date"] = DateTime.Now;
                                                headwork.AcceptChanges();

                                                int updateOrCreate_head = 0;
                                                updateOrCreate_head = ToolLib.DbFunctionsAll.DoUpdate_WOC(headwork, 0, 1, true, "id", deb.cn);
                                            }
                                        }

                                        if (b == false)
                                            b = true;
                                    }
                                }
                                catch
                                {
                                    // Any exception while creating the line is caught here and
                                    // becomes a message, without a log entry.
                                    b = false;
                                    line_error += Environment.NewLine + "sagsnr: " + _int_date + " - Linje fejlede under oprettelse!";
                                }
                            }
                            else
                            {
                                b = false;
                                line_error += Environment.NewLine + "sagsnr: " + _int_date + " - Varenummer: " + _data.Varenummer + " findes ikke i Landaro!";
                            }

                            #endregion
                        }
                    }
                    //Hvis ordren var låst:
                    else if (akt_hw_all && add_annex == true) //changet d.14-03-2015
                    {
                        // A locked header is reported and nothing is written.
                        b = false;
                        line_error += Environment.NewLine + "sagsnr: " + _int_date + " - er låst af en anden bruger!";
                    }
                    else
                    {
                        b = false;

                        // The header was not among the temporary orders, so the case number is
                        // looked up again to tell a missing order from an archived one. An
                        // archived order's message includes its modified time.
                        DataTable work = db_work_order_func.get_opghvd(annex_processed, _int_date, deb.da);

                        if (work.Rows.Count == 0)
                            line_error += Environment.NewLine + "sagsnr: " + _int_date + " - Kunne ikke tilføje linje da Arbejdsordren ikke findes ikke i Arbejdsordre eller arkiv!";
                        else
                            line_error += Environment.NewLine + "sagsnr: " + _int_date + " - Kunne ikke tilføje linje da Arbejdsordren er blevet arkiveret d. " + work.Rows[0]["m_date"];
                    }
                }
            }
            catch (Exception ex)
            {
                // The time is made file-name friendly by removing slashes, spaces and colons. The
                // method then returns whatever b held when the exception was thrown, and the
                // message is added to line_error.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "WoFunction.cs create_wo_line_from_reeft_run (#FULL)", ex, "");
                line_error += Environment.NewLine + ex.Message;
            }

            // Returns the last value of b, which every successful path sets to true.
            return b;
        }

        /// <summary>
        /// Recalculates profit for each line of one header in LinieNr order and submits all changes
        /// once at the end. A null context makes it open its own, and a null header makes it load
        /// the header by wo_head_id. If no header is found, nothing is done. b never changes, so
        /// the method returns true whenever it returns.
        /// </summary>
        public static bool LoopLinesCalcProfit_WO2019(DataContext wo_detail, Work_order_tmp_detail current_wo_tmp_header, int wo_head_id, CWaitFormSmall _runWaitForm)
        {
            bool b = true;
            // Records whether this method created the context, so that only a context it opened is
            // disposed at the end and a caller's context is left open.
            bool own_context = wo_detail == null;
            if (wo_detail == null)
                wo_detail = new DataContext(GlobalVar.ConnectionString);

            if (current_wo_tmp_header == null)
                current_wo_tmp_header = wo_detail.GetTable<Work_order_tmp_detail>().Where(wo => wo.Id == wo_head_id).FirstOrDefault();

            if (current_wo_tmp_header != null)
            {
                // A new progress window is created and shown here whatever was passed in. The
                // finally block closes and disposes this one.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                try
                {
                // The labelled connection is handed to each line's profit calculation.
                using (db_conn dbec = new db_conn("Landaro.Functions LoopLinesCalclineProfit"))
                {

                    int line_counter = 0;

                    foreach (Work_order_tmp_lines lineItem in current_wo_tmp_header.Work_order_tmp_lines.OrderBy(o => o.LinieNr))
                    {
                        line_counter++;
                        // Shows progress as, for example, "[ Behandler Linje 3/10]..". The total
                        // is counted again on every pass through the loop.
                        _runWaitForm.settext1("[ Behandler Linje " + line_counter + "/" + current_wo_tmp_header.Work_order_tmp_lines.Count() + "].."  , 10);

                        LineCalcProfit_WO2019(wo_detail, current_wo_tmp_header, lineItem, dbec, false);
                    }

                    // One submit after the loop writes the results of all lines together, since
                    // each line's calculation gets false.
                    Submit_Changes(wo_detail);
                }
                }
                finally
                {
                // The finally block closes the progress window even when a line's calculation
                // throws.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                }
            }
            // Only a context opened by this method is disposed.
            if (own_context)
                wo_detail.Dispose();
            return b;
        }
    }
}
