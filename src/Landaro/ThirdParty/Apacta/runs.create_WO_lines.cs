/*
 * Turns rows of mobile work-order lines into new lines on an existing work order, one source row
 * at a time. create_WO_lines reads the header id and status from the first header row and skips
 * any source row whose mobil_id already exists as a line. It builds a LinieType 0 row as a plain
 * text line, and a LinieType 1 row as a product line with product lookup, pricing, VAT, excise
 * tax, posting accounts and an inventory transaction. Each new line sits in its own one-row
 * DataSet bound through a BindingSource, is saved, and is followed by a recalculation of the
 * work-order total. calc_hour_type_cost_sales adjusts a cost and sales price pair from an
 * hour-type row.
 */
using Landaro.DAL;
using Landaro.Functions.Apacta;
using Landaro.Functions.CloudApis.Apacta;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Variables;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.ThirdParty.Apacta
{
    public partial class runs
    {
        /// <summary>
        /// Creates one work-order line per new source row in dt_WO_lines for the work order
        /// identified by annex_type and annex_no, using the first row of _opghvd_tmp as the header.
        /// Lines are saved one by one, so each call to get_next_line_no sees the lines saved before
        /// it. Product lines whose product cannot be found add a message to error_msg. The method
        /// appends to that string and never clears it, so messages from earlier calls stay in
        /// front. An empty dt_WO_lines does nothing.
        /// </summary>
        private static void create_WO_lines(DataTable dt_WO_lines, DataTable _opghvd_tmp, int annex_no, int annex_type, ref string error_msg)
        {
            // One connection object supplies the data adapter (d.da) and connection (d.cn) for
            // every lookup and save in the loop, and is disposed when the method ends.
            using (db_conn d = new db_conn())
            {
                if (dt_WO_lines.Rows.Count != 0)
                {
                    int wo_head_id = 0;
                    // The header id and order status come from the first header row; if either
                    // value does not parse, it stays 0.
                    int.TryParse(_opghvd_tmp.Rows[0]["id"].ToString(), out wo_head_id);

                    int order_status_id = 0;
                    int.TryParse(_opghvd_tmp.Rows[0]["OpgStatus"].ToString(), out order_status_id);

                    // The counter starts at 0 and is shown before it is incremented, so the first
                    // line is reported as 0 of N.
                    int wo_line_no = 0;
                    foreach (DataRow dr_WO_lines in dt_WO_lines.Rows)
                    {
                        loader_runWaitForm.SetLoaderText("[Arbejder på linjer] arbejdsordre: " + annex_no.ToString() + " ( linje:" + wo_line_no++ + " af " + dt_WO_lines.Rows.Count.ToString() + " )");
                        // The default of -1 means a LinieType that does not parse matches neither
                        // branch, and that source row is skipped; only types 0 and 1 create lines.
                        int linieType = -1;
                        int.TryParse(dr_WO_lines["LinieType"].ToString(), out linieType);
                        if (linieType == 0)
                        {
                            string mobil_id = dr_WO_lines["mobil_id"].ToString();
                            // A line already stored with the same mobil_id is not created again,
                            // so running the import twice does not duplicate lines.
                            if (!db_work_order_func.mobil_work_order_line_exist(dr_WO_lines["mobil_id"].ToString(), d.da))
                            {
                                decimal quantity = new decimal();
                                // A Quantity that does not parse becomes 0.
                                decimal.TryParse(dr_WO_lines["Quantity"].ToString(), out quantity);
                                string currency = GlobalVar.ActiveStdValuta;

                                if (_opghvd_tmp.Rows.Count > 0)
                                {
                                    // A fresh OPGLIN_TMP table structure is loaded for every line,
                                    // so each DataSet holds exactly the one new row being saved.
                                    DataTable dt_opghlin_struc = db_work_order_func.get_OPGLIN_TMP_tbl_structure(d.da);
                                    BindingSource BSDS_local = new BindingSource();
                                    DataSet dsInRe = new DataSet();
                                    dsInRe.Tables.Add(dt_opghlin_struc);
                                    dsInRe.AcceptChanges();
                                    BSDS_local.DataSource = dsInRe;
                                    BSDS_local.DataMember = "OPGLIN_TMP";
                                    dsInRe.AcceptChanges();
                                    Boolean addNew = false;
                                    // NewRow only creates a detached row with the table's schema;
                                    // the row joins the table when Rows.Add is called below.
                                    DataRow row = dsInRe.Tables["OPGLIN_TMP"].NewRow();

                                    //default values
                                    row["Antal"] = 1;
                                    row["RabatPct"] = 0;
                                    row["Pris"] = 0;
                                    row["Ialt"] = 0;
                                    row["VareKøbsPris"] = 0;
                                    row["MomsPct"] = 0;
                                    row["Moms"] = 0;
                                    row["avance"] = 0;
                                    row["list_price"] = 0;
                                    row["wo_head_id"] = 0;
                                    row["PrisRV"] = 0;
                                    row["IaltRV"] = 0;
                                    row["MomsRV"] = 0;
                                    row["mobil_id"] = dr_WO_lines["mobil_id"].ToString();

                                    row["Company"] = GlobalVar.ActiveId;
                                    row["BilagsType"] = annex_type;
                                    row["BilagsNr"] = annex_no;
                                    // The next line number is fetched per line from the database,
                                    // so it depends on the earlier lines of this loop already
                                    // being saved.
                                    row["LinieNr"] = db_work_order_func.get_next_line_no(annex_type, annex_no, d.da);
                                    row["LinieType"] = dr_WO_lines["LinieType"].ToString();
                                    row["VareNr"] = "";
                                    // A text line carries only the source Description; the product
                                    // number and unit stay empty, and every amount stays zero.
                                    row["Betegnelse"] = dr_WO_lines["Description"].ToString();
                                    row["Antal"] = quantity;
                                    row["Enhed"] = "";
                                    row["RabatPct"] = 0.00;
                                    row["Pris"] = 0.00;
                                    row["Ialt"] = 0;
                                    row["MomsPct"] = 0.00;
                                    row["Moms"] = 0.00;
                                    row["VareMomsKode"] = DBNull.Value;
                                    row["VareGruppe"] = DBNull.Value;
                                    row["VareKøbsPris"] = 0.00;
                                    row["VægtPrEnhed"] = 0.00;
                                    row["LagerKode"] = DBNull.Value;
                                    row["Lokation"] = DBNull.Value;
                                    row["TransportMåde"] = DBNull.Value;

                                    // When the source row has no Delivery_Date, the current time
                                    // as a string is used instead.
                                    string delivery_date = DateTime.Now.ToString();
                                    if (!string.IsNullOrEmpty(dr_WO_lines["Delivery_Date"].ToString())) delivery_date = dr_WO_lines["Delivery_Date"].ToString();

                                    row["LeveringsDato"] = delivery_date;
                                    row["TransaktionsArt"] = "F";
                                    row["Lager"] = "";
                                    row["BatchNr"] = 0;
                                    row["SnBnKode"] = 0;
                                    row["IntrastatLøbeNr"] = 0;
                                    row["AfgiftPrEnhed"] = 0.00;

                                    row["EkspNr"] = "";
                                    row["StrTab"] = 0;
                                    row["StrKod"] = 0;
                                    row["Varetype"] = 0;
                                    row["HovedVareNr"] = "";
                                    row["OrdreAntal"] = 0.00;
                                    row["LevAntal"] = 0.00;
                                    row["RestAntal"] = 0.00;
                                    row["InColli"] = 0;
                                    row["OPG_employee_id"] = 0;
                                    row["OPG_start_datetime"] = DateTime.Now;
                                    row["OPG_end_datetime"] = DateTime.Now;
                                    row["OPG_registered"] = 0;

                                    row["Avance"] = 0;
                                    row["list_price"] = 0.00;

                                    // Lines are tagged as coming from APACTA, with the current
                                    // user and time as both creator and last modifier.
                                    row["came_from"] = "APACTA";
                                    row["c_date"] = DateTime.Now;
                                    row["c_by"] = GlobalVar._CurrentUserId;
                                    row["m_date"] = DateTime.Now;
                                    row["m_by"] = GlobalVar._CurrentUserId;

                                    row["time_entry_id"] = 0;

                                    row["identification_id"] = 0;
                                    row["line_action"] = 0;
                                    row["is_sendt_to_invoice"] = 0;
                                    row["wo_head_id"] = wo_head_id;

                                    addNew = true;
                                    if (addNew)
                                        dsInRe.Tables["OPGLIN_TMP"].Rows.Add(row);
                                    // The one-row DataSet is passed through the BindingSource with
                                    // the save action and Id as the key column, and the work-order
                                    // total is then recalculated from the header table.
                                    int aktion_return = DbFunctionsAll.DoInsertUpdateCancel("save", BSDS_local, dsInRe, "OPGLIN_TMP", 1, true, "Id");
                                    Landaro.Functions.WoFunctions.CalcAndUpdateArbejdsOrdreTotal(_opghvd_tmp);
                                }
                            }
                        }
                        else if (linieType == 1)
                        {
                            string mobil_id = dr_WO_lines["mobil_id"].ToString();
                            if (!db_work_order_func.mobil_work_order_line_exist(dr_WO_lines["mobil_id"].ToString(), d.da))
                            {

                                decimal quantity = new decimal();
                                decimal.TryParse(dr_WO_lines["Quantity"].ToString(), out quantity);
                                string currency = GlobalVar.ActiveStdValuta;

                                // The original product number and name are kept before any
                                // fallback, so the description logic below can tell whether the
                                // source row had a product number at all.
                                string time_product_no = dr_WO_lines["Product_no"].ToString();
                                string time_name = dr_WO_lines["Name"].ToString();

                                // The product is looked up first by Product_no and then, if
                                // nothing is found, by Name used as a product number.
                                DataTable dtProductInfo = db_products_func.get_product_by_no(dr_WO_lines["Product_no"].ToString(), true, d.da, d.cn);
                                if (dtProductInfo.Rows.Count == 0)
                                    dtProductInfo = db_products_func.get_product_by_no(dr_WO_lines["Name"].ToString(), true, d.da, d.cn);

                                bool linePossible = false;

                                if (dtProductInfo.Rows.Count != 0)
                                    linePossible = true;
                                else
                                {
                                    // When neither lookup finds a product, the company's fallback
                                    // product is tried. If that also fails, linePossible stays
                                    // false and the line is still created, without product data.
                                    dtProductInfo = db_products_func.get_product_by_no(company_settings.mobil_app_fallback_product, true, d.da, d.cn);
                                    if (dtProductInfo.Rows.Count == 0)
                                        linePossible = false;
                                    else
                                    {
                                        // The fallback number is written back into the source row,
                                        // so later reads of Product_no (VareNr and the
                                        // head-product comparison) use the fallback product.
                                        dr_WO_lines["Product_no"] = company_settings.mobil_app_fallback_product;
                                        linePossible = true;
                                    }
                                }
                                if (_opghvd_tmp.Rows.Count > 0)
                                {
                                    DataTable dt_postline_information = new DataTable();
                                    int itemPostingGroup = 0;
                                    bool addinfoItemPostingGroup = false;
                                    if (linePossible == true)
                                        addinfoItemPostingGroup = int.TryParse(dtProductInfo.Rows[0]["Gruppe"].ToString(), out itemPostingGroup);
                                    int dc_deb_posting_grp = 0;
                                    bool addinfoitempostinggrp = int.TryParse(_opghvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out dc_deb_posting_grp);
                                    // Sales posting accounts are looked up only when a product
                                    // exists and both the product group and the header's
                                    // FakKundeGruppe parse as integers. Otherwise
                                    // dt_postline_information stays an empty table and the error
                                    // account is used below.
                                    if ((linePossible == true) && (_opghvd_tmp.Rows.Count != 0) && (addinfoItemPostingGroup == true) && (addinfoitempostinggrp == true))
                                        dt_postline_information = db_accounting_func.get_sales_accounting(itemPostingGroup, dc_deb_posting_grp, d.da);


                                    DataTable dt_opghlin_struc = db_work_order_func.get_OPGLIN_TMP_tbl_structure(d.da);
                                    BindingSource BSDS_local = new BindingSource();
                                    DataSet dsInRe = new DataSet();

                                    string OPGLIN_table_name = "";
                                    // A quantity of 0 sends the line to the OPGLIN_DEL table
                                    // instead of OPGLIN_TMP. The table name is set on the loaded
                                    // structure, so the DataSet, the BindingSource member, NewRow
                                    // and the save all use the same name.
                                    if (quantity != 0)
                                        OPGLIN_table_name = "OPGLIN_TMP";
                                    else
                                        OPGLIN_table_name = "OPGLIN_DEL";
                                    dt_opghlin_struc.TableName = OPGLIN_table_name;
                                    dsInRe.Tables.Add(dt_opghlin_struc);
                                    dsInRe.AcceptChanges();
                                    BSDS_local.DataSource = dsInRe;
                                    BSDS_local.DataMember = OPGLIN_table_name;
                                    Boolean addNew = false;
                                    DataRow row = dsInRe.Tables[OPGLIN_table_name].NewRow();

                                    //default values
                                    row["Antal"] = 1;
                                    row["RabatPct"] = 0;
                                    row["Pris"] = 0;
                                    row["Ialt"] = 0;
                                    row["VareKøbsPris"] = 0;
                                    row["MomsPct"] = 0;
                                    row["Moms"] = 0;
                                    row["avance"] = 0;
                                    row["list_price"] = 0;
                                    row["wo_head_id"] = 0;
                                    row["PrisRV"] = 0;
                                    row["IaltRV"] = 0;
                                    row["MomsRV"] = 0;
                                    row["mobil_id"] = dr_WO_lines["mobil_id"].ToString();

                                    row["Company"] = GlobalVar.ActiveId;
                                    row["BilagsType"] = annex_type;
                                    row["BilagsNr"] = annex_no;
                                    row["LinieNr"] = db_work_order_func.get_next_line_no(annex_type, annex_no, d.da);
                                    row["LinieType"] = dr_WO_lines["LinieType"].ToString();
                                    row["VareNr"] = dr_WO_lines["Product_no"].ToString();
                                    string time_description = "";
                                    // With a product, the description is the source Name. Without
                                    // one, a source row that had a product number gets a not-found
                                    // text naming that number and name, and a row without a number
                                    // keeps just the name.
                                    if (linePossible == true)
                                        time_description = dr_WO_lines["Name"].ToString();
                                    else
                                    {
                                        if (string.IsNullOrEmpty(time_product_no))
                                            time_description = dr_WO_lines["Name"].ToString();
                                        else
                                            time_description = "Vare (" + dr_WO_lines["Product_no"].ToString() + ": " + dr_WO_lines["Name"].ToString() + ") findes ikke";

                                        // Each line whose product is missing adds one line to
                                        // error_msg with the work-order number, product number and
                                        // name, so the caller can report every missing product
                                        // together.
                                        error_msg += "(Arbejdsordre: " + annex_no.ToString() + ") - Vare (" + dr_WO_lines["Product_no"].ToString() + ": " + dr_WO_lines["Name"].ToString() + ") findes ikke" + Environment.NewLine;
                                    }

                                    row["Betegnelse"] = time_description.Trim();
                                    row["Antal"] = quantity;
                                    if (linePossible == true)
                                        row["Enhed"] = dtProductInfo.Rows[0]["Enhedsalg"].ToString();

                                    //get vat percent
                                    decimal moms = new decimal();
                                    // The VAT percent and exchange rate come from the header; a
                                    // value that does not parse stays 0.
                                    if (_opghvd_tmp.Rows.Count != 0) decimal.TryParse(_opghvd_tmp.Rows[0]["MomsPct"].ToString(), out moms);

                                    //get exchange rate
                                    decimal exchange_rate = new decimal();
                                    if (_opghvd_tmp.Rows.Count != 0) decimal.TryParse(_opghvd_tmp.Rows[0]["Kurs"].ToString(), out exchange_rate);

                                    //get sales price or price after discount
                                    decimal linie_pris = new decimal();
                                    decimal rabatPct = new decimal();
                                    // A sales price supplied by the source row is used as is, with
                                    // no discount. Only when it is missing or DBNull is the price
                                    // calculated from the customer, price code, currency and
                                    // exchange rate. A supplied price that does not parse becomes
                                    // 0.
                                    if (dr_WO_lines["Sales_price"] != null && dr_WO_lines["Sales_price"] != DBNull.Value)
                                    {
                                        decimal.TryParse(dr_WO_lines["Sales_price"].ToString(), out linie_pris);
                                        row["Pris"] = linie_pris;
                                        row["PrisRV"] = linie_pris;
                                        row["RabatPct"] = 0;
                                    }
                                    else
                                    {
                                        if (_opghvd_tmp.Rows.Count != 0)
                                        {
                                            string stand_varenr = "";
                                            // stand_varenr stays empty when no product row exists,
                                            // and calc_salesprice is then called with an empty
                                            // product number.
                                            if (dtProductInfo.Rows.Count > 0) stand_varenr = Convert.ToString(dtProductInfo.Rows[0]["VareNr"]);
                                            decimal.TryParse(_opghvd_tmp.Rows[0]["Kurs"].ToString(), out exchange_rate);
                                            string kunde_prias_code = _opghvd_tmp.Rows[0]["DebPrisKode"].ToString();
                                            string kunde_nr = _opghvd_tmp.Rows[0]["FakKundeNr"].ToString();
                                            string currency_used = _opghvd_tmp.Rows[0]["Valuta"].ToString();

                                            Landaro.Functions.WoFunctions.calc_salesprice(quantity, stand_varenr, kunde_nr, moms, currency_used, exchange_rate, kunde_prias_code, ref linie_pris, ref rabatPct);
                                            row["Pris"] = linie_pris;
                                            row["PrisRV"] = linie_pris;
                                            row["RabatPct"] = rabatPct;
                                        }
                                    }
                                    // A percent_discount in the source row replaces any discount
                                    // returned by calc_salesprice, and is also used for the line
                                    // total below.
                                    if (dr_WO_lines["percent_discount"] != null && dr_WO_lines["percent_discount"] != DBNull.Value)
                                    {
                                        decimal.TryParse(dr_WO_lines["percent_discount"].ToString(), out rabatPct);
                                        row["RabatPct"] = rabatPct;

                                    }


                                    // Example: price 100, quantity 3 and a 10 percent discount
                                    // give 300 × 90 / 100 = 270. A discount of 0 or less leaves
                                    // the total at price × quantity.
                                    decimal linjeTotal = linie_pris * quantity;
                                    if (rabatPct > 0)
                                        linjeTotal *= (100 - rabatPct) / 100;
                                    // Rounding is to two decimals, with halves rounded away from
                                    // zero, so 12.345 becomes 12.35 and -12.345 becomes -12.35;
                                    // Ialt and IaltRV get the same value.
                                    row["Ialt"] = Math.Round(linjeTotal, 2, MidpointRounding.AwayFromZero);
                                    row["IaltRV"] = Math.Round(linjeTotal, 2, MidpointRounding.AwayFromZero);

                                    //Get cost price
                                    decimal cost_price = 0;
                                    // Cost price comes from the source row when present. For a
                                    // found product, a cost of 0 (missing, DBNull or unparseable)
                                    // is replaced by the product's StdKost.
                                    if (dr_WO_lines["Cost_price"] != null && dr_WO_lines["Cost_price"] != DBNull.Value)
                                        decimal.TryParse(dr_WO_lines["Cost_price"].ToString(), out cost_price);


                                    if (linePossible == true)
                                    {
                                        // These product fields are read with direct casts, so they
                                        // rely on the product row holding int and string values in
                                        // these columns.
                                        row["VareMomsKode"] = (int)dtProductInfo.Rows[0]["Salgsmomskode"];
                                        row["VareGruppe"] = (int)dtProductInfo.Rows[0]["Gruppe"];
                                        if (cost_price == 0) decimal.TryParse(dtProductInfo.Rows[0]["StdKost"].ToString(), out cost_price);
                                        decimal kostprerate = 0;
                                        decimal.TryParse(dtProductInfo.Rows[0]["VaegtPrEnhed"].ToString(), out kostprerate);
                                        row["VægtPrEnhed"] = kostprerate;
                                        row["LagerKode"] = (int)dtProductInfo.Rows[0]["Lagerkode"];
                                        // A DBNull location becomes an empty string, while a line
                                        // without a product gets DBNull for Lokation.
                                        row["Lokation"] = dtProductInfo.Rows[0]["Lokation"] == DBNull.Value ? "" : dtProductInfo.Rows[0]["Lokation"].ToString();
                                        row["TransportMåde"] = (string)dtProductInfo.Rows[0]["Transportmaade"];

                                    }
                                    else
                                    {
                                        row["VareMomsKode"] = DBNull.Value;
                                        row["VareGruppe"] = DBNull.Value;
                                        row["VægtPrEnhed"] = 0.00;
                                        row["LagerKode"] = DBNull.Value;
                                        row["Lokation"] = DBNull.Value;
                                        row["TransportMåde"] = DBNull.Value;
                                    }

                                    row["VareKøbsPris"] = cost_price;

                                    DBFaste fast_var = new DBFaste();
                                    // The error account fills in any posting account that is empty
                                    // in the lookup result, and all three accounts when there is
                                    // no lookup row.
                                    string fejlkonto = fast_var.GetfejlkontoKonto();
                                    try
                                    {
                                        if (dt_postline_information.Rows.Count > 0)
                                        {
                                            if (string.IsNullOrEmpty(dt_postline_information.Rows[0]["VareSalgFinansNr"].ToString())) row["VareSalgsFinansNr"] = fejlkonto;
                                            else row["VareSalgsFinansNr"] = dt_postline_information.Rows[0]["VareSalgFinansNr"];

                                            if (string.IsNullOrEmpty(dt_postline_information.Rows[0]["VareForbrugFinansNr"].ToString())) row["VareForbrugFinansNr"] = fejlkonto;
                                            else row["VareForbrugFinansNr"] = dt_postline_information.Rows[0]["VareForbrugFinansNr"];

                                            if (string.IsNullOrEmpty(dt_postline_information.Rows[0]["LagerFinansNr"].ToString())) row["LagerFinansNr"] = fejlkonto;
                                            else row["LagerFinansNr"] = dt_postline_information.Rows[0]["LagerFinansNr"];

                                        }
                                        else
                                        {
                                            row["VareSalgsFinansNr"] = fejlkonto;
                                            row["VareForbrugFinansNr"] = fejlkonto;
                                            row["LagerFinansNr"] = fejlkonto;
                                        }
                                    }
                                    catch
                                    {
                                        row["VareSalgsFinansNr"] = fejlkonto;
                                        row["VareForbrugFinansNr"] = fejlkonto;
                                        row["LagerFinansNr"] = fejlkonto;
                                    }

                                    string worklin_date_time = DateTime.Now.ToString();
                                    // As for text lines, a missing Delivery_Date falls back to the
                                    // current time as a string.
                                    if (!string.IsNullOrEmpty(dr_WO_lines["Delivery_Date"].ToString())) worklin_date_time = dr_WO_lines["Delivery_Date"].ToString();

                                    row["LeveringsDato"] = worklin_date_time;
                                    row["TransaktionsArt"] = "F";
                                    row["Lager"] = "";
                                    row["BatchNr"] = 0;
                                    row["SnBnKode"] = 0;
                                    row["IntrastatLøbeNr"] = 0;
                                    row["AfgiftPrEnhed"] = 0.00;

                                    row["EkspNr"] = "";
                                    row["StrTab"] = 0;
                                    row["StrKod"] = 0;
                                    if (linePossible == true)
                                        row["Varetype"] = (int)dtProductInfo.Rows[0]["VareType"];
                                    else
                                        row["Varetype"] = 0;
                                    string header_product_number = dr_WO_lines["Head_product_no"].ToString();
                                    row["HovedVareNr"] = header_product_number;
                                    // A head product number that is set and differs from the
                                    // line's own product number marks the line as a component of
                                    // that head product, with Varetype 10. The same test picks the
                                    // VAT rules further down.
                                    if (!string.IsNullOrEmpty(header_product_number) && (header_product_number != dr_WO_lines["Product_no"].ToString()))
                                        row["Varetype"] = 10;
                                    row["OrdreAntal"] = 0.00;
                                    row["LevAntal"] = 0.00;
                                    row["RestAntal"] = 0.00;
                                    row["InColli"] = 0;
                                    row["OPG_employee_id"] = 0;
                                    row["OPG_start_datetime"] = DateTime.Now;
                                    row["OPG_end_datetime"] = DateTime.Now;
                                    row["OPG_registered"] = 0;

                                    decimal listprice = 0;
                                    // List price comes from the source row when present; otherwise
                                    // a found product's StdKostDiscount is used; otherwise it
                                    // stays 0.
                                    if (dr_WO_lines["List_price"] != null && dr_WO_lines["List_price"] != DBNull.Value)
                                        decimal.TryParse(dr_WO_lines["List_price"].ToString(), out listprice);
                                    else if (linePossible == true)
                                        decimal.TryParse(dtProductInfo.Rows[0]["StdKostDiscount"].ToString(), out listprice);

                                    // Avance is computed by cal_avance from the line price, cost
                                    // price, list price and quantity worked out above.
                                    row["Avance"] = cal_avance(linie_pris, cost_price, listprice, quantity);
                                    row["list_price"] = listprice;
                                    row["art_id"] = 0;
                                    row["came_from"] = "APACTA";
                                    row["c_date"] = DateTime.Now;
                                    row["c_by"] = GlobalVar._CurrentUserId;
                                    row["m_date"] = DateTime.Now;
                                    row["m_by"] = GlobalVar._CurrentUserId;

                                    row["is_sendt_to_invoice"] = 0;

                                    decimal excise_tax_rv = 0.00m;
                                    // The excise tax per unit comes from the product and stays 0
                                    // when there is no product or the value does not parse.
                                    if (linePossible == true)
                                        decimal.TryParse(dtProductInfo.Rows[0]["excise_tax"].ToString(), out excise_tax_rv);

                                    decimal afgift = 0;
                                    decimal afgiftPrL = 0;
                                    decimal afgiftPrLRV = 0;
                                    // The company's inventory setting is cast to the assembly
                                    // pricing enum, which decides below how component lines are
                                    // taxed.
                                    Landaro.Utilities.assemble_product_salesprice_method assemble_method = (Landaro.Utilities.assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                                    // CalcTotalLine_excise_tax fills afgift, afgiftPrL and
                                    // afgiftPrLRV from quantity, unit excise tax, exchange rate
                                    // and currency. Those results are zeroed again for component
                                    // lines under Only_use_salesprice.
                                    Functions.GlobalFunctionsFunc.CalcTotalLine_excise_tax(quantity, excise_tax_rv, exchange_rate, currency, ref afgift, ref afgiftPrL, ref afgiftPrLRV);

                                    if (linePossible == true)
                                    {
                                        if (!string.IsNullOrEmpty(header_product_number) && (header_product_number != dr_WO_lines["Product_no"].ToString()))
                                        {
                                            // A component line under Only_use_salesprice carries
                                            // no excise tax, so it is left to the head product's
                                            // sales price.
                                            if (assemble_method == Landaro.Utilities.assemble_product_salesprice_method.Only_use_salesprice)
                                            {
                                                excise_tax_rv = new decimal(0.00);
                                                afgift = new decimal(0.00);
                                                afgiftPrL = new decimal(0.00);
                                                afgiftPrLRV = new decimal(0.00);
                                            }
                                            row["MomsPct"] = moms;
                                            // Under Only_use_salesprice, a component line gets a
                                            // VAT amount of 0. VAT codes 0 and 1 still record the
                                            // header's VAT percent, and code 2 records 0 percent.
                                            if (assemble_method == Landaro.Utilities.assemble_product_salesprice_method.Only_use_salesprice)
                                            {
                                                row["MomsPct"] = new decimal(0.00);
                                                row["Moms"] = new decimal(0.00);
                                                row["MomsRV"] = new decimal(0.00);

                                                if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 0)
                                                {
                                                    row["MomsPct"] = moms;
                                                }
                                                else if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 1)
                                                {
                                                    row["MomsPct"] = moms;
                                                }
                                                else if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 2)
                                                {
                                                    row["MomsPct"] = new decimal(0.00);
                                                    row["Moms"] = new decimal(0.00);
                                                    row["MomsRV"] = new decimal(0.00);
                                                }
                                            }
                                            else
                                            {
                                                // Outside Only_use_salesprice, component lines
                                                // follow the same VAT rules as ordinary lines. A VAT
                                                // code other than 0, 1 or 2 leaves MomsPct at the
                                                // header percent set above and Moms at its default.
                                                if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 0)
                                                {
                                                    row["MomsPct"] = moms;
                                                    row["Moms"] = (linie_pris * quantity) * moms / 100;
                                                    row["MomsRV"] = (linie_pris * quantity) * moms / 100;
                                                }
                                                if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 1)
                                                {
                                                    row["MomsPct"] = moms;
                                                    row["Moms"] = (linie_pris * quantity) - (linie_pris * quantity) / (1 + moms / 100);
                                                    row["MomsRV"] = (linie_pris * quantity) - (linie_pris * quantity) / (1 + moms / 100);
                                                }
                                                if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 2)
                                                {
                                                    row["MomsPct"] = new decimal(0.00);
                                                    row["Moms"] = new decimal(0.00);
                                                    row["MomsRV"] = new decimal(0.00);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // VAT is based on price × quantity before any
                                            // discount. Code 0 adds VAT on top: 300 at 25 percent
                                            // gives 75. Code 1 treats the amount as VAT-inclusive:
                                            // 300 − 300 / 1.25 = 60. Code 2 gives no VAT.
                                            if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 0)
                                            {
                                                row["MomsPct"] = moms;
                                                row["Moms"] = (linie_pris * quantity) * moms / 100;
                                                row["MomsRV"] = (linie_pris * quantity) * moms / 100;
                                            }
                                            if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 1)
                                            {
                                                row["MomsPct"] = moms;
                                                row["Moms"] = (linie_pris * quantity) - (linie_pris * quantity) / (1 + moms / 100);
                                                row["MomsRV"] = (linie_pris * quantity) - (linie_pris * quantity) / (1 + moms / 100);
                                            }
                                            if ((int)dtProductInfo.Rows[0]["Salgsmomskode"] == 2)
                                            {
                                                row["MomsPct"] = new decimal(0.00);
                                                row["Moms"] = new decimal(0.00);
                                                row["MomsRV"] = new decimal(0.00);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A line without a product carries no VAT at all.
                                        row["MomsPct"] = new decimal(0.00);
                                        row["Moms"] = new decimal(0.00);
                                        row["MomsRV"] = new decimal(0.00);
                                    }
                                    // Per-unit and per-line excise values go in both the standard
                                    // columns and the RV columns.
                                    row["AfgiftPrEnhed"] = afgift;

                                    row["AfgiftPrEnhedRV"] = excise_tax_rv;
                                    row["AfgiftPrLine"] = afgiftPrL;
                                    row["AfgiftPrLineRV"] = afgiftPrLRV;



                                    decimal prod_qty_discount = 0;
                                    // The time_entry_id from the source row is parsed as a
                                    // decimal; a missing or non-numeric value stores 0.
                                    decimal.TryParse(dr_WO_lines["time_entry_id"].ToString(), out prod_qty_discount);
                                    row["time_entry_id"] = prod_qty_discount;

                                    // The dimension is copied from the header, with DBNull
                                    // becoming an empty string through Convert.ToString.
                                    object dim = _opghvd_tmp.Rows[0]["Dim"];
                                    row["Dim"] = Convert.ToString(dim);
                                    // The row joins the table here; the fields set after this
                                    // point change the added row before it is saved.
                                    dsInRe.Tables[OPGLIN_table_name].Rows.Add(row);
                                    order_processing order_type = 0;
                                    string tid_FakKundeNr = _opghvd_tmp.Rows[0]["FakKundeNr"].ToString();
                                    string tid_FakKundeNavn = _opghvd_tmp.Rows[0]["FakKundeNavn"].ToString();
                                    string tid_valuta = GlobalVar.ActiveStdValuta;
                                    if (_opghvd_tmp.Rows[0]["FakKundeNavn"] != DBNull.Value) tid_valuta = _opghvd_tmp.Rows[0]["Valuta"].ToString();
                                    decimal bundrabatPct = 0;
                                    decimal.TryParse(_opghvd_tmp.Rows[0]["BundRabatPct"].ToString(), out bundrabatPct);
                                    long inven_transactions_id = 0;
                                    bool include_serial_lot = true;

                                    int lintypeid = 0;
                                    // The line type is read back from the row and cast to
                                    // SalesLineTypes. Only a Salespost line asks for an inventory
                                    // transaction; every other line keeps identification_id at 0.
                                    int.TryParse(row["LinieType", DataRowVersion.Current].ToString(), out lintypeid);
                                    Landaro.Utilities.SalesLineTypes linjetypeKode = (Landaro.Utilities.SalesLineTypes)0;
                                    linjetypeKode = (Landaro.Utilities.SalesLineTypes)lintypeid;
                                    if (linjetypeKode == Landaro.Utilities.SalesLineTypes.Salespost)
                                    {
                                        inven_transactions_id = 0;
                                        // inven_transactions_from_order_lines gets the row, the
                                        // header's status, customer number, name and BundRabatPct,
                                        // and returns the created transaction id through
                                        // inven_transactions_id.
                                        if (Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines(GlobalVar.ActiveId, row, include_serial_lot, order_type, null, order_status_id, bundrabatPct, ref inven_transactions_id, tid_FakKundeNr, tid_FakKundeNavn, 2, 0, d.da, d.cn))
                                        {

                                        }
                                    }
                                    row["identification_id"] = inven_transactions_id;
                                    row["line_action"] = 0;
                                    row["wo_head_id"] = wo_head_id;

                                    // The save runs on the method's own connection, unlike the
                                    // text-line save above.
                                    int aktion_return = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", BSDS_local, dsInRe, OPGLIN_table_name, 1, true, "Id", d.cn);
                                    using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities entities = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        // After the save, the header and the line with the highest
                                        // Id for this header are loaded through Entity Framework.
                                        // That line is taken to be the one just saved, and both go
                                        // to OpenWoLineCalcProfit.
                                        OPGHVD_TMP op = entities.OPGHVD_TMP.Where(w => w.Id == wo_head_id).FirstOrDefault();
                                        OPGLIN_TMP op_lin = entities.OPGLIN_TMP.Where(w => w.wo_head_id == wo_head_id).OrderByDescending(o => o.Id).FirstOrDefault();
                                        Landaro.Functions.WoFunctions.OpenWoLineCalcProfit(entities, op, op_lin);
                                    }
                                    // The work-order total is recalculated after every product
                                    // line, so the header stays in step with the lines saved so
                                    // far.
                                    Landaro.Functions.WoFunctions.CalcAndUpdateArbejdsOrdreTotal(_opghvd_tmp);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Adjusts cost_price and sales_price from an hour-type row according to its identifier and
        /// the mobil_app_get_time_entries_lines company setting. A mode or identifier other than
        /// those listed leaves both values unchanged. For addition_percentage, the incoming values
        /// are the base prices.
        /// </summary>
        private static void calc_hour_type_cost_sales(DataRow dr_hour_type, ref decimal cost_price, ref decimal sales_price)
        {
            string identifier = dr_hour_type["identifier"].ToString();
            decimal cost_amount = new decimal();
            cost_amount = 0;
            // Amounts that are missing or do not parse count as 0.
            decimal.TryParse(dr_hour_type["cost_amount"].ToString(), out cost_amount);
            decimal sales_amount = new decimal();
            sales_amount = 0;
            decimal.TryParse(dr_hour_type["sales_amount"].ToString(), out sales_amount);
            // In appendix_only mode, the results hold only the appendix itself, never the base
            // price plus appendix.
            if (Parameters.company_settings.mobil_app_get_time_entries_lines == "appendix_only")
            {
                switch (identifier)
                {
                    case "total_amount":
                        cost_price = cost_amount;
                        sales_price = sales_amount;
                        break;
                    case "addition_amount":
                        cost_price = cost_amount;
                        sales_price = sales_amount;
                        break;
                    case "addition_percentage":
                        // Example: base cost 200 and cost_amount 10 give 200 × 110 / 100 − 200 =
                        // 20, which is just the percentage addition.
                        cost_price = cost_price * ((100 + cost_amount) / 100) - cost_price;
                        sales_price = sales_price * ((100 + sales_amount) / 100) - sales_price;
                        break;
                }
            }
            else if (Parameters.company_settings.mobil_app_get_time_entries_lines == "price_with_appendix")
            {
                switch (identifier)
                {
                    case "total_amount":
                        cost_price = cost_amount;
                        sales_price = sales_amount;
                        break;
                    case "addition_amount":
                        // Example: base cost 200 plus an addition amount of 15 gives 215.
                        cost_price = cost_price + cost_amount;
                        sales_price = sales_price + sales_amount;
                        break;
                    case "addition_percentage":
                        // Example: base cost 200 with 10 percent gives 200 × 110 / 100 = 220.
                        cost_price = cost_price * ((100 + cost_amount) / 100);
                        sales_price = sales_price * ((100 + sales_amount) / 100);
                        break;
                }
            }
        }



    }
}
