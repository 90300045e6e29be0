/*
 * Expands a main sales line's item into one new line per component row found for it, fills each
 * line from the product data and prices it. Pricing runs through a price lookup, optional avance
 * and price-book adjustments, and a final avance percentage. Each line then gets its total, excise
 * and VAT calculated and is collected in _line_list_samle_list. The collected lines are written
 * into the line table of _ds_lines, given inventory transactions when their LagerKode qualifies,
 * inserted through the connection, and bound to the samle_items grid. The remaining helpers look
 * up an accounting row by KontoNr, discard a pending grid edit, open note dialogs for the active
 * grid row, and fill or zero the line-total text boxes from _line_list[0].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Enities = Landaro.Utilities.Enities;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {

        void insert_samlelist_items
      (Enities.sales_head_class.sales_head_data _this_head,
          Enities.sales_line_class.sales_line_data _this_line, assemble_product_salesprice_method
          _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
{
int _qty = 1;
// The list is replaced on every call, so lines from an earlier call are dropped; with an empty
// HovedVareNr it stays empty.
_line_list_samle_list = new List<Enities.sales_line_class.sales_line_data>();
Enities.sales_line_class.sales_line_data _new_line = new Enities.sales_line_class.sales_line_data();

short _line_nr = 0;
if (_this_line.HovedVareNr != "")
{
DataTable _dt = new DataTable();
_dt = db_assemble_product_func.get_assemble_by_item_no(_this_line.HovedVareNr, da);

    _line_nr = _this_line.LinieNr;
    foreach (DataRow _row in _dt.Rows)
    {
        string _new_item_no = _row["VareNr"].ToString();

        _product = db_products_func.get_product_by_no(_new_item_no, _product_active_if_not_active, da, cn);
        // A component whose item number returns no product row is skipped and uses up no line
        // number.
        if (_product.Rows.Count > 0)
        {
            _new_line = new Enities.sales_line_class.sales_line_data();
            // The fields assigned below replace whatever this call puts on _new_line for them.
            new_product_to_list(_new_line);

            _new_line.VareNr = _new_item_no;
            _new_line.LeveringsDato = _this_line.LeveringsDato;
            _new_line.LinieType = _this_line.LinieType;

            _line_nr = (short)(_line_nr + 1);
            _new_line.LinieNr = _line_nr;

            decimal _antal = 0.00m;
            // A missing or non-numeric Antal parses to 0.
            decimal.TryParse(_row["Antal"].ToString(), out _antal);

            // Quantity scales with the main line: main Antal 2 and component Antal 3 give 6; if
            // either is not positive the line gets quantity 1.
            if (_antal > 0.00m && _this_line.Antal > 0.00m) _new_line.Antal = _this_line.Antal * _antal;
            else _new_line.Antal = _qty;

            _new_line.LevAntal = _new_line.Antal;
            int _location = -1;
            int.TryParse(_product.Rows[0]["Lokation"].ToString(), out _location);
            // A missing, non-numeric or non-positive Lokation falls back to the default inventory
            // location.
            if (_location <= 0) _location = inventory_settings.default_location;

            // Null cost or list price becomes zero; a non-null value must hold a decimal for the
            // cast to succeed.
            decimal _std_kost = _product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : 0.0m;
            decimal _list_price = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : 0.0m;

            int _item_group = 0;
            int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out _item_group);
            _new_line.VareGruppe = _item_group;

            _new_line.FakAntal = 0.0m;
            _new_line.Lokation = _location.ToString();
            _new_line.Betegnelse = _product.Rows[0]["Navn"].ToString();
            _new_line.Enhed = _product.Rows[0]["Enhedsalg"].ToString();
            _new_line.VareKøbsPris = _std_kost;
            _new_line.list_price = _list_price;
            _new_line.remark = _product.Rows[0]["PopupBem"].ToString();

            short _item_type = -1;
            short.TryParse(_product.Rows[0]["VareType"].ToString(), out _item_type);

            decimal _excise_tax = 0.00m;
            decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out _excise_tax);
            // The no-excise option on the form clears the excise tax on every component line.
            if (rb_no_excise_tax.Checked) _excise_tax = 0.00m;

            int _sales_item_tax_code = -1;
            int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out _sales_item_tax_code);

            int _item_tax_code = 0;
            int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out _item_tax_code);

            _new_line.LagerKode = _item_tax_code;
            _new_line.VareMomsKode = _sales_item_tax_code;
            _new_line.Varetype = _item_type;
            _new_line.AfgiftPrEnhedRV = _excise_tax;
            _new_line.RabatPct = 0.0m;

            // Tax codes 0 and 1 both take the head's VAT percent; any other code, including -1
            // from an unparsable value, gives 0 percent.
            if (_new_line.VareMomsKode == 0) _new_line.MomsPct = _this_head.MomsPct;
            else if (_new_line.VareMomsKode == 1) _new_line.MomsPct = _this_head.MomsPct;
            else _new_line.MomsPct = 0.0m;

            _assemble_product_salesprice_method = 0; 

            
            decimal _new_price_pris = 0.00m;
            decimal _new_item_price_pris = 0.00m;


            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.udrullet)
            {
                // The returned value is parsed into the item price, and the out parameter fills
                // the other price; if the result does not parse, the item price becomes 0.
                decimal.TryParse(GlobalFunctionsFunc.GetPriceItem
                    (_new_item_no, _this_head.DebPrisKode, _valuta_kurs, _valuta_label,
                    _new_line.MomsPct.Value, out _new_price_pris, _product, GlobalVar.round_decimals_to,
                  
                    da).ToString(), out _new_item_price_pris);
            }
            else
            {
                _new_price_pris = 0.00m;
                _new_item_price_pris = 0.00m;
            }

            _new_line.HovedVareNr = "";
            _new_line.Pris = _new_item_price_pris;
            _new_line.PrisRV = _new_price_pris;


            decimal _avance_from_item = 0.0m;

            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.udrullet)
            {

                #region Avance

                if (LicenseUtils.ModAvance)
                {
                    // An avance found for this item and the invoice customer replaces the line's
                    // avance whenever it is nonzero; a zero result leaves the line's avance as it
                    // is.
                    ItemCustAvance.GetFromAvance(_new_line.VareNr, _this_head.FakKundeNr, _new_line.Antal.Value, _valuta_label,  ref _avance_from_item, cn, da);

                    if (_new_line.avance == 0 && _avance_from_item != 0)
                    {
                        _new_line.avance = _avance_from_item;
                    }
                    else if (_new_line.avance != 0 && _avance_from_item != 0 && _avance_from_item != _new_line.avance)
                    {
                        _new_line.avance = _avance_from_item;
                    }
                }
                #endregion

                #region pricebook

                if (LicenseUtils.ModPriceBook)
                {
                    decimal _item_price = 0.0m;
                    decimal _item_cost_price = 0.0m;
                    decimal _item_avance = 0.0m;

                    ItemCustDiscount.GetFromDiscount(_new_line.VareNr, _this_head.FakKundeNr, _new_line.Antal.Value, _valuta_label,  ref _item_price, ref _item_cost_price, ref _item_avance, da);
                    // A nonzero price-book cost is subtracted from a positive Pris, but a nonzero
                    // price-book price then replaces Pris entirely.
                    if (_item_cost_price != 0.0m && _new_line.Pris > 0.0m) _new_line.Pris = _new_line.Pris - _item_cost_price;

                    if (_item_price != 0.0m)
                    {
                        _new_line.Pris = _item_price;
                    }

                    // RabatPct was set to 0 above, so any nonzero price-book avance becomes the
                    // line's discount percent.
                    if (_new_line.RabatPct == 0 && _item_avance != 0.0m)
                    {
                        _new_line.RabatPct = _item_avance;
                    }

                }
                #endregion
            }

            // Starts from the avance found above, which stays 0 when the avance module is off or
            // nothing was found.
            decimal _item_avance_return = _avance_from_item;

            if (_avance_from_item == 0.0m)

            {
                // If the setting matches neither cost_price nor list_price, the avance remains 0.
                if (sales_settings.cal_avance_from == "cost_price")
                {
                    if (_new_line.VareKøbsPris > 0.00m)
                    {
                        // Markup over cost: PrisRV 125 with VareKøbsPris 100 gives (125 / 100 - 1)
                        // * 100 = 25; without a positive cost the avance is 100.
                        _item_avance_return = (_new_line.PrisRV.Value / _new_line.VareKøbsPris.Value - 1) * 100;
                    }
                    else _item_avance_return = 100.00m;
                }
                else if (sales_settings.cal_avance_from == "list_price")
                {
                    if (_new_line.list_price > 0.00m)
                    {
                        // Same formula against list price: PrisRV 90 with list price 100 gives
                        // -10.
                        _item_avance_return = (_new_line.PrisRV.Value / _new_line.list_price.Value - 1) * 100;
                    }
                    else _item_avance_return = 100.00m;
                }
            }

            else if (_avance_from_item != 0.0m)
            {
                // With a given avance, both price variables are recomputed by reference from it
                // over cost or list price; without a positive base they keep their looked-up
                // values.
                if (sales_settings.cal_avance_from == "cost_price" && _new_line.VareKøbsPris > 0.0m)
                {
                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _item_avance_return, 0.0m,
                        _new_line.VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref _new_item_price_pris, ref _new_price_pris);
                }
                else if (sales_settings.cal_avance_from == "list_price" && _new_line.list_price > 0.0m)
                {
                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _item_avance_return, 0.0m,
                        _new_line.list_price.Value, _valuta_kurs_decimal, _valuta_label, ref _new_item_price_pris, ref _new_price_pris);
                }

                // A zero item price clears the avance. Pris is then reset from the local
                // variables, replacing any price-book value set above.
                if (_new_item_price_pris == 0.0m) _item_avance_return = 0.0m;

                _new_line.Pris = _new_item_price_pris;
                _new_line.PrisRV = _new_price_pris;
            }

            _new_line.avance = _item_avance_return;
            // Calculated only after all price fields are final, so the line, excise and VAT totals
            // use the adjusted prices.
            order_calculate.calc_sales_line_total(_new_line);
            order_calculate.calc_sales_line_excise_total(_this_head, _new_line);
            order_calculate.calc_sales_line_vat_total(_new_line, true);

            _line_list_samle_list.Add(_new_line);
        }
    }

}
    // Grid events are turned off while rows are added and turned on at the end, even if they were
    // already off before.
    var _ev = GridLines.EventManager;
    if (_ev.AllEventsEnabled) _ev.AllEventsEnabled = false;

    if (_line_list_samle_list.Count > 0)
    {
        for (var intCounter = 0; intCounter <= _line_list_samle_list.Count() - 1; intCounter++)
        {
            DataRow row = _ds_lines.Tables[_line_table_name].NewRow();

            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], row);

            // The entity and the DataRow get the same header values: document type 4, the first
            // head's BilagsNr and id, line type 1, transaction type F, and the current user and
            // time.
            _line_list_samle_list[intCounter].Company = (System.Nullable<int>)GlobalVar.ActiveId;
            _line_list_samle_list[intCounter].BilagsType = 4;
            _line_list_samle_list[intCounter].BilagsNr = _head_list[0].BilagsNr;
            _line_list_samle_list[intCounter].LinieType = (Nullable<short>)1;
            _line_list_samle_list[intCounter].came_from = "";
            _line_list_samle_list[intCounter].c_date = DateTime.Now;
            _line_list_samle_list[intCounter].c_by = (Nullable<int>)GlobalVar._CurrentUserId;
            _line_list_samle_list[intCounter].m_date = DateTime.Now;
            _line_list_samle_list[intCounter].m_by = (Nullable<int>)GlobalVar._CurrentUserId;
            _line_list_samle_list[intCounter].FakHvd_id = (Nullable<int>)_head_list[0].id;
            _line_list_samle_list[intCounter].TransaktionsArt = "F";

            row["Company"] = GlobalVar.ActiveId;
            row["BilagsType"] = 4;
            row["BilagsNr"] = _head_list[0].BilagsNr;
            row["LinieNr"] = _line_list_samle_list[intCounter].LinieNr;
            row["LinieType"] = 1;
            // The row's quantities start at 1 here, whatever Antal the entity was given.
            row["Antal"] = 1.0m;
            row["LevAntal"] = 1.0m;

            row["came_from"] = "";
            row["c_date"] = DateTime.Now;
            row["c_by"] = GlobalVar._CurrentUserId;
            row["m_date"] = DateTime.Now;
            row["m_by"] = GlobalVar._CurrentUserId;
            row["FakHvd_id"] = _head_list[0].id;
            row["TransaktionsArt"] = "F";

            // Delivery date prefers the main line's date, then the first head's date, then today.
            row["LeveringsDato"] = _this_line.LeveringsDato.HasValue ? _this_line.LeveringsDato : _head_list[0].LeveringsDato.HasValue ? _head_list[0].LeveringsDato.Value : DateTime.Now.Date;

            _ds_lines.Tables[_line_table_name].Rows.Add(row);

            // The row's position after Add; the copy, the updates and the insert below all address
            // the row through it.
            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

            // AcceptChanges marks the new row as Unchanged, so its RowState no longer shows it as
            // Added.
            _ds_lines.Tables[_line_table_name].AcceptChanges();

            // Copies the entity's values onto the table row at _row_index.
            list_converter.set_datatable_from_sales_line_list<Enities.sales_line_class.sales_line_data>(_line_list_samle_list[intCounter], _ds_lines, _line_table_name, _row_index);
            
                    Lagerkoder _lagerkoder = (Lagerkoder)_line_list_samle_list[intCounter].LagerKode;

                    _FakturaLineTypes_now = FakturaLineTypes.varelinie;
                    _identification_id = 0;
                    // The line type was set just above, so the test reduces to LagerKode being
                    // Lagervare or Tjenesteydelse; other codes get no inventory transaction and
                    // keep identification id 0.
                    if (_FakturaLineTypes_now == FakturaLineTypes.varelinie && (_lagerkoder == Lagerkoder.Lagervare || _lagerkoder == Lagerkoder.Tjenesteydelse))
                    {
                        _identification_id = 0;
                        _dt_inven_transact = new DataTable();
                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                      int   _order_status_id;
                        // A status value that does not parse as an integer gives 0.
                        int.TryParse(System.Convert.ToString(_this_head.OrdreStatus_id), out _order_status_id);


                        // _identification_id is passed by reference and its resulting value is
                        // stored on the row below; BundRabatPct and Kurs must have values because
                        // .Value is read.
                        if (InventoryFunctions
                          .inven_transactions_from_order_lines_TA(row,
                          _dt_inven_transact, true
                          , this_order_processing,
                          (Inven_trans_line_status?)null,
                           _order_status_id, _this_head.BundRabatPct.Value, ref _identification_id,
                          _this_head.FakKundeNr,
                           _this_head.FakKundeNavn, 0, _this_head.Valuta, _this_head.Kurs.Value, 0, da, cn))
                            { }
                    }

// Saved on the row whether or not an inventory transaction was created, then accepted so the row
// is Unchanged again before the insert.
_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
_ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
_ds_lines.Tables[_line_table_name].AcceptChanges();

            // Writes the row at _row_index to the database through the open connection.
            ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, cn);
        }
    }

    if (!_ev.AllEventsEnabled) _ev.AllEventsEnabled = true;

    if (_help_grids_visible) samle_items.Visible = true;
    else samle_items.Visible = false;

    // Clearing the source first makes the grid bind afresh to the new list.
    samle_items.DataSource = null;
    samle_items.DataSource = _line_list_samle_list;
}

/// <summary>
/// Returns copies of the _dt_accounting rows whose KontoNr matches, in a table named Finanskonti;
/// with no match or any exception it returns an empty table named temp with no columns.
/// </summary>
private DataTable GetFinansData(string _kontoNr)
{
    DataTable _dt_Søg_finans = new DataTable("temp");
    try
    {
        // Single quotes are doubled so an account number like 12'3 stays a literal inside the
        // filter; a null number searches for the empty string.
        DataRow[] _result_finans = _dt_accounting.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
        if (_result_finans.Count() > 0)
        {
            _dt_Søg_finans = new DataTable("Finanskonti");
            _dt_Søg_finans = _result_finans.CopyToDataTable();
            _dt_Søg_finans.TableName = "Finanskonti";
        }
    }
    catch { }
    return _dt_Søg_finans;
}
/// <summary>
/// Does nothing when the grid has no rows. The order matters: a changed active row's edit is
/// cancelled and the binding edit ended before the table is rolled back, and edit mode is left
/// last.
/// </summary>
private void RemoveTmpLine(bool WithRejectChanges)
{
    if (GridLines.Rows.Count > 0)
    {
        if (this.GridLines.ActiveRow != null)
            if (this.GridLines.ActiveRow.DataChanged)
                this.GridLines.ActiveRow.CancelUpdate();
        _bs_lines.EndEdit();

        if (WithRejectChanges)
            _ds_lines.Tables[_line_table_name].RejectChanges();
        else { }

        GridLines.PerformAction(UltraGridAction.ExitEditMode);
    }
}
/// <summary>
/// Returns the cell's current text unless the dialog ends with OK; the dialog result reaches the
/// caller through _dialogNotat. An active row is required.
/// </summary>
private string longtext_dialog_popup(string _column_name, ref DialogResult _dialogNotat)
{
    string _line_note = GridLines.ActiveRow.Cells[_column_name].Text;
    NotatForm frmNotat = new NotatForm(Landaro.Utilities.fixed_texts.betegnelse);
    frmNotat.Text = "Betegnelse";
    frmNotat.tbNotat.Text = GridLines.ActiveRow.Cells[_column_name].Text;
    frmNotat.tbNotat.Select(0, 0);

    _dialogNotat = frmNotat.ShowDialog();
    if (_dialogNotat == DialogResult.OK) _line_note = frmNotat.tbNotat.Text;
    frmNotat.Dispose();
    return _line_note;
    
}
/// <summary>
/// On OK the edited text goes straight into the active row's note cell; the returned string is
/// always empty.
/// </summary>
private string line_note_dialog_popup()
{
    string _line_note = "";
    NotatForm frmNotat = new NotatForm();
    frmNotat.Text = "Intern note";
    frmNotat.tbNotat.Text = GridLines.ActiveRow.Cells["note"].Value.ToString();
    frmNotat.tbNotat.Select(0, 0);
    DialogResult Valg = frmNotat.ShowDialog();
    if (Valg == DialogResult.OK)
    {
        GridLines.ActiveRow.Cells["note"].Value = frmNotat.tbNotat.Text;
    }
    frmNotat.Dispose();
    return _line_note;
}
/// <summary>
/// Shows the remark read-only; nothing is written back and the returned string is always empty.
/// </summary>
private string remark_dialog_popup()
{
    string _line_note = "";
    NotatForm frmNotat = new NotatForm();
    frmNotat.Text = "Bemærkning";
    frmNotat.tbNotat.Text = GridLines.ActiveRow.Cells["remark"].Value.ToString();
    frmNotat.tbNotat.Select(0, 0);
    frmNotat.Readonly = true;

    DialogResult Valg = frmNotat.ShowDialog();

    frmNotat.Dispose();
    return _line_note;
}
/// <summary>
/// Zeroes every line-total box. Money boxes use #,##0.00 and quantity boxes the global decimals
/// format; the outer {0:F2} has no effect because its argument is already a string.
/// </summary>
private void reset_line_totales_bottom()
{
    decimal rabatbel = 0.00m;

    this.tbAfgiftPrEnhed.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    this.tbAfgiftPrLinje.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    this.tbLinjeSubtotal.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    this.tbLinjeMomsPligtigBelob.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    this.tbLinjeMomsBelob.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    this.tbLinjeMomsProcent.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    this.tbLinjeTotalBelobInklMoms.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    this.tbLinjeRabatBelob.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    this.tbLinjeTotalLevAntal.Text =
      String.Format("{0:F2}", rabatbel.ToString(GlobalVar.use_decimals_format));
    this.tbLinjeTotalFakAntal.Text =
        String.Format("{0:F2}", rabatbel.ToString(GlobalVar.use_decimals_format));
}
/// <summary>
/// Shows totals for the first entry of _line_list, which must exist and have values in every field
/// read here.
/// </summary>
private void calculate_line_totales_bottom()
{
    decimal rabatbel = 0.00m;
    // Discount amount is Antal * Pris / 100 * RabatPct: Antal 2, Pris 50, RabatPct 10 gives 100 /
    // 100 * 10 = 10.
    if (_line_list[0].RabatPct > 0.00m && _line_list[0].Pris != 0.00m)
    {
        decimal _tmp = (_line_list[0].Antal.Value * _line_list[0].Pris.Value) / 100;
        rabatbel = (decimal)(_tmp * _line_list[0].RabatPct.Value);
    }
    // Adds the discount back onto Ialt, so Ialt 90 with a discount of 10 shows a subtotal of
    // 100.00.
    this.tbLinjeSubtotal.Text =
        String.Format("{0:F2}", (_line_list[0].Ialt.Value + rabatbel).ToString("#,##0.00"));

    this.tbAfgiftPrEnhed.Text =
        String.Format("{0:F2}", (_line_list[0].AfgiftPrEnhed.Value).ToString("#,##0.00"));

    this.tbAfgiftPrLinje.Text =
        String.Format("{0:F2}", (_line_list[0].AfgiftPrLine.Value).ToString("#,##0.00"));
    
    // The VAT base is Ialt plus the line's excise: Ialt 90 with excise 5 shows 95.00.
    this.tbLinjeMomsPligtigBelob.Text =
        String.Format("{0:F2}", (_line_list[0].Ialt.Value + _line_list[0].AfgiftPrLine.Value).ToString("#,##0.00"));

    this.tbLinjeMomsProcent.Text =
        String.Format("{0:F2}", (_line_list[0].MomsPct.Value).ToString("#,##0.00"));
    
    this.tbLinjeMomsBelob.Text =
        String.Format("{0:F2}", (_line_list[0].Moms.Value).ToString("#,##0.00"));
    
    this.tbLinjeRabatBelob.Text =
        String.Format("{0:F2}", rabatbel.ToString("#,##0.00"));
    
    // Total including VAT is Ialt plus line excise plus Moms: 90 + 5 + 23.75 shows 118.75.
    this.tbLinjeTotalBelobInklMoms.Text =
        String.Format("{0:F2}", (_line_list[0].Ialt.Value + _line_list[0].AfgiftPrLine.Value + _line_list[0].Moms.Value).ToString("#,##0.00"));

    this.tbLinjeTotalLevAntal.Text =
      String.Format("{0:F2}", (_line_list[0].FlgseddelAntal.Value).ToString(GlobalVar.use_decimals_format));

    this.tbLinjeTotalFakAntal.Text =
        String.Format("{0:F2}", (_line_list[0].FakAntal.Value).ToString(GlobalVar.use_decimals_format));
}
}
}
