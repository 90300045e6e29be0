/*
 * Expands an assembled product on a sales order into its component lines, prices each component
 * and sets its margin, then writes each one as a row in the line table and the database, adds
 * inventory transactions for stock-kept items, and shows the components in a helper grid.
 * Alongside this are smaller helpers of the same form: an accounting-account lookup, removal of a
 * pending grid line, text and note popups on the active grid row, a form title, an Entity
 * Framework save that retries on concurrency conflicts, and filling or zeroing the line-total text
 * boxes. The component insertion relies on form state shared with the rest of the form:
 * _line_list_samle_list, _ds_lines with _line_table_name, _row_index, _identification_id, and
 * _head_list, whose first entry supplies the document number and head id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
//
using System.Xml.Serialization;
//
using System.Drawing.Printing;
//Database
using System.Data.OleDb;
//Infragistics

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
//
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
//
using Landaro.Utilities.EF;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.Enities;
using Landaro.Functions;
using ToolLib;
using GemBox.Spreadsheet;
using Z.BulkOperations;
using System.Data.Entity.Core.Objects;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using Landaro.ImportDef;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using LicensLib;
using TaskStatus = Landaro.Utilities.TaskStatus;




namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Builds one sales line per component of _this_line.HovedVareNr. Each component gets the
        /// parent's delivery date, a scaled quantity, product data, VAT, price, discount and
        /// margin. After all lines are built, each one is added to the line DataTable and inserted
        /// into the database, in the same order. Components whose product lookup returns no row are
        /// skipped and do not use up a line number.
        /// </summary>
        private void insert_samlelist_items(sales_head_class.sales_head_data _this_head,
            sales_line_class.sales_line_data _this_line,
            assemble_product_salesprice_method _assemble_product_salesprice_method,
            db_conn conn)
        {
            // Fallback quantity for a component when either its per-unit quantity or the parent
            // quantity is not positive.
            int _number_of_times_pct=1;             

            // Recreated on every call. It collects only the components from this call and is later
            // bound to the samle_items grid.
            _line_list_samle_list = new List<sales_line_class.sales_line_data>();
            sales_line_class.sales_line_data _new_line_data = new sales_line_class.sales_line_data();

            // Running line number. It starts at the parent's LinieNr and is incremented before
            // each component is assigned, so the components follow the parent directly.
            short LinieNr_now=0;

            // An empty main item number means the line is not an assembly, and nothing is built,
            // inserted or rebound.
            if (_this_line.HovedVareNr != "")
            {
                //list of assemble products(DataTable)
                DataTable _assemble_data = new DataTable();
                // Each row of the returned table supplies a component item number (VareNr) and its
                // quantity per parent unit (Antal).
                _assemble_data = db_assemble_product_func.get_assemble_by_item_no(_this_line.HovedVareNr, conn.da);

                LinieNr_now = _this_line.LinieNr;

                foreach (DataRow _dr_assemble in _assemble_data.Rows)
                {
                    // The component item number is used both for the product lookup and as the new
                    // line's VareNr.
                    string _varenr_now = _dr_assemble["VareNr"].ToString();

                    //fetch items
                    _product = db_products_func.get_product_by_no(_varenr_now, _product_active_if_not_active, conn.da, conn.cn);
                    //

                    if (_product.Rows.Count > 0)
                    {
                        // A fresh instance for each component, so no values carry over from the
                        // previous component.
                        _new_line_data = new sales_line_class.sales_line_data();
                        // Called before the fields below are assigned, so any of those fields it
                        // sets are overwritten by the assignments that follow.
                        new_product_to_list(_new_line_data);

                        //varenr
                        //
                        _new_line_data.VareNr = _varenr_now;
                        _new_line_data.LeveringsDato = _this_line.LeveringsDato;
                        // The parent's line type is copied here, but the insert loop later sets
                        // LinieType to 1 on both the list item and the row.
                        _new_line_data.LinieType = _this_line.LinieType;

                        LinieNr_now++;
                        _new_line_data.LinieNr = LinieNr_now;

                        decimal _antal_to_assemble_per = 0.00M;
                        // A missing or non-numeric per-unit quantity parses as 0, which sends the
                        // line to the fallback quantity below.
                        decimal.TryParse(_dr_assemble["Antal"].ToString(), out _antal_to_assemble_per);

                        //
                        if (_antal_to_assemble_per > 0.00M && _this_line.Antal > 0.00M)
                        { 
                            // Example: a parent quantity of 3 and a per-unit quantity of 2 give a
                            // component quantity of 6.
                            _new_line_data.Antal = _this_line.Antal * _antal_to_assemble_per;
                        }
                        else
                        {
                            // Used when either factor is 0 or negative, so the component line
                            // always ends up with quantity 1 in that case.
                            _new_line_data.Antal = _number_of_times_pct;
                        }
                        //
                        _new_line_data.LevAntal = _new_line_data.Antal;
                        //
                        //lokation
                        int _lokation_no = -1;
                        // A failed parse sets the value to 0, so an empty or non-numeric location
                        // falls through to the default below, just as a non-positive one does.
                        int.TryParse(_product.Rows[0]["Lokation"].ToString(), out _lokation_no);
                        if (_lokation_no <= 0)
                        {
                            _lokation_no = inventory_settings.default_location;
                        }
                        //
                        decimal _vareKøbsPris = _product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : 0.00M;
                        // StdKost becomes the purchase price and StdKostDiscount the list price. A
                        // database null gives 0 for either, and a 0 base later makes the margin
                        // calculation use its sentinel value.
                        decimal _list_price = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : 0.00M;
                        //
                        int _Lagerkode = 0;
                        // VareGruppe is parsed from the product's group column; a missing or
                        // non-integer group leaves it 0.
                        int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out _Lagerkode);
                        //
                        _new_line_data.VareGruppe = _Lagerkode;
                        //
                        _new_line_data.FakAntal = 0.00M;
                        // The location is stored as text on the line, whether it came from the
                        // product or from the default.
                        _new_line_data.Lokation = _lokation_no.ToString();
                        //
                        _new_line_data.Betegnelse = _product.Rows[0]["Navn"].ToString();
                        _new_line_data.Enhed = _product.Rows[0]["Enhedsalg"].ToString();
                        //
                        _new_line_data.VareKøbsPris = _vareKøbsPris;
                        _new_line_data.list_price = _list_price;
                        _new_line_data.remark = _product.Rows[0]["PopupBem"].ToString();
                        //
                        decimal _calculated_work_hours_pct;
                        // Convert.ToString turns a database null into an empty string, which fails
                        // the parse and leaves the percentage at 0.
                        decimal.TryParse(System.Convert.ToString(_product.Rows[0]["calculated_work_hours_pct"]), out _calculated_work_hours_pct);
                        _new_line_data.calculated_work_hours_pct = _calculated_work_hours_pct;
                        //
                        //afgiftsposter
                        //
                        short _VareType = -1;
                        // TryParse writes 0 on failure, so an unparsable item type ends up 0, not
                        // the initial -1.
                        short.TryParse(_product.Rows[0]["VareType"].ToString(), out _VareType);

                        decimal _AfgiftPrEnhedRV = 0.00M;
                        // The excise tax per unit is read from the product. It is 0 if the value
                        // is missing or non-numeric.
                        decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out _AfgiftPrEnhedRV);

                        // When the no-excise-tax option is selected on the form, the product's
                        // excise value is dropped for every component.
                        if (rb_no_excise_tax.Checked)
                        {
                            _AfgiftPrEnhedRV = 0.00M;
                        }
                        //Varemomskode
                        int _Momskode = -1;
                        // As with the item type, a failed parse gives 0 rather than -1, and code 0
                        // picks up the head's VAT rate below.
                        int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out _Momskode);

                        int current_Lagerkode = 0;
                        int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out current_Lagerkode);

                        //opdater data
                        _new_line_data.LagerKode = current_Lagerkode;
                        _new_line_data.VareMomsKode = _Momskode;
                        _new_line_data.Varetype = _VareType;
                        _new_line_data.AfgiftPrEnhedRV = _AfgiftPrEnhedRV;
                        
                        //
                        _new_line_data.RabatPct = 0.00M;
                        //
                        if (_new_line_data.VareMomsKode == 0)
                        {
                            // VAT codes 0 and 1 both take the order head's VAT percentage.
                            _new_line_data.MomsPct = _this_head.MomsPct;
                        }
                        else if (_new_line_data.VareMomsKode == 1)
                        {
                            _new_line_data.MomsPct = _this_head.MomsPct;
                        }
                        else
                        {
                            _new_line_data.MomsPct = 0.00M;
                        }
                        //
                        _assemble_product_salesprice_method = assemble_product_salesprice_method.get_prices_from_assemble_part;
                        //
                        decimal priceRV_now = 0;
                        decimal price_now = 0;
                        _ = _VareType;

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.just_return_empty_no_update)
                        { 
                            // Looks up the unit price for the customer's price code in the order
                            // currency, rounded to the global decimal setting. The out parameter
                            // receives the second price (PrisRV). The line's VAT percentage and
                            // the already fetched product table are passed along.
                            decimal _price_item = GlobalFunctionsFunc.GetPriceItem(_varenr_now, _this_head.DebPrisKode, _valuta_kurs, _valuta_label, _new_line_data.MomsPct.Value, out priceRV_now,
                                                                        _product, GlobalVar.round_decimals_to,conn.da);
                            decimal.TryParse(_price_item.ToString(), out price_now);
                        } 
                        else
                        {
                            priceRV_now = 0.00M;
                            price_now = 0.00M;
                        }
                        // If either price is negative, both are reset to 0, so a component never
                        // carries a negative price.
                        if (priceRV_now < 0 || price_now < 0)
                        {
                            priceRV_now = 0.00M;
                            price_now = 0.00M;
                        }
                        //
                        _new_line_data.HovedVareNr = "";
                        _new_line_data.Pris = price_now;
                        _new_line_data.PrisRV = priceRV_now;

                        decimal _avance_now = 0.00M;

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.just_return_empty_no_update)
                        {
                            if (LicenseUtils.Avance)
                            {
                                // With the margin license, a customer- and quantity-specific
                                // margin for the item and currency is fetched into _avance_now. It
                                // stays 0 when none applies.
                                ItemCustAvance.GetFromAvance(_new_line_data.VareNr, _this_head.FakKundeNr, _new_line_data.Antal.Value, _valuta_label, ref _avance_now, conn);

                                //if avance is zero / empty
                                if (_new_line_data.avance == 0.00M && _avance_now != 0)
                                {
                                    _new_line_data.avance = _avance_now;
                                }
                                else
                                {
                                    //if avance_indicator is not zero / empty
                                    if (_new_line_data.avance != 0.00M && _avance_now != 0)
                                    {
                                        if (_avance_now != _new_line_data.avance)
                                        {
                                            _new_line_data.avance = _avance_now;
                                        }
                                    }
                                }
                            }

                            //
                            if (LicenseUtils.PriceDiscount)
                            {
                                //get pricediscount from pricediscount table
                                //go and fetch result for both customer and general
                                decimal _priceRV_disc = 0.00M;
                                // The discount lookup fills three values by ref: a replacement
                                // price, an amount to subtract, and a discount percentage. Each
                                // stays 0 when it does not apply.
                                decimal _price_disc = 0.00M;
                                decimal _percent_disc = 0.00M;
                                //
                                ItemCustDiscount.GetFromDiscount(_new_line_data.VareNr, _this_head.FakKundeNr, _new_line_data.Antal.Value, _valuta_label,
                                                            ref _priceRV_disc, ref _price_disc, ref _percent_disc, conn.da);

                                // Example: Pris 100 with a price discount of 10 gives 90. A Pris
                                // of 0 or below is left unchanged.
                                if (_price_disc != 0.00M)
                                {
                                    //there's PriceDiscount
                                    //if _new_line_data.Pris = 0 - don't change
                                    //
                                    if (_new_line_data.Pris > 0.00M)
                                    {
                                        _new_line_data.Pris -= _price_disc;
                                    }
                                }
                                // A nonzero replacement price overwrites Pris, even if the
                                // subtraction above has already changed it.
                                if (_priceRV_disc != 0.00M)
                                {
                                    _new_line_data.Pris = _priceRV_disc;
                                }
                                //if rabatpct is zero / empty
                                if (_new_line_data.RabatPct == 0.00M && _percent_disc != 0)
                                {
                                    _new_line_data.RabatPct = _percent_disc;
                                }
                            }
                        }
                        //calc avance
                        if (_avance_now == 0)
                        {
                            // When no margin was fetched, it is derived from PrisRV and the base
                            // price chosen by the sales setting. Example: PrisRV 150 over a cost
                            // of 100 gives (1.5 − 1) × 100 = 50%. If the setting is neither
                            // cost_price nor list_price, the margin stays 0.
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if (_new_line_data.VareKøbsPris > 0.00M)
                                {
                                    _avance_now = ((_new_line_data.PrisRV.Value / _new_line_data.VareKøbsPris.Value) - 1) * 100;
                                }
                                else
                                {
                                    // 10000 is stored as the margin when there is no positive cost
                                    // price to divide by.
                                    _avance_now = 10000.00M;
                                }
                            }
                            //
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if (_new_line_data.list_price > 0.00M)
                                {
                                    // Same formula against the list price. Example: PrisRV 120
                                    // over a list price of 100 gives 20%.
                                    _avance_now = ((_new_line_data.PrisRV.Value / _new_line_data.list_price.Value) - 1) * 100;
                                }
                                else
                                {
                                    _avance_now = 10000.00M;
                                }
                            }
                        }
                        else
                        {
                            // With a fetched margin, the flow runs the other way: the prices are
                            // recalculated from the margin and the chosen base price, not the
                            // margin from the price.
                            if (_avance_now != 0)
                            {
                                if (sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_new_line_data.VareKøbsPris > 0.00M)
                                    {
                                        // CalcNewPriceAvance receives the margin, the cost price
                                        // and the currency rate and label, and writes new values
                                        // into price_now and priceRV_now by ref. It is skipped
                                        // when the cost price is 0 or below, and the prices then
                                        // stay as they were.
                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance_now, 0.00M, _new_line_data.VareKøbsPris.Value,
                                                                            _valuta_kurs_decimal, _valuta_label,
                                                                            ref price_now, ref priceRV_now);
                                    }
                                }
                                if (sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_new_line_data.list_price > 0.00M)
                                    {
                                        // Same recalculation, with the list price as the base. It
                                        // is skipped when the list price is 0 or below.
                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance_now, 0.00M, _new_line_data.list_price.Value,
                                                                            _valuta_kurs_decimal, _valuta_label,
                                                                            ref price_now, ref priceRV_now);
                                    }
                                }
                                //

                                if (price_now == 0.00M)
                                {
                                    // A recalculated price of 0 is flagged with a margin of
                                    // −10000.
                                    _avance_now = -10000.00M;
                                }

                                // On this path the line prices are set from price_now and
                                // priceRV_now as they stand after the recalculation.
                                _new_line_data.Pris = price_now;
                                _new_line_data.PrisRV = priceRV_now;
                            }
                        }

                        //
                        _new_line_data.avance = _avance_now;
                        //
                        order_calculate.calc_sales_line_total(_new_line_data);
                        // The line total, excise total and VAT total are computed in this order.
                        // The excise calculation also uses the order head.
                        order_calculate.calc_sales_line_excise_total(_this_head, _new_line_data);
                        order_calculate.calc_sales_line_vat_total(_new_line_data, true);
                        //
                        _line_list_samle_list.Add(_new_line_data);
                    }
                }

                //
                //  Prevent update of number in the grid, when number is changed
                //
                var eventManager = GridLines.EventManager;
                //Disable All Events
                if (eventManager.AllEventsEnabled)
                {
                    // Grid events stay off for the whole insert loop and are turned back on after
                    // it, so adding rows to the bound table does not fire the grid's event
                    // handlers once per row.
                    eventManager.AllEventsEnabled = false;
                }

                // With no components found, nothing is inserted, but the helper grid is still
                // rebound to the empty list below.
                if (_line_list_samle_list.Count > 0)
                {
                    for (int index = 0; index <= _line_list_samle_list.Count() - 1; index++)
                    {

                        // NewRow only creates the row. It joins the table through Rows.Add further
                        // down.
                        DataRow dr = _ds_lines.Tables[_line_table_name].NewRow();

                        // Default values are applied to the new row first, so the explicit
                        // assignments below override them.
                        NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], dr);

                        // The list item gets the same document keys and audit fields as the row,
                        // tied to the first head in _head_list. This keeps the later copy from
                        // list to row consistent.
                        _line_list_samle_list[index].Company = GlobalVar.ActiveId;
                        _line_list_samle_list[index].BilagsType = 4; // order
                        _line_list_samle_list[index].BilagsNr = _head_list[0].BilagsNr;
                        _line_list_samle_list[index].LinieType = 1; //item
                        _line_list_samle_list[index].came_from = "";
                        _line_list_samle_list[index].c_date = DateTime.Now;
                        _line_list_samle_list[index].c_by = GlobalVar._CurrentUserId;
                        _line_list_samle_list[index].m_date = DateTime.Now;
                        _line_list_samle_list[index].m_by = GlobalVar._CurrentUserId;
                        _line_list_samle_list[index].FakHvd_id = _head_list[0].id;
                        _line_list_samle_list[index].TransaktionsArt = "F";
                        //
                        dr["Company"] = GlobalVar.ActiveId;
                        // The row is given the document keys before it is added. Antal and
                        // LevAntal start at 1 and are then updated by the copy from the list item
                        // via set_datatable_from_sales_line_list.
                        dr["BilagsType"] = 4; // order
                        dr["BilagsNr"] = _head_list[0].BilagsNr;
                        dr["LinieNr"] = _line_list_samle_list[index].LinieNr;
                        dr["LinieType"] = 1; //item
                        dr["Antal"] = 1.00M;
                        dr["LevAntal"] = 1.00M;
                        dr["came_from"] = "";
                        dr["c_date"] = DateTime.Now;
                        dr["c_by"] = GlobalVar._CurrentUserId;
                        dr["m_date"] = DateTime.Now;
                        dr["m_by"] = GlobalVar._CurrentUserId;
                        dr["FakHvd_id"] = _head_list[0].id;
                        dr["TransaktionsArt"] = "F";

                        // The delivery date falls back in order: the parent line's date, then the
                        // head's date, then today's date.
                        dr["LeveringsDato"] = (_this_line.LeveringsDato != null) ? _this_line.LeveringsDato : (_head_list[0].LeveringsDato != null) ? _head_list[0].LeveringsDato.Value : DateTime.Now.Date;

                        _ds_lines.Tables[_line_table_name].Rows.Add(dr);
                        // _row_index is shared form state. The list copy, the inventory call and
                        // DoInsert_WOC below all address the new row through it.
                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);

                        // AcceptChanges marks the row as Unchanged. The database insert is done
                        // explicitly for this index by DoInsert_WOC at the end of the iteration.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                        //
                        //also line-list - because of item-transactions
                        list_converter.set_datatable_from_sales_line_list(_line_list_samle_list[index], _ds_lines, _line_table_name, _row_index);
                        //
                        Lagerkoder _delivery_row_type = (Lagerkoder)_line_list_samle_list[index].LagerKode;
                        //
                        //Inventory
                        _FakturaLineTypes_now = SalesLineTypes.Varesalg;
                        //
                        _identification_id = 0;
                        //
                        if (_FakturaLineTypes_now == SalesLineTypes.Varesalg)
                        {
                            // Inventory transactions are created only for stock-kept items, with
                            // or without serial numbers. All other stock codes keep
                            // identification_id 0.
                            if (_delivery_row_type == Lagerkoder.Lagerført_med_serienr || _delivery_row_type == Lagerkoder.Lagerført)
                            {
                                //get items from inventory_transactions
                                _identification_id = 0;

                                _dt_inven_transact = new DataTable();
                                // The transaction table is loaded for identification id 0 and
                                // passed to the inventory function together with the new row.
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);

                                int ordrestatus = 0;
                                // An order status id that is missing or non-numeric parses as 0.
                                int.TryParse(System.Convert.ToString(_this_head.OrdreStatus_id), out ordrestatus);

                                // Creates the inventory transactions for the new row, using the
                                // head's customer, currency, exchange rate and bottom discount. It
                                // writes the resulting identification id back through the ref
                                // argument. BundRabatPct and Kurs must have values, because .Value
                                // is read on both.
                                Landaro.Functions.InventoryFunctions
                                    .inven_transactions_from_order_lines_TA(_ds_lines.Tables[_line_table_name].Rows[_row_index],
                                                                            _dt_inven_transact,
                                                                            line_not_sent: true,
                                                                            this_order_processing,
                                                                            edit_order_status: null,
                                                                            ordrestatus,
                                                                            _this_head.BundRabatPct.Value,
                                                                            ref _identification_id,
                                                                            _this_head.FakKundeNr,
                                                                            _this_head.FakKundeNavn,
                                                                            _source_edit_real: 0,
                                                                            _this_head.Valuta,
                                                                            _this_head.Kurs.Value,
                                                                            _base_info_adress_check: 0,
                                                                            conn.da,
                                                                            conn.cn);
                                //
                                // _identification_id fundet og gemt (ref) i _identification_id.
                            }
                        }
                        //
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;

                        // The identification id from the inventory step is written into the row
                        // before the final AcceptChanges and the database insert, so the insert
                        // includes it.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;//new
                        //
                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                        //
                        ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, conn.cn);
                    }
                }
                //
                //Enable All Events
                if (!eventManager.AllEventsEnabled)
                {
                    // Events are switched back on only after every component row has been added
                    // and inserted.
                    eventManager.AllEventsEnabled = true;
                }
                //
                if (_help_grids_visible)
                {
                    // The helper grid is shown or hidden according to the form's help-grid
                    // setting. It is rebound either way.
                    samle_items.Visible = true;
                }
                else
                {
                    samle_items.Visible = false;
                }
                //
                samle_items.DataSource = null;
                // Setting the source to null first makes the grid drop its old binding before it
                // binds to this call's component list.
                samle_items.DataSource = _line_list_samle_list;
            }
        }

        /// <summary>
        /// Returns the accounting rows whose KontoNr equals the argument, copied into a table named
        /// "Finanskonti". With no match it returns an empty table named "temp".
        /// </summary>
        private DataTable GetFinansData(string _kontoNr)
        {
            DataTable _dt_ = new DataTable("temp");
            try
            {
                // Single quotes are doubled so the account number is a valid DataTable filter
                // literal. Example: O'Neil becomes 'O''Neil'. A null account number searches for
                // an empty string.
                DataRow[] _dr_Finanskonti = _dt_accounting.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                if (_dr_Finanskonti.Count() > 0)
                {
                    _dt_ = new DataTable("Finanskonti");
                    _dt_ = _dr_Finanskonti.CopyToDataTable();
                    _dt_.TableName = "Finanskonti";
                }
            }
            catch
            {
            }
            // Any exception is caught, and the table is returned as it stood at that point, which
            // is the empty "temp" table if Select throws.
            return _dt_;
        }

        /// <summary>
        /// Discards the grid's pending line. Pending edits on the active row are cancelled, the
        /// binding source ends its edit, uncommitted table changes are rejected if requested, and
        /// the grid's selected rows are deleted. Nothing happens when the grid has no rows.
        /// </summary>
        private void RemoveTmpLine(bool WithRejectChanges)
        {
            if (GridLines.Rows.Count > 0)
            {
                if (GridLines.ActiveRow != null)
                {
                    if (GridLines.ActiveRow.DataChanged == true)
                    {
                        // Cancelling before EndEdit keeps an unfinished cell edit from being
                        // written into the bound row.
                        GridLines.ActiveRow.CancelUpdate();
                    }
                }

                _bs_lines.EndEdit();

                if (WithRejectChanges == true)
                {
                    // RejectChanges works on the whole line table, so every uncommitted change in
                    // it is rolled back, not only the active row.
                    _ds_lines.Tables[_line_table_name].RejectChanges();
                }

                // DeleteRows acts on the grid's current selection.
                GridLines.PerformAction(UltraGridAction.DeleteRows);
            }
        }

        /// <summary>
        /// Shows the active row's column text in an editable popup when ShowTextPopup is on. The
        /// edited text is returned on OK, otherwise the cell's current text. The dialog result is
        /// passed out by ref and is left untouched when no popup is shown. An active row is
        /// required.
        /// </summary>
        private string longtext_dialog_popup(string _column_name
                                            , ref DialogResult _dialogNotat)
        {
            string _note_for_active_row = GridLines.ActiveRow.Cells[_column_name].Text;
            //
            if (ShowTextPopup)
            {
                //	1	Tilbudstekst
                //	2	Betegnelse
                NotatForm NotatForm = new NotatForm(fixed_texts.Betegnelse);
                NotatForm.Text = "Betegnelse";
                NotatForm.tbNotat.Text = GridLines.ActiveRow.Cells[_column_name].Text;
                // Putting the caret at the start with no selection keeps the prefilled text from
                // being selected, so typing does not replace it.
                NotatForm.tbNotat.Select(0, 0);

                _dialogNotat = NotatForm.ShowDialog();
                if (_dialogNotat == DialogResult.OK)
                {
                    _note_for_active_row = NotatForm.tbNotat.Text;
                }
                NotatForm.Dispose();
            }

            return _note_for_active_row;
        }

        /// <summary>
        /// Edits the active row's "note" cell in a popup and writes the text straight into the cell
        /// on OK. The return value is always an empty string. The active row and its note value
        /// must not be null.
        /// </summary>
        private string line_note_dialog_popup()
        {
            string _note_for_active_row = "";

            NotatForm NotatForm = new NotatForm();
            NotatForm.Text = "Intern note";
            NotatForm.tbNotat.Text = GridLines.ActiveRow.Cells["note"].Value.ToString();
            NotatForm.tbNotat.Select(0, 0);

            if (NotatForm.ShowDialog() == DialogResult.OK)
            {
                GridLines.ActiveRow.Cells["note"].Value = NotatForm.tbNotat.Text;
            }
            NotatForm.Dispose();

            return _note_for_active_row;
        }

        /// <summary>
        /// Shows the active row's "remark" in a read-only popup. Nothing is written back, and an
        /// empty string is always returned.
        /// </summary>
        private string remark_dialog_popup()
        {
            string _note_for_active_row = "";

            NotatForm NotatForm = new NotatForm();
            NotatForm.Text = "Bemærkning";
            NotatForm.tbNotat.Text = GridLines.ActiveRow.Cells["remark"].Value.ToString();
            NotatForm.tbNotat.Select(0, 0);
            NotatForm.Readonly = true;
            NotatForm.ShowDialog();
            NotatForm.Dispose();

            return _note_for_active_row;
        }

        /// <summary>
        /// formType 0 gives an invoice title and 1 a sales-order title, each with the annex number
        /// in parentheses. Any other form type gives an empty title.
        /// </summary>
        private string GetFormTitle(string annex_no)
        {
            string _formtitle = "";
            if (formType == 0)
            {
                _formtitle = "Faktura ( " + annex_no + " )";
            }
            else if (formType == 1)
            {
                _formtitle = "Salgsordre ( " + annex_no + " )";
            }
            return _formtitle;
        }

        /// <summary>
        /// Saves the Entity Framework context and returns the number of entries written. On a
        /// concurrency conflict the conflicting entry is reloaded from the database and the save is
        /// tried again, for at most 10 attempts. Any other exception returns 0, or the last result.
        /// </summary>
        private int SaveSalesOrderContext(LandaroSalesOrdersEntities SalesOrderContext)
        {
            int res = 0;
            try
            {
                //Added,Unchanged,Modified,Deleted,Detached
                bool saveFailed;
                int _catch_exepto = 0;
                do
                {
                    //repeat 10 times and give up
                    _catch_exepto++;
                    // The counter is incremented before this check, so attempts 1 to 10 run and
                    // the loop stops before an 11th.
                    if (_catch_exepto > 10)
                    {
                        break;
                    }
                    //
                    saveFailed = false;
                    try
                    {
                        var entities1 = (from x in SalesOrderContext.ChangeTracker.Entries()
                                        where x.State != System.Data.Entity.EntityState.Unchanged
                                           && x.State == System.Data.Entity.EntityState.Added
                                        select x).ToList();

                        var entities2 = (from x in SalesOrderContext.ChangeTracker.Entries()
                                        where x.State != System.Data.Entity.EntityState.Unchanged
                                           && x.State == System.Data.Entity.EntityState.Modified
                                        select x).ToList();

                        // SaveChanges returns the number of entries written to the database.
                        res = SalesOrderContext.SaveChanges();
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        saveFailed = true;
                        // Reload overwrites the entry's values with the current database values,
                        // so the retry saves against the stored version. Single expects exactly
                        // one conflicting entry. If there are more or none, it throws into the
                        // outer catch.
                        ex.Entries.Single().Reload();
                    }
                } while (saveFailed);
            }
            catch (Exception ex)
            {
            }
            return res;
        }

        /// <summary>
        /// Sets every line-total box to zero. Amounts are shown with the #,##0.00 pattern and
        /// quantities with the global decimal format.
        /// </summary>
        private void reset_line_totales_bottom()
        {
            decimal _Ialt = 0.00M;
            //
            tbAfgiftPrEnhed.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));
            tbAfgiftPrLinje.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));

            tbLinjeSubtotal.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));
            //
            tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));
            //
            tbLinjeMomsBelob.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));
            tbLinjeMomsProcent.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));
            tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));
            //
            tbLinjeRabatBelob.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));
            //
            tbLinjeTotalLevAntal.Text = string.Format("{0:F2}", _Ialt.ToString(GlobalVar.use_decimals_format));
            tbLinjeTotalFakAntal.Text = string.Format("{0:F2}", _Ialt.ToString(GlobalVar.use_decimals_format));
        }

        /// <summary>
        /// Fills the line-total boxes from the first entry of _line_list, which must exist. Every
        /// nullable amount read with .Value must have a value.
        /// </summary>
        private void calculate_line_totales_bottom()
        {
            decimal _Ialt = 0.00M;
            //
            if (_line_list[0].RabatPct > 0.00M && _line_list[0].Pris != 0.00M)
            {
                // The discount amount is quantity × price / 100 × discount percentage. Example: 2
                // × 50 / 100 × 10 gives 10.
                _Ialt = ((_line_list[0].Antal.Value * _line_list[0].Pris.Value) / 100M) *
                     _line_list[0].RabatPct.Value;
            }
            //
            tbLinjeSubtotal.Text = string.Format("{0:F2}", (_line_list[0].Ialt.Value + _Ialt).ToString("#,##0.00"));
            //
            tbAfgiftPrEnhed.Text = string.Format("{0:F2}", (_line_list[0].AfgiftPrEnhed.Value).ToString("#,##0.00"));
            tbAfgiftPrLinje.Text = string.Format("{0:F2}", (_line_list[0].AfgiftPrLine.Value).ToString("#,##0.00"));

            // The VAT-liable amount is the line total plus the excise per line, and the total
            // including VAT below also adds Moms.
            tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", ((_line_list[0].Ialt.Value) + _line_list[0].AfgiftPrLine.Value).ToString("#,##0.00"));
            //
            tbLinjeMomsProcent.Text = string.Format("{0:F2}", (_line_list[0].MomsPct.Value).ToString("#,##0.00"));
            tbLinjeMomsBelob.Text = string.Format("{0:F2}", (_line_list[0].Moms.Value).ToString("#,##0.00"));

            // The discount box shows the amount computed above. It shows 0 when there is no
            // positive discount percentage or the price is 0.
            tbLinjeRabatBelob.Text = string.Format("{0:F2}", _Ialt.ToString("#,##0.00"));

            tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", ((_line_list[0].Ialt.Value) + _line_list[0].AfgiftPrLine.Value + _line_list[0].Moms.Value).ToString("#,##0.00"));

            // The delivered-quantity box is filled from FlgseddelAntal, and the invoiced-quantity
            // box from FakAntal.
            tbLinjeTotalLevAntal.Text = string.Format("{0:F2}", (_line_list[0].FlgseddelAntal.Value).ToString(GlobalVar.use_decimals_format));
            tbLinjeTotalFakAntal.Text = string.Format("{0:F2}", (_line_list[0].FakAntal.Value).ToString(GlobalVar.use_decimals_format));
        }
    }
}
