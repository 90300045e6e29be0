/*
 * Handles each cell update in the order-line grid: the edited column's key selects a case, and the
 * line type now shown (Kommentar, Vare or Finans) decides the rules. Accepted values go onto the
 * single sales line object, and an item or account number also fills it from a lookup, for items
 * also from the customer margin and price book. Most cases then run the order_calculate total,
 * excise and VAT steps in that order and copy the line into its DataTable row. Most refusals show
 * a message, send Shift+Tab and put the old value back. Shared form state links the cases:
 * _head_list, the cached _product and _dt_account rows, the price-method and batch/serial fields,
 * and _current_cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Reports;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.mps_class;
using Infragistics.Win.UltraWinExplorerBar;
using System.Linq;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {

        /// <summary>
        /// Handles every edited cell on an order line. All work is done on _line_list[0], the
        /// single line behind the active grid row. The line is changed there and then copied back
        /// into the bound DataTable row.
        /// </summary>
        private void grid_sales_lines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Default quantity and quantity to deliver given to a line when an item number is
            // first set on it.
            var levAntal = 1;
            // Reset to disabled at the start of every call, before the guard below. Only the
            // item-number case, and only for a Kassevare, sets it to another value.
            _assemble_product_salesprice_method = assemble_product_salesprice_method.disabled;
            // Starting value of the before-type. The guard below overwrites it from the line as
            // soon as it passes, so Vare remains only on calls that do nothing else.
            _FakturaLineTypes_before = FakturaLineTypes.Vare;

            // Runs only while a cell is active and exactly one line is loaded. Every branch below
            // reads and writes _line_list[0], so an empty list or several lines are never touched.
            if (gridLines.ActiveCell != null && _line_list.Count == 1)
                {
                    // The type stored on the line before the edit is compared with the type now
                    // shown in the grid. This is how a change of line type is detected.
                    _FakturaLineTypes_before = (FakturaLineTypes)_line_list[0].LinieType;
                    // The grid shows the enum description, not its value, so the text is mapped
                    // back to a FakturaLineTypes member.
                    _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(gridLines.ActiveRow.Cells["LinieType"].Text);
                    // The switch uses the key of e.Cell, the cell that raised the event, in lower
                    // case. Every case label must therefore be written in lower case, including
                    // the ø in varekøbspris. A key with no matching case falls through, and the
                    // call ends without touching the line.
                    switch (e.Cell.Column.Key.ToLower())
                    {
                        #region cell_linietype
                        // Changing the line type rebuilds the line through change_product_to_list
                        // and writes it back at once. No lookup, pricing or order_calculate step
                        // is called in this case, so totals wait for a later cell edit.
                        case "linietype":
                            // Nothing happens when the type cell is edited back to the same value.
                            // This keeps the line's existing fields as they are.
                            if (_FakturaLineTypes_before != _FakturaLineTypes_now)
                            {
                                   
                                // Only Kommentar, Vare and Finans are handled. A change to any
                                // other type fails all three tests and leaves both the line object
                                // and the grid row as they were.
                                if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                {
                                    // change_product_to_list rebuilds the line for the new type
                                    // before it is copied back to the grid.
                                    _line_list[0] = change_product_to_list(_line_list[0], FakturaLineTypes.Kommentar);
                                    // _bs_lines.Current is the DataRowView behind the current grid
                                    // row. Its Row is the DataRow inside _ds_lines, which is why
                                    // IndexOf on that table can locate it.
                                    DataRow select_row1 = ((DataRowView)_bs_lines.Current).Row;
                                    // The row index comes from the binding source's current
                                    // DataRow, not the grid position.
                                    // update_datatable_from_sales_line_list writes into the table
                                    // by this index.
                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row1);
                                    // The handler is detached while the DataTable is written.
                                    // Writing into the bound row raises AfterCellUpdate again, and
                                    // that would re-enter this method in the middle of the update.
                                    // It must be attached again on the next line in every branch,
                                    // or later edits stop being processed.
                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                    { }
                                    // Reattached straight after the write-back and before the
                                    // focus move and Refresh below, so the rest of this branch
                                    // runs with the handler active again.
                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                        // A new comment line, or a saved one with no text, gets
                                        // the focus moved to the description cell so the comment
                                        // can be typed.
                                        if (_line_list[0].id == 0 || (_line_list[0].id != 0 && _line_list[0].Betegnelse == ""))
                                        {
                                            // The focus move comes after the DataTable write, so
                                            // the description cell it selects belongs to a row
                                            // that already holds the rebuilt comment line.
                                            GridFunction.active_row_select_cell(gridLines, null, "Betegnelse");
                                        }
                                    // Line.Refresh is called last in each branch that writes back,
                                    // after the DataTable already holds the changed line.
                                    Line.Refresh();
                                }
                                else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                {
                                    // Switching to Vare only rebuilds the line through
                                    // change_product_to_list. The product lookup and pricing wait
                                    // until an item number is entered in the VareNr cell, which
                                    // the varenr case handles.
                                    _line_list[0] = change_product_to_list(_line_list[0], FakturaLineTypes.Vare);
                                    DataRow select_row2 = ((DataRowView)_bs_lines.Current).Row;
                                    // Same index lookup as in the Kommentar branch: the binding
                                    // source's current DataRow, located in the line table.
                                    // DataRowCollection.IndexOf returns -1 if the row is not in
                                    // that table.
                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row2);
                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                    { }
                                    // Unlike the Kommentar branch, no cell is selected afterwards,
                                    // and the focus stays where the user left it.
                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                    Line.Refresh();
                                }
                                else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                {
                                    // Switching to Finans rebuilds the line for an account. The
                                    // account itself is looked up only when a number is entered in
                                    // the VareNr cell, through GetFinansData in the varenr case.
                                    _line_list[0] = change_product_to_list(_line_list[0], FakturaLineTypes.Finans);
                                    DataRow select_row3 = ((DataRowView)_bs_lines.Current).Row;
                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row3);
                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                    { }
                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                    Line.Refresh();
                                }
                            }
                            break;
                        #endregion
                        #region cell_varenr
                        // One cell carries two meanings. On a Vare line it holds an item number
                        // and fills the line from the product table. On a Finans line it holds a
                        // ledger account and fills the line from GetFinansData. A comment line
                        // gets neither.
                        case "varenr":
                            // The type tested is the one shown in the grid now, read from the
                            // active row, not the LinieType value stored on the line object.
                            if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                            {
                                // The typed item number is read as text from the grid. The number
                                // already on the line is kept until a product row is found.
                                string itemid = gridLines.ActiveRow.Cells["VareNr"].Text;
                                // An empty cell skips the whole lookup, and the line keeps its
                                // previous item number and fields.
                                if (itemid != "")
                                {
                                    // Re-entering the same item number does nothing, so prices and
                                    // fields the user has adjusted are not reloaded.
                                    if (itemid != _line_list[0].VareNr)
                                    {
                                        // One connection object serves every lookup in this
                                        // branch: the product fetch, the price lookup, the
                                        // customer margin and the price book. The pick-list dialog
                                        // is also shown while it is open. The using block disposes
                                        // it when the branch ends, even if a call inside throws.
                                        using (db_conn db_conn3 = new db_conn(this.Name))
                                        {
                                            // _product caches the last product row fetched. It is
                                            // reused when it already holds this item number and
                                            // fetched again otherwise, including when it is null
                                            // or empty.
                                            if (_product != null)
                                            {
                                                if (_product.Rows.Count > 0)
                                                {
                                                    if (_product.Rows[0]["VareNr"].ToString() != itemid)
                                                    {
                                                        // The cached row holds a different item, so it is
                                                        // replaced by a fresh fetch.
                                                        // _product_active_if_not_active is passed through to
                                                        // the lookup unchanged.
                                                        _product = db_products_func.get_product_by_no(itemid, _product_active_if_not_active, db_conn3.da, db_conn3.cn);
                                                    }
                                                }
                                                else
                                                {
                                                    _product = db_products_func.get_product_by_no(itemid, _product_active_if_not_active, db_conn3.da, db_conn3.cn);
                                                }
                                            }
                                            else
                                            {
                                                _product = db_products_func.get_product_by_no(itemid, _product_active_if_not_active, db_conn3.da, db_conn3.cn);
                                            }
                                            // When no product row comes back, the branch ends
                                            // here. The line keeps its old VareNr and values while
                                            // the grid cell keeps the typed text, and nothing is
                                            // written back or refreshed.
                                            if (_product.Rows.Count > 0)
                                            {
                                                // The number on the line is replaced by the VareNr
                                                // of the product row found. Whatever lookup
                                                // get_product_by_no performs, the line always stores
                                                // the product's own number.
                                                if (itemid != _product.Rows[0]["VareNr"].ToString())
                                                    itemid = _product.Rows[0]["VareNr"].ToString();
                                                // A line with a nonzero id is already saved.
                                                // Changing its item sets _change_vare, and the
                                                // sales_settings flags below then decide which
                                                // fields get overwritten.
                                                if (_line_list[0].id != 0)
                                                    _change_vare = true;

                                                // VareNr is set before the defaults and lookups
                                                // below. The customer margin and price book calls
                                                // read the item number from the line, not from
                                                // itemid.
                                                _line_list[0].VareNr = itemid;
                                                // Product defaults are copied only when the line has
                                                // no description yet or an existing line changes
                                                // item. For a new line (_change_vare false) every
                                                // field is set. For a changed line, each field is
                                                // set only if its setting allows it.
                                                if (_line_list[0].Betegnelse == "" || _change_vare)
                                                {
                                                    int item_location = -1;
                                                    // int.TryParse writes 0 into item_location when the
                                                    // text does not parse, so the -1 start value does
                                                    // not survive the call. The check below then treats
                                                    // that 0 like any other non-positive location.
                                                    int.TryParse(_product.Rows[0]["Lokation"].ToString(), out item_location);
                                                    // An empty, non-numeric, zero or negative location
                                                    // on the product falls back to the inventory default
                                                    // location.
                                                    if (item_location <= 0)
                                                        item_location = inventory_settings.default_location;
                                                    // A DBNull cost or list price on the product counts
                                                    // as 0.00.
                                                    decimal stdkost_p_enh = _product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : 0.00m;
                                                    // The (decimal) casts unbox the column values
                                                    // directly, so they need decimal column types. Only
                                                    // DBNull is screened out before the cast. Example:
                                                    // StdKost DBNull and StdKostDiscount 80.00 give cost
                                                    // 0.00 and list price 80.00.
                                                    decimal stdkost_discaount_p_enh = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : 0.00m;
                                                    // levAntal is 1, so a new line starts with quantity
                                                    // 1 and deliver-now 1. A saved line that changes
                                                    // item keeps, for example, quantity 5 when
                                                    // quantity_field_upd is off, and gets 1 when it is
                                                    // on.
                                                    if (!_change_vare || (_change_vare && sales_settings.quantity_field_upd)) _line_list[0].Antal = levAntal;
                                                    if (!_change_vare || (_change_vare && sales_settings.delivery_now_field_upd)) _line_list[0].LevAntal = levAntal;
                                                    // Lokation is stored as text, so the location number
                                                    // is converted with ToString. A fallback to the
                                                    // inventory default location is stored the same way.
                                                    if (!_change_vare || (_change_vare && sales_settings.location_field_upd)) _line_list[0].Lokation = item_location.ToString();
                                                    // The description takes the product's Navn column.
                                                    // On a saved line with description_field_upd off,
                                                    // the old description stays unless it is empty,
                                                    // which the test just below handles.
                                                    if (!_change_vare || (_change_vare && sales_settings.description_field_upd))  _line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();
                                                    // A changed line whose description would stay empty
                                                    // still takes the product name, even when
                                                    // description_field_upd is off.
                                                    if (_change_vare)
                                                    {
                                                        if(_line_list[0].Betegnelse=="")
                                                        _line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();
                                                    }
                                                    // The cost price feeds the margin derivation further
                                                    // down. With cost_price_upd off, a changed item
                                                    // keeps the old item's cost, and any margin derived
                                                    // below is computed against that old cost.
                                                    if (!_change_vare || (_change_vare && sales_settings.cost_price_upd)) _line_list[0].VareKøbsPris = stdkost_p_enh;
                                                    // The unit comes from the product's Enhedsalg column
                                                    // as text.
                                                    if (!_change_vare || (_change_vare && sales_settings.line_column_unit_upd)) _line_list[0].Enhed = _product.Rows[0]["Enhedsalg"].ToString();
                                                    // The list price is taken from the product's
                                                    // StdKostDiscount column.
                                                    if (!_change_vare || (_change_vare && sales_settings.list_price_upd)) _line_list[0].list_price = stdkost_discaount_p_enh;
                                                }
                                                int gruppe = 0;
                                                // Gruppe, VareType and excise_tax are parsed from
                                                // the column text. A DBNull column gives an empty
                                                // string, which fails to parse and leaves 0.
                                                int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out gruppe);
                                                short varetype = -1;
                                                // short.TryParse writes 0 on failure, so an empty or
                                                // unparsable VareType ends as 0, not as the -1 start
                                                // value. That 0 is what gets cast to LagerVareTyper
                                                // below.
                                                short.TryParse(_product.Rows[0]["VareType"].ToString(), out varetype);
                                                decimal pris_pr_enh_RV = 0.00m;
                                                // decimal.TryParse and the column's ToString both
                                                // use the current culture, so a stored decimal
                                                // round-trips. Example: excise_tax 2.50 gives 2.50
                                                // per unit unless the no-excise option is checked.
                                                decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out pris_pr_enh_RV);
                                                // With the no-excise option checked, the excise per
                                                // unit from the product is dropped to 0.00 for this
                                                // line.
                                                if (rb_no_excise_tax.Checked)
                                                    pris_pr_enh_RV = 0.00m;

                                                int salgsmoms_kode = -1;
                                                // int.TryParse writes 0 when Salgsmomskode is empty
                                                // or not a number. Such a product therefore ends
                                                // with code 0 and takes the head's VAT percentage in
                                                // the test below.
                                                int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out salgsmoms_kode);
                                                int lagerkode = 0;
                                                int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out lagerkode);
                                                // These five fields are set on every successful
                                                // lookup, for a new line and a changed line alike.
                                                // The sales_settings flags do not guard them.
                                                _line_list[0].LagerKode = lagerkode;
                                                _line_list[0].VareMomsKode = salgsmoms_kode;
                                                _line_list[0].Varetype = varetype;
                                                _line_list[0].AfgiftPrEnhedRV = pris_pr_enh_RV;
                                                // VareGruppe takes the parsed group number, which is
                                                // 0 when Gruppe is empty or not numeric.
                                                _line_list[0].VareGruppe = gruppe;
                                                // VAT codes 0 and 1 take the VAT percentage from the
                                                // order head. Any other code, including the -1 left
                                                // when parsing fails, gives 0.00 % VAT.
                                                if (_line_list[0].VareMomsKode == 0)
                                                {
                                                    // Example: with head MomsPct 25, product code 0
                                                    // gives 25 on the line, code 1 gives the same 25,
                                                    // and code 3 gives 0.00.
                                                    _line_list[0].MomsPct = _head_list[0].MomsPct;
                                                }
                                                else if (_line_list[0].VareMomsKode == 1)
                                                {
                                                    _line_list[0].MomsPct = _head_list[0].MomsPct;
                                                }
                                                else
                                                {
                                                    _line_list[0].MomsPct = 0.00m;
                                                }

                                                _assemble_product_salesprice_method = assemble_product_salesprice_method.disabled;
                                                decimal pris = 0.00m;
                                                decimal pris_rv = 0.00m;
                                                LagerVareTyper item_type_def = LagerVareTyper.Vare;
                                                item_type_def = LagerVareTyper.Vare;
                                                // The cast accepts any short value, whether or not
                                                // the enum defines it. A value that matches none of
                                                // the tested members is handled like an ordinary
                                                // item.
                                                item_type_def = (LagerVareTyper)varetype;
                                                // Only a Kassevare uses the assembly price method
                                                // from the inventory settings, and the line records
                                                // the item as its own main item (HovedVareNr). For
                                                // every other item type the method stays disabled.
                                                if (item_type_def == LagerVareTyper.Kassevare)
                                                {
                                                    // The inventory setting is cast straight to the
                                                    // enum. Its value alone decides whether
                                                    // sum_of_components applies in the price and margin
                                                    // steps below.
                                                    _assemble_product_salesprice_method = (assemble_product_salesprice_method)(inventory_settings.assemble_product_salesprice_method);
                                                    // HovedVareNr is written only here. For other item
                                                    // types, the line keeps whatever HovedVareNr it
                                                    // already had.
                                                    _line_list[0].HovedVareNr = itemid;
                                                }
                                                else
                                                    _assemble_product_salesprice_method = assemble_product_salesprice_method.disabled;

                                                #region cost_price
                                                // With sum_of_components the item price is not
                                                // looked up here. Price and price incl. excise stay
                                                // 0.00, and the margin below is also left at 0.00
                                                // for the same reason.
                                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.sum_of_components)
                                                {
                                                    pris = 0.00m;
                                                    pris_rv = 0.00m;
                                                    pris = 0.00m;
                                                    pris_rv = 0.00m;
                                                }
                                                else
                                                {
                                                    pris = 0.00m;
                                                    pris_rv = 0.00m;
                                                    // GetPriceItem returns the price as a value that is
                                                    // parsed back to decimal, and it returns the price
                                                    // incl. excise through pris_rv. If parsing fails,
                                                    // pris stays 0.00.
                                                    decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(itemid,_head_list[0].DebPrisKode, _valuta_kurs,_valuta_label, (decimal)_line_list[0].MomsPct,out pris_rv,_product, GlobalVar.round_decimals_to, db_conn3.da).ToString(), out pris);

                                                }
                                                // An existing line keeps its current price when the
                                                // setting for price updates is off.
                                                if (!_change_vare || (_change_vare && sales_settings.price_field_upd))
                                                {
                                                    // With price_field_upd off, a changed item keeps the
                                                    // old Pris and PrisRV. Any margin derived from the
                                                    // price below then works from that old PrisRV.
                                                    _line_list[0].Pris = pris;
                                                    _line_list[0].PrisRV = pris_rv;
                                                }
                                            // The line's dimension is copied from the order head
                                            // on every successful lookup, whatever the settings.
                                            _line_list[0].Dim = _head_list[0].Dim;
                                            #endregion
                                            // avance collects the customer margin, if one is
                                            // found. Its value after the lookups decides below
                                            // whether the margin is derived from the price or the
                                            // price from the margin.
                                            decimal avance = 0.00m;
                                            if (_assemble_product_salesprice_method == assemble_product_salesprice_method.sum_of_components)
                                            {
                                                avance = 0.00m;
                                            }
                                            else
                                            {
                                                // With the margin module enabled, a customer/item
                                                // margin found for this quantity and currency
                                                // replaces the line's margin. A 0.00 result from the
                                                // lookup never clears a margin that is already set.
                                                if (LicenseUtils.ModAvance)
                                                {
                                                    // The lookup runs with the quantity already on the
                                                    // line, which is 1 for a new line, and with the
                                                    // order's currency label. avance starts at 0.00 and
                                                    // receives the result through ref.
                                                    ItemCustAvance.GetFromAvance(_line_list[0].VareNr, _head_list[0].FakKundeNr, (decimal)_line_list[0].Antal, _valuta_label, ref avance, db_conn3.cn, db_conn3.da);
                                                    if (_line_list[0].avance == 0.00m && avance != 0.00m)
                                                    {
                                                        _line_list[0].avance = avance;
                                                    }
                                                    else
                                                    {
                                                        if (_line_list[0].avance != 0.00m && avance != 0.00m)
                                                        {
                                                            if (avance != _line_list[0].avance)
                                                            {
                                                                _line_list[0].avance = avance;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Price book: a nonzero before_pris is first
                                                // subtracted from a positive line price. A nonzero
                                                // new price then replaces the price outright. The
                                                // book discount is applied only when the line has no
                                                // discount yet.
                                                if (LicenseUtils.ModPriceBook)
                                                {
                                                    // All three outputs start at 0.00 and are filled
                                                    // through ref. A value still at 0.00 means that part
                                                    // of the price book does not apply in the tests
                                                    // below.
                                                    decimal new_pris = 0.00m;
                                                    decimal before_pris = 0.00m;
                                                    decimal new_rabat_pct = 0.00m;
                                                    ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, _head_list[0].FakKundeNr, (decimal)_line_list[0].Antal, _valuta_label, ref new_pris, ref before_pris, ref new_rabat_pct, db_conn3.da);
                                                    if (before_pris != 0.00m && _line_list[0].Pris > 0.00m)
                                                    {
                                                        // Example: Pris 100.00 and before_pris 10.00 give
                                                        // 90.00. If new_pris is 80.00, the next test then
                                                        // sets 80.00, so the subtraction only matters when
                                                        // no new price is found. PrisRV is not touched by
                                                        // either step.
                                                        _line_list[0].Pris = _line_list[0].Pris - before_pris;
                                                    }
                                                    if (new_pris != 0.00m)
                                                    {
                                                        _line_list[0].Pris = new_pris;
                                                    }
                                                    if (_line_list[0].RabatPct == 0.00m && new_rabat_pct != 0.00m)
                                                    {
                                                        // Example: no discount on the line and 5 % in the
                                                        // book gives 5 %. A line already at 3 % keeps 3 %.
                                                        _line_list[0].RabatPct = new_rabat_pct;
                                                    }
                                                }
                                            }
                                            #region calc_avance
                                            // avance is still 0.00 when no customer margin was
                                            // found. In that case the margin is derived from the
                                            // price instead of being used to set the price.
                                            // Example: PrisRV 125 and cost 100 give (125 / 100 -
                                            // 1) * 100 = 25 %.
                                            if (avance == 0.00m)
                                            {
                                                // A cost price of zero or below gives a fixed 100 %
                                                // margin instead of dividing by zero. If
                                                // cal_avance_from is neither "cost_price" nor
                                                // "list_price", the margin stays 0.00.
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    // Example with list_price as the base: PrisRV 90 and
                                                    // list price 120 give (90 / 120 - 1) * 100 = -25 %.
                                                    // A price below the list price therefore yields a
                                                    // negative margin.
                                                    if (_line_list[0].list_price > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                            }
                                            else if (avance != 0.00m)
                                            {
                                                // A customer margin was found, so the price is
                                                // recalculated from the margin on top of the cost or
                                                // list price. If the base is zero or below, no
                                                // calculation runs and pris keeps its earlier value.
                                                if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0.00m)
                                                {
                                                    // avance, pris and pris_rv go in by ref, so the call
                                                    // may adjust the margin as well as return the two
                                                    // prices. The second argument is 0.00, as in every
                                                    // CalcNewPriceAvance call in this handler.
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0.00m, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref pris, ref pris_rv);
                                                }
                                                else
                                                    if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0.00m)
                                                    {
                                                        // Same call with the list price as the base. The
                                                        // currency rate passed here is _valuta_kurs_decimal,
                                                        // while the price lookup above uses _valuta_kurs.
                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0.00m, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref pris, ref pris_rv);
                                                    }
                                                // A zero price resulting from the margin calculation
                                                // also clears the margin, so the line never shows a
                                                // margin on a price of zero.
                                                if (pris == 0.00m)
                                                    avance = 0.00m;
                                                // Pris and PrisRV are overwritten with the
                                                // margin-based prices. This also replaces any price
                                                // the price book set above, and it ignores
                                                // price_field_upd.
                                                _line_list[0].Pris = pris;
                                                _line_list[0].PrisRV = pris_rv;
                                            }
                                            #endregion
                                            // The line ends with the local avance, however it was
                                            // reached. This replaces any margin the
                                            // customer-margin step stored on the line above.
                                            _line_list[0].avance = avance;
                                            int own_production = 0;
                                            // A DBNull own_production counts as 0, not own
                                            // production.
                                            if (_product.Rows[0]["own_production"] != DBNull.Value)
                                                int.TryParse(_product.Rows[0]["own_production"].ToString(), out own_production);
                                            #region pick list
                                            // The production module is tested first, then the item
                                            // type, then the own-production flag. If any test
                                            // fails, the dialog is skipped and
                                            // _mps_salesline_pick_list stays as it was.
                                            if (LicenseUtils.ModProduktion_2)
                                            {
                                                if (item_type_def == LagerVareTyper.Stykliste)
                                                {
                                                    // Only items with a bill of materials that are
                                                    // flagged as own production, and only with the
                                                    // production module, offer to edit a variable pick
                                                    // list for this sales line.
                                                    if (own_production == 1)
                                                    {
                                                        // The user can decline. Answering No leaves
                                                        // _mps_salesline_pick_list untouched, just as for
                                                        // items that do not qualify.
                                                        if (MessageBoxLandaroUtil.Show("Egenproduktion", "Varenummer " + itemid + " er sat som egenproduktion med variabel stykliste!\n\nVil du ændre stykliste indhold nu?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                        {

                                                            // The dialog receives the line's item number and the
                                                            // order head's id, and it is shown modally just
                                                            // below.
                                                            Produktion.mps_sales_pick_list_form pick_form = new Produktion.mps_sales_pick_list_form(_line_list[0].VareNr, _head_list[0].id, 0);
                                                            // Only an OK result uses the dialog's own
                                                            // _list_is_changed flag. Any other result checks the
                                                            // entries directly in the else branch.
                                                            if (pick_form.ShowDialog() == DialogResult.OK)
                                                            {
                                                                // On OK, a changed list is copied into
                                                                // _mps_salesline_pick_list. An unchanged list clears
                                                                // it, so only deviations from the standard bill of
                                                                // materials are stored.
                                                                if (pick_form._list_is_changed)
                                                                {
                                                                    // new List copies the dialog's entries into a
                                                                    // separate list object. Later changes to the
                                                                    // dialog's own list object therefore do not change
                                                                    // which entries _mps_salesline_pick_list holds.
                                                                    _mps_salesline_pick_list = new List<mps_sales_pick_list>(pick_form._mps_Sales_Pick_List_List);
                                                                }
                                                                else
                                                                    if (!pick_form._list_is_changed)
                                                                    {
                                                                        // An unchanged list is reported to the user and
                                                                        // stored as an empty list, not as null.
                                                                        MessageBoxLandaroUtil.Show("Information", "Styklisten er IKKE ændret i forhold til standard\n\nVariabel stykliste gemme ikke!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                        _mps_salesline_pick_list = new List<mps_sales_pick_list>();
                                                                    }
                                                            }
                                                            else
                                                            {
                                                                // When the dialog is not confirmed with OK, a
                                                                // component swap is detected by any entry whose
                                                                // VareNr differs from VareNr_org. The user is then
                                                                // asked whether to keep the list. If nothing was
                                                                // swapped, _mps_salesline_pick_list is left as it
                                                                // was.
                                                                bool _is_list_is_changed = false;
                                                                // All entries are scanned. A single entry whose
                                                                // VareNr differs from VareNr_org is enough to count
                                                                // the list as changed.
                                                                foreach (mps_sales_pick_list pick in pick_form._mps_Sales_Pick_List_List)
                                                                {
                                                                    if (pick.VareNr != pick.VareNr_org)
                                                                        _is_list_is_changed = true;
                                                                }
                                                                if (_is_list_is_changed)
                                                                {
                                                                    // Yes keeps a copy of the dialog's list. No replaces
                                                                    // the stored pick list with an empty one, which also
                                                                    // discards any earlier variant kept in the field.
                                                                    if (MessageBoxLandaroUtil.Show("Information", "Stykliste er ændret i forhold til standard\n\nVil du gemme denne ændring?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                                    {
                                                                        _mps_salesline_pick_list = new List<mps_sales_pick_list>(pick_form._mps_Sales_Pick_List_List);
                                                                    }
                                                                    else
                                                                    {
                                                                        _mps_salesline_pick_list = new List<mps_sales_pick_list>();
                                                                    }
                                                                }
                                                            }
                                                            // The dialog is disposed explicitly because it was
                                                            // shown modally and its list has already been copied
                                                            // out.
                                                            pick_form.Dispose();
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion
                                            #region BatchNo
                                            // With the batch/serial module, the product's
                                            // BatchKode and SerieNrKode are stored both on the
                                            // line and in the form fields _item_batch_no_code and
                                            // _item_serie_no_code.
                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                // With the batch/serial module, the line takes the
                                                // product's batch and serial codes. Unparseable
                                                // values become 0.
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                short batch_kode = 0;
                                                // short.TryParse leaves 0 for an empty or
                                                // non-numeric BatchKode. That 0 is cast to
                                                // LagerBatch_SerieNrkoder the same way as a real
                                                // code.
                                                short.TryParse(_product.Rows[0]["BatchKode"].ToString(), out batch_kode);
                                                // BatchNr is text, so the numeric code is stored as
                                                // a string. Example: BatchKode 2 gives BatchNr "2"
                                                // and _item_batch_no_code equal to
                                                // (LagerBatch_SerieNrkoder)2.
                                                _line_list[0].BatchNr = batch_kode.ToString();
                                                _item_batch_no_code = (LagerBatch_SerieNrkoder)batch_kode;
                                                _item_serie_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                _item_serie_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                short serie_nr_kode = 0;
                                                short.TryParse(_product.Rows[0]["SerieNrKode"].ToString(), out serie_nr_kode);
                                                // SnBnKode keeps the serial-number code as a number,
                                                // unlike BatchNr.
                                                _line_list[0].SnBnKode = serie_nr_kode;
                                                _item_serie_no_code = (LagerBatch_SerieNrkoder)serie_nr_kode;
                                            }
                                            else
                                            {
                                                // Without the batch/serial module, batch and serial
                                                // codes are always 0, whatever the product says.
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                // The product's BatchKode and SerieNrKode columns
                                                // are not read in this branch, and both form fields
                                                // end at ikke_aktiv.
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                short batch_kode = 0;
                                                _line_list[0].BatchNr = batch_kode.ToString();
                                                _item_serie_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                _item_serie_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                short serie_nr_kode = 0;
                                                _line_list[0].SnBnKode = serie_nr_kode;
                                            }
                                            #endregion
                                            // Totals, excise and VAT are recalculated only after
                                            // price, quantity, discount and VAT percentage are
                                            // final on the line. Each later call reads fields that
                                            // the earlier steps have set.
                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                            // _row_index is a form field. Each write-back in this
                                            // handler recomputes it from the binding source just
                                            // before use, instead of relying on an earlier value.
                                            DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                            gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                            gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            Line.Refresh();
                                        }
                                        else
                                        {
                                            //item no not found- error
                                        }
                                        }
                                    }
                                }
                                else
                                {
                                    // item no text empty
                                }
                            }
                                else
                                {
                                    // A ledger-account line uses the same cell for the account
                                    // number. The account is looked up instead of a product.
                                    if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                    { 
                                    // The account number is read from the same VareNr cell. An
                                    // empty text skips the lookup, as it does for items.
                                    string itemid = gridLines.ActiveRow.Cells["VareNr"].Text;
                                    if (itemid != "")
                                    {
                                        // Re-entering the account already on the line changes
                                        // nothing.
                                        if (itemid != _line_list[0].VareNr)
                                        {
                                            // _dt_account caches the last account looked up, the
                                            // same way _product does for items.
                                            if (_dt_account != null)
                                            {
                                                if (_dt_account.Rows.Count > 0)
                                                {
                                                    if (_dt_account.Rows[0]["KontoNr"].ToString() != itemid)
                                                    {
                                                        // GetFinansData is queried with the typed text. Its
                                                        // result replaces the cache only when the cached row
                                                        // holds a different KontoNr, or when the cache is
                                                        // empty or null.
                                                        _dt_account = GetFinansData(itemid);
                                                    }
                                                }
                                                else
                                                {
                                                    _dt_account = GetFinansData(itemid);
                                                }
                                            }
                                            else
                                            {
                                                _dt_account = GetFinansData(itemid);
                                            }
                                            // The account is used only when exactly one row
                                            // matches. No match, or several, leaves the line
                                            // unchanged.
                                            if (_dt_account.Rows.Count == 1)
                                            {
                                                // The line stores the matched row's own KontoNr in
                                                // place of the text that was typed.
                                                if (itemid != _dt_account.Rows[0]["KontoNr"].ToString())
                                                    itemid = _dt_account.Rows[0]["KontoNr"].ToString();
                                                // A saved line (id not 0) that gets a new account
                                                // sets _change_vare. The sales_settings flags then
                                                // decide below which of its fields are overwritten.
                                                if (_line_list[0].id != 0)
                                                    _change_vare = true;
                                                // The account number goes into VareNr, the same
                                                // field an item line uses for its item number.
                                                _line_list[0].VareNr = itemid;
                                                if (_line_list[0].Betegnelse == "" || _change_vare)
                                                {
                                                    // An account line takes the account's Beskrivelse as
                                                    // its description and clears location, unit, cost
                                                    // price and list price. On a changed line, each of
                                                    // these is guarded by its own setting.
                                                    if (!_change_vare || (_change_vare && sales_settings.description_field_upd)) _line_list[0].Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
                                                    if (!_change_vare || (_change_vare && sales_settings.location_field_upd)) _line_list[0].Lokation = "";
                                                    if (!_change_vare || (_change_vare && sales_settings.line_column_unit_upd)) _line_list[0].Enhed = "";
                                                    if (!_change_vare || (_change_vare && sales_settings.cost_price_upd)) _line_list[0].VareKøbsPris = 0.00m;
                                                    if (!_change_vare || (_change_vare && sales_settings.list_price_upd)) _line_list[0].list_price = 0.00m;
                                                }
                                                // Fixed values for an account line: item type 0 and
                                                // no excise per unit. moms_kode starts at 2 and only
                                                // the Momskode text test below changes it.
                                                short varetype = 0;
                                                decimal pris_pr_enh_RV = 0.00m;
                                                int moms_kode = 2;
                                                // The account's VAT code is read from its text.
                                                // "(Salgsmoms)" gives code 0, "(Købsmoms)" gives
                                                // code 1, and anything else gives code 2 and
                                                // therefore 0.00 % VAT below. The outer "smoms)"
                                                // test matches both texts.
                                                if (_dt_account.Rows[0]["Momskode"].ToString().Contains("smoms)"))
                                                    if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Salgsmoms)"))
                                                        moms_kode = 0;
                                                    else
                                                        if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Købsmoms)"))
                                                            moms_kode = 1;
                                                        else
                                                            moms_kode = 2;
                                                // Account lines carry no stock code, item type,
                                                // excise, price, margin or discount. All of these
                                                // are reset to 0.
                                                int lagerkode = 0;
                                                // As for items, these fields are set on every
                                                // successful account lookup, whatever the settings.
                                                _line_list[0].LagerKode = lagerkode;
                                                _line_list[0].VareMomsKode = moms_kode;
                                                _line_list[0].Varetype = varetype;
                                                _line_list[0].AfgiftPrEnhedRV = pris_pr_enh_RV;
                                                _line_list[0].Dim = _head_list[0].Dim;
                                                // Example: a Momskode text containing "(Salgsmoms)"
                                                // gives code 0 and the head's VAT, for instance 25.
                                                // A text with neither marker gives code 2 and 0.00.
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
                                                    _line_list[0].MomsPct = 0.00m;
                                                }
                                                _assemble_product_salesprice_method = assemble_product_salesprice_method.disabled;
                                                decimal pris = 0.00m;
                                                decimal pris_rv = 0.00m;
                                                LagerVareTyper item_type_def = LagerVareTyper.Vare;
                                                item_type_def = LagerVareTyper.Vare;
                                                item_type_def = (LagerVareTyper)varetype;
                                                _assemble_product_salesprice_method = assemble_product_salesprice_method.disabled;
                                                pris = 0.00m;
                                                pris_rv = 0.00m;
                                                // price_field_upd still guards the price on a
                                                // changed line. A saved line that moves to a new
                                                // account keeps its old Pris and PrisRV when the
                                                // setting is off. Otherwise both become 0.00.
                                                if (!_change_vare || (_change_vare && sales_settings.price_field_upd))
                                                {
                                                    _line_list[0].Pris = pris;
                                                    _line_list[0].PrisRV = pris_rv;
                                                }
                                                decimal avance = 0.00m;
                                                _line_list[0].avance = avance;
                                                decimal rabat_pct_to_calc = 0.00m;
                                                _line_list[0].RabatPct = rabat_pct_to_calc;

                                                #region calc_avance
                                                // For an account line the price was just set to 0.00
                                                // and the cost price usually to 0.00. With
                                                // cost_price as the base this normally ends at the
                                                // fixed 100 % margin.
                                                if (avance == 0.00m)
                                                {
                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0.00m)
                                                        {
                                                            avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                        }
                                                        else
                                                            avance = 100.00m;
                                                    }
                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0.00m)
                                                        {
                                                            avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                        }
                                                        else
                                                            avance = 100.00m;
                                                    }
                                                }
                                                #endregion
                                                // Here avance is the derived margin. When
                                                // cal_avance_from is neither "cost_price" nor
                                                // "list_price", it stays 0.00.
                                                _line_list[0].avance = avance;
                                                #region BatchNo
                                                // Both branches store BatchNr "0" and SnBnKode 0 on
                                                // an account line, so the batch/serial module makes
                                                // no difference to the line itself.
                                                if (LicenseUtils.ModBatchSerie)
                                                {
                                                    _item_batch_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                    _item_batch_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                    short batch_kode = 0;
                                                    _line_list[0].BatchNr = "0";
                                                    _item_batch_no_code = (LagerBatch_SerieNrkoder)batch_kode;
                                                    _item_serie_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                    _item_serie_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                    short serie_nr_kode = 0;
                                                    _line_list[0].SnBnKode = serie_nr_kode;
                                                    _item_serie_no_code = (LagerBatch_SerieNrkoder)serie_nr_kode;
                                                }
                                                else
                                                {
                                                    _item_batch_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                    _item_batch_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                    short batch_kode = 0;
                                                    _line_list[0].BatchNr = "0";
                                                    _item_serie_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                    _item_serie_no_code = LagerBatch_SerieNrkoder.ikke_aktiv;
                                                    short serie_nr_kode = 0;
                                                    _line_list[0].SnBnKode = serie_nr_kode;
                                                }
                                                #endregion
                                                // Totals, excise and VAT run in the same order as
                                                // for an item line. Here they run on an account line
                                                // whose margin and discount were just reset.
                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                Line.Refresh();
                                            }
                                            else
                                            {
                                                //item no not found- error
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // item no text empty
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region cell_antal
                        // The quantity case first checks the new value against what has been
                        // delivered. For item lines it then runs the customer margin and price
                        // book lookups again, since both are queried with the line's quantity.
                        case "antal":
                            // ActiveRow is tested before its DataChanged flag is read in the next
                            // condition.
                            if (gridLines.ActiveRow != null)
                            {
                                // Reacts only when the row really changed, so focus moving through
                                // the cell without an edit does nothing.
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    // The new value is read from the form field _current_cell, not
                                    // from e.Cell.
                                    decimal new_fak_antal = 0.00m;
                                    // A value that cannot be parsed is read as 0.00 and is then
                                    // rejected below as a zero quantity.
                                    decimal.TryParse(_current_cell.Value.ToString(), out new_fak_antal);
                                    decimal before_fak_antal = 0.00m;
                                    // The old quantity and the delivered quantity are read from
                                    // the line object through ToString and TryParse. A value that
                                    // does not parse counts as 0.00.
                                    decimal.TryParse(_line_list[0].Antal.ToString(), out before_fak_antal);
                                    decimal falk_antal = 0.00m;
                                    decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out falk_antal);
                                    bool can_change = true;
                                    // Once something has been delivered (FlgseddelAntal > 0), the
                                    // quantity may not go below the delivered amount. Example: 4
                                    // delivered, so 3 is refused and 4 or more is accepted. Any
                                    // negative quantity is then also refused, since it is always
                                    // below a positive delivered amount.
                                    if (falk_antal > 0.00m)
                                    {
                                        if (new_fak_antal < 0.00m)
                                        {
                                            if (new_fak_antal < falk_antal)
                                            {
                                                can_change = false;
                                                MessageBoxLandaroUtil.Show("Information", "Antal kan ikke ændre < leveret!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // Shift+Tab moves the focus back to the edited cell,
                                                // and the old quantity is put back in it.
                                                SendKeys.Send("+{TAB}");
                                                // The old quantity goes back into the cell while the
                                                // handler is still attached. The line keeps its old
                                                // Antal because can_change is now false.
                                                _current_cell.Value = before_fak_antal;
                                            }
                                        }
                                        else if (new_fak_antal > 0.00m)
                                        {
                                            if (new_fak_antal < falk_antal)
                                            {
                                                can_change = false;
                                                MessageBoxLandaroUtil.Show("Information", "Antal kan ikke ændre < leveret!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // SendKeys.Send does not wait for the keystroke to
                                                // be processed before the next statement runs.
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = before_fak_antal;
                                            }
                                        }
                                    }
                                    // can_change is false only after a refusal above. An accepted
                                    // quantity, or any quantity on a line with nothing delivered,
                                    // continues here.
                                    if (can_change)
                                    {
                                        // Zero is never accepted as a quantity. Only positive
                                        // (sale) or negative (return) values pass.
                                        if (new_fak_antal != 0.00m)
                                        {
                                            // A value equal to the current Antal stops here, with
                                            // no recalculation and no write-back.
                                            if (new_fak_antal != _line_list[0].Antal)
                                            {

                                                // A comment line always keeps quantity 1 and
                                                // quantity to deliver 1.
                                                if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                                {
                                                    // The comment-line branch changes only the line
                                                    // object. It calls neither the totals steps nor the
                                                    // DataTable write-back.
                                                    _line_list[0].Antal = 1;
                                                    _line_list[0].LevAntal = 1;
                                                }
                                                else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                {

                                                    // The discount before the change is kept so the
                                                    // price book rule below can compare against it.
                                                    decimal before_discount_pct = 0.00m;
                                                    decimal.TryParse(_line_list[0].RabatPct.ToString(), out before_discount_pct); //save discount %

                                                    // Antal is stored before the lookups below because
                                                    // GetFromAvance and GetFromDiscount are called with
                                                    // the line's Antal. Margins and prices that depend
                                                    // on quantity therefore follow the new value.
                                                    _line_list[0].Antal = new_fak_antal;
                                                    // Quantity to deliver now is the new quantity minus
                                                    // what has already been delivered. Example: 10
                                                    // ordered with 4 delivered gives 6.
                                                    _line_list[0].LevAntal = (new_fak_antal - _line_list[0].FlgseddelAntal);
                                                    // The connection serves the margin and price book
                                                    // lookups below. The write-back and Refresh also run
                                                    // inside this block, so the connection is disposed
                                                    // after them.
                                                    using (db_conn db_conn3 = new db_conn(this.Name))
                                                    {
                                                        // avance starts at 0.00. Only a nonzero customer
                                                        // margin leads to the price being rebuilt further
                                                        // down.
                                                        decimal avance = 0.00m;
                                                        // _assemble_product_salesprice_method still holds
                                                        // the value set when the item was chosen. For a
                                                        // sum_of_components item, the customer margin and
                                                        // price book are skipped.
                                                        if (_assemble_product_salesprice_method == assemble_product_salesprice_method.sum_of_components)
                                                        {
                                                            avance = 0.00m;
                                                        }
                                                        else
                                                        {
                                                            if (LicenseUtils.ModAvance)
                                                            {
                                                                // The margin is looked up again with the new
                                                                // quantity, since the result may depend on it, and
                                                                // it arrives in avance through ref.
                                                                ItemCustAvance.GetFromAvance(_line_list[0].VareNr, _head_list[0].FakKundeNr, (decimal)_line_list[0].Antal, _valuta_label, ref avance, db_conn3.cn, db_conn3.da);
                                                                if (_line_list[0].avance == 0.00m && avance != 0.00m)
                                                                {
                                                                    _line_list[0].avance = avance;
                                                                }
                                                                else
                                                                {
                                                                    // Together the two tests mean that any nonzero
                                                                    // lookup result ends on the line. A 0.00 result
                                                                    // leaves the line's margin as it was at this point.
                                                                    if (avance != 0.00m && _line_list[0].avance != avance)
                                                                    {
                                                                        _line_list[0].avance = avance;
                                                                    }
                                                                }
                                                            }

                                                            if (LicenseUtils.ModPriceBook)
                                                            {
                                                                decimal new_pris2 = 0.00m;
                                                                decimal before_pris_to_cal = 0.00m;
                                                                decimal rabat_pct_to_calc = 0.00m;

                                                                // The price book is also queried with the new
                                                                // quantity and may change the price and the
                                                                // discount.
                                                                ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, _head_list[0].FakKundeNr, (decimal)_line_list[0].Antal, _valuta_label, ref new_pris2, ref before_pris_to_cal, ref rabat_pct_to_calc, db_conn3.da);
                                                                if (before_pris_to_cal != 0.00m && _line_list[0].Pris > 0.00m)
                                                                {
                                                                    // Example: Pris 50.00 and before_pris 5.00 give
                                                                    // 45.00. A nonzero new_pris2 then replaces that with
                                                                    // the book price.
                                                                    _line_list[0].Pris = _line_list[0].Pris - before_pris_to_cal;
                                                                }
                                                                if (new_pris2 != 0.00m)
                                                                {
                                                                    _line_list[0].Pris = new_pris2;
                                                                }
                                                                if (rabat_pct_to_calc != 0.00m)
                                                                {
                                                                    // A price book discount replaces the line's discount
                                                                    // when the line has none. It also replaces it when
                                                                    // the quantity rises and the new discount is higher,
                                                                    // or when the quantity falls and the new discount is
                                                                    // lower. Example: quantity 10 to 20 with 5 % on the
                                                                    // line and 8 % in the book gives 8 %, while 10 to 20
                                                                    // with 3 % in the book keeps 5 %.
                                                                    if (_line_list[0].RabatPct == 0.00m
                                                                        || ((decimal)_line_list[0].Antal > before_fak_antal && rabat_pct_to_calc > before_discount_pct)
                                                                        || ((decimal)_line_list[0].Antal < before_fak_antal && rabat_pct_to_calc < before_discount_pct))
                                                                    {
                                                                        // Example for a falling quantity: 20 to 10 with 8 %
                                                                        // on the line and 5 % in the book gives 5 %. The
                                                                        // same change with 10 % in the book keeps 8 %.
                                                                        _line_list[0].RabatPct = rabat_pct_to_calc;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        #region calc_avance
                                                        // With no customer margin, the margin is derived
                                                        // from the current PrisRV. The price book steps
                                                        // above do not change PrisRV.
                                                        if (avance == 0.00m)
                                                        {
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {
                                                                if (_line_list[0].VareKøbsPris > 0.00m)
                                                                {
                                                                    avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                                }
                                                                else
                                                                    avance = 100.00m;
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {
                                                                if (_line_list[0].list_price > 0.00m)
                                                                {
                                                                    avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                                }
                                                                else
                                                                    avance = 100.00m;
                                                            }
                                                        }
                                                        else if (avance != 0.00m)
                                                        {
                                                            // The price is rebuilt from the customer margin. If
                                                            // no base applies, pris stays 0.00, so both the
                                                            // price and the margin are cleared.
                                                            decimal pris = 0.00m;
                                                            decimal pris_rv = 0.00m;
                                                            // Example: margin 25 and cost 80.00 ask
                                                            // CalcNewPriceAvance for the price built on 80.00 at
                                                            // 25 %. The result comes back in pris and pris_rv.
                                                            if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0.00m)
                                                            {
                                                                GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0.00m, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref pris, ref pris_rv);
                                                            }
                                                            else
                                                                if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0.00m)
                                                                {
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0.00m, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref pris, ref pris_rv);
                                                                }
                                                            if (pris == 0.00m)
                                                                avance = 0.00m;
                                                            // Both prices are replaced by the margin results. A
                                                            // price the price book set just above is therefore
                                                            // overwritten whenever a customer margin was found.
                                                            _line_list[0].Pris = pris;
                                                            _line_list[0].PrisRV = pris_rv;
                                                        }
                                                        #endregion
                                                        // The stored margin is one of three values: the
                                                        // customer margin, 0.00 if the price calculation
                                                        // gave 0.00, or the margin derived from PrisRV.
                                                        _line_list[0].avance = avance;
                                                        // Totals run only after quantity, price, discount
                                                        // and margin are all final on the line.
                                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                        DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                        gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                        { }
                                                        gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                        Line.Refresh();
                                                    }
                                                }
                                                else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                                {
                                                    // An account line has no customer margin or price
                                                    // book. The margin is only derived from the price.
                                                    decimal avance = 0.00m;
                                                    if (avance == 0.00m)
                                                    {
                                                        if (sales_settings.cal_avance_from == "cost_price")
                                                        {
                                                            if (_line_list[0].VareKøbsPris > 0.00m)
                                                            {
                                                                avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                            }
                                                            else
                                                                avance = 100.00m;
                                                        }
                                                        else if (sales_settings.cal_avance_from == "list_price")
                                                        {
                                                            if (_line_list[0].list_price > 0.00m)
                                                            {
                                                                avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                            }
                                                            else
                                                                avance = 100.00m;
                                                        }
                                                    }
                                                    // The margin reads only PrisRV and the cost or list
                                                    // price. Setting it before Antal therefore gives the
                                                    // same value.
                                                    _line_list[0].avance = avance;
                                                    _line_list[0].Antal = new_fak_antal;
                                                    // Example: quantity 3 with 1 already delivered gives
                                                    // 2 to deliver now.
                                                    _line_list[0].LevAntal = (new_fak_antal - _line_list[0].FlgseddelAntal);
                                                    order_calculate.calc_sales_line_total(_line_list[0]);
                                                    order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                    order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                    DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                    { }
                                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    Line.Refresh();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A zero quantity is refused with a message. The old
                                            // quantity goes back into the cell and the line is not
                                            // changed.
                                            MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            SendKeys.Send("+{TAB}");
                                            _current_cell.Value = before_fak_antal;
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region cell_levantal
                        // The deliver-now case only checks the new value against the ordered,
                        // invoiced and delivered quantities. No branch here stores LevAntal on the
                        // line, recalculates or writes back, so an accepted value stays only in
                        // the grid cell.
                        case "levantal":
                            if (gridLines.ActiveRow != null)
                            {
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    // old value
                                    decimal before_lev_antal = 0.00m;
                                    // before_lev_antal is the line's current deliver-now value,
                                    // and it is what goes back into the cell on a refusal.
                                    decimal.TryParse(_line_list[0].LevAntal.ToString(), out before_lev_antal);
                                    decimal lev_antal = 0.00m;
                                    // Read from _current_cell like the other quantity cells.
                                    // Unparsable text gives 0.00, which is neither positive nor
                                    // negative, so neither block below runs.
                                    decimal.TryParse(_current_cell.Value.ToString(), out lev_antal);
                                    decimal order_antal = 0.00m;
                                    decimal.TryParse(_line_list[0].Antal.ToString(), out order_antal);
                                    decimal order_fakantal = 0.00m;
                                    decimal.TryParse(_line_list[0].FakAntal.ToString(), out order_fakantal);
                                    decimal falk_antal = 0.00m;
                                    decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out falk_antal);
                                    // Quantity to deliver now (LevAntal) is checked against the
                                    // ordered quantity. A refused value is put back with
                                    // Shift+Tab, and the line itself is not changed in this case.
                                    if (lev_antal > 0.00m)
                                    {
                                        // A value equal to the line's current LevAntal is not
                                        // checked again.
                                        if (lev_antal != _line_list[0].LevAntal)
                                        {
                                            if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                            {
                                                // Deliver-now may not exceed the ordered quantity,
                                                // nor the rest not yet delivered. Example: 10
                                                // ordered and 4 delivered allow at most 6.
                                                if (lev_antal > order_antal)
                                                {
                                                    MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > antal!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    SendKeys.Send("+{TAB}");
                                                    _current_cell.Value = before_lev_antal;
                                                }
                                                else
                                                    if (lev_antal > (order_antal - falk_antal))
                                                    {
                                                        MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > restordre antal!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        SendKeys.Send("+{TAB}");
                                                        _current_cell.Value = before_lev_antal;
                                                    }
                                            }
                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                            {
                                                // Item lines use the same two limits as comment
                                                // lines. Example: with 10 ordered and 4 delivered,
                                                // 11 fails the first test, 7 fails the second, and 6
                                                // passes.
                                                if (lev_antal > order_antal)
                                                {
                                                    MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > antal!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    SendKeys.Send("+{TAB}");
                                                    _current_cell.Value = before_lev_antal;
                                                }
                                                else
                                                    if (lev_antal > (order_antal - falk_antal))
                                                    {
                                                        MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > restordre antal!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        SendKeys.Send("+{TAB}");
                                                        _current_cell.Value = before_lev_antal;
                                                    }
                                            }
                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                            {
                                            }
                                        }
                                    }
                                    else
                                        if (lev_antal < 0.00m)
                                        {
                                            // Negative values are returns, and they are checked by
                                            // line type.
                                            if (lev_antal != _line_list[0].LevAntal)
                                            {
                                                if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                                {
                                                    if (lev_antal * (-1) < (order_fakantal + falk_antal))
                                                    {
                                                        MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        SendKeys.Send("+{TAB}");
                                                        _current_cell.Value = before_lev_antal;
                                                    }
                                                }
                                                else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                {
                                                    // An item return may not be larger than what has
                                                    // been delivered. Example: 4 delivered, so -5 is
                                                    // refused. With a positive order and nothing
                                                    // delivered, every return is refused.
                                                    if (order_antal > 0.00m && lev_antal * (-1) > falk_antal && falk_antal > 0.00m)
                                                    {
                                                        MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        SendKeys.Send("+{TAB}");
                                                        _current_cell.Value = before_lev_antal;
                                                    }
                                                    else
                                                        if (order_antal > 0.00m && falk_antal == 0.00m)
                                                        {
                                                            MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            SendKeys.Send("+{TAB}");
                                                            _current_cell.Value = before_lev_antal;
                                                        }
                                                        else if (order_antal < 0.00m && lev_antal != order_antal)
                                                        {
                                                            MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke del retuneres linje! Antal og Lever nu skal være ens!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            SendKeys.Send("+{TAB}");
                                                            _current_cell.Value = before_lev_antal;
                                                        }
                                                }
                                                else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                                {
                                                }
                                            }
                                        }
                                }
                            }
                            break;
                        #endregion
                        #region cell_pris
                        // The price cell sets Pris, the price without VAT, and derives PrisRV and
                        // the margin from it. A negative value is refused and the old price is
                        // restored.
                        case "pris":
                            if (gridLines.ActiveRow != null)
                            {
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    decimal new_plist_pris = 0.00m;
                                    // Unparsable text gives 0.00, which is then handled like a
                                    // typed 0.00: accepted with a warning on item and account
                                    // lines.
                                    decimal.TryParse(_current_cell.Value.ToString(), out new_plist_pris);

                                    // Only a real change of the price is processed. Parsing
                                    // failures are read as 0.00.
                                    if (new_plist_pris != _line_list[0].Pris)
                                    {
                                        // A comment line keeps price 0.00 on the line object. This
                                        // branch has no write-back, so nothing is copied into the
                                        // DataTable here.
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                        {
                                            // set value = 0.00m
                                            _line_list[0].Pris = 0.00m;

                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            // check if new pris >= 0.00m
                                            if (new_plist_pris >= 0.00m)
                                            {
                                                // A price of 0.00 is allowed but warned about.
                                                // Negative prices are refused.
                                                if (new_plist_pris == 0.00m)
                                                    MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // Pris is stored before PrisRV is derived, because
                                                // calc_sales_line_price_RV takes the head and the
                                                // line to fill PrisRV. A price of 0.00 skips that
                                                // call and copies 0.00 to PrisRV.
                                                _line_list[0].Pris = new_plist_pris;
                                                // calc new cign-pris
                                                if ((decimal)_line_list[0].Pris > 0.00m)
                                                    order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                                else
                                                    _line_list[0].PrisRV = _line_list[0].Pris;
                                                // The margin is rebuilt from the new PrisRV only. No
                                                // customer margin or price book lookup runs after a
                                                // manual price. Example: PrisRV 120.00 and cost
                                                // 100.00 give 20 %.
                                                decimal avance = 0.00m;
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                _line_list[0].avance = avance;
                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                Line.Refresh();
                                            }
                                            else
                                            {
                                                // error pris < 0.00m
                                                MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // The old price is written back with the handler
                                                // detached, so the restore does not run this price
                                                // check again.
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                // The cell gets back the Pris still on the line,
                                                // which this path did not change.
                                                gridLines.ActiveCell.Value = _line_list[0].Pris;
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                // Shift+Tab is sent only after the handler has been
                                                // attached again.
                                                SendKeys.Send("+{TAB}");
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                        {
                                            // check if new pris >= 0.00m
                                            if (new_plist_pris >= 0.00m)
                                            {
                                                // Account lines follow the same price rules as item
                                                // lines: 0.00 is allowed with a warning, and a
                                                // negative value is refused.
                                                if (new_plist_pris == 0.00m)
                                                    MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                _line_list[0].Pris = new_plist_pris;
                                                // calc new cign-pris
                                                if ((decimal)_line_list[0].Pris > 0.00m)
                                                    order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                                else
                                                    _line_list[0].PrisRV = _line_list[0].Pris;
                                                // Example with cost_price as the base: PrisRV 50.00
                                                // and cost 0.00 give the fixed 100 %.
                                                decimal avance = 0.00m;
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                _line_list[0].avance = avance;
                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                Line.Refresh();
                                            }
                                            else
                                            {
                                                // error pris < 0.00m
                                                MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                gridLines.ActiveCell.Value = _line_list[0].Pris;
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                SendKeys.Send("+{TAB}");
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region cell_pris_vat
                        // This case does the same as the price case but starts from a price
                        // including VAT. That price is converted to a Pris value before any
                        // comparison or check.
                        case "pris_vat":
                            if (gridLines.ActiveRow != null)
                            {
                                // This case also requires an active cell, because the test below
                                // reads the active cell's column key.
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1 && gridLines.ActiveCell != null)
                                {
                                    // The VAT-inclusive price cell is handled for saved lines, or
                                    // when it is itself the active cell.
                                    if (_line_list[0].id > 0 || gridLines.ActiveCell.Column.Key.ToLower() == "pris_vat")
                                    {
                                        decimal new_plist_pris = 0.00m;
                                        // The VAT percentage is read from the line through
                                        // ToString and TryParse. An unparsable MomsPct is passed
                                        // to cal_VAT as 0.00.
                                        decimal.TryParse(_current_cell.Value.ToString(), out new_plist_pris);
                                        decimal Current_MomsPCT = 0.00m;
                                        decimal.TryParse(_line_list[0].MomsPct.ToString(), out Current_MomsPCT);
                                        decimal new_plist_pris2 = 0.00m;
                                        // The entered price includes VAT. It is converted with the
                                        // line's VAT percentage before comparison, because Pris
                                        // holds the price without VAT. Example: 125.00 at 25 %
                                        // corresponds to 100.00.
                                        new_plist_pris2 = cal_VAT(new_plist_pris, Current_MomsPCT, true);
                                        // The comparison uses the converted value. A typed price
                                        // that converts to the current Pris does nothing.
                                        if (new_plist_pris2 != _line_list[0].Pris)
                                        {
                                            if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                            {
                                                // set value = 0.00m
                                                _line_list[0].Pris = 0.00m;

                                            }
                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                            {
                                                // check if new pris >= 0.00m
                                                if (new_plist_pris2 >= 0.00m)
                                                {
                                                    if (new_plist_pris2 == 0.00m)
                                                        MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    // The converted, VAT-exclusive value goes into Pris,
                                                    // and PrisRV is then derived from it as in the price
                                                    // case.
                                                    _line_list[0].Pris = new_plist_pris2;
                                                    // calc new cign-pris
                                                    if ((decimal)_line_list[0].Pris > 0.00m)
                                                        order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                                    else
                                                        _line_list[0].PrisRV = _line_list[0].Pris;
                                                    // Example with list_price as the base: PrisRV 100.00
                                                    // and list price 80.00 give (100 / 80 - 1) * 100 =
                                                    // 25 %.
                                                    decimal avance = 0.00m;
                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0.00m)
                                                        {
                                                            avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                        }
                                                        else
                                                            avance = 100.00m;
                                                    }
                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0.00m)
                                                        {
                                                            avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                        }
                                                        else
                                                            avance = 100.00m;
                                                    }
                                                    _line_list[0].avance = avance;
                                                    order_calculate.calc_sales_line_total(_line_list[0]);
                                                    order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                    order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                    DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                    { }
                                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    Line.Refresh();
                                                }
                                                else
                                                {
                                                    // error pris < 0.00m
                                                    MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    gridLines.ActiveCell.Value = _line_list[0].Pris;
                                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    SendKeys.Send("+{TAB}");
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                            {
                                                // check if new pris >= 0.00m
                                                if (new_plist_pris2 >= 0.00m)
                                                {
                                                    if (new_plist_pris2 == 0.00m)
                                                        MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    _line_list[0].Pris = new_plist_pris2;
                                                    // calc new cign-pris
                                                    if ((decimal)_line_list[0].Pris > 0.00m)
                                                        order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                                    else
                                                        _line_list[0].PrisRV = _line_list[0].Pris;
                                                    // Same margin derivation as for item lines. When
                                                    // cal_avance_from is neither value, the account
                                                    // line's margin is set to 0.00.
                                                    decimal avance = 0.00m;
                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0.00m)
                                                        {
                                                            avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                        }
                                                        else
                                                            avance = 100.00m;
                                                    }
                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0.00m)
                                                        {
                                                            avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                        }
                                                        else
                                                            avance = 100.00m;
                                                    }
                                                    _line_list[0].avance = avance;
                                                    order_calculate.calc_sales_line_total(_line_list[0]);
                                                    order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                    order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                    DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                    { }
                                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    Line.Refresh();
                                                }
                                                else
                                                {
                                                    // error pris < 0.00m
                                                    MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    gridLines.ActiveCell.Value = _line_list[0].Pris;
                                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                    SendKeys.Send("+{TAB}");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region cell_rabatpct
                        // The discount case stores RabatPct and recomputes the margin from PrisRV.
                        // Neither Pris nor PrisRV is changed here.
                        case "rabatpct":
                            if (gridLines.ActiveRow != null)
                            {
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    decimal new_pct = 0.00m;
                                    // Unparsable or empty text gives 0.00, which is stored as no
                                    // discount on item and account lines.
                                    decimal.TryParse(_current_cell.Value.ToString(), out new_pct);

                                    // A discount change recalculates the margin from PrisRV and
                                    // the cost or list price. The discount itself is applied
                                    // inside calc_sales_line_total.
                                    if (new_pct != _line_list[0].RabatPct)
                                    {
                                        // A comment line's discount stays 0.00 on the line object,
                                        // and nothing is written back in this branch.
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                        {
                                            // set value = 0.00m
                                            _line_list[0].RabatPct = 0.00m;

                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            _line_list[0].RabatPct = new_pct;
                                            using (db_conn db_conn3 = new db_conn(this.Name))
                                            {
                                                decimal avance = 0.00m;
                                                // Example: PrisRV 110.00 and cost 100.00 give 10 %,
                                                // whatever discount was just entered, because the
                                                // margin is read from PrisRV.
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                _line_list[0].avance = avance;
                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                Line.Refresh();
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                        {
                                            _line_list[0].RabatPct = new_pct;
                                            decimal avance = 0.00m;
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0.00m)
                                                {
                                                    avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                }
                                                else
                                                    avance = 100.00m;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0.00m)
                                                {
                                                    avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                }
                                                else
                                                    avance = 100.00m;
                                            }
                                            // As for items, the margin written here does not
                                            // depend on the new discount.
                                            _line_list[0].avance = avance;
                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                            DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                            gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            Line.Refresh();
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region cell_avance
                        // The margin case works in the opposite direction from the others. The
                        // typed margin is turned into new prices through CalcNewPriceAvance, built
                        // on the cost or list price that cal_avance_from names.
                        case "avance":
                            if (gridLines.ActiveRow != null)
                            {
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    decimal new_avance = 0.00m;
                                    // Unparsable text gives 0.00 and is handled as a typed margin
                                    // of 0.00.
                                    decimal.TryParse(_current_cell.Value.ToString(), out new_avance);

                                    // A value equal to the line's current margin does nothing.
                                    if (new_avance != _line_list[0].avance)
                                    {
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                        {
                                            // set value = 0.00m
                                            _line_list[0].VareKøbsPris = 0.00m;

                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            // A margin typed by the user drives the price, instead
                                            // of the price driving the margin as in the other
                                            // cells.
                                            _line_list[0].avance = new_avance;
                                            using (db_conn db_conn3 = new db_conn(this.Name))
                                            {
                                                // A margin of 0.00 still recalculates the price from
                                                // the cost or list price with zero markup, even when
                                                // that base is 0.00.
                                                if (new_avance == 0.00m)
                                                {
                                                    decimal new_pris = 0.00m;
                                                    decimal new_pris_rv = 0.00m;

                                                    // When cal_avance_from is neither value, Pris and
                                                    // PrisRV stay as they were and only the margin 0.00
                                                    // is stored.
                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        decimal BaseAmountToCalculate = 0.00m;
                                                        // new_avance goes in by ref, so the call may adjust
                                                        // the margin that is stored on the line afterwards.
                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, BaseAmountToCalculate, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref new_pris, ref new_pris_rv);
                                                        _line_list[0].Pris = new_pris;
                                                        _line_list[0].PrisRV = new_pris_rv;

                                                    }
                                                    else
                                                        if (sales_settings.cal_avance_from == "list_price")
                                                        {
                                                            decimal BaseAmountToCalculate = 0.00m;
                                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, BaseAmountToCalculate, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref new_pris, ref new_pris_rv);
                                                            _line_list[0].Pris = new_pris;
                                                            _line_list[0].PrisRV = new_pris_rv;
                                                        }
                                                }
                                                else if (new_avance != 0.00m)
                                                {
                                                    // pris_to_cal starts at 0.00. When no base applies,
                                                    // the line's prices therefore become 0.00 instead of
                                                    // keeping their old values.
                                                    decimal pris_to_cal = 0.00m;
                                                    decimal pris_rv_to_cal = 0.00m;
                                                    // A nonzero margin is applied only to a positive
                                                    // cost or list price. Otherwise the price becomes
                                                    // 0.00 and the margin is reset to 0.00.
                                                    if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0.00m)
                                                    {
                                                        decimal BaseAmountToCalculate = 0.00m;
                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, BaseAmountToCalculate, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref pris_to_cal, ref pris_rv_to_cal);
                                                    }
                                                    else
                                                        if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0.00m)
                                                        {
                                                            decimal BaseAmountToCalculate = 0.00m;
                                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, BaseAmountToCalculate, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref pris_to_cal, ref pris_rv_to_cal);
                                                        }
                                                    // Example: a margin of 30 with cost 0.00 skips the
                                                    // calculation, so Pris, PrisRV and the margin all
                                                    // end at 0.00.
                                                    if (pris_to_cal == 0.00m)
                                                        new_avance = 0.00m;
                                                    _line_list[0].Pris = pris_to_cal;
                                                    _line_list[0].PrisRV = pris_rv_to_cal;
                                                }
                                                // Stored again after the calculation, because
                                                // CalcNewPriceAvance or the zero-price rule may have
                                                // changed new_avance since it was first written to
                                                // the line.
                                                _line_list[0].avance = new_avance;
                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                Line.Refresh();
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                        {
                                            // Written to the line first, then replaced below by
                                            // the derived or recalculated margin.
                                            _line_list[0].avance = new_avance;
                                            // For an account line, a margin entered as 0.00 is
                                            // replaced by the margin derived from the current
                                            // price. The price itself is not changed.
                                            if (new_avance == 0.00m)
                                            {
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00m)
                                                    {
                                                        // Example: PrisRV 60.00 and cost 40.00 give (60 / 40
                                                        // - 1) * 100 = 50 %, stored in place of the typed
                                                        // 0.00.
                                                        new_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        new_avance = 100.00m;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00m)
                                                    {
                                                        new_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        new_avance = 100.00m;
                                                }
                                            }
                                            else if (new_avance != 0.00m)
                                            {
                                                // The nonzero path matches the item line. Either the
                                                // prices are rebuilt from the base, or both prices
                                                // and the margin are set to 0.00 when no base
                                                // applies.
                                                decimal pris_to_cal = 0.00m;
                                                decimal pris_rv_to_cal = 0.00m;
                                                if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0.00m)
                                                {
                                                    decimal BaseAmountToCalculate = 0.00m;
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, BaseAmountToCalculate, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref pris_to_cal, ref pris_rv_to_cal);
                                                }
                                                else
                                                    if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0.00m)
                                                    {
                                                        decimal BaseAmountToCalculate = 0.00m;
                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, BaseAmountToCalculate, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref pris_to_cal, ref pris_rv_to_cal);
                                                    }
                                                if (pris_to_cal == 0.00m)
                                                    new_avance = 0.00m;
                                                _line_list[0].Pris = pris_to_cal;
                                                _line_list[0].PrisRV = pris_rv_to_cal;
                                            }
                                            _line_list[0].avance = new_avance;
                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                            DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                            gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            Line.Refresh();
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region cell_varekostpris
                        // A new cost price is stored and the margin is derived again. With
                        // cal_avance_from set to list_price, the margin does not depend on the
                        // cost at all.
                        case "varekøbspris":
                            if (gridLines.ActiveRow != null)
                            {
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    decimal new_stdkost_pris = 0.00m;
                                    // Unparsable text gives 0.00. On item and account lines that
                                    // is stored as cost 0.00, and with cost_price as the base the
                                    // margin then becomes the fixed 100 %.
                                    decimal.TryParse(_current_cell.Value.ToString(), out new_stdkost_pris);

                                    // A new cost price changes only the margin. The sales price
                                    // stays as it is. Example: PrisRV 150 and new cost 120 give 25
                                    // %.
                                    if (new_stdkost_pris != _line_list[0].VareKøbsPris)
                                    {
                                        // A comment line's cost is kept at 0.00 on the line
                                        // object, with no write-back.
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                        {
                                            // set value = 0.00m
                                            _line_list[0].VareKøbsPris = 0.00m;

                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            _line_list[0].VareKøbsPris = new_stdkost_pris;
                                            using (db_conn db_conn3 = new db_conn(this.Name))
                                            {
                                                decimal avance = 0.00m;
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                // The sales price is not touched. Only the margin
                                                // and the totals built from the line change.
                                                _line_list[0].avance = avance;
                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                Line.Refresh();
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                        {
                                            // Account lines follow the same rule. The account
                                            // lookup sets the cost of a new account line to 0.00,
                                            // so this case is how such a line gets a cost.
                                            _line_list[0].VareKøbsPris = new_stdkost_pris;
                                            decimal avance = 0.00m;
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0.00m)
                                                {
                                                    avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                }
                                                else
                                                    avance = 100.00m;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0.00m)
                                                {
                                                    avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                }
                                                else
                                                    avance = 100.00m;
                                            }
                                            _line_list[0].avance = avance;
                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                            DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                            gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            Line.Refresh();
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region cell_listpris
                        // Works like the cost-price case, but for list_price.
                        case "list_price":
                            if (gridLines.ActiveRow != null)
                            {
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    decimal new_stdkost_pris = 0.00m;
                                    // Unparsable text counts as 0.00. With list_price as the base,
                                    // a 0.00 list price gives the fixed 100 % margin.
                                    decimal.TryParse(_current_cell.Value.ToString(), out new_stdkost_pris);

                                    // A new list price likewise changes only the margin, and only
                                    // when cal_avance_from is "list_price".
                                    if (new_stdkost_pris != _line_list[0].list_price)
                                    {
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Kommentar)
                                        {
                                            // set value = 0.00m
                                            _line_list[0].list_price = 0.00m;

                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                        {
                                            _line_list[0].list_price = new_stdkost_pris;
                                            using (db_conn db_conn3 = new db_conn(this.Name))
                                            {
                                                decimal avance = 0.00m;
                                                if (sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0.00m)
                                                    {
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                else if (sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0.00m)
                                                    {
                                                        // Example: PrisRV 90.00 and a new list price of
                                                        // 100.00 give -10 %.
                                                        avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                    }
                                                    else
                                                        avance = 100.00m;
                                                }
                                                _line_list[0].avance = avance;
                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                                DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                { }
                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                Line.Refresh();
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finans)
                                        {
                                            // The account lookup clears the list price on a new
                                            // account line, and the typed value is stored here.
                                            _line_list[0].list_price = new_stdkost_pris;
                                            decimal avance = 0.00m;
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0.00m)
                                                {
                                                    avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1.00m) * 100.00m;
                                                }
                                                else
                                                    avance = 100.00m;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0.00m)
                                                {
                                                    avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1.00m) * 100.00m;
                                                }
                                                else
                                                    avance = 100.00m;
                                            }
                                            _line_list[0].avance = avance;
                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                            DataRow select_row4 = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(select_row4);
                                            gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                            { }
                                            gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                            Line.Refresh();
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region cell_betegnelse
                        // The description case only copies the text of the cell value to the line
                        // object.
                        case "betegnelse":
                            if (gridLines.ActiveRow != null)
                            {
                                // The description is written whenever the row has changed data,
                                // without comparing it with the old description.
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    // The description is stored on the line only. No totals depend
                                    // on it, so nothing is recalculated or written back.
                                    _line_list[0].Betegnelse = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                                }
                            }
                            break;
                        #endregion
                        #region cell_leveringsdato
                        // The delivery date is parsed from the cell and stored on the line object
                        // only. There is no write-back or recalculation.
                        case "leveringsdato":
                            if (gridLines.ActiveRow != null)
                            {
                                if (gridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                                {
                                    // If the date text cannot be parsed, the line gets 1 January
                                    // 2000. A null cell value gives today's date.
                                    DateTime new_date = new DateTime(2000, 1, 1);
                                    // DateTime.TryParse uses the current culture, so the accepted
                                    // date formats follow the machine's regional settings.
                                    if (gridLines.ActiveRow.Cells["LeveringsDato"].Value != null)
                                    {
                                        if (!DateTime.TryParse(gridLines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out new_date))
                                            new_date = new DateTime(2000, 1, 1);
                                    }
                                    else
                                        new_date = DateTime.Today;

                                    // The line always receives a date here: the parsed one,
                                    // today's date, or the fixed fallback set above.
                                    _line_list[0].LeveringsDato = new_date;

                                }
                            }
                            break;
                        #endregion
                    }
                }
        }
    }
}
