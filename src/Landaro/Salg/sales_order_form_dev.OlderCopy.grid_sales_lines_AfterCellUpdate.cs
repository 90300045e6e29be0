/*
 * Keeps one buffered sales line in step with the sales line grid after a cell edit is committed.
 * The handler picks a branch from the edited column and works on that line. For the number column
 * it loads a product or a ledger account. For quantity it looks up the customer margin and price
 * book again. For deliver-now it checks the value against delivered and invoiced amounts. The
 * branches then work out the price, base-currency price, margin and line totals. Most branches
 * detach the handler, write the buffered line into the DataTable row under the binding source's
 * current position, attach it again and refresh Line. Form fields such as _product, _dt_account,
 * _change_vare, the assembly price method and the batch and serial codes are shared with the rest
 * of the form and keep their values between edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Reports;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Produktion;
using Landaro.Mailservice;
using Landaro.MailService;


namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// Runs after any cell in the sales line grid is committed. It works only when exactly one
        /// line is loaded in _line_list, the buffered copy of the active row. The edited column
        /// picks the branch. Each branch changes that copy, recalculates totals and writes the copy
        /// back into the bound DataTable row.
        /// </summary>
        private void grid_sales_lines_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // check_no_dec2 is the zero written to cost and list price when a ledger account line
            // is filled. check_no_int1 is the quantity 1 given to new item lines and to comment
            // lines.
            Decimal check_no_dec2 = 0.00M;
            int check_no_int1 = 1;

            // Both fields are reset on every call, before the guard below. A value left by the
            // previous line therefore cannot carry into this edit when the guard fails. They are
            // only set again inside the guard.
            _assemble_product_salesprice_method = assemble_product_salesprice_method.No; 
            _FakturaLineTypes_before = FakturaLineTypes.Vare;
            // Every branch reads and writes _line_list[0]. Without a single buffered line there is
            // nothing to keep in step with the grid, so the edit is left as the grid holds it.
            if (gridLines.ActiveCell != null && _line_list.Count == 1)
            {
                // The line type stored on the buffered line is the type before this edit. The type
                // text in the grid row is the type after it. The "linietype" case acts only when
                // these two differ.
                _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType.Value;
                // Every case below tests _FakturaLineTypes_now. The branch taken therefore depends
                // on the display text of the LinieType cell, converted by GetEnumFromDescription,
                // and not on the type stored on the buffered line.
                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(gridLines.ActiveRow.Cells["LinieType"].Text);
                // When the buffered line is already an assembly item, the configured assembly
                // price method is loaded here. The quantity case then skips the margin and price
                // book lookups when that method is PriceOfParts. The number case sets the method
                // again from the product it loads, so this value only matters for the other
                // columns.
                if (_line_list[0].Varetype == (short)LagerVareTyper.Montage) _assemble_product_salesprice_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;

                // Column keys are compared in lower case, so the case labels must stay lower case,
                // including "varekøbspris" with its non-ASCII letter.
                switch (e.Cell.Column.Key.ToLower())
                {
                    // Only three target types are handled: comment, item and ledger account.
                    // Choosing the same type again does nothing. Choosing any other type leaves
                    // both the buffered line and the DataTable row as they are.
                    case "linietype":
                        if (_FakturaLineTypes_before != _FakturaLineTypes_now)
                        {
                            if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                            {
                                // Converting the buffered line to a comment line happens first.
                                // The DataTable row is then overwritten from the converted line,
                                // so every field the conversion clears also shows as cleared in
                                // the grid.
                                _line_list[0] = change_product_to_list(_line_list[0], FakturaLineTypes.Kommentar);
                                // _bs_lines.Current is cast to DataRowView and its Row is taken,
                                // so the binding source must have a current item when this runs.
                                // With no current item the cast gives null and reading Row throws.
                                DataRow row5 = ((DataRowView)_bs_lines.Current).Row;
                                // The buffered line is written back to the DataTable row under the
                                // binding source's current position. The index is looked up each
                                // time because sorting or new rows can move the row.
                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row5);
                                // The handler is detached while the DataTable is rewritten.
                                // Writing the row changes grid cells, which would raise
                                // AfterCellUpdate again and run this method for each changed
                                // column. It must be attached again on every path out of this
                                // block, or later edits are ignored.
                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                { }
                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;

                                // A new line (id 0), or an existing line with no description, gets
                                // the description cell selected so the comment text can be typed
                                // straight away.
                                if (_line_list[0].id == 0 || (_line_list[0].id != 0 && _line_list[0].Betegnelse == ""))
                                {
                                    // This runs after the write-back and after the handler is
                                    // attached again. Selecting the cell does not change the
                                    // buffered line, so no further write-back is needed.
                                    GridFunction.active_row_select_cell(gridLines, null, "Betegnelse");
                                }
                                // Line.Refresh follows every write-back in this method, so it runs
                                // once for each path that rewrites the row.
                                Line.Refresh();
                            }
                            else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                            {
                                // The item conversion works like the comment conversion but passes
                                // FakturaLineTypes.Vare. No product is loaded here. The item
                                // number is entered afterwards in the number column, whose item
                                // branch does the product lookup.
                                _line_list[0] = change_product_to_list(_line_list[0], FakturaLineTypes.Vare);
                                DataRow row7 = ((DataRowView)_bs_lines.Current).Row;
                                // Rows.IndexOf returns -1 for a row that is not in this table, and
                                // the write-back below then gets -1 as its row index.
                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row7);
                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                { }
                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                Line.Refresh();
                            }
                            else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                            {
                                // A ledger account line is prepared with the same conversion,
                                // passing FakturaLineTypes.Finans. The account itself is chosen
                                // later in the number column, whose account branch calls
                                // GetFinansData.
                                _line_list[0] = change_product_to_list(_line_list[0], FakturaLineTypes.Finans);
                                DataRow row9 = ((DataRowView)_bs_lines.Current).Row;
                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row9);
                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                { }
                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                Line.Refresh();
                            }
                        }
                        break;
                    case "varenr":
                        // An item number entered on an item line loads the product and fills the
                        // line from it. An account number on a ledger account line ("Finans")
                        // loads the account instead. On comment lines the number is ignored.
                        if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                        {
                            // The number comes from the cell's Text, the formatted display string,
                            // and not from its Value. It is the same text that is compared with
                            // the cached product row and with the buffered line.
                            String varenr = gridLines.ActiveRow.Cells["VareNr"].Text;
                            // An empty number is ignored, so clearing the cell leaves the buffered
                            // line with its previous number and fields, and the row is not
                            // rewritten.
                            if (varenr != "")
                            {
                                // Nothing is reloaded when the entered number equals the number
                                // already on the line. Retyping the same number keeps any manual
                                // price, discount or description.
                                if (varenr != _line_list[0].VareNr)
                                {
                                    // A single connection is opened for all the product, price,
                                    // margin and discount lookups below. The using block closes it
                                    // on every path, including an early failure.
                                    using (db_conn conn_ins = new db_conn(this.Name))
                                    {
                                        // The product table from the last lookup is reused when
                                        // its first row already has this number. This saves a
                                        // database round trip when the same item is entered again.
                                        if (_product != null)
                                        {
                                            // A cached table with no rows is never reused. It is
                                            // reloaded with the new number, because its first row
                                            // cannot be compared.
                                            if (_product.Rows.Count > 0)
                                            {
                                                if (_product.Rows[0]["VareNr"].ToString() != varenr)
                                                {
                                                    // The lookup is given _product_active_if_not_active
                                                    // together with the data adapter and the connection
                                                    // of the block's single connection. The result
                                                    // replaces the cached table whatever it holds,
                                                    // including an empty result.
                                                    _product = db_products_func.get_product_by_no(varenr, _product_active_if_not_active, conn_ins.da, conn_ins.cn);
                                                }
                                            }
                                            else
                                            {
                                                _product = db_products_func.get_product_by_no(varenr, _product_active_if_not_active, conn_ins.da, conn_ins.cn);
                                            }
                                        }
                                        else
                                        {
                                            _product = db_products_func.get_product_by_no(varenr, _product_active_if_not_active, conn_ins.da, conn_ins.cn);
                                        }
                                        // An unknown item number leaves the product table empty.
                                        // The line is then left unchanged, and the number typed in
                                        // the grid is not copied to the buffered line.
                                        if (_product.Rows.Count > 0)
                                        {
                                            // The number is taken back from the product row, so
                                            // the line stores the product's own spelling of the
                                            // number even when the lookup matched a different form
                                            // of what was typed.
                                            if (varenr != _product.Rows[0]["VareNr"].ToString()) varenr = _product.Rows[0]["VareNr"].ToString();

                                            // A line that already has an id is an existing line
                                            // getting a new item. For such lines, each field below
                                            // is overwritten only if its sales setting allows it.
                                            // New lines always get every field from the product.
                                            if (_line_list[0].id != 0) _change_vare = true;

                                            // The number is stored on the buffered line before the
                                            // defaults and lookups below. GetFromAvance and
                                            // GetFromDiscount read it from the line, and
                                            // GetPriceItem gets the local varenr, which now holds
                                            // the same product spelling.
                                            _line_list[0].VareNr = varenr;
                                            // Product defaults are applied to a new line only
                                            // while its description is empty. A new line whose
                                            // description was typed first keeps that description
                                            // and its other manual fields.
                                            if (_line_list[0].Betegnelse == "" || _change_vare)
                                            {
                                                // TryParse sets its out argument to 0 when parsing
                                                // fails, so the -1 start value never survives. A bad
                                                // location therefore reaches the fallback test as 0
                                                // and gets the default location.
                                                int check_lokation = -1;
                                                int.TryParse(_product.Rows[0]["Lokation"].ToString(), out check_lokation);
                                                // A missing, unparsable, zero or negative product
                                                // location falls back to the default inventory
                                                // location.
                                                if (!(check_lokation > 0)) check_lokation = inventory_settings.default_location;

                                                // StdKost and StdKostDiscount are cast directly, so
                                                // a non-null value must already be a decimal in the
                                                // DataTable. A DBNull value gives 0, which later
                                                // sends the margin calculation to its 10000 result
                                                // when that column is the base.
                                                Decimal check_StdKost = _product.Rows[0]["StdKost"] != DBNull.Value ? (Decimal)_product.Rows[0]["StdKost"] : 0.00M;
                                                Decimal check_StdKostDiscount = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (Decimal)_product.Rows[0]["StdKostDiscount"] : 0.00M;

                                                // Each "!_change_vare || (... && setting)" pair
                                                // reads: always for a new line, and for a changed
                                                // item only when that setting is on. Quantity and
                                                // deliver-now quantity both start at 1.
                                                if (!_change_vare || (_change_vare && sales_settings.quantity_field_upd)) _line_list[0].Antal = check_no_int1;
                                                if (!_change_vare || (_change_vare && sales_settings.delivery_now_field_upd)) _line_list[0].LevAntal = check_no_int1;
                                                // The location is stored as text: the string form of
                                                // the parsed product location or of the default
                                                // inventory location.
                                                if (!_change_vare || (_change_vare && sales_settings.location_field_upd)) _line_list[0].Lokation = check_lokation.ToString();
                                                if (!_change_vare || (_change_vare && sales_settings.description_field_upd)) _line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();

                                                if (_change_vare)
                                                {
                                                    // A changed item never ends up with an empty
                                                    // description, even when the description setting is
                                                    // off.
                                                    if (_line_list[0].Betegnelse == "") _line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();
                                                }

                                                // StdKost becomes the line's cost price. This is the
                                                // base for the margin when
                                                // sales_settings.cal_avance_from is "cost_price", so
                                                // leaving it unchanged on a changed item keeps the
                                                // old base.
                                                if (!_change_vare || (_change_vare && sales_settings.cost_price_upd)) _line_list[0].VareKøbsPris = check_StdKost;

                                                if (!_change_vare || (_change_vare && sales_settings.line_column_unit_upd)) _line_list[0].Enhed = _product.Rows[0]["Enhedsalg"].ToString();
                                                // The product's StdKostDiscount column becomes the
                                                // list price, the base for margin when margin is
                                                // figured from the list price.
                                                if (!_change_vare || (_change_vare && sales_settings.list_price_upd)) _line_list[0].list_price = check_StdKostDiscount;
                                            }

                                            // Group, item type, excise, VAT code and stock code
                                            // are copied every time a product is found, with no
                                            // setting check and outside the description test
                                            // above. They therefore follow the product even on an
                                            // existing line whose other fields are protected.
                                            int check_Gruppe = 0;
                                            int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out check_Gruppe);
                                            // Int16.TryParse also writes 0 on failure, so an
                                            // unparsable item type ends as 0, not -1, before the
                                            // cast to LagerVareTyper below.
                                            Int16 check_VareType = -1;
                                            Int16.TryParse(_product.Rows[0]["VareType"].ToString(), out check_VareType);
                                            Decimal check_excise_tax = 0.00M;
                                            // A DBNull excise formats as an empty string, which
                                            // fails to parse and gives 0.
                                            Decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out check_excise_tax);
                                            // When the order is set to no excise tax, the
                                            // product's excise per unit is ignored.
                                            if (rb_no_excise_tax.Checked) check_excise_tax = 0.00M;
                                            int check_Salgsmomskode = -1;
                                            // When parsing fails, TryParse writes 0 to its out
                                            // argument. An unparsable or DBNull VAT code therefore
                                            // ends as 0, not the -1 it starts with, and takes the
                                            // head's VAT percentage below. The stock code falls
                                            // back to 0 the same way.
                                            int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out check_Salgsmomskode);
                                            int check_Lagerkode = 0;
                                            int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out check_Lagerkode);

                                            _line_list[0].LagerKode = check_Lagerkode;
                                            _line_list[0].VareMomsKode = check_Salgsmomskode;
                                            _line_list[0].Varetype = check_VareType;
                                            _line_list[0].AfgiftPrEnhedRV = check_excise_tax;
                                            _line_list[0].VareGruppe = check_Gruppe;

                                            // VAT codes 0 and 1 both take the VAT percentage from
                                            // the order head. Any other code, including the -1
                                            // left when the product's VAT code cannot be parsed,
                                            // gives 0% VAT on the line.
                                            if (_line_list[0].VareMomsKode == 0)
                                            {
                                                _line_list[0].MomsPct = _head_list[0].MomsPct;
                                            }
                                            else if (_line_list[0].VareMomsKode == 1)
                                            {
                                                _line_list[0].MomsPct = _head_list[0].MomsPct;
                                            }
                                            else
                                            {
                                                _line_list[0].MomsPct = 0.00M;
                                            }
                                            // The price method is cleared before the product's
                                            // type is known and then set below from that type
                                            // alone. The value loaded at the top from the
                                            // previously buffered item is discarded.
                                            _assemble_product_salesprice_method = assemble_product_salesprice_method.No;
                                            Decimal _PrisRV = 0.00M;
                                            Decimal _PrisValutaRV = 0.00M;
                                            LagerVareTyper _LagerVareType = LagerVareTyper.Standard;
                                            _LagerVareType = LagerVareTyper.Standard;
                                            // A cast from Int16 to LagerVareTyper accepts any
                                            // number, including values with no named member. Any
                                            // such value differs from Montage and takes the
                                            // non-assembly branch.
                                            _LagerVareType = (LagerVareTyper)check_VareType;
                                            // Only assembly items use the configured assembly
                                            // price method. Every other item type uses the normal
                                            // price lookup.
                                            if (_LagerVareType == LagerVareTyper.Montage) //Montage product
                                            {
                                                // The method comes from inventory_settings, so every
                                                // assembly item uses the same method. It is kept in
                                                // the field and also steers the later quantity edits
                                                // of this line.
                                                _assemble_product_salesprice_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                                                // An assembly item is recorded as the main item of
                                                // its own line.
                                                _line_list[0].HovedVareNr = varenr;
                                            }
                                            else
                                            {
                                                _assemble_product_salesprice_method = assemble_product_salesprice_method.No;
                                            }

                                            // With the PriceOfParts method the line price is not
                                            // looked up here and both prices start at 0. The
                                            // margin, customer margin and price book steps below
                                            // are skipped for the same reason.
                                            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.PriceOfParts)
                                            {
                                                // GetPriceItem returns the price in the order
                                                // currency and also returns the price in the base
                                                // currency through _PrisRV. Both use the customer's
                                                // price code, the exchange rate and the line's VAT
                                                // percentage.
                                                Decimal _PrisValutaTmp = GlobalFunctionsFunc.GetPriceItem(varenr, _head_list[0].DebPrisKode, _valuta_kurs, _valuta_label, _line_list[0].MomsPct.Value, out _PrisRV, _product, GlobalVar.round_decimals_to, conn_ins.da);
                                                // The currency price is copied by formatting it and
                                                // parsing it back in the current culture. If that
                                                // parse failed, the price would be 0.
                                                Decimal.TryParse(_PrisValutaTmp.ToString(), out _PrisValutaRV);
                                            }
                                            else
                                            {
                                                _PrisRV = 0.00M;
                                                _PrisValutaRV = 0.00M;
                                            }
                                            // The prices are written only for new lines, or when
                                            // the price setting allows overwriting them on a
                                            // changed item.
                                            if (!_change_vare || (_change_vare && sales_settings.price_field_upd))
                                            {
                                                _line_list[0].Pris = _PrisValutaRV;
                                                _line_list[0].PrisRV = _PrisRV;
                                            }
                                            // The line's Dim is copied from the order head
                                            // whenever a product is found, with no setting check.
                                            _line_list[0].Dim = _head_list[0].Dim;
                                            // check_avance stays 0 unless a customer margin is
                                            // found, and that decides between the two margin paths
                                            // further down. Under PriceOfParts it stays 0 and the
                                            // margin is worked out from the prices. Example: on a
                                            // new line, PrisRV 0 and cost 80 give (0 / 80 - 1) *
                                            // 100 = -100.
                                            Decimal check_avance = 0.00M;
                                            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.PriceOfParts)
                                            {
                                                // A customer-specific margin is looked up only when
                                                // the margin module is licensed. When one is found
                                                // it replaces the line's margin.
                                                if (LicenseUtils.ModAvance)
                                                {
                                                    // The lookup uses the quantity now on the line, read
                                                    // with .Value, so Antal must hold a value. For a new
                                                    // line that got the defaults above, this quantity is
                                                    // 1.
                                                    ItemCustAvance.GetFromAvance(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref check_avance, conn_ins.cn, conn_ins.da);
                                                    if (_line_list[0].avance == 0.00M && check_avance != 0.00M)
                                                    {
                                                        _line_list[0].avance = check_avance;
                                                    }
                                                    else if (_line_list[0].avance != 0.00M && check_avance != 0.00M)
                                                    {
                                                        if (check_avance != _line_list[0].avance)
                                                        {
                                                            _line_list[0].avance = check_avance;
                                                        }
                                                    }
                                                }
                                                // Price book rules are applied in a fixed order.
                                                // First a fixed amount is taken off a positive
                                                // price. Then a fixed customer price, if present,
                                                // replaces the price outright, so it wins over the
                                                // amount. Last, a discount percentage fills only an
                                                // empty discount. Example: price 100, amount 10, no
                                                // fixed price, gives 90.
                                                if (LicenseUtils.ModPriceBook)
                                                {
                                                    Decimal _price_item_cust_discount = 0.00M;
                                                    Decimal _price_item_cust_amount = 0.00M;
                                                    Decimal _price_item_cust_discountpct = 0.00M;
                                                    // The three results start at 0, so when the lookup
                                                    // leaves them at 0 the price and discount stay
                                                    // unchanged. Each one is tested separately below.
                                                    ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value,_valuta_label, ref _price_item_cust_discount, ref _price_item_cust_amount, ref _price_item_cust_discountpct, conn_ins.da);
                                                    if (_price_item_cust_amount != 0.00M && _line_list[0].Pris > 0.00M)
                                                    {
                                                        _line_list[0].Pris = _line_list[0].Pris - _price_item_cust_amount;
                                                    }
                                                    if (_price_item_cust_discount != 0.00M)
                                                    {
                                                        _line_list[0].Pris = _price_item_cust_discount;
                                                    }
                                                    if (_line_list[0].RabatPct == 0.00M && _price_item_cust_discountpct != 0.00M)
                                                    {
                                                        _line_list[0].RabatPct = _price_item_cust_discountpct;
                                                    }
                                                }
                                            }

                                            // No customer margin: the margin is worked out from
                                            // the base-currency price. With cost 80 and PrisRV 100
                                            // the margin is (100 / 80 - 1) * 100 = 25. A zero or
                                            // missing base gives 10000 (100 * 100) instead of
                                            // dividing by zero.
                                            if (check_avance == 0.00M)
                                            {
                                                // The setting is compared as an exact string. When
                                                // it is neither "cost_price" nor "list_price",
                                                // check_avance stays 0 and the line margin is set to
                                                // 0.
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00M)
                                                    {
                                                        // A null cost does not compare as greater than 0, so
                                                        // it takes the 10000 path. PrisRV is read with
                                                        // .Value and must hold a value here.
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                            }
                                            else if (check_avance != 0.00M)
                                            {
                                                // When the chosen base is 0 or less, neither call
                                                // runs. Both prices then keep what GetPriceItem gave
                                                // them, and those are written to the line below.
                                                if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0.00M)
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, 
                                                        _valuta_label, ref _PrisValutaRV, ref _PrisRV);
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0.00M)
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].list_price.Value, _valuta_kurs_decimal, 
                                                        _valuta_label, ref _PrisValutaRV, ref _PrisRV);
                                                }
                                                // A zero currency price from that step also clears
                                                // the margin. The line never shows a margin on a
                                                // price of nothing.
                                                if (_PrisValutaRV == 0.00M) check_avance = 0.00M;
                                                // The price from the margin replaces the looked-up
                                                // price even when the price setting would otherwise
                                                // protect it on a changed item.
                                                _line_list[0].Pris = _PrisValutaRV;
                                                _line_list[0].PrisRV = _PrisRV;
                                            }

                                            // Whichever path ran, the line margin ends as
                                            // check_avance. It is either the customer margin after
                                            // CalcNewPriceAvance, which takes it by ref, or the
                                            // margin worked out from the prices.
                                            _line_list[0].avance = check_avance;

                                            // own_production is parsed only when the column is not
                                            // null. A null leaves 0, meaning not own production.
                                            int check_own_production = 0;
                                            if (!(_product.Rows[0]["own_production"] == DBNull.Value))
                                                int.TryParse(_product.Rows[0]["own_production"].ToString(), out check_own_production);

                                            if (LicenseUtils.ModProduktion_2)
                                            {
                                                // Own-production items with a variable bill of
                                                // materials ask whether to edit the parts list now.
                                                // This happens only when the production module is
                                                // licensed.
                                                if (_LagerVareType == LagerVareTyper.Sammensat_stykliste)
                                                {
                                                    if (check_own_production == 1)
                                                    {
                                                        // The question is modal. Answering No leaves
                                                        // _mps_salesline_pick_list as it was, and no pick
                                                        // list dialog is created.
                                                        if (MessageBoxLandaroUtil.Show("Egenproduktion", "Varenummer " + varenr +
                                                            " er sat som egenproduktion med variabel stykliste!" + "\n\nVil du ændre stykliste indhold nu?",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                                        {
                                                            // The pick list dialog is given the buffered line's
                                                            // item number, the order head's id and 0. It is
                                                            // shown modally below, so this handler waits until
                                                            // it closes.
                                                            mps_sales_pick_list_form Mps_Line_Pick_List = new mps_sales_pick_list_form(this._line_list[0].VareNr, this._head_list[0].id, 0);
                                                            // On OK, a changed list is kept for this sales line.
                                                            // An unchanged list is cleared, so the line falls
                                                            // back to the standard bill of materials.
                                                            if (Mps_Line_Pick_List.ShowDialog() == DialogResult.OK)
                                                            {
                                                                if (Mps_Line_Pick_List._list_is_changed)
                                                                {
                                                                    // The field gets a new List built from the dialog's
                                                                    // list, so it is a separate list object from the one
                                                                    // the dialog holds.
                                                                    this._mps_salesline_pick_list = new List<mps_class.mps_sales_pick_list>(Mps_Line_Pick_List._mps_Sales_Pick_List_List);
                                                                }
                                                                else if (!Mps_Line_Pick_List._list_is_changed)
                                                                {
                                                                    MessageBoxLandaroUtil.Show("Information", "Styklisten er IKKE ændret i forhold til standard" + "\n" + "\n" + "Variabel stykliste gemme ikke!",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                    this._mps_salesline_pick_list = new List<mps_class.mps_sales_pick_list>();
                                                                }
                                                            }
                                                            else //save stykliste
                                                            {
                                                                bool _need_to_save = false;
                                                                // The loop does not stop at the first difference. A
                                                                // single changed entry is enough to set the flag.
                                                                foreach (var item in Mps_Line_Pick_List._mps_Sales_Pick_List_List)
                                                                {
                                                                    if (item.VareNr != item.VareNr_org) _need_to_save = true;
                                                                }
                                                                if (_need_to_save)
                                                                {
                                                                    if (MessageBoxLandaroUtil.Show("Information", "Stykliste er ændret i forhold til standard" + "\n\nVil du gemme denne ændring?",
                                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                                                    {
                                                                        this._mps_salesline_pick_list =
                                                                            new List<mps_class.mps_sales_pick_list>(Mps_Line_Pick_List._mps_Sales_Pick_List_List);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Declining the save clears the field to an empty
                                                                        // list, the same result as an unchanged list after
                                                                        // OK.
                                                                        this._mps_salesline_pick_list = new List<mps_class.mps_sales_pick_list>();
                                                                    }
                                                                }
                                                            }
                                                            // The dialog is disposed once its list has been
                                                            // read. The copied list does not depend on the
                                                            // dialog afterwards.
                                                            Mps_Line_Pick_List.Dispose();
                                                        }
                                                    }
                                                }
                                            }

                                            // Batch and serial number codes come from the product
                                            // only when the batch/serial module is licensed.
                                            // Without it both codes are 0 on the line.
                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.Nul; // Ingen default vaerdi
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.Nul;
                                                Int16 Int161 = 0;
                                                // An unparsable batch or serial code leaves 0.
                                                Int16.TryParse(_product.Rows[0]["BatchKode"].ToString(), out Int161);
                                                // BatchNr holds the batch code as text, so a code of
                                                // 2 is stored as "2". An unparsable code is stored
                                                // as "0".
                                                _line_list[0].BatchNr = Int161.ToString();
                                                // The same codes are also kept in the form fields
                                                // _item_batch_no_code and _item_serie_no_code, which
                                                // keep them after this call returns.
                                                _item_batch_no_code = (LagerBatch_SerieNrkoder)Int161;

                                                _item_serie_no_code = LagerBatch_SerieNrkoder.Nul; // Ingen default vaerdi
                                                _item_serie_no_code = LagerBatch_SerieNrkoder.Nul;
                                                short Int162 = 0;
                                                Int16.TryParse(_product.Rows[0]["SerieNrKode"].ToString(), out Int162);
                                                _line_list[0].SnBnKode = Int162;
                                                _item_serie_no_code = (LagerBatch_SerieNrkoder)Int162;
                                            }
                                            else
                                            {
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.Nul; // Ingen default vaerdi
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.Nul;
                                                short Int16 = 0;
                                                // Without the module BatchNr is the text "0" and
                                                // SnBnKode is 0, and both form fields stay at Nul.
                                                _line_list[0].BatchNr = Int16.ToString();

                                                _item_serie_no_code = LagerBatch_SerieNrkoder.Nul; // Ingen default vaerdi
                                                _item_serie_no_code = LagerBatch_SerieNrkoder.Nul;
                                                short Int163 = 0;
                                                _line_list[0].SnBnKode = Int163;
                                            }

                                            // The totals are worked out in this order: line total
                                            // first, then excise, then VAT. Each later step can
                                            // depend on amounts from the one before it.
                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            // The row is looked up and written only after the
                                            // totals, so the DataTable row receives the new line
                                            // total, excise and VAT as well as the product fields.
                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                    }
                                }
                            }
                        }
                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                        {
                            String varenr = gridLines.ActiveRow.Cells["VareNr"].Text;
                            // An empty account number is ignored, as in the item branch, so the
                            // line keeps its previous account.
                            if (varenr != "")
                            {
                                // Retyping the account already on the line does nothing, so its
                                // description, price and discount are kept.
                                if (varenr != _line_list[0].VareNr)
                                {
                                    if (_dt_account != null)
                                    {
                                        if (_dt_account.Rows.Count > 0)
                                        {
                                            if (_dt_account.Rows[0]["KontoNr"].ToString() != varenr)
                                            {
                                                // The account table from the last lookup is reused
                                                // when its first row already has this account
                                                // number.
                                                _dt_account = GetFinansData(varenr);
                                            }
                                        }
                                        else
                                        {
                                            _dt_account = GetFinansData(varenr);
                                        }
                                    }
                                    else
                                    {
                                        _dt_account = GetFinansData(varenr);
                                    }

                                    // The account must match exactly one row. An unknown number,
                                    // or one that matches several accounts, leaves the line
                                    // unchanged.
                                    if (_dt_account.Rows.Count == 1)
                                    {
                                        // As with items, the line stores the number as the account
                                        // row spells it.
                                        if (varenr != _dt_account.Rows[0]["KontoNr"].ToString()) varenr = _dt_account.Rows[0]["KontoNr"].ToString();

                                        // An account line that already has an id counts as changed
                                        // too, so the same sales settings decide which fields the
                                        // new account may overwrite.
                                        if (_line_list[0].id != 0) _change_vare = true;
                                        _line_list[0].VareNr = varenr;
                                        // Account lines carry no location, unit, cost or list
                                        // price. These fields are cleared under the same new-line
                                        // or setting rule as item lines.
                                        if (_line_list[0].Betegnelse == "" || _change_vare)
                                        {
                                            if (!_change_vare || (_change_vare && sales_settings.description_field_upd)) _line_list[0].Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
                                            if (!_change_vare || (_change_vare && sales_settings.location_field_upd)) _line_list[0].Lokation = "";
                                            if (!_change_vare || (_change_vare && sales_settings.line_column_unit_upd)) _line_list[0].Enhed = "";
                                            if (!_change_vare || (_change_vare && sales_settings.cost_price_upd)) _line_list[0].VareKøbsPris = check_no_dec2;
                                            if (!_change_vare || (_change_vare && sales_settings.list_price_upd)) _line_list[0].list_price = check_no_dec2;
                                        }

                                        // Account lines get item type 0, no excise and stock code
                                        // 0. The VAT code starts at 2 and is narrowed from the
                                        // account's Momskode text below.
                                        short Varetype = 0;
                                        Decimal AfgiftPrEnhedRV = 0.00M;
                                        int Salgsmomskode = 2;
                                        // The VAT code is read from the account's VAT code text.
                                        // Text with "(Salgsmoms)" gives 0 and text with
                                        // "(Købsmoms)" gives 1. Otherwise the code stays 2, which
                                        // means 0% VAT below.
                                        if (_dt_account.Rows[0]["Momskode"].ToString().Contains("smoms)"))
                                        if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Salgsmoms)")) Salgsmomskode = 0;
                                        else if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Købsmoms)")) Salgsmomskode = 1;
                                        else Salgsmomskode = 2;
                                        
                                        int Lagerkode = 0; // default
                                        _line_list[0].LagerKode = Lagerkode;
                                        _line_list[0].VareMomsKode = Salgsmomskode;
                                        _line_list[0].Varetype = Varetype;
                                        _line_list[0].AfgiftPrEnhedRV = AfgiftPrEnhedRV;
                                        // Dim follows the order head, as on item lines.
                                        _line_list[0].Dim = _head_list[0].Dim;

                                        // Codes 0 and 1 both take the head's VAT percentage, so an
                                        // account whose text gives code 1 carries the same rate as
                                        // code 0 on this line.
                                        if (_line_list[0].VareMomsKode == 0)
                                        {
                                            _line_list[0].MomsPct = _head_list[0].MomsPct;
                                        }
                                        else if (_line_list[0].VareMomsKode == 1)
                                        {
                                            _line_list[0].MomsPct = _head_list[0].MomsPct;
                                        }
                                        else
                                        {
                                            _line_list[0].MomsPct = 0.00M;
                                        }

                                        // These resets leave the price method at No and both
                                        // prices at 0. The account branch looks up no price and no
                                        // customer margin, and runs no price book step.
                                        _assemble_product_salesprice_method = assemble_product_salesprice_method.No;
                                        Decimal _PrisRV = 0.00M;
                                        Decimal _PrisValutaRV = 0.00M;
                                        LagerVareTyper _LagerVareType = LagerVareTyper.Standard;
                                        _LagerVareType = LagerVareTyper.Standard;
                                        _LagerVareType = (LagerVareTyper)Varetype;
                                        _assemble_product_salesprice_method = assemble_product_salesprice_method.No;
                                        _PrisRV = 0.00M;
                                        _PrisValutaRV = 0.00M;
                                        // Account lines start with no price. The price is typed in
                                        // the "pris" column afterwards.
                                        if (!_change_vare || (_change_vare && sales_settings.price_field_upd))
                                        {
                                            _line_list[0].Pris = _PrisValutaRV;
                                            _line_list[0].PrisRV = _PrisRV;
                                        }
                                        // The margin is first set to 0 and then worked out from
                                        // the prices just written.
                                        Decimal check_avance = 0.00M;

                                        _line_list[0].avance = check_avance;

                                        // An account line's discount is always reset to 0 when a
                                        // new account is chosen.
                                        Decimal _line_discount_pct = 0.00M;
                                        _line_list[0].RabatPct = _line_discount_pct;
                                        
                                        // With price 0 and no base, the margin becomes 10000 (100
                                        // * 100). With a positive base and price 0 it becomes
                                        // -100.
                                        if (check_avance == 0.00M)
                                        {
                                            // On a changed line with the price and cost settings
                                            // off, the old values stay and give the margin.
                                            // Example: PrisRV 100 and cost 80 still give 25.
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                        }
                                        _line_list[0].avance = check_avance;

                                        DataRow row = null;

                                        // Both branches give BatchNr "0" and SnBnKode 0. Only the
                                        // licensed branch also casts 0 into the two form fields,
                                        // and the other leaves them at Nul.
                                        if (LicenseUtils.ModBatchSerie)
                                        {
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Nul; // Ingen default vaerdi
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Nul;
                                            short Int16 = 0;
                                            _line_list[0].BatchNr = "0";
                                            _item_batch_no_code = (LagerBatch_SerieNrkoder)Int16;

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Nul; // Ingen default vaerdi
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Nul;
                                            short Int163 = 0;
                                            _line_list[0].SnBnKode = Int163;
                                            _item_serie_no_code = (LagerBatch_SerieNrkoder)Int163;
                                        }
                                        else
                                        {
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Nul; // Ingen default vaerdi
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Nul;
                                            short Int16 = 0;
                                            _line_list[0].BatchNr = "0";

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Nul; // Ingen default vaerdi
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Nul;
                                            short Int163 = 0;
                                            _line_list[0].SnBnKode = Int163;
                                        }

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        row = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                        gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                        { }
                                        gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                        Line.Refresh();
                                    }
                                }
                            }
                        }
                        break;
                    // Quantity edit. The new value is read from _current_cell. The buffered line
                    // still holds the old quantity, so both can be compared.
                    case "antal":
                        if (gridLines.ActiveRow != null)
                        {
                            // Only a row that the grid marks as changed is processed. The line
                            // count is tested again here, as in every later case.
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                Decimal cur_val_dec = 0.00M;
                                // The new quantity comes from _current_cell, not from e.Cell. Its
                                // value is formatted and parsed, so text that is not a number
                                // gives 0, which the zero check below refuses.
                                Decimal.TryParse(_current_cell.Value.ToString(), out cur_val_dec);

                                Decimal Storkunde_antal_dec = 0.00M;
                                // The old quantity comes from the buffered line. A null Antal
                                // formats as an empty string and parses to 0. This old value is
                                // what a refused entry is restored to.
                                Decimal.TryParse(_line_list[0].Antal.ToString(), out Storkunde_antal_dec);

                                Decimal Storkunde_FlgseddelAntal_dec = 0.00M;
                                // A null FlgseddelAntal also gives 0, which skips the
                                // delivered-amount test entirely.
                                Decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out Storkunde_FlgseddelAntal_dec);

                                // _check_val stays true unless the delivered-amount test fails. A
                                // failed test skips the whole update below, so the buffered line
                                // keeps its old quantity.
                                Boolean _check_val = true;

                                // Once part of the line is on a delivery note (FlgseddelAntal >
                                // 0), the quantity may not drop below the delivered amount.
                                // Example: 4 delivered, so 3 is refused and the old quantity is
                                // restored. A negative entry is always below a positive delivered
                                // amount, so it is refused too.
                                if (Storkunde_FlgseddelAntal_dec > 0.00M)
                                {
                                    if (cur_val_dec < 0.00M)
                                    {
                                        if (cur_val_dec < Storkunde_FlgseddelAntal_dec)
                                        {
                                            _check_val = false;
                                            MessageBoxLandaroUtil.Show("Information", "Antal kan ikke ændre < leveret!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            // Shift+Tab moves focus back, so the user returns to
                                            // the quantity cell after the message.
                                            SendKeys.Send("+{TAB}");
                                            // _current_cell gets the old quantity back, so the
                                            // grid shows what the buffered line still holds. The
                                            // row is not rewritten.
                                            _current_cell.Value = Storkunde_antal_dec;
                                        }
                                    }
                                    else if (cur_val_dec > 0.00M)
                                    {
                                        // A positive entry equal to the delivered amount passes.
                                        // Example: 4 delivered and 4 typed is accepted, because
                                        // the test is strictly less than.
                                        if (cur_val_dec < Storkunde_FlgseddelAntal_dec)
                                        {
                                            _check_val = false;
                                            MessageBoxLandaroUtil.Show("Information", "Antal kan ikke ændre < leveret!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            SendKeys.Send("+{TAB}");
                                            _current_cell.Value = Storkunde_antal_dec;
                                        }
                                    }
                                }

                                if (_check_val)
                                {
                                    // A quantity of zero is refused. The quantity must be
                                    // positive, or negative for a return.
                                    if (cur_val_dec != 0.00M) //Laver check til linie antal
                                    {
                                        // Typing the quantity the line already has does nothing,
                                        // so the margin and the price book are not looked up
                                        // again.
                                        if (cur_val_dec != _line_list[0].Antal)
                                        {
                                            if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                            {
                                                // A comment line's quantities always stay 1,
                                                // whatever was typed.
                                                _line_list[0].Antal = check_no_int1;
                                                _line_list[0].LevAntal = check_no_int1;
                                            }
                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                            {
                                                // The discount from before the price book lookup is
                                                // kept here, parsed from the line. The rule further
                                                // down compares the new percentage with it. A null
                                                // discount gives 0.
                                                Decimal _line_discount_pct = 0.00M;
                                                Decimal.TryParse(_line_list[0].RabatPct.ToString(), out _line_discount_pct);
                                                _line_list[0].Antal = cur_val_dec;
                                                // Deliver-now is the rest not yet on a delivery
                                                // note. Example: quantity 10, 4 delivered, gives 6.
                                                _line_list[0].LevAntal = cur_val_dec - _line_list[0].FlgseddelAntal;
                                                // One connection serves both the margin and the
                                                // price book lookups for the new quantity, and the
                                                // using block closes it when the write-back is done.
                                                using (db_conn conn_ins_avance = new db_conn(this.Name))
                                                {
                                                    Decimal check_avance = 0.00M;
                                                    // The customer margin and price book depend on
                                                    // quantity, so they are looked up again. This is
                                                    // skipped for lines priced from their parts.
                                                    if (_assemble_product_salesprice_method != assemble_product_salesprice_method.PriceOfParts)
                                                    {
                                                        if (LicenseUtils.ModAvance)
                                                        {
                                                            // The lookup uses the new quantity, already stored
                                                            // on the line, so a customer margin with quantity
                                                            // steps follows the change.
                                                            ItemCustAvance.GetFromAvance(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label,
                                                            ref check_avance, conn_ins_avance.cn, conn_ins_avance.da);
                                                            // As in the number case, a non-zero customer margin
                                                            // replaces the line margin at this step, and a zero
                                                            // result leaves it.
                                                            if (_line_list[0].avance == 0.00M && check_avance != 0.00M)
                                                            {
                                                                _line_list[0].avance = check_avance;
                                                            }
                                                            else if (_line_list[0].avance != 0.00M && check_avance != 0.00M)
                                                            {
                                                                if (check_avance != _line_list[0].avance)
                                                                {
                                                                    _line_list[0].avance = check_avance;
                                                                }
                                                            }
                                                        }
                                                        if (LicenseUtils.ModPriceBook)
                                                        {
                                                            Decimal _price_item_cust_discount = 0.00M;
                                                            Decimal _price_item_cust_amount = 0.00M;
                                                            Decimal _price_item_cust_discountpct = 0.00M;
                                                            ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label,
                                                            ref _price_item_cust_discount, ref _price_item_cust_amount, ref _price_item_cust_discountpct, conn_ins_avance.da);
                                                            // The deduction and the fixed price act on the
                                                            // current Pris in the same order as in the number
                                                            // case. A fixed price therefore overrides the
                                                            // deduction.
                                                            if (_price_item_cust_amount != 0.00M && _line_list[0].Pris > 0.00M)
                                                            {
                                                                _line_list[0].Pris = _line_list[0].Pris - _price_item_cust_amount;
                                                            }
                                                            if (_price_item_cust_discount != 0.00M)
                                                            {
                                                                _line_list[0].Pris = _price_item_cust_discount;
                                                            }
                                                            // A price book discount percentage replaces the line
                                                            // discount when the line has none. It also replaces
                                                            // it when the quantity went up and the new
                                                            // percentage is higher, or when the quantity went
                                                            // down and the new percentage is lower. Quantity
                                                            // breaks can then move the discount either way
                                                            // without undoing a manual discount on an unchanged
                                                            // step.
                                                            if (_price_item_cust_discountpct != 0.00M && (_line_list[0].RabatPct == 0.00M
                                                                || _line_list[0].Antal.Value > Storkunde_antal_dec && _price_item_cust_discountpct > _line_discount_pct
                                                                || _line_list[0].Antal.Value < Storkunde_antal_dec && _price_item_cust_discountpct < _line_discount_pct
                                                                ))
                                                            {
                                                                _line_list[0].RabatPct = _price_item_cust_discountpct;
                                                            }
                                                        }
                                                    }

                                                    // Without a customer margin, the margin is worked
                                                    // out from PrisRV and the cost or list price, with
                                                    // the same 10000 result for a missing base.
                                                    if (check_avance == 0.00M)
                                                    {
                                                        if (sales_settings.cal_avance_from == "cost_price")
                                                        {
                                                            if (_line_list[0].VareKøbsPris > 0.00M)
                                                            {
                                                                check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                            }
                                                            else check_avance = 100.00M * 100;
                                                        }
                                                        else if (sales_settings.cal_avance_from == "list_price")
                                                        {
                                                            if (_line_list[0].list_price > 0.00M)
                                                            {
                                                                check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                            }
                                                            else check_avance = 100.00M * 100;
                                                        }
                                                    }
                                                    else if (check_avance != 0.00M)
                                                    {
                                                        // Both prices start at 0 here. When the chosen base
                                                        // is 0 or less, neither call runs, so price, base
                                                        // price and margin all end at 0 on the line. In the
                                                        // number case the looked-up price is kept instead.
                                                        Decimal _PrisValutaTmp = 0.00M;
                                                        Decimal _PrisRV = 0.00M;
                                                        if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0.00M)
                                                        {
                                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, 
                                                                _valuta_label, ref _PrisValutaTmp, ref _PrisRV);
                                                        }
                                                        else if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0.00M)
                                                        {
                                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].list_price.Value, _valuta_kurs_decimal, 
                                                                _valuta_label, ref _PrisValutaTmp, ref _PrisRV);
                                                        }
                                                        if (_PrisValutaTmp == 0.00M) check_avance = 0.00M;
                                                        _line_list[0].Pris = _PrisValutaTmp;
                                                        _line_list[0].PrisRV = _PrisRV;
                                                    }

                                                    _line_list[0].avance = check_avance;

                                                    order_calculate.calc_sales_line_total(_line_list[0]);
                                                    order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                    order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                                    DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                                    gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                    { }
                                                    gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                                    Line.Refresh();
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                            {
                                                // Account lines have no customer margin, so the
                                                // margin is always worked out from the current
                                                // prices.
                                                Decimal _check_avance = 0.00M;
                                                // The local starts at 0, so this test always passes.
                                                // The margin always comes from PrisRV and the cost
                                                // or list price.
                                                if (_check_avance == 0.00M)
                                                {
                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0.00M)
                                                        {
                                                            _check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                        }
                                                        else _check_avance = 100.00M * 100;
                                                    }
                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0.00M)
                                                        {
                                                            _check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                        }
                                                        else _check_avance = 100.00M * 100;
                                                    }
                                                }

                                                _line_list[0].avance = _check_avance;
                                                
                                                // Unlike item lines, the quantity here is set after
                                                // the margin. The margin does not use the quantity,
                                                // so the order does not matter.
                                                _line_list[0].Antal = cur_val_dec;
                                                // Deliver-now becomes the new quantity less the
                                                // delivered amount. Example: 8 with 3 delivered
                                                // gives 5.
                                                _line_list[0].LevAntal = cur_val_dec - _line_list[0].FlgseddelAntal;

                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                                DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                                Line.Refresh();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A zero entry, or text that parsed to 0, is refused. The
                                        // old quantity is put back and focus moves back to the
                                        // cell.
                                        MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        SendKeys.Send("+{TAB}");
                                        _current_cell.Value = Storkunde_antal_dec;
                                    }
                                }
                            }
                        }
                        break;
                    // Deliver-now edit. Each check puts the old value back and moves focus back to
                    // the cell when it fails. Account lines are not checked.
                    case "levantal":
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                // The old deliver-now value is what any refused entry below is
                                // restored to.
                                Decimal SalesOrderAntal_Old = 0.00M;
                                Decimal.TryParse(_line_list[0].LevAntal.ToString(), out SalesOrderAntal_Old);

                                Decimal cur_val_dec = 0.00M;
                                Decimal.TryParse(_current_cell.Value.ToString(), out cur_val_dec);

                                Decimal Storkunde_antal_dec = 0.00M;
                                Decimal.TryParse(_line_list[0].Antal.ToString(), out Storkunde_antal_dec);

                                Decimal Storkunde_FakAntal_dec = 0.00M;
                                // FakAntal is read only for the comment-line return check below. A
                                // null value gives 0.
                                Decimal.TryParse(_line_list[0].FakAntal.ToString(), out Storkunde_FakAntal_dec);

                                Decimal Storkunde_FlgseddelAntal_dec = 0.00M;
                                Decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out Storkunde_FlgseddelAntal_dec);

                                // A positive deliver-now amount may exceed neither the order
                                // quantity nor the rest still open. Example: quantity 10 with 4
                                // delivered allows at most 6.
                                if (cur_val_dec > 0.00M) //Laver check til linie antal
                                {
                                    // An unchanged value skips the checks. It is still copied to
                                    // the buffered line at the end of the case.
                                    if (cur_val_dec != _line_list[0].LevAntal)
                                    {
                                        // Example with quantity 10 and 4 delivered: 11 fails the
                                        // first test, 7 fails the second, and 6 passes. On a line
                                        // whose quantity is negative, any positive value fails the
                                        // first test.
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                        {
                                            if (cur_val_dec > Storkunde_antal_dec)
                                            {
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > antal!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = SalesOrderAntal_Old;
                                            }
                                            else if (cur_val_dec > (Storkunde_antal_dec - Storkunde_FlgseddelAntal_dec))
                                            {
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > restordre antal!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = SalesOrderAntal_Old;
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            // Item lines use the same two tests and messages as
                                            // comment lines.
                                            if (cur_val_dec > Storkunde_antal_dec)
                                            {
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > antal!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = SalesOrderAntal_Old;
                                            }
                                            else if (cur_val_dec > (Storkunde_antal_dec - Storkunde_FlgseddelAntal_dec))
                                            {
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > restordre antal!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = SalesOrderAntal_Old;
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                        {

                                        }
                                    }
                                }
                                else if (cur_val_dec < 0.00M) //Laver check til linie antal
                                {
                                    // A negative entry is a return. An unchanged value skips the
                                    // checks here too.
                                    if (cur_val_dec != _line_list[0].LevAntal)
                                    {
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                        {
                                            // On a comment line the amount returned must be at
                                            // least the invoiced plus delivered quantity. Smaller
                                            // returns are refused.
                                            if (cur_val_dec * -1 < Storkunde_FakAntal_dec + Storkunde_FlgseddelAntal_dec)
                                            {
                                                // Example with 2 invoiced and 3 delivered: -4 is
                                                // refused because 4 < 5, while -5 and -6 pass. With
                                                // nothing invoiced or delivered, every negative
                                                // entry passes.
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = SalesOrderAntal_Old;
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            // On an item line sold with a positive quantity, a
                                            // return is refused when it exceeds what is on
                                            // delivery notes, or when nothing has been delivered
                                            // yet. Example: 4 delivered, so -5 is refused.
                                            if (Storkunde_antal_dec > 0.00M && cur_val_dec * -1 > Storkunde_FlgseddelAntal_dec && Storkunde_FlgseddelAntal_dec > 0.00M)
                                            {
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = SalesOrderAntal_Old;
                                            }
                                            else if (Storkunde_antal_dec > 0.00M && Storkunde_FlgseddelAntal_dec == 0.00M)
                                            {
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = SalesOrderAntal_Old;
                                            }
                                            else if (Storkunde_antal_dec < 0.00M && cur_val_dec != Storkunde_antal_dec)
                                            {
                                                // A line whose quantity is negative can only be
                                                // returned whole. Example: quantity -3 accepts only
                                                // -3, so -2 is refused.
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke del retuneres linje! Antal og Lever nu skal være ens!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = SalesOrderAntal_Old;
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                        {

                                        }
                                    }
                                }
                                // The value is read back from _current_cell after the checks. A
                                // refused entry was reset to the old value, so the buffered line
                                // keeps it. An accepted entry, a zero, or any entry on an account
                                // line is stored as parsed. This case recalculates no totals and
                                // does not rewrite the row.
                                Decimal.TryParse(_current_cell.Value.ToString(), out cur_val_dec);
                                _line_list[0].LevAntal = cur_val_dec;
                            }
                        }
                        break;
                    // Price edit in the order currency. Comment lines keep price 0. Negative
                    // prices are refused. A price of 0 is allowed, but the user is told about it.
                    case "pris":
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                Decimal _new_var = 0.00M;
                                // Text that does not parse gives 0. On an item or account line
                                // this is accepted after the zero-price message.
                                Decimal.TryParse(_current_cell.Value.ToString(), out _new_var);

                                if (_new_var != _line_list[0].Pris)
                                {
                                    if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                    {
                                        // On a comment line only the buffered price is set to 0.
                                        // Nothing is recalculated and the row is not rewritten.
                                        _line_list[0].Pris = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                    {
                                        if (_new_var >= 0.00M)
                                        {
                                            if (_new_var == 0.00M) MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            _line_list[0].Pris = _new_var;
                                            // The base-currency price is worked out from the order
                                            // head only for a positive price. A price of 0 is
                                            // copied as 0.
                                            if (_line_list[0].Pris > 0.00M) order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                            else _line_list[0].PrisRV = _line_list[0].Pris;

                                            // The local starts at 0, so the margin always follows
                                            // the new price. Example based on cost: PrisRV 120 and
                                            // cost 80 give (120 / 80 - 1) * 100 = 50.
                                            Decimal check_avance = 0.00M;
                                            if (check_avance == 0.00M)
                                            {
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                            }

                                            _line_list[0].avance = check_avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                        else
                                        {
                                            MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            // The handler is detached while the old price is put
                                            // back. Otherwise setting the cell would run this
                                            // method again with the old value.
                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                            // The old price is written into ActiveCell here, not
                                            // into _current_cell as the quantity cases do.
                                            gridLines.ActiveCell.Value = _line_list[0].Pris;
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            // SendKeys queues the Shift+Tab, and the form handles
                                            // it after this handler returns. The handler is
                                            // attached again before the keystroke arrives.
                                            SendKeys.Send("+{TAB}");
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                    {
                                        // Account lines get the same price handling as item lines:
                                        // a zero price is accepted after the message and a
                                        // negative price is restored.
                                        if (_new_var >= 0.00M)
                                        {
                                            if (_new_var == 0.00M) MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            _line_list[0].Pris = _new_var;
                                            if (_line_list[0].Pris > 0.00M) order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                            else _line_list[0].PrisRV = _line_list[0].Pris;

                                            // Example based on list price: PrisRV 99 and list
                                            // price 90 give (99 / 90 - 1) * 100 = 10.
                                            Decimal check_avance = 0.00M;
                                            if (check_avance == 0.00M)
                                            {
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                            }

                                            _line_list[0].avance = check_avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                        else
                                        {
                                            MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                            gridLines.ActiveCell.Value = _line_list[0].Pris;
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            SendKeys.Send("+{TAB}");
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Price including VAT. VAT is taken back off the entered amount with the
                    // line's VAT percentage. The rest of this case works on that result exactly
                    // like the "pris" case, and writes it to Pris.
                    case "pris_vat":
                        if (gridLines.ActiveRow != null)
                        {
                            // This case also requires an active cell, because the next test reads
                            // its column key.
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1 && gridLines.ActiveCell != null)
                            {
                                // The second condition repeats the column already chosen by the
                                // switch, so every line with a changed row passes this check, new
                                // or not.
                                if (_line_list[0].id > 0 || gridLines.ActiveCell.Column.Key.ToLower() == "pris_vat")
                                {
                                    Decimal _new_var = 0.00M;
                                    // Text that does not parse gives 0 here too.
                                    Decimal.TryParse(_current_cell.Value.ToString(), out _new_var);

                                    Decimal MomsPct_vat = 0.00M;
                                    // A null VAT percentage formats as empty text and parses to 0,
                                    // so cal_VAT is then given 0%.
                                    Decimal.TryParse(_line_list[0].MomsPct.ToString(), out MomsPct_vat);

                                    Decimal _PrisValutoRV_NoVAT = 0.00M;
                                    // cal_VAT gets the amount, the percentage and true. Its result
                                    // is compared with Pris and written to it.
                                    _PrisValutoRV_NoVAT = cal_VAT(_new_var, MomsPct_vat, true);

                                    // No recalculation is done when the price without VAT equals
                                    // the stored price. This avoids rounding churn when the same
                                    // amount including VAT is typed again.
                                    if (_PrisValutoRV_NoVAT != _line_list[0].Pris)
                                    {
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                        {
                                            // As in the pris case, a comment line only has its
                                            // buffered price set to 0.
                                            _line_list[0].Pris = 0.00M;
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            // The sign test uses cal_VAT's result, not the amount
                                            // typed in the cell.
                                            if (_PrisValutoRV_NoVAT >= 0.00M)
                                            {
                                                if (_PrisValutoRV_NoVAT == 0.00M) MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                _line_list[0].Pris = _PrisValutoRV_NoVAT;
                                                // Pris is set from the converted amount, and PrisRV
                                                // follows from the order head as in the pris case.
                                                if (_line_list[0].Pris > 0.00M) order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                                else _line_list[0].PrisRV = _line_list[0].Pris;

                                                // Example based on cost: a resulting PrisRV of 100
                                                // with cost 125 gives (100 / 125 - 1) * 100 = -20.
                                                Decimal check_avance = 0.00M;
                                                if (check_avance == 0.00M)
                                                {
                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0.00M)
                                                        {
                                                            check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                        }
                                                        else check_avance = 100.00M * 100;
                                                    }
                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0.00M)
                                                        {
                                                            check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                        }
                                                        else check_avance = 100.00M * 100;
                                                    }
                                                }

                                                _line_list[0].avance = check_avance;

                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                                DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                                Line.Refresh();
                                            }
                                            else
                                            {
                                                MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                                gridLines.ActiveCell.Value = _line_list[0].Pris;
                                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                                SendKeys.Send("+{TAB}");
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                        {
                                            if (_PrisValutoRV_NoVAT >= 0.00M)
                                            {
                                                if (_PrisValutoRV_NoVAT == 0.00M) MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                _line_list[0].Pris = _PrisValutoRV_NoVAT;
                                                if (_line_list[0].Pris > 0.00M) order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                                else _line_list[0].PrisRV = _line_list[0].Pris;

                                                // Account lines work out the margin from the
                                                // converted price the same way.
                                                Decimal check_avance = 0.00M;
                                                if (check_avance == 0.00M)
                                                {
                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0.00M)
                                                        {
                                                            check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                        }
                                                        else check_avance = 100.00M * 100;
                                                    }
                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0.00M)
                                                        {
                                                            check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                        }
                                                        else check_avance = 100.00M * 100;
                                                    }
                                                }

                                                _line_list[0].avance = check_avance;

                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                                DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

                                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                                Line.Refresh();
                                            }
                                            else
                                            {
                                                MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                                                gridLines.ActiveCell.Value = _line_list[0].Pris;
                                                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                                SendKeys.Send("+{TAB}");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Discount percentage edit. Comment lines keep 0 discount. The margin is
                    // worked out again from PrisRV and then totals are recalculated, so the
                    // discount shows in the line total.
                    case "rabatpct":
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                Decimal new_var = 0.00M;
                                // Text that does not parse gives 0, which clears the discount when
                                // the line had one.
                                Decimal.TryParse(_current_cell.Value.ToString(), out new_var);

                                if (new_var != _line_list[0].RabatPct)
                                {
                                    if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                    {
                                        // A comment line keeps discount 0 in the buffer, with no
                                        // write-back.
                                        _line_list[0].RabatPct = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                    {
                                        _line_list[0].RabatPct = new_var;
                                        using (db_conn conn_ins_avance = new db_conn(this.Name))
                                        {
                                            Decimal check_avance = 0.00M;

                                            // The margin formula reads PrisRV and the cost or list
                                            // price, and this case changes neither. The margin
                                            // therefore stays at the value those give. Example:
                                            // 10% discount, PrisRV 100 and cost 80 keep a margin
                                            // of 25.
                                            if (check_avance == 0.00M)
                                            {
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                            }

                                            _line_list[0].avance = check_avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                    {
                                        // Account lines take the discount the same way. The margin
                                        // is worked out again and the totals follow.
                                        _line_list[0].RabatPct = new_var;

                                        Decimal check_avance = 0.00M;
                                        if (check_avance == 0.00M)
                                        {
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                        }

                                        _line_list[0].avance = check_avance;

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                        gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                        { }
                                        gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                        Line.Refresh();
                                    }
                                }
                            }
                        }
                        break;
                    // Margin edit. Here the margin drives the price: a new currency price and base
                    // price are worked out from the margin and the cost or list price.
                    case "avance":
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                Decimal new_var = 0.00M;
                                // Text that does not parse gives 0, which takes the zero-margin
                                // path below.
                                Decimal.TryParse(_current_cell.Value.ToString(), out new_var);

                                if (new_var != _line_list[0].avance)
                                {
                                    if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                    {
                                        // A comment line keeps margin 0 in the buffer.
                                        _line_list[0].avance = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                    {
                                        // The typed margin is stored at once. CalcNewPriceAvance
                                        // takes check_avance by ref and may still change it before
                                        // the final assignment.
                                        _line_list[0].avance = new_var;
                                        using (db_conn conn_ins_avance = new db_conn(this.Name))
                                        {
                                            Decimal check_avance = new_var;
                                            // A margin of 0 prices the line at its cost or list
                                            // price with no markup. This runs even when that base
                                            // is 0, giving a price of 0.
                                            if (check_avance == 0.00M)
                                            {
                                                Decimal _PrisRV = 0.00M;
                                                Decimal _PrisValutaRV = 0.00M;
                                                // With a cost base, CalcNewPriceAvance gets margin 0
                                                // and the cost, and both returned prices go straight
                                                // to the line. When the setting is neither string,
                                                // no price is set and the margin stays 0.
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].VareKøbsPris.Value,
                                                        _valuta_kurs_decimal, _valuta_label, ref _PrisValutaRV, ref _PrisRV);
                                                    _line_list[0].Pris = _PrisValutaRV;
                                                    _line_list[0].PrisRV = _PrisRV;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].list_price.Value,
                                                        _valuta_kurs_decimal, _valuta_label, ref _PrisValutaRV, ref _PrisRV);
                                                    _line_list[0].Pris = _PrisValutaRV;
                                                    _line_list[0].PrisRV = _PrisRV;
                                                }
                                            }
                                            else if (check_avance != 0.00M)
                                            {
                                                Decimal _PrisValutaTmp = 0.00M;
                                                Decimal _PrisRV = 0.00M;
                                                // A non-zero margin needs a positive base. Without
                                                // one, both prices stay 0 and the margin is cleared
                                                // below.
                                                if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0.00M)
                                                {
                                                    // The returned prices are written to the line even
                                                    // when they are 0.
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].VareKøbsPris.Value,
                                                        _valuta_kurs_decimal, _valuta_label, ref _PrisValutaTmp, ref _PrisRV);
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0.00M)
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].list_price.Value,
                                                        _valuta_kurs_decimal, _valuta_label, ref _PrisValutaTmp, ref _PrisRV);
                                                }
                                                if (_PrisValutaTmp == 0.00M) check_avance = 0.00M;
                                                _line_list[0].Pris = _PrisValutaTmp;
                                                _line_list[0].PrisRV = _PrisRV;
                                            }

                                            // The margin written is check_avance after
                                            // CalcNewPriceAvance, or 0 when no currency price came
                                            // back.
                                            _line_list[0].avance = check_avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                    {
                                        // The entered margin is stored first. The lines below may
                                        // then change it while working out the price.
                                        _line_list[0].avance = new_var;

                                        Decimal check_avance = new_var;
                                        // For account lines a margin of 0 is not applied to the
                                        // price. It is worked out again from the existing prices,
                                        // so typing 0 shows the real margin instead.
                                        if (check_avance == 0.00M)
                                        {
                                            // Example: typing 0 with PrisRV 110 and cost 100
                                            // stores a margin of 10.
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                        }
                                        else if (check_avance != 0.00M)
                                        {
                                            // A non-zero margin on an account line is applied to
                                            // the price as on item lines. Without a positive base,
                                            // both prices and the margin end at 0.
                                            Decimal _PrisValutaTmp = 0.00M;
                                            Decimal _PrisRV = 0.00M;
                                            if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0.00M)
                                            {
                                                GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].VareKøbsPris.Value, 
                                                    _valuta_kurs_decimal, _valuta_label, ref _PrisValutaTmp, ref _PrisRV);
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0.00M)
                                            {
                                                GlobalFunctionsFunc.CalcNewPriceAvance(ref check_avance, 0.00M, _line_list[0].list_price.Value, 
                                                    _valuta_kurs_decimal, _valuta_label, ref _PrisValutaTmp, ref _PrisRV);
                                            }
                                            if (_PrisValutaTmp == 0.00M) check_avance = 0.00M;
                                            _line_list[0].Pris = _PrisValutaTmp;
                                            _line_list[0].PrisRV = _PrisRV;
                                        }

                                        _line_list[0].avance = check_avance;

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                        gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                        { }
                                        gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                        Line.Refresh();
                                    }
                                }
                            }
                        }
                        break;
                    // Cost price edit. The price stays as it is and only the margin follows. With
                    // cost 80 and PrisRV 100 the margin becomes 25 when it is based on cost.
                    case "varekøbspris":
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                Decimal new_var = 0.00M;
                                Decimal.TryParse(_current_cell.Value.ToString(), out new_var);

                                // Only a real change triggers a recalculation.
                                if (new_var != _line_list[0].VareKøbsPris)
                                {
                                    if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                    {
                                        // A comment line keeps cost 0 in the buffer only.
                                        _line_list[0].VareKøbsPris = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                    {
                                        // The new cost is stored first, so the margin below uses
                                        // it.
                                        _line_list[0].VareKøbsPris = new_var;
                                        using (db_conn conn_ins_avance = new db_conn(this.Name))
                                        {
                                            Decimal check_avance = 0.00M;
                                            // When the margin is based on the list price, a cost
                                            // edit does not change it. Example: list price 90 and
                                            // PrisRV 108 still give 20.
                                            if (check_avance == 0.00M)
                                            {
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                            }

                                            _line_list[0].avance = check_avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                    {
                                        // Account lines take the cost edit the same way.
                                        _line_list[0].VareKøbsPris = new_var;

                                        Decimal check_avance = 0.00M;
                                        if (check_avance == 0.00M)
                                        {
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0.00M)
                                                {
                                                    // A cost of 0 or less gives the 10000 margin when
                                                    // cost is the base.
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                        }

                                        _line_list[0].avance = check_avance;

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                        gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                        { }
                                        gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                        Line.Refresh();
                                    }
                                }
                            }
                        }
                        break;
                    // List price edit. As with cost, the price stays as it is and only the margin
                    // is worked out again when it is based on the list price.
                    case "list_price":
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                Decimal new_var = 0.00M;
                                Decimal.TryParse(_current_cell.Value.ToString(), out new_var);

                                if (new_var != _line_list[0].list_price)
                                {
                                    if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                    {
                                        // A comment line keeps list price 0 in the buffer only.
                                        _line_list[0].list_price = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                    {
                                        // The new list price is stored. Pris and PrisRV stay as
                                        // they are.
                                        _line_list[0].list_price = new_var;
                                        using (db_conn conn_ins_avance = new db_conn(this.Name))
                                        {
                                            Decimal check_avance = 0.00M;
                                            // Example based on list price: list 120 and PrisRV 90
                                            // give (90 / 120 - 1) * 100 = -25, so a price below
                                            // the list price shows a negative margin.
                                            if (check_avance == 0.00M)
                                            {
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00M)
                                                    {
                                                        check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                    }
                                                    else check_avance = 100.00M * 100;
                                                }
                                            }

                                            _line_list[0].avance = check_avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                    {
                                        // Account lines take the list price edit the same way.
                                        _line_list[0].list_price = new_var;

                                        Decimal check_avance = 0.00M;
                                        if (check_avance == 0.00M)
                                        {
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0.00M)
                                                {
                                                    check_avance = (((_line_list[0].PrisRV.Value / _line_list[0].list_price.Value) - 1) * 100);
                                                }
                                                else check_avance = 100.00M * 100;
                                            }
                                        }

                                        _line_list[0].avance = check_avance;

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        DataRow row = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                                        gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                        { }
                                        gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
                                        Line.Refresh();
                                    }
                                }
                            }
                        }
                        break;
                    // A description change is copied only to the buffered line. Nothing is
                    // recalculated and the DataTable row is not rewritten, because the grid cell
                    // already holds the text.
                    case "betegnelse":
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                // The cell's Value is copied, not its Text. A DBNull value formats
                                // as an empty string, and the number case counts that as no
                                // description.
                                _line_list[0].Betegnelse = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                            }
                        }
                        break;
                    // An empty delivery date cell gives today. A value that cannot be parsed as a
                    // date gives 1 January 2000.
                    case "leveringsdato":
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                            {
                                // The start value is the fallback used when the cell's text does
                                // not parse.
                                DateTime cur_dt = new DateTime(2000, 1, 1);
                                // DateTime.TryParse sets its out value to DateTime.MinValue on
                                // failure, so the fallback has to be assigned again after a failed
                                // parse. Parsing uses the current culture. A DBNull value formats
                                // as empty text and gives today.
                                if (gridLines.ActiveRow.Cells["LeveringsDato"].Value != null && gridLines.ActiveRow.Cells["LeveringsDato"].Value.ToString() != "") { if (!DateTime.TryParse(gridLines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out cur_dt)) cur_dt = new DateTime(2000, 1, 1); }
                                else cur_dt = DateTime.Today;
                                // The date goes only to the buffered line. Nothing is recalculated
                                // and the row is not rewritten.
                                _line_list[0].LeveringsDato = cur_dt;
                            }
                        }
                        break;
                }
            }
        }
    }
}
