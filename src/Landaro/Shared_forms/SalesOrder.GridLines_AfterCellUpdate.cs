/*
 * Reacts to each committed cell edit in the sales-order line grid by choosing a case from the
 * edited column's key. Most cases change the single loaded line object in _line_list, work out the
 * margin (avance), then the line total, excise and VAT through order_calculate, and copy the line
 * back into the bound table row taken from _bs_lines.Current, with the handler detached around
 * that copy. The item-number case also reads product data, prices and customer agreements over a
 * db_conn opened for the form. The tax_code case instead builds a line list from the table and
 * saves the row to the database. An optional work-hours step runs after the switch for any column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows.Forms;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Infragistics.Win;
using FastReport;


using Newtonsoft.Json;

using LicensLib;

using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Parameters;
using Landaro.Reports;


using GlobalCacheAll;

using Landaro.ThirdParty;
using Landaro.Functions;

using Landaro.DAL;

using GlobalFormLib;



namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region "GridLines"

        /// <summary>
        /// Handles every edited cell of a sales order line. It only acts when exactly one line is
        /// loaded in _line_list, and it works on _line_list[0]. The switch key is the column key in
        /// lower case, so a new case label has to be written in lower case. The changed values are
        /// written back to the bound DataTable with this handler detached, because that write-back
        /// raises AfterCellUpdate again and would otherwise run the whole handler a second time.
        /// </summary>
        private void GridLines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // A fresh item or a line switched to text gets a quantity of 1. The same value also
            // feeds the deliver-now quantity.
            var etf = 1;
            // The price method field is set back to LineSpecification at the top of every call,
            // before any case runs. Only the varenr case (for a Varetype of 4) and the antal case
            // (for a line whose Varetype is 4) move it to the inventory setting. Any other column
            // edit therefore sees LineSpecification, even if an earlier call left a different
            // method in the field.
            _assemble_product_salesprice_method = assemble_product_salesprice_method.LineSpecification;
            // The before-type starts as VareItem. When no cell is active, or _line_list does not
            // hold exactly one line, the whole body is skipped and the field keeps this default.
            // Nothing else in the handler runs in that case, including the work-hours step at the
            // end.
            _FakturaLineTypes_before = SalesLineTypes.VareItem;

            // The type the line had before the edit comes from the loaded line object. The type it
            // has now is read from the grid text through its enum description. Every case below
            // compares or branches on these two values.
            if (GridLines.ActiveCell != null && _line_list.Count == 1)
            {
                // The previous type is cast straight from the line object's LinieType number to
                // the enum. It shows the type last stored on _line_list[0], not the text now in
                // the grid. The linietype case compares it with the current type to decide whether
                // the line needs converting.
                _FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType;
                // The current type is matched from the LinieType cell's display Text against the
                // enum descriptions, so it already holds the user's choice when the linietype
                // column is the one edited. Most other cases branch on this value, so a type
                // change followed by a price or quantity edit is handled by the branch of the new
                // type.
                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                // varenr holds the number stored on the line before this edit, with a null number
                // read as an empty string. The varenr case resolves a typed number only when it
                // differs from this value. On a fresh line any non-empty entry is therefore
                // resolved, while typing the stored number again is ignored.
                string varenr = this._line_list[0].VareNr ?? string.Empty;

                // The switch key comes from the edited cell's own column, not from the active
                // cell. A column with no matching case label skips the switch entirely, and only
                // the work-hours step after it runs.
                string column_name = e.Cell.Column.Key.ToLower();

                DataRow dr;

                switch (column_name)
                {

                    #region --- LineType - LinieType

                    // The line is converted only when its type has actually changed. Picking the
                    // same type again leaves the line untouched.
                    case "linietype":

                        if (_FakturaLineTypes_before != _FakturaLineTypes_now)
                        {
                            // Each conversion branch passes the current line and the target type
                            // to change_product_to_list and puts the returned object back into
                            // _line_list[0]. Everything after that call in the branch, including
                            // the description test below, reads the returned object.
                            if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                            {
                                // The row index is taken from the binding source's current row, so
                                // the list is written back to the row the user is editing. The
                                // handler is detached for that write-back.
                                _line_list[0] = this.change_product_to_list(_line_list[0], SalesLineTypes.TextItem);
                                // The row is found by casting the binding source's Current item to
                                // DataRowView, and its position in the lines table is looked up
                                // with IndexOf. The list is written to that position, so the
                                // binding source has to be on a row of _line_table_name when this
                                // runs.
                                dr = ((DataRowView)_bs_lines.Current).Row;
                                // _row_index is a form field, not a local, so the position found
                                // here stays in the field after the handler returns. Every
                                // write-back in this handler sets it again first.
                                _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                // Detaching twice and then attaching once leaves exactly one
                                // subscription. A -= on a handler that is not attached does
                                // nothing.
                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                // The description cell is focused only for a new line, or for a
                                // saved line that has no description yet.
                                if (_line_list[0].id == 0 || (_line_list[0].id != 0 && _line_list[0].Betegnelse == ""))
                                {
                                    // The Betegnelse column is selected through GridFunction, with
                                    // null as the second argument, right after the conversion and
                                    // write-back. The user can then go on with the description of
                                    // the converted text line.
                                    GridFunction.active_row_select_cell(GridLines, null, "Betegnelse");

                                }
                                // Line.Refresh is the last step of this branch and comes after the
                                // table write-back, as in the other branches of this handler that
                                // write back.
                                Line.Refresh();
                            }
                            else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                            {
                                // Switching to VareItem converts the line and writes it back, but
                                // it loads no product and sets no price. Those arrive only once a
                                // number is entered in the VareNr cell and the varenr case
                                // resolves it.
                                _line_list[0] = this.change_product_to_list(_line_list[0], SalesLineTypes.VareItem);
                                dr = ((DataRowView)_bs_lines.Current).Row;
                                _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                Line.Refresh();
                            }
                            else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto)
                            {
                                // Switching to FinansKonto also only converts the line and writes
                                // it back. The account is looked up later, when a number is
                                // entered in VareNr and the FinansKonto branch of the varenr case
                                // calls GetFinansData.
                                _line_list[0] = this.change_product_to_list(_line_list[0], SalesLineTypes.FinansKonto);
                                dr = ((DataRowView)_bs_lines.Current).Row;
                                _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                Line.Refresh();
                            }
                            else if (_FakturaLineTypes_now == SalesLineTypes.VareMontage)
                            {
                                // For a new or blank assembly line the computed work-hours percent
                                // is cleared in both the line object and the grid cell before the
                                // bill of materials is opened. This keeps the cleared value from
                                // being shown for the assembly head.
                                if (_line_list[0].id == 0 || (_line_list[0].id != 0 && _line_list[0].Betegnelse == ""))
                                {
                                    this._line_list[0].calculated_work_hours_pct = 0.00M;
                                    GridLines.ActiveRow.Cells["calculated_work_hours_pct"].Value = 0.00M;

                                    // Focus moves to the VareNr cell before OpenBillOfMaterials is
                                    // called, and only for a new line or a saved line without a
                                    // description. A saved assembly line that already has a
                                    // description is left as it is, apart from the refresh.
                                    GridFunction.active_row_select_cell(GridLines, null, "VareNr");
                                    this.OpenBillOfMaterials();
                                }
                                // This branch does not call change_product_to_list and does not
                                // write the line list back to the table. The only grid change it
                                // makes is the percent cell set above.
                                Line.Refresh();
                            }
                        }

                        break;

                    #endregion

                    #region ---- VareNr

                    case "varenr":
                        // An item number is resolved only when it is non-empty and differs from
                        // the number already on the line. Re-entering the same number does not
                        // reload prices or override values the user has edited.
                        if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                        {
                            // The typed number is read from the VareNr cell's Text. Together with
                            // varenr from the line object, it decides whether a lookup runs at
                            // all.
                            string active_varenr = GridLines.ActiveRow.Cells["VareNr"].Text;

                            if (active_varenr != "" && active_varenr != varenr)
                            {

                                // One db_conn, named after the form, is used for the live product
                                // row, the price lookup and the margin and discount agreements. It
                                // is disposed when this block ends, whichever path the code takes
                                // inside it.
                                using (var dc_live = new db_conn(this.Name))
                                {
                                    // The static product lookup is tried first. On a hit, the live
                                    // row is fetched by that record's own number with the inactive
                                    // flag set to false. On a miss, the typed number is used with
                                    // the form's inactive-product setting. Either way the number
                                    // written to the line comes from the returned row, which may
                                    // differ from the typed text.
                                    var active_varenr_static = ProductTools.GetStaticProductByNo(active_varenr, _product_active_if_not_active, "(#GridLines_AfterCellUpdate)");
                                    // A switch on the null test chooses between two live lookups.
                                    // When the static record is found, only its VareNr is used,
                                    // and the live lookup then passes false as the inactive flag
                                    // instead of the form's _product_active_if_not_active.
                                    switch (active_varenr_static == null)
                                    {
                                        case true:
                                            this._product = db_products_func.get_product_by_no(active_varenr, this._product_active_if_not_active, dc_live.da, dc_live.cn);
                                            break;
                                        case false:
                                            this._product = db_products_func.get_product_by_no(active_varenr_static.VareNr, false, dc_live.da, dc_live.cn);
                                            break;
                                    }

                                    // If no product row is found, nothing on the line changes.
                                    if (_product.Rows.Count > 0)
                                    {

                                        // When the returned row's VareNr differs from the typed
                                        // number, it replaces it. From here on, the popup, the
                                        // line's VareNr, the price lookup and HovedVareNr for type
                                        // 4 all use the number from the row.
                                        if (active_varenr != _product.Rows[0]["VareNr"].ToString())
                                        {
                                            active_varenr = _product.Rows[0]["VareNr"].ToString();
                                        }
                                        // The popup values are read before anything is written to
                                        // the line. VisPopupBem is false when the column is empty
                                        // or holds no true/false text, because TryParse fails on
                                        // it, and Convert.ToString turns DBNull into an empty
                                        // string.
                                        string Navn = _product.Rows[0]["Navn"].ToString();
                                        Boolean.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out Boolean VisPopupBem);
                                        string PopupBem = Convert.ToString(_product.Rows[0]["PopupBem"]);
                                        // The remark popup is shown before any line fields are
                                        // written, so the user sees the product note while the
                                        // line is being filled in.
                                        this.ShowLineRemarkPopup(active_varenr, Navn, PopupBem, VisPopupBem);


                                        // Replacing the item on a saved line sets _change_vare.
                                        // From then on, each field below is overwritten only if
                                        // its sales setting allows updates on change. On a new
                                        // line every field is filled unconditionally.
                                        if (_line_list[0].id != 0 && !string.IsNullOrEmpty(_line_list[0].VareNr))
                                        {
                                            // The change flag is set for a saved line that already
                                            // has a number. This handler only ever sets
                                            // _change_vare to true and never back to false, so the
                                            // flag keeps that value for later calls.
                                            _change_vare = true;
                                        }

                                        // VareNr is written before the field block and before the
                                        // agreement lookups. Those lookups read the number from
                                        // _line_list[0], so they work on the resolved item.
                                        _line_list[0].VareNr = active_varenr;

                                        // The field block runs for a line with no description, or
                                        // when the item is being replaced. A line that already has
                                        // a description and is not flagged as changed skips it and
                                        // keeps its quantity, location, description, cost, unit
                                        // and list price. The fields after the block are still
                                        // taken from the new product.
                                        if (_line_list[0].Betegnelse == "" || _change_vare)
                                        {
                                            // A missing, unparsable or non-positive location falls
                                            // back to the inventory default location.
                                            var Lokation = -1;
                                            _ = int.TryParse(_product.Rows[0]["Lokation"].ToString(), out Lokation);
                                            if (Lokation <= 0)
                                            {
                                                Lokation = Landaro.Parameters.inventory_settings.default_location;
                                            }

                                            // DBNull cost fields are treated as 0. This matters
                                            // for the margin calculation later: a cost of 0 gives
                                            // the fixed 100 % margin instead of dividing by zero.
                                            var StdKost = _product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : 0.00M;
                                            // StdKostDiscount is stored as the line's list_price
                                            // at the end of this block, guarded by list_price_upd.
                                            // It never goes into the sales price directly.
                                            var StdKostDiscount = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : 0.00M;

                                            // Every field in this block uses the same guard: it is
                                            // written on an unchanged line, or on a changed item
                                            // only when its own sales_settings flag is on. For
                                            // example, with quantity_field_upd off, replacing the
                                            // item on a saved line of 5 units keeps Antal at 5.
                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.quantity_field_upd))
                                            {
                                                // The quantity written is etf, which is 1, so a
                                                // newly chosen item starts with one unit ordered.
                                                // LevAntal gets the same 1 just below, under its own
                                                // flag.
                                                _line_list[0].Antal = etf;
                                            }
                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.delivery_now_field_upd))
                                            {
                                                _line_list[0].LevAntal = etf;
                                            }
                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.location_field_upd))
                                            {
                                                // Lokation is stored as text on the line, so the
                                                // parsed or default number is converted with
                                                // ToString before it is written.
                                                _line_list[0].Lokation = Lokation.ToString();
                                            }
                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.description_field_upd))
                                            {
                                                _line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();
                                            }

                                            // remark takes the product's PopupBem every time this
                                            // block runs, with no settings flag. A changed item
                                            // therefore replaces the line's remark, even when the
                                            // new product has an empty popup text.
                                            this._line_list[0].remark = PopupBem;

                                            // This block runs only under the customer-specific
                                            // setting. If the product marks work hours as active,
                                            // the product's percent is used; when that percent is
                                            // 0 or below, the sales default percent is used
                                            // instead. Otherwise the percent is set to 0.
                                            if (Landaro.Parameters.developer_settings.CustomerSettingLormebexGenerelt)
                                            {
                                                // The active flag is parsed from text, so DBNull and
                                                // any non-boolean text read as false, and the else
                                                // branch then sets the percent to 0.
                                                Boolean.TryParse(Convert.ToString(this._product.Rows[0]["calculated_work_hours_active"]), out bool _calculated_work_hours_active);
                                                if (_calculated_work_hours_active)
                                                {
                                                    // A percent that cannot be parsed reads as 0 and is
                                                    // then replaced by the sales default below. For
                                                    // example, an empty product percent with a default
                                                    // of 15 stores 15 on the line.
                                                    Decimal.TryParse(Convert.ToString(this._product.Rows[0]["calculated_work_hours_pct"]), out decimal _calculated_work_hours_pct);
                                                    if (_calculated_work_hours_pct <= 0.00M)
                                                    {
                                                        _calculated_work_hours_pct = Landaro.Parameters.sales_settings.calculated_work_hours_pct;
                                                    }
                                                    this._line_list[0].calculated_work_hours_pct = _calculated_work_hours_pct;
                                                }
                                                else
                                                {
                                                    this._line_list[0].calculated_work_hours_pct = 0.00M;
                                                }
                                            }
                                            // When the item is changed and the description-update
                                            // setting kept an empty description, the product name
                                            // is still filled in, so a line never ends up with no
                                            // text.
                                            if (_change_vare && _line_list[0].Betegnelse == "")
                                            {
                                                _line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();
                                            }

                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.cost_price_upd))
                                            {
                                                this._line_list[0].VareKøbsPris = StdKost;
                                            }
                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.line_column_unit_upd))
                                            {
                                                // The unit comes from the product's Enhedsalg
                                                // column, under the line_column_unit_upd flag on a
                                                // changed item.
                                                this._line_list[0].Enhed = _product.Rows[0]["Enhedsalg"].ToString();
                                            }
                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.list_price_upd))
                                            {
                                                this._line_list[0].list_price = StdKostDiscount;
                                            }
                                        }

                                        // Group, type, excise, VAT code and stock code are read
                                        // after the field block and written without any settings
                                        // flag. A changed item therefore always takes the new
                                        // product's values for these, even when the field block
                                        // was skipped.
                                        var VareGruppe = 0;
                                        _ = int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out VareGruppe);
                                        // Fields that cannot be parsed are read as 0 (TryParse
                                        // sets 0 on failure), as elsewhere in the program: a
                                        // product without a VAT code takes the header's VAT below.
                                        var Varetype = (short)-1;
                                        _ = short.TryParse(_product.Rows[0]["VareType"].ToString(), out Varetype);
                                        var AfgiftPrEnhedRV = 0.00M;
                                        // excise_tax is parsed from its ToString text, so the
                                        // value must be readable in the current culture's number
                                        // format. A value that cannot be read gives 0.
                                        _ = decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out AfgiftPrEnhedRV);

                                        // When the "no excise tax" option is selected on the
                                        // order, the product's excise is dropped for this line.
                                        if (this.rb_no_excise_tax.Checked)
                                        {
                                            AfgiftPrEnhedRV = 0.00M;
                                        }

                                        var VareMomsKode = -1;
                                        _ = int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out VareMomsKode);
                                        var Lagerkode = 0;
                                        _ = int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out Lagerkode);


                                        _line_list[0].LagerKode = Lagerkode;
                                        _line_list[0].VareMomsKode = VareMomsKode;
                                        _line_list[0].Varetype = Varetype;
                                        _line_list[0].AfgiftPrEnhedRV = AfgiftPrEnhedRV;
                                        _line_list[0].VareGruppe = VareGruppe;

                                        // VAT codes 0 and 1 take the order header's VAT percent.
                                        // Every other code gives 0 %.
                                        switch (_line_list[0].VareMomsKode)
                                        {
                                            case 0:
                                                _line_list[0].MomsPct = _head_list[0].MomsPct;
                                                break;
                                            case 1:
                                                _line_list[0].MomsPct = _head_list[0].MomsPct;
                                                break;
                                            default:
                                                _line_list[0].MomsPct = 0M;
                                                break;
                                        }

                                        // The method is set back to LineSpecification before the
                                        // type test, so only the type-4 branch below can choose
                                        // another method for this item.
                                        this._assemble_product_salesprice_method = assemble_product_salesprice_method.LineSpecification;

                                        // Both prices start at 0. They keep that value when the
                                        // SalesLine method skips the lookup.
                                        decimal PrisRV = 0.00M;
                                        decimal Pris = 0.00M;

                                        // Item type 4 takes its sales-price method from the
                                        // inventory setting and records itself as the head item
                                        // number. Every other type prices from the line
                                        // specification.
                                        if (Varetype == 4)
                                        {
                                            // For type 4, the inventory setting is cast from its
                                            // integer to the enum, so the setting has to hold one
                                            // of the defined method values. The price lookup and
                                            // the agreements then run only if that value is not
                                            // SalesLine.
                                            this._assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                            // HovedVareNr is set to the resolved number only for
                                            // type 4. For other types the line keeps whatever
                                            // HovedVareNr it already had.
                                            this._line_list[0].HovedVareNr = active_varenr;
                                        }
                                        else
                                        {
                                            this._assemble_product_salesprice_method = assemble_product_salesprice_method.LineSpecification;
                                        }


                                        // Under the SalesLine method no price is looked up. Both
                                        // prices stay at 0, so the assembly's price is expected to
                                        // come from its component lines.
                                        if (this._assemble_product_salesprice_method != assemble_product_salesprice_method.SalesLine)
                                        {
                                            // GetPriceItem returns Pris and gives PrisRV through
                                            // its out parameter. It is passed the resolved number,
                                            // the header's DebPrisKode, the form's currency rate
                                            // and label, the line's MomsPct, the loaded _product
                                            // and the rounding setting. The MomsPct switch above
                                            // therefore has to run before this call.
                                            Pris = GlobalFunctionsFunc.GetPriceItem(active_varenr, _head_list[0].DebPrisKode, _valuta_kurs, _valuta_label, (decimal)_line_list[0].MomsPct, out PrisRV, _product, GlobalVar.round_decimals_to, dc_live.da);
                                            decimal.TryParse(Pris.ToString(), out Pris);
                                        }
                                        else
                                        {
                                            PrisRV = 0.00M;
                                            Pris = 0.00M;
                                        }

                                        // If either looked-up price is negative, both are reset to
                                        // 0. The line never receives a negative base price from
                                        // the lookup.
                                        if (PrisRV < 0 || Pris < 0)
                                        {
                                            PrisRV = 0.00M;
                                            Pris = 0.00M;
                                        }

                                        // On a changed item with price_field_upd off, the line
                                        // keeps its old Pris and PrisRV here. The agreement steps
                                        // below then work on those old values, and a non-zero
                                        // margin still replaces them further down.
                                        if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.price_field_upd))
                                        {
                                            _line_list[0].Pris = Pris;
                                            _line_list[0].PrisRV = PrisRV;
                                        }

                                        // Dim is copied from the header for every resolved item,
                                        // with no settings flag.
                                        _line_list[0].Dim = _head_list[0].Dim;

                                        // The header exchange rate is read as a percentage. For
                                        // example, a rate of 745 turns a customer price of 100
                                        // into a local price of 100 × 7.45 = 745.
                                        decimal.TryParse(Convert.ToString(_head_list[0].Kurs), out decimal conversion_factor);

                                        // avance is a local. The line's margin is written inside
                                        // the agreement step only for a non-zero agreement value,
                                        // and it is overwritten with this local's final value at
                                        // the end of the branch.
                                        decimal avance = 0.00M;

                                        if (this._assemble_product_salesprice_method != assemble_product_salesprice_method.SalesLine)
                                        {
                                            // A customer/item margin agreement replaces the line's
                                            // margin only when the agreement returns a non-zero
                                            // value. A margin of 0 from the lookup never wipes out
                                            // an existing margin.
                                            if (LicenseUtils.Avance)
                                            {
                                                // GetFromAvance is passed the resolved VareNr, the
                                                // header's FakKundeNr, the line's current Antal and
                                                // the currency label, and may change avance through
                                                // ref. Antal.Value needs a quantity on the line; for
                                                // a new item it is the 1 set above.
                                                Landaro.Functions.ItemCustAvance.GetFromAvance(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref avance, dc_live);

                                                // Both switch arms end the same way. A non-zero
                                                // agreement margin is written to the line, and a
                                                // zero one leaves the line's margin untouched. The
                                                // inner comparison in the default arm only skips
                                                // writing an equal value.
                                                switch (_line_list[0].avance)
                                                {
                                                    case 0:
                                                        if (avance != 0.00M)
                                                        {
                                                            _line_list[0].avance = avance;
                                                        }
                                                        break;
                                                    default:
                                                        if (avance != 0.00M)
                                                        {
                                                            if (avance != _line_list[0].avance)
                                                            {
                                                                _line_list[0].avance = avance;
                                                            }
                                                        }
                                                        break;

                                                }
                                            }
                                            if (LicenseUtils.PriceDiscount)
                                            {
                                                decimal itemcust_price = 0;
                                                decimal itemcust_price_discount = 0;
                                                decimal itemcust_price_discount_pct = 0;

                                                // GetFromDiscount fills a fixed price, a discount
                                                // amount and a discount percent through ref. Each of
                                                // the three is applied below only when it is
                                                // non-zero, so an agreement that returns zeros
                                                // leaves Pris, PrisRV and RabatPct as they are.
                                                Landaro.Functions.ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref itemcust_price, ref itemcust_price_discount, ref itemcust_price_discount_pct, dc_live.da);

                                                // A fixed discount amount is subtracted only from a
                                                // positive price. A price of 0 is left alone instead
                                                // of going negative.
                                                if (itemcust_price_discount != 0.00M)
                                                {
                                                    if (_line_list[0].Pris > 0)
                                                    {
                                                        // For example, a Pris of 200 with a discount amount
                                                        // of 30 becomes 170. Only Pris is reduced; PrisRV
                                                        // keeps its earlier value.
                                                        _line_list[0].Pris = _line_list[0].Pris - itemcust_price_discount;
                                                    }
                                                }
                                                // A customer-specific price replaces the price
                                                // outright, even after the discount amount above was
                                                // taken off. The local price is derived from it
                                                // through the header rate.
                                                if (itemcust_price != 0.00M)
                                                {
                                                    _line_list[0].Pris = itemcust_price;
                                                    _line_list[0].PrisRV = itemcust_price * (conversion_factor / 100);

                                                    // After a customer price, the margin is worked out
                                                    // straight from the new PrisRV. A non-zero result
                                                    // then takes the CalcNewPriceAvance path further
                                                    // down, which sets Pris and PrisRV from the margin
                                                    // and the chosen base.
                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0)
                                                        {
                                                            // Margin formula. For example, a local price of 150
                                                            // against a cost of 100 gives (150/100 − 1) × 100 =
                                                            // 50 %. When the base is 0, the margin is fixed at
                                                            // 100 so the division never happens.
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                }

                                                // The agreement's discount percent is applied only
                                                // when the line has no discount yet. A discount the
                                                // user typed is never overwritten.
                                                if (_line_list[0].RabatPct == 0.00M && itemcust_price_discount_pct != 0.00M)
                                                {
                                                    _line_list[0].RabatPct = itemcust_price_discount_pct;
                                                }
                                            }
                                        }

                                        // A margin of 0 means no agreement supplied one. In that
                                        // case the margin is derived from the current price. A
                                        // non-zero margin instead drives the price through
                                        // CalcNewPriceAvance.
                                        if (avance == 0.00M)
                                        {

                                            // cal_avance_from is compared as an exact string. Any
                                            // value other than cost_price or list_price, including
                                            // one in a different letter case, leaves avance at 0
                                            // here.
                                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0)
                                                {
                                                    // For example, a PrisRV of 80 against a cost of 100
                                                    // gives (0.8 − 1) × 100 = −20, so a price below cost
                                                    // gives a negative margin.
                                                    avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                }
                                                else
                                                {
                                                    avance = 100.00M;
                                                }
                                            }
                                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0)
                                                {
                                                    avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                }
                                                else
                                                {
                                                    avance = 100.00M;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (avance != 0.00M)
                                            {
                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0)
                                                    {
                                                        // The price is recalculated from the margin, but
                                                        // only when the chosen base (cost or list price) is
                                                        // positive. If the base is 0, Pris and PrisRV keep
                                                        // the values they had before.
                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref Pris, ref PrisRV);
                                                    }
                                                }
                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0)
                                                    {
                                                        // CalcNewPriceAvance receives the margin by ref, 0,
                                                        // the base price, _valuta_kurs_decimal and the
                                                        // currency label, and it writes the new prices into
                                                        // the local Pris and PrisRV. The line receives those
                                                        // locals just below.
                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref Pris, ref PrisRV);
                                                    }
                                                }

                                                // When the margin-based price comes out as 0, the
                                                // margin is set to -100 to flag that the line sells
                                                // at nothing.
                                                if (Pris == 0.00M)
                                                {
                                                    avance = -100.00M;
                                                }

                                                // The line receives these prices without the
                                                // price_field_upd check. A non-zero margin therefore
                                                // reprices a changed item even when that setting is
                                                // off.
                                                _line_list[0].Pris = Pris;
                                                _line_list[0].PrisRV = PrisRV;
                                            }
                                        }

                                        // The branch's final margin is written here in every case,
                                        // replacing any value set inside the agreement step.
                                        _line_list[0].avance = avance;

                                        // With the batch/serial licence, the product's batch and
                                        // serial codes are copied to the line and to the form's
                                        // current codes. Without it, both line codes are forced to
                                        // 0.
                                        if (LicenseUtils.BatchSerie)
                                        {
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.by_item;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.by_item;

                                            Int16 BatchKode = 0;
                                            // A BatchKode that is empty or not a number parses to
                                            // 0, and the form's batch code then becomes the enum
                                            // member with value 0. The same holds for SerieNrKode
                                            // just below.
                                            Int16.TryParse(_product.Rows[0]["BatchKode"].ToString(), out BatchKode);

                                            // BatchNr on the line receives the product's BatchKode
                                            // as text.
                                            _line_list[0].BatchNr = BatchKode.ToString();
                                            _item_batch_no_code = (LagerBatch_SerieNrkoder)BatchKode;

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.by_item;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.by_item;
                                            Int16 SnBnKode = 0;
                                            Int16.TryParse(_product.Rows[0]["SerieNrKode"].ToString(), out SnBnKode);

                                            _line_list[0].SnBnKode = SnBnKode;
                                            _item_serie_no_code = (LagerBatch_SerieNrkoder)SnBnKode;
                                        }
                                        else
                                        {
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.by_item;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.by_item;
                                            Int16 BatchKode = 0;
                                            // Without the licence, the line's BatchNr becomes the
                                            // text 0 and SnBnKode becomes 0, while the form's
                                            // codes stay at by_item.
                                            _line_list[0].BatchNr = BatchKode.ToString();

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.by_item;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.by_item;
                                            Int16 SnBnKode = 0;
                                            _line_list[0].SnBnKode = SnBnKode;
                                        }

                                        // Net and gross weights are recalculated for the current
                                        // quantity. For example, 3 units at 2.5 per unit gives
                                        // 7.5.
                                        decimal Antal = 0.00M;
                                        // The quantity is read back from the line after the field
                                        // block. On a changed item with quantity_field_upd off,
                                        // the weights therefore use the old quantity.
                                        decimal.TryParse(Convert.ToString(_line_list[0].Antal), out Antal);

                                        decimal VaegtPrEnhed = 0.00M;
                                        decimal.TryParse(Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out VaegtPrEnhed);

                                        decimal GrossWeightPerUnit = 0.00M;
                                        decimal.TryParse(Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out GrossWeightPerUnit);


                                        _line_list[0].NetWeight = Antal * VaegtPrEnhed;
                                        _line_list[0].GrossWeight = Antal * GrossWeightPerUnit;

                                        // The line total is calculated first, then excise, then
                                        // VAT. The later calculations build on the total, so this
                                        // order must be kept.
                                        Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);
                                        Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        dr = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                        GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                        Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                        GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                        Line.Refresh();

                                    }
                                }
                            }
                        }
                        else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto)
                        {
                            // For a ledger line, the text typed in VareNr is treated as an account
                            // number. It goes through the same change test against varenr as an
                            // item number does.
                            string active_varenr = GridLines.ActiveRow.Cells["VareNr"].Text;

                            if (active_varenr != "" && active_varenr != varenr)
                            {

                                // The ledger account table is reloaded only when it is missing,
                                // empty, or holds a different account number. This saves a lookup
                                // when the user re-enters the same account.
                                if (this._dt_account != null)
                                {
                                    if (this._dt_account.Rows.Count > 0)
                                    {
                                        if (this._dt_account.Rows[0]["KontoNr"].ToString() != active_varenr)
                                        {
                                            // _dt_account is a form field, so the table loaded
                                            // here is kept and reused by a later edit that enters
                                            // the same account.
                                            this._dt_account = this.GetFinansData(active_varenr);
                                        }
                                    }
                                    else
                                    {
                                        this._dt_account = this.GetFinansData(active_varenr);
                                    }
                                }
                                else
                                {
                                    this._dt_account = this.GetFinansData(active_varenr);
                                }

                                // The line is filled in only if exactly one account row matches.
                                // No match, or several matches, leaves the line unchanged.
                                if (this._dt_account.Rows.Count == 1)
                                {
                                    // As in the item branch, the number stored on the line is the
                                    // one from the returned account row when it differs from the
                                    // typed text.
                                    if (active_varenr != _dt_account.Rows[0]["KontoNr"].ToString())
                                    {
                                        active_varenr = _dt_account.Rows[0]["KontoNr"].ToString();
                                    }

                                    // Any saved line counts as a change here, even one with an
                                    // empty number. This differs from the item branch, which also
                                    // requires an existing number.
                                    if (_line_list[0].id != 0)
                                    {
                                        _change_vare = true;
                                    }

                                    _line_list[0].VareNr = active_varenr;

                                    if (_line_list[0].Betegnelse == "" || _change_vare)
                                        // Betegnelse - description

                                    {
                                        // The account's Beskrivelse becomes the description, under
                                        // description_field_upd on a changed line.
                                        if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.description_field_upd))
                                        {
                                            _line_list[0].Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
                                        }
                                        if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.location_field_upd))
                                        {
                                            // An account carries no location, unit, cost or list
                                            // price. Location and unit are cleared to empty text
                                            // and the two prices to 0, each under its own settings
                                            // flag on a changed line.
                                            _line_list[0].Lokation = "";
                                        }
                                        if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.line_column_unit_upd))
                                        {
                                            _line_list[0].Enhed = "";
                                        }
                                        if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.cost_price_upd))
                                        {
                                            _line_list[0].VareKøbsPris = 0.00M;
                                        }
                                        if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.list_price_upd))
                                        {
                                            _line_list[0].list_price = 0.00M;
                                        }
                                    }                                    
             
                                    // Varetype, excise and, just below, LagerKode are fixed at 0
                                    // for a ledger line. No excise is read from data, and the
                                    // no-excise option is not checked here.
                                    Int16 Varetype = 0;
                                    decimal AfgiftPrEnhedRV = 0.00M;
                                    // A ledger line defaults to VAT code 2, which means 0 % VAT,
                                    // unless the account's tax code is found.
                                    int VareMomsKode = Convert.ToInt32(2);

                                    // A missing or non-numeric tax_code on the account parses to
                                    // 0, and GetTaxCodeData receives that 0.
                                    int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out int account_tax_code);

                                    // When GetTaxCodeData returns null, VareMomsKode stays 2 and
                                    // the switch below gives 0 %.
                                    Landaro.Utilities.EF.tax_code _tax_code = Landaro.Functions.GlobalFunctionsFunc.GetTaxCodeData(account_tax_code, true, false);

                                    if (_tax_code != null)
                                    {
                                        VareMomsKode = Convert.ToInt32(_tax_code.vat_type);
                                        // The tax code's VAT type is mapped to the line's VAT
                                        // code: type 2 gives 0, type 1 gives 1, and any other type
                                        // gives 2. Only codes 0 and 1 then take the header's VAT
                                        // percent.
                                        switch (_tax_code.vat_type)
                                        {
                                            case 2:
                                                VareMomsKode = 0;
                                                break;
                                            case 1:
                                                VareMomsKode = 1;
                                                break;
                                            default:
                                                VareMomsKode = 2;
                                                break;
                                        }
                                    }

                                    int Lagerkode = 0;
                                    _line_list[0].LagerKode = Lagerkode;
                                    _line_list[0].VareMomsKode = VareMomsKode;
                                    _line_list[0].Varetype = Varetype;
                                    _line_list[0].AfgiftPrEnhedRV = AfgiftPrEnhedRV;
                                    _line_list[0].Dim = _head_list[0].Dim;

                                    // For example, an account whose tax code has vat_type 1 gets
                                    // code 1 and takes the header's MomsPct, such as 25 if the
                                    // header holds 25. A vat_type of 3 gives code 2 and 0 %.
                                    switch (_line_list[0].VareMomsKode)
                                    {
                                        case 0:
                                            _line_list[0].MomsPct = _head_list[0].MomsPct;
                                            break;
                                        case 1:
                                            _line_list[0].MomsPct = _head_list[0].MomsPct;
                                            break;
                                        default:
                                            _line_list[0].MomsPct = 0M;
                                            break;
                                    }

                                    this._assemble_product_salesprice_method = assemble_product_salesprice_method.LineSpecification;
                                    decimal PrisRV = 0.00M;
                                    decimal Pris = 0.00M;

                                    this._assemble_product_salesprice_method = assemble_product_salesprice_method.LineSpecification;
                                    PrisRV = 0.00M;
                                    Pris = 0.00M;

                                    // A ledger account has no price of its own. The price is
                                    // cleared to 0 unless the item was changed and the
                                    // price-update setting is off.
                                    if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.price_field_upd))
                                    {
                                        _line_list[0].Pris = Pris;
                                        _line_list[0].PrisRV = PrisRV;
                                    }

                                    decimal avance = 0.00M;
                                    // The margin is first cleared to 0 on the line and then
                                    // replaced by the value worked out below.
                                    _line_list[0].avance = avance;

                                    // The discount on a ledger line is always reset to 0 when the
                                    // account is chosen.
                                    decimal RabatPct = 0.00M;
                                    _line_list[0].RabatPct = RabatPct;

                                    // The margin is still computed, so with a cost of 0 the line
                                    // shows the fixed 100 %.
                                    if (avance == 0.00M)
                                    {
                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                        {
                                            if (_line_list[0].VareKøbsPris > 0)
                                            {
                                                // For example, with PrisRV cleared to 0 and a kept
                                                // cost of 50, the margin is (0/50 − 1) × 100 = −100.
                                                // With the cost also cleared to 0, it is the fixed
                                                // 100.
                                                avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                            }
                                            else
                                            {
                                                avance = 100.00M;
                                            }
                                        }
                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                        {
                                            if (_line_list[0].list_price > 0)
                                            {
                                                avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                            }
                                            else
                                            {
                                                avance = 100.00M;
                                            }
                                        }
                                    }

                                    _line_list[0].avance = avance;

                                    // Ledger lines get BatchNr as the text 0 and SnBnKode 0, with
                                    // or without the licence. The licence only decides whether the
                                    // form's batch and serial codes become the enum value 0 or
                                    // stay at by_item.
                                    if (LicenseUtils.BatchSerie)
                                    {
                                        _item_batch_no_code = LagerBatch_SerieNrkoder.by_item;
                                        _item_batch_no_code = LagerBatch_SerieNrkoder.by_item;

                                        Int16 BatchKode = 0;
                                        _line_list[0].BatchNr = "0";
                                        _item_batch_no_code = (LagerBatch_SerieNrkoder)BatchKode;

                                        _item_serie_no_code = LagerBatch_SerieNrkoder.by_item;
                                        _item_serie_no_code = LagerBatch_SerieNrkoder.by_item;

                                        Int16 SnBnKode = 0;
                                        _line_list[0].SnBnKode = SnBnKode;
                                        _item_serie_no_code = (LagerBatch_SerieNrkoder)SnBnKode;
                                    }
                                    else
                                    {
                                        _item_batch_no_code = LagerBatch_SerieNrkoder.by_item;
                                        _item_batch_no_code = LagerBatch_SerieNrkoder.by_item;
                                        _line_list[0].BatchNr = "0";

                                        _item_serie_no_code = LagerBatch_SerieNrkoder.by_item;
                                        _item_serie_no_code = LagerBatch_SerieNrkoder.by_item;
                                        Int16 SnBnKode = 0;
                                        _line_list[0].SnBnKode = SnBnKode;
                                    }

                                    Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);
                                    Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                    Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);
                                    dr = ((DataRowView)_bs_lines.Current).Row;
                                    _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                    GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                    Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                    GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                    Line.Refresh();
                                }
                            }
                        }

                        break;

                    #endregion

                    #region --- Antal

                    case "antal":
                        // Quantity edits are handled only when the active row has pending changes.
                        // _current_cell holds the edited value.
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                decimal _antal = 0.00M;
                                // A value that cannot be parsed reads as 0, so it ends in the
                                // refusal for a zero quantity below.
                                decimal.TryParse(_current_cell.Value.ToString(), out _antal);

                                decimal FormerQuantity = 0.00M;
                                // FormerQuantity is the line's quantity before this edit. Each
                                // refusal below writes it back into the cell, and the line object
                                // keeps it.
                                decimal.TryParse(_line_list[0].Antal.ToString(), out FormerQuantity);

                                decimal FormerQuantity_delivered = 0.00M;
                                decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out FormerQuantity_delivered);
                                bool EnterValue = true;
                                // When something has already been delivered, a new quantity below
                                // the delivered quantity is refused. The refusal shows a message,
                                // moves focus back one cell with Shift+Tab, and restores the
                                // previous quantity. Both the positive and the negative branch
                                // apply the same test, so every negative quantity is refused once
                                // anything has been delivered.
                                if (FormerQuantity_delivered > 0)
                                {
                                    if (_antal < 0.00M)
                                    {
                                        if (_antal < FormerQuantity_delivered)
                                        {
                                            EnterValue = false;
                                            LandaroMessageBox.Show("Antal kan ikke ændre < leveret!", "Information",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            SendKeys.Send("+{TAB}");
                                            _current_cell.Value = FormerQuantity;
                                        }
                                    }
                                    else if (_antal > 0.00M)
                                    {
                                        // For example, with 4 in FlgseddelAntal, a new quantity of
                                        // 3 is refused and the old quantity comes back, while 5 is
                                        // accepted.
                                        if (_antal < FormerQuantity_delivered)
                                        {
                                            EnterValue = false;
                                            LandaroMessageBox.Show("Antal kan ikke ændre < leveret!", "Information",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            SendKeys.Send("+{TAB}");
                                            _current_cell.Value = FormerQuantity;
                                        }
                                    }
                                }

                                if (EnterValue)
                                {
                                    // A quantity of 0 is never accepted. Text lines are always
                                    // kept at a quantity of 1.
                                    if (_antal != 0.00M)
                                    {
                                        // Entering the same quantity again does nothing: no
                                        // lookup, recalculation or write-back runs.
                                        if (_antal != _line_list[0].Antal)
                                        {
                                            if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                            {
                                                // A text line is set back to 1 for both quantities
                                                // in the line object only. This branch has no table
                                                // write-back.
                                                _line_list[0].Antal = etf;
                                                _line_list[0].LevAntal = etf;
                                            }
                                            else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                                            {
                                                decimal RabatPct = 0.00M;
                                                decimal.TryParse(_line_list[0].RabatPct.ToString(), out RabatPct);

                                                _line_list[0].Antal = _antal;
                                                // Deliver-now is the new quantity minus what has
                                                // already been delivered. For example, a quantity of
                                                // 10 with 4 delivered gives 6.
                                                _line_list[0].LevAntal = _antal - _line_list[0].FlgseddelAntal;

                                                // One db_conn, named after the form, serves the
                                                // agreement lookups and the product reload below. It
                                                // is disposed at the end of the block.
                                                using (var dc_live = new db_conn(this.Name))
                                                {
                                                    decimal avance = 0.00M;

                                                    decimal conversion_factor;
                                                    decimal.TryParse(Convert.ToString(_head_list[0].Kurs), out conversion_factor);

                                                    // After a quantity change the customer agreements
                                                    // are looked up again, because they depend on
                                                    // quantity. Unlike the item branch, the discount
                                                    // amount also triggers a margin recalculation here.
                                                    // Item type 4 keeps its sales-price method from
                                                    // the inventory setting, as in the item branch.
                                                    if (_line_list[0].Varetype == 4)
                                                        this._assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                                    // For any type other than 4, the method is the
                                                    // LineSpecification set at the start of this call,
                                                    // so the agreement lookups run.
                                                    if (this._assemble_product_salesprice_method != assemble_product_salesprice_method.SalesLine)
                                                    {
                                                        if (LicenseUtils.Avance)
                                                        {
                                                            // The new quantity is already on the line, so
                                                            // GetFromAvance and GetFromDiscount match agreements
                                                            // against the new Antal.
                                                            Landaro.Functions.ItemCustAvance.GetFromAvance(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref avance, dc_live);

                                                            switch (_line_list[0].avance)
                                                            {
                                                                case 0:
                                                                    if (avance != 0.00M)
                                                                    {
                                                                        _line_list[0].avance = avance;
                                                                    }
                                                                    break;
                                                                default:
                                                                    if (avance != 0.00M)
                                                                    {
                                                                        if (avance != _line_list[0].avance)
                                                                        {
                                                                            _line_list[0].avance = avance;
                                                                        }
                                                                    }
                                                                    break;

                                                            }
                                                        }
                                                        if (LicenseUtils.PriceDiscount)
                                                        {
                                                            decimal itemcust_price = 0;
                                                            decimal itemcust_price_discount = 0;
                                                            decimal itemcust_price_discount_pct = 0;
                                
                                                            Landaro.Functions.ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref itemcust_price, ref itemcust_price_discount, ref itemcust_price_discount_pct, dc_live.da);

                                                            if (itemcust_price_discount != 0.00M)
                                                            {
                                                                if (_line_list[0].Pris > 0)
                                                                {
                                                                    // The discount amount is taken off the line's
                                                                    // current Pris. The margin just below is then worked
                                                                    // out from PrisRV, which this step leaves unchanged.
                                                                    _line_list[0].Pris = _line_list[0].Pris - itemcust_price_discount;

                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (_line_list[0].VareKøbsPris > 0)
                                                                        {
                                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            avance = 100.00M;
                                                                        }
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (_line_list[0].list_price > 0)
                                                                        {
                                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            avance = 100.00M;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            if (itemcust_price != 0.00M)
                                                            {
                                                                // Unlike in the varenr case, a customer price here
                                                                // does not recompute the margin by itself. The
                                                                // margin comes only from the agreement, the
                                                                // discount-amount step or the derivation below.
                                                                _line_list[0].Pris = itemcust_price;
                                                                _line_list[0].PrisRV = itemcust_price * (conversion_factor / 100);
                                                            }

                                                            if (_line_list[0].RabatPct == 0.00M && itemcust_price_discount_pct != 0.00M)
                                                            {
                                                                _line_list[0].RabatPct = itemcust_price_discount_pct;
                                                            }
                                                        }
                                                    }

                                                    // With a zero margin the current PrisRV stays, and
                                                    // only the margin is worked out from it.
                                                    if (avance == 0.00M)
                                                    {
                                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                        {
                                                            if (_line_list[0].VareKøbsPris > 0)
                                                            {
                                                                avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                            }
                                                            else
                                                            {
                                                                avance = 100.00M;
                                                            }
                                                        }
                                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                        {
                                                            if (_line_list[0].list_price > 0)
                                                            {
                                                                avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                            }
                                                            else
                                                            {
                                                                avance = 100.00M;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (avance != 0.00M)
                                                        {
                                                            // The new prices start at 0. If the chosen base is
                                                            // not positive, or cal_avance_from matches neither
                                                            // value, CalcNewPriceAvance is skipped: the line's
                                                            // Pris and PrisRV become 0 and the margin becomes
                                                            // -100. For example, under cost_price a margin
                                                            // agreement of 20 on a line with cost 0 sets the
                                                            // price to 0.
                                                            decimal _salesPrisRv = 0.00M;
                                                            decimal _salesPris = 0.00M;

                                                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                            {
                                                                if (_line_list[0].VareKøbsPris > 0)
                                                                {
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);
                                                                }
                                                            }
                                                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                            {
                                                                if (_line_list[0].list_price > 0)
                                                                {
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);
                                                                }
                                                            }

                                                            if (_salesPris == 0.00M)
                                                            {
                                                                avance = -100.00M;
                                                            }

                                                            _line_list[0].Pris = _salesPris;
                                                            _line_list[0].PrisRV = _salesPrisRv;
                                                        }
                                                    }

                                                    _line_list[0].avance = avance;

                                                    // The product is reloaded so the weights use the
                                                    // current per-unit values. If the product no longer
                                                    // exists, the weights are taken as 0.
                                                    _product = db_products_func.get_product_by_no(_line_list[0].VareNr, this._product_active_if_not_active, dc_live.da, dc_live.cn);

                                                    decimal Antal = 0.00M;
                                                    decimal.TryParse(Convert.ToString(_line_list[0].Antal), out Antal);

                                                    decimal VaegtPrEnhed = 0.00M;
                                                    if (_product.Rows.Count > 0)
                                                        decimal.TryParse(Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out VaegtPrEnhed);

                                                    decimal GrossWeightPerUnit = 0.00M;
                                                    if (_product.Rows.Count > 0)
                                                        decimal.TryParse(Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out GrossWeightPerUnit);



                                                    // The weights use the Antal just stored on the line,
                                                    // times the reloaded per-unit values.
                                                    _line_list[0].NetWeight = Antal * VaegtPrEnhed;
                                                    _line_list[0].GrossWeight = Antal * GrossWeightPerUnit;

                                                    Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);
                                                    Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                    Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                                    dr = ((DataRowView)_bs_lines.Current).Row;
                                                    _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                                    GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                                    Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                                    GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                                    Line.Refresh();
                                                }
                                            }
                                            else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto)
                                            {
                                                // The margin is always 0 at this point, so for a
                                                // ledger line it is always derived from the current
                                                // price and never drives the price.
                                                decimal avance = 0.00M;
                                                if (avance == 0.00M)
                                                {
                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                }

                                                _line_list[0].avance = avance;

                                                // The ledger line's quantity is stored after its
                                                // margin is worked out, since the margin does not
                                                // depend on it.
                                                _line_list[0].Antal = _antal;
                                                _line_list[0].LevAntal = _antal - _line_list[0].FlgseddelAntal;

                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                                dr = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                                Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                                Line.Refresh();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A zero quantity shows the refusal message, sends
                                        // Shift+Tab and puts FormerQuantity back into the cell.
                                        // The line object keeps its old Antal.
                                        LandaroMessageBox.Show("Antal skal være > 0.00 eller < 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        SendKeys.Send("+{TAB}");
                                        _current_cell.Value = FormerQuantity;
                                    }

                                }

                            }
                        }

                        break;

                    #endregion

                    #region --- LevAntal

                    case "levantal":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                decimal FormerQuantity_delivered = 0.00M;
                                // Here FormerQuantity_delivered holds the line's previous
                                // LevAntal. That is the value put back into the cell on any
                                // refusal.
                                decimal.TryParse(_line_list[0].LevAntal.ToString(), out FormerQuantity_delivered);

                                decimal _levantal = 0.00M;
                                decimal.TryParse(_current_cell.Value.ToString(), out _levantal);

                                decimal quantity = 0.00M;
                                decimal.TryParse(_line_list[0].Antal.ToString(), out quantity);

                                decimal inv_quantity = 0.00M;
                                // FakAntal is used only in the check for a negative value on a
                                // text line.
                                decimal.TryParse(_line_list[0].FakAntal.ToString(), out inv_quantity);

                                decimal delivered = 0.00M;
                                decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out delivered);

                                // Deliver-now validation. A positive value may not exceed the
                                // ordered quantity or the outstanding quantity (ordered minus
                                // delivered). For example, an order of 10 with 4 delivered accepts
                                // at most 6. A refused value is restored and focus moves back one
                                // cell.
                                if (_levantal > 0)
                                {
                                    // Only a value that differs from the stored LevAntal is
                                    // checked. An unchanged value goes straight to the assignment
                                    // at the end.
                                    if (_levantal != _line_list[0].LevAntal)
                                    {
                                        if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                        {
                                            // For example, with Antal 10 and 4 in FlgseddelAntal,
                                            // an entry of 12 shows the first message, 8 shows the
                                            // second, and 6 is accepted.
                                            if (_levantal > quantity)
                                            {
                                                LandaroMessageBox.Show("Lever nu antal må ikke være > antal!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = FormerQuantity_delivered;
                                            }
                                            else if (_levantal > (quantity - delivered))
                                            {
                                                LandaroMessageBox.Show("Lever nu antal må ikke være > restordre antal!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = FormerQuantity_delivered;
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                                        {
                                            if (_levantal > quantity)
                                            {
                                                LandaroMessageBox.Show("Lever nu antal må ikke være > antal!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = FormerQuantity_delivered;
                                            }
                                            else if (_levantal > quantity - delivered)
                                            {
                                                LandaroMessageBox.Show("Lever nu antal må ikke være > restordre antal!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = FormerQuantity_delivered;
                                            }
                                        }
                                    }
                                }
                                else if (_levantal < 0)
                                {
                                    if (_levantal != _line_list[0].LevAntal)
                                    {
                                        if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                        {
                                            // For a negative deliver-now on a text line of a
                                            // positive order, the returned amount may not exceed
                                            // invoiced plus delivered.
                                            if (quantity > 0 && _levantal * -1 > inv_quantity + delivered)
                                            {
                                                LandaroMessageBox.Show("Der kan ikke retuneres mere end der er leveret!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = FormerQuantity_delivered;
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                                        {
                                            // For a negative deliver-now on an item line: on a
                                            // positive order it may not exceed what was delivered,
                                            // and nothing can be returned when nothing was
                                            // delivered. On a negative (credit) order the full
                                            // quantity must be returned at once, so deliver-now
                                            // must match the quantity exactly.
                                            if (quantity > 0 && _levantal * -1 > delivered && delivered > 0)
                                            {
                                                LandaroMessageBox.Show("Der kan ikke retuneres mere end der er leveret!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = FormerQuantity_delivered;
                                            }
                                            else if (quantity > 0 && delivered == 0.00M)
                                            {
                                                // For example, with Antal 10 and nothing delivered,
                                                // any negative entry is refused. With 3 delivered,
                                                // -3 is accepted and -4 is refused.
                                                LandaroMessageBox.Show("Der kan ikke retuneres mere end der er leveret!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = FormerQuantity_delivered;
                                            }
                                            else if (quantity < 0 && _levantal != quantity)
                                            {
                                                // For example, on a line with Antal -5 only a
                                                // LevAntal of -5 is accepted, and -2 is refused.
                                                LandaroMessageBox.Show("Der kan ikke del retuneres linje! Antal og Lever nu skal være ens!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                SendKeys.Send("+{TAB}");
                                                _current_cell.Value = FormerQuantity_delivered;
                                            }
                                        }
                                    }
                                }
                                // The cell value is parsed again after the checks. A refused entry
                                // therefore stores the restored previous value, and an accepted
                                // one stores the entry. An entry of 0 skips every check, and this
                                // case runs no totals or table write-back.
                                decimal.TryParse(_current_cell.Value.ToString(), out _levantal);
                                _line_list[0].LevAntal = _levantal;
                            }
                        }

                        break;

                    #endregion

                    #region --- Pris - Salgspris

                    case "pris":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                // Unlike most cases, the price is read from e.Cell.Value rather
                                // than from _current_cell.
                                decimal _pris = 0.00M;
                                decimal.TryParse(Convert.ToString(e.Cell.Value), out _pris);
                                // A negative entered price is clamped to 0 before the comparison.
                                // For this reason the "must be ≥ 0" refusal branches below cannot
                                // be reached from this cell.
                                if (_pris < 0) { _pris = 0.00M; }

                                if (_pris != _line_list[0].Pris)
                                {
                                    // Text lines never carry a price.
                                    if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                    {
                                        // A text line is set back to 0 in the line object only.
                                        // This branch has no table write-back.
                                        _line_list[0].Pris = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                                    {
                                        if (_pris >= 0.00M)
                                        {
                                            if (_pris == 0.00M)
                                            {
                                                // A price of 0 is accepted after an information
                                                // message.
                                                LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            _line_list[0].Pris = _pris;
                                            // A positive price is converted to the local price
                                            // through the header rate. A price of 0 sets the local
                                            // price to 0 directly.
                                            if (_line_list[0].Pris > 0)
                                            {
                                                order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                            }
                                            else
                                            {
                                                _line_list[0].PrisRV = _line_list[0].Pris;
                                            }

                                            // A manual price always re-derives the margin from
                                            // cost or list price. It never keeps an agreed margin.
                                            decimal avance = 0.00M;

                                            switch (avance)
                                            {
                                                case 0:
                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0)
                                                        {
                                                            // For example, a PrisRV of 120 against a cost of 100
                                                            // gives (1.2 − 1) × 100 = 20.
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    break;
                                            }
                                            _line_list[0].avance = avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            dr = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                            Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                        else
                                        {
                                            LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                            GridLines.ActiveCell.Value = _line_list[0].Pris;
                                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                            SendKeys.Send("+{TAB}");
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto || _FakturaLineTypes_now == SalesLineTypes.VareMontage)
                                    {
                                        if (_pris >= 0.00M)
                                        {
                                            if (_pris == 0.00M)
                                            {
                                                LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            // FinansKonto and VareMontage share this branch, so a
                                            // price edit on an assembly head is recalculated the
                                            // same way as one on a ledger line.
                                            _line_list[0].Pris = _pris;
                                            if (_line_list[0].Pris > 0)
                                            {
                                                Landaro.Utilities.order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                            }
                                            else
                                            {
                                                _line_list[0].PrisRV = _line_list[0].Pris;
                                            }

                                            decimal avance = 0.00M;

                                            switch (avance)
                                            {
                                                case 0:
                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    break;
                                            }
                                            _line_list[0].avance = avance;

                                            Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);
                                            Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            dr = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                            Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                        else
                                        {
                                            LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                            GridLines.ActiveCell.Value = _line_list[0].Pris;
                                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                            SendKeys.Send("+{TAB}");
                                        }
                                    }

                                }
                                // After a price change, the bill-of-materials line under the same
                                // order head and group is refreshed. Any error from that refresh
                                // is swallowed, so a line without a group does not block the price
                                // edit.
                                try
                                {
                                    // Both ids are parsed from their text forms before the
                                    // bill-of-materials call, so neither needs a cast.
                                    _ = int.TryParse(Convert.ToString(_line_list[0].FakHvd_id), out int fakhvoved_id);
                                    _ = Guid.TryParse(Convert.ToString(_line_list[0].group_id), out Guid group_id);

                                    // This call sits outside the price comparison, so it runs
                                    // after every price edit that passes the row and line tests,
                                    // even when the price did not change. Its last four arguments
                                    // are fixed at 0, 0, false and false.
                                    this.UpdBillOfMaterialsLine(fakhvoved_id, group_id, 0.00M, 0.00M, false, false);
                                }
                                catch (Exception)
                                {

                                }
                            }

                        }
                        break;
                    #endregion

                    #region --- pris_vat

                    case "pris_vat":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
                        {
                            if (GridLines.ActiveCell != null)
                            {
                                // The price including VAT is converted back to the net price with
                                // the line's VAT percent. For example, 125 at 25 % gives 100. The
                                // net price then follows the same path as a direct price edit.
                                if (_line_list[0].id > 0 || GridLines.ActiveCell.Column.Key.ToLower() == "pris_vat")
                                {
                                    decimal _pris_vat = 0.00M;
                                    // The gross price is read from _current_cell, and the line's
                                    // MomsPct is parsed from its text form.
                                    decimal.TryParse(_current_cell.Value.ToString(), out _pris_vat);

                                    decimal MomsPct = 0.00M;
                                    decimal.TryParse(_line_list[0].MomsPct.ToString(), out MomsPct);

                                    decimal _pris = 0.00M;

                                    _pris = cal_VAT(_pris_vat, MomsPct, true);

                                    // The net price from cal_VAT is compared with the stored Pris,
                                    // and only a difference leads to the update below.
                                    if (_pris != _line_list[0].Pris)
                                    {
                                        // Only TextItem, VareItem and FinansKonto are handled
                                        // here. A gross-price edit on a VareMontage line changes
                                        // nothing in the line object.
                                        if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                        {
                                            _line_list[0].Pris = 0.00M;
                                        }
                                        else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                                        {
                                            // A negative net price, for example from a negative
                                            // gross entry, is refused. The active cell gets the
                                            // stored Pris back with the handler detached, and
                                            // Shift+Tab is sent.
                                            if (_pris >= 0.00M)
                                            {
                                                if (_pris == 0.00M)
                                                {
                                                    LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }

                                                _line_list[0].Pris = _pris;
                                                if (_line_list[0].Pris > 0)
                                                {
                                                    order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                                }
                                                else
                                                {
                                                    _line_list[0].PrisRV = _line_list[0].Pris;
                                                }

                                                decimal avance = 0.00M;

                                                switch (avance)
                                                {
                                                    case 0:
                                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                        {
                                                            if (_line_list[0].VareKøbsPris > 0)
                                                            {
                                                                avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                            }
                                                            else
                                                            {
                                                                avance = 100.00M;
                                                            }
                                                        }
                                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                        {
                                                            if (_line_list[0].list_price > 0)
                                                            {
                                                                avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                            }
                                                            else
                                                            {
                                                                avance = 100.00M;
                                                            }
                                                        }
                                                        break;
                                                }
                                                _line_list[0].avance = avance;

                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                                dr = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                                Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                                Line.Refresh();
                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                                GridLines.ActiveCell.Value = _line_list[0].Pris;
                                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                                SendKeys.Send("+{TAB}");
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto)
                                        {
                                            if (_pris >= 0.00M)
                                            {
                                                if (_pris == 0.00M)
                                                {
                                                    LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }

                                                _line_list[0].Pris = _pris;
                                                if (_line_list[0].Pris > 0)
                                                {
                                                    order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
                                                }
                                                else
                                                {
                                                    _line_list[0].PrisRV = _line_list[0].Pris;
                                                }

                                                decimal avance = 0.00M;

                                                switch (avance)
                                                {
                                                    case 0:
                                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                        {
                                                            if (_line_list[0].VareKøbsPris > 0)
                                                            {
                                                                avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                            }
                                                            else
                                                            {
                                                                avance = 100.00M;
                                                            }
                                                        }
                                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                        {
                                                            if (_line_list[0].list_price > 0)
                                                            {
                                                                avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                            }
                                                            else
                                                            {
                                                                avance = 100.00M;
                                                            }
                                                        }
                                                        break;
                                                }
                                                _line_list[0].avance = avance;

                                                order_calculate.calc_sales_line_total(_line_list[0]);
                                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                                order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                                dr = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                                Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                                Line.Refresh();
                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                                GridLines.ActiveCell.Value = _line_list[0].Pris;
                                                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                                SendKeys.Send("+{TAB}");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    #endregion    
                    
                    #region --- RabatPct

                    case "rabatpct":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                decimal _rabatpct = 0.00M;
                                // Discount edits re-derive the margin from the local price. Text
                                // lines are forced back to a 0 % discount.
                                decimal.TryParse(Convert.ToString(_current_cell.Value), out _rabatpct);

                                // Convert.ToString turns a null cell value into an empty string.
                                // An empty discount cell therefore parses as 0, which sets a
                                // discount of 0 when one was stored.
                                if (_rabatpct != _line_list[0].RabatPct)
                                {
                                    if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                    {
                                        _line_list[0].RabatPct = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.VareItem || _FakturaLineTypes_now == SalesLineTypes.VareMontage)
                                    {
                                        // VareItem and VareMontage share this branch. The new
                                        // percent is put on the line before the totals are
                                        // recalculated.
                                        _line_list[0].RabatPct = _rabatpct;

                                        using (db_conn db_conn = new db_conn(this.Name))
                                        {
                                            decimal avance = 0.00M;

                                            switch (avance)
                                            {
                                                case 0:
                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0)
                                                        {
                                                            // The margin is worked out from PrisRV, which a
                                                            // discount edit does not change, so it does not
                                                            // reflect the discount. For example, PrisRV 150
                                                            // against cost 100 still gives 50 with a 10 %
                                                            // discount.
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    break;
                                            }
                                            _line_list[0].avance = avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            dr = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                            Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto)
                                    {
                                        _line_list[0].RabatPct = _rabatpct;

                                        decimal avance = 0.00M;

                                        switch (avance)
                                        {
                                            case 0:
                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0)
                                                    {
                                                        avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                    }
                                                    else
                                                    {
                                                        avance = 100.00M;
                                                    }
                                                }
                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0)
                                                    {
                                                        avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                    }
                                                    else
                                                    {
                                                        avance = 100.00M;
                                                    }
                                                }
                                                break;
                                        }
                                        _line_list[0].avance = avance;

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        dr = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                        GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                        Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                        GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                        Line.Refresh();
                                    }

                                }
                                // As in the pris case, the bill-of-materials line is refreshed
                                // after every discount edit that passes the row and line tests,
                                // whether the discount changed or not, and any error is discarded.
                                try
                                {

                                    _= int.TryParse(Convert.ToString(_line_list[0].FakHvd_id), out int fakhvoved_id);
                                    _ = Guid.TryParse(Convert.ToString(_line_list[0].group_id), out Guid group_id);

                                    this.UpdBillOfMaterialsLine(fakhvoved_id, group_id, 0.00M, 0.00M, false, false);
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        break;

                    #endregion

                    #region --- avance

                    case "avance":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                decimal _avance = 0.00M;
                                decimal.TryParse(_current_cell.Value.ToString(), out _avance);

                                // For a text line a margin edit clears the cost price instead of
                                // setting a margin.
                                if (_avance != _line_list[0].avance)
                                {
                                    if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                    {
                                        // A text line clears VareKøbsPris and leaves its margin
                                        // unchanged.
                                        _line_list[0].VareKøbsPris = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                                    {
                                        // The entered margin is stored first. It is then replaced
                                        // by the value CalcNewPriceAvance hands back through ref,
                                        // or by -100.
                                        _line_list[0].avance = _avance;

                                        using (db_conn db_conn = new db_conn(this.Name))
                                        {
                                            // A margin of 0 on an item line still reprices from
                                            // the base, even when the base is 0. A non-zero margin
                                            // reprices only when the base is positive; if the
                                            // resulting price is 0, the margin becomes -100.
                                            if (_avance == 0.00M)
                                            {
                                                decimal _salesPrisRv = 0.00M;
                                                decimal _salesPris = 0.00M;

                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    // With a margin of 0, the call runs even when the
                                                    // base is 0, and its result goes onto the line
                                                    // directly. No -100 marker is set on this path.
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, 0, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);

                                                    _line_list[0].Pris = _salesPris;
                                                    _line_list[0].PrisRV = _salesPrisRv;
                                                }
                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                {
                                                    // list_price.Value here, like VareKøbsPris.Value in
                                                    // the cost call above, needs the nullable price to
                                                    // hold a value.
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, 0, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);

                                                    _line_list[0].Pris = _salesPris;
                                                    _line_list[0].PrisRV = _salesPrisRv;
                                                }
                                            }
                                            else
                                            {
                                                decimal _salesPrisRv = 0.00M;
                                                decimal _salesPris = 0.00M;

                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0)
                                                    {
                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, 0, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);
                                                    }
                                                }
                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0)
                                                    {
                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, 0, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);
                                                    }
                                                }

                                                if (_salesPris == 0.00M)
                                                {
                                                    // For example, under cost_price, a cost of 0 with a
                                                    // margin of 30 skips the call, so Pris and PrisRV
                                                    // become 0 and the margin becomes -100.
                                                    _avance = -100.00M;
                                                }

                                                _line_list[0].Pris = _salesPris;
                                                _line_list[0].PrisRV = _salesPrisRv;
                                            }

                                            _line_list[0].avance = _avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            dr = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                            Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto)
                                    {
                                        _line_list[0].avance = _avance;

                                        // On a ledger line a margin of 0 is re-derived from the
                                        // current price. A non-zero margin reprices as for items.
                                        if (_avance == 0.00M)
                                        {
                                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0)
                                                {
                                                    // For example, PrisRV 110 against cost 100 makes the
                                                    // stored margin 10, even though 0 was entered.
                                                    _avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                }
                                                else
                                                {
                                                    _avance = 100.00M;
                                                }
                                            }
                                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0)
                                                {
                                                    _avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                }
                                                else
                                                {
                                                    _avance = 100.00M;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            decimal _salesPrisRv = 0.00M;
                                            decimal _salesPris = 0.00M;

                                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line_list[0].VareKøbsPris > 0)
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, 0, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);
                                                }
                                            }
                                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line_list[0].list_price > 0)
                                                {
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, 0, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);
                                                }
                                            }

                                            if (_salesPris == 0.00M)
                                            {
                                                _avance = -100.00M;
                                            }

                                            _line_list[0].Pris = _salesPris;
                                            _line_list[0].PrisRV = _salesPrisRv;
                                        }

                                        _line_list[0].avance = _avance;

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        dr = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                        GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                        Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                        GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                        Line.Refresh();
                                    }
                                }
                            }
                        }
                        break;
                    #endregion

                    #region --- varekøbspris - Vare kostpris

                    case "varekøbspris":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                decimal _varekøbspris = 0.00M;
                                decimal.TryParse(Convert.ToString(_current_cell.Value), out _varekøbspris);

                                // Changing cost or list price keeps the sales price as it is and
                                // only recalculates the margin and the totals.
                                if (_varekøbspris != _line_list[0].VareKøbsPris)
                                {
                                    if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                    {
                                        _line_list[0].VareKøbsPris = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                                    {
                                        // The new cost is stored before the margin is worked out,
                                        // so the margin uses it. For example, PrisRV 150 with a
                                        // new cost of 120 gives (1.25 − 1) × 100 = 25. Pris and
                                        // PrisRV are not changed.
                                        _line_list[0].VareKøbsPris = Convert.ToDecimal(_varekøbspris);

                                        using (var dc_live = new db_conn(this.Name))
                                        {
                                            decimal avance = 0.00M;

                                            switch (avance)
                                            {
                                                case 0:
                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    break;
                                            }
                                            _line_list[0].avance = avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            dr = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                            Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                            Line.Refresh();
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto)
                                    {
                                        _line_list[0].VareKøbsPris = Convert.ToDecimal(_varekøbspris);

                                        decimal avance = 0.00M;

                                        switch (avance)
                                        {
                                            case 0:
                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0)
                                                    {
                                                        avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                    }
                                                    else
                                                    {
                                                        avance = 100.00M;
                                                    }
                                                }
                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0)
                                                    {
                                                        avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                    }
                                                    else
                                                    {
                                                        avance = 100.00M;
                                                    }
                                                }
                                                break;
                                        }
                                        _line_list[0].avance = avance;

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        dr = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                        GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                        Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                        GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                        Line.Refresh();
                                    }

                                }
                            }
                        }

                        break;

                    #endregion

                    #region --- list_price

                    case "list_price":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                decimal _list_price = 0.00M;
                                decimal.TryParse(Convert.ToString(_current_cell.Value), out _list_price);

                                if (_list_price != _line_list[0].list_price)
                                {
                                    if (_FakturaLineTypes_now == SalesLineTypes.TextItem)
                                    {
                                        _line_list[0].list_price = 0.00M;
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.VareItem)
                                    {
                                        // Under cal_avance_from list_price, the margin follows the
                                        // new list price; for example, PrisRV 90 against a list
                                        // price of 100 gives −10. Under cost_price, the margin is
                                        // worked out from the cost as before.
                                        _line_list[0].list_price = Convert.ToDecimal(_list_price);

                                        using (var dc_live = new db_conn(this.Name))
                                        {
                                            decimal avance = 0.00M;

                                            switch (avance)
                                            {
                                                case 0:
                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (_line_list[0].VareKøbsPris > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (_line_list[0].list_price > 0)
                                                        {
                                                            avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            avance = 100.00M;
                                                        }
                                                    }
                                                    break;
                                            }
                                            _line_list[0].avance = avance;

                                            order_calculate.calc_sales_line_total(_line_list[0]);
                                            order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                            order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                            dr = ((DataRowView)_bs_lines.Current).Row;
                                            _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                            Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                            Line.Refresh();
                                        }

                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.FinansKonto)
                                    {
                                        _line_list[0].list_price = Convert.ToDecimal(_list_price);

                                        decimal avance = 0.00M;

                                        switch (avance)
                                        {
                                            case 0:
                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (_line_list[0].VareKøbsPris > 0)
                                                    {
                                                        avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1) * 100;
                                                    }
                                                    else
                                                    {
                                                        avance = 100.00M;
                                                    }
                                                }
                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (_line_list[0].list_price > 0)
                                                    {
                                                        avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1) * 100;
                                                    }
                                                    else
                                                    {
                                                        avance = 100.00M;
                                                    }
                                                }
                                                break;
                                        }
                                        _line_list[0].avance = avance;

                                        order_calculate.calc_sales_line_total(_line_list[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
                                        order_calculate.calc_sales_line_vat_total(_line_list[0], true);

                                        dr = ((DataRowView)_bs_lines.Current).Row;
                                        _row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                        GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                                        Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                                        GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                                        Line.Refresh();
                                    }

                                }
                            }
                        }

                        break;
                    #endregion

                    #region Betegnelse

                    case "betegnelse":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                // Only the description on the in-memory line is updated. No totals
                                // are recalculated.
                                _line_list[0].Betegnelse = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                            }
                        }

                        break;
                    #endregion

                    #region LeveringsDato

                    case "leveringsdato":
                        if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                        {
                            if (_line_list.Count == 1)
                            {
                                // A null or cleared delivery date becomes today. Text that cannot
                                // be parsed gives 1 January 2000.
                                var date = new DateTime(2000, 1, 1);
                                if (GridLines.ActiveRow.Cells["LeveringsDato"].Value != null && GridLines.ActiveRow.Cells["LeveringsDato"].Value.ToString() != "")
                                {
                                    // DateTime.TryParse uses the current culture, so the cell text
                                    // has to follow that culture's date format to be read.
                                    if (!DateTime.TryParse(GridLines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out date)) date = new DateTime(2000, 1, 1);
                                }
                                else
                                {
                                    date = DateTime.Today;
                                }

                                // Only the line object receives the date; this case runs no table
                                // write-back.
                                _line_list[0].LeveringsDato = date;
                            }
                        }

                        break;

                    #endregion

                    #region tax_code

                    case "tax_code":

                        // VAT code edits work on a line list rebuilt from the table row by its id,
                        // not on _line_list. The result is written straight to the database.
                        int.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["Id"].Value), out int line_id);
                        // This case does not test DataChanged and does not use _line_list. It runs
                        // for any committed edit of the tax_code column.
                        List<sales_line_data> lineList = null;
                        // The list is built from the table for the id in the row's Id cell.
                        // lineList[0] below needs the list to hold at least one entry.
                        lineList = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(this._ds_lines.Tables[_line_table_name], line_id);

                        // A tax code that cannot be parsed reads as 0 and is looked up in
                        // VatCodeList like any other id.
                        int.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["tax_code"].Value), out int tax_code);

                        // FirstOrDefault gives the first code with a matching id, or null when
                        // none matches.
                        Landaro.Utilities.EF.tax_code tax_element = VatCodeList.FirstOrDefault(cmk => cmk.id == tax_code);

                        // A tax code that is unknown, or that has an import offset account, gives
                        // 0 % VAT on the line. Otherwise the code's rate is used.
                        lineList[0].MomsPct = 0.00M;

                        if (tax_element != null && string.IsNullOrEmpty(tax_element.vat_import_offset_account))
                        {
                            lineList[0].MomsPct = tax_element.vat_rate;
                        }

                        // Only the VAT total is recalculated here, not the line total or the
                        // excise.
                        order_calculate.calc_sales_line_vat_total(lineList[0], true);
                        dr = ((DataRowView)this._bs_lines.Current).Row;
                        this._row_index = this._ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);

                        // The row is saved only if the table update reports success.
                        if (list_converter.update_datatable_from_sales_line_list(lineList, this._ds_lines, _line_table_name, _row_index))
                        {
                            using (var dc_live = new db_conn(this.Name))
                            {
                                // The save uses the row index found above and the id column, on a
                                // connection named after the form that is disposed after the call.
                                ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], this._row_index, 1, true, "id", dc_live.cn);
                            }
                        }

                        break;
                    #endregion

                }

                // Under the customer-specific setting, the computed work hours are recalculated
                // after every cell edit. The handler is detached while the result is written,
                // because that write would otherwise re-enter this handler.
                if (Landaro.Parameters.developer_settings.CustomerSettingLormebexGenerelt)
                {
                    GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;

                    decimal percent = 0.00M;
                    // Calc_calculated_work_hours is given the row that raised the event and a
                    // percent by ref. Only its return value is used.
                    var value = this.Calc_calculated_work_hours(e.Cell.Row, ref percent);

                    // The value is formatted with GlobalVar.use_decimals_format_default and
                    // written as text into the row's calculated_work_hours cell.
                    e.Cell.Row.Cells["calculated_work_hours"].Value = value.ToString(Landaro.Utilities.GlobalVar.use_decimals_format_default);

                    // The handler is attached again after the write, so later edits keep reaching
                    // it.
                    GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                }
            }
        }

        #endregion

    }

}
