/*
 * Loads the lines of one line group of the order head into a DataSet bound to the lines grid, and
 * keeps them up to date as cells are edited. Load reads FAKLIN_TMP with the same filter that
 * CalcTotals uses, so the grid and the totals cover the same lines. Each cell edit then fills the
 * single line held in _line_list from product or account data, customer agreements and the margin
 * rules. The line is then written back to the current row of _bs_lines, and the totals are worked
 * out again. Load must run before any edit, because it creates _ds_lines and _bs_lines, which the
 * write-back depends on.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using product_F5_search = Landaro.Utilities.ProductEnities.product_F5_search;
using static Landaro.Utilities.Enities.sales_line_class;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        /// <summary>
        /// Built when the form is constructed, from empty account, product, debtor and creditor
        /// lists and from a new grid and combo of its own, not from GridLines.
        /// </summary>
        Landaro.Functions.Search.LineSearch Product_LineSearch = new Landaro.Functions.Search.LineSearch(new List<finance_account_F5_search>(), new List<product_F5_search>(), new List<debitor_F5_search>(), new List<creditor_F5_search>(), new UltraGrid(), new UltraCombo());

        public BillOfMaterialLines()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the sub-lines of the line group (group_parent_id = LineGroupId) of the order head
        /// into the grid and totals them.
        /// </summary>
        private void BillOfMaterials_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, BillOfMaterials_KeyDown sees Escape before the focused control
            // handles it.
            KeyPreview = true;
            // A fresh BindingSource and DataSet are made on each load, and the grid is unbound
            // before it is bound to them.
            _bs_lines = new BindingSource();
            _ds_lines = new System.Data.DataSet();
            GridLines.DataSource = null;
            // _head_list must hold at least one head, because its first entry is read without a
            // check.
            int HvdId = _head_list[0].id;
            using (LandaroSalesOrdersEntities db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {
                // Lines of this head and this group only, ordered by BilagsNr and then LinieNr.
                List<FAKLIN_TMP> sq = db.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == HvdId && w.group_parent_id == LineGroupId).OrderBy(ob => ob.BilagsNr).ThenBy(tb => tb.LinieNr).ToList();
                // _line_table_name must name this table, because it is the DataMember below and
                // the table key used by Write and InsertNewLine.
                _dt_lines = ListConverter.ListConverter_ToDataTable(sq, "FAKLIN_TMP");
            }
            // A head with id 0 gets an empty table, whatever the query returned.
            if (_head_list[0].id == 0) _dt_lines.Rows.Clear();
            _ds_lines.Tables.Add(_dt_lines);
            // AcceptChanges marks the loaded rows as Unchanged, so only later edits count as
            // pending changes.
            _ds_lines.AcceptChanges();
            _bs_lines.DataSource = _ds_lines;
            _bs_lines.DataMember = _line_table_name;
            // The empty data member binds to the BindingSource itself, which already points at the
            // line table.
            GridLines.SetDataBinding(_bs_lines, "");
            // Totals only: the hours are not recomputed and no line is re-parented, so the hour
            // boxes keep whatever they showed before.
            CalcTotals(false);
        }

        private void BillOfMaterials_Shown(object sender, EventArgs e)
        {
            // The display layout is taken on Shown, after Load has bound the grid.
            grid_display_lines = ultragrid.get_displaylayout(GridLines);
            GridLines.Focus();
        }

        private void BillOfMaterials_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape outside the lines grid leaves as Cancel; inside it the grid's own handler runs.
            if (e.KeyCode == Keys.Escape && !GridLines.ContainsFocus)
            {
                buCancel_Click(sender, e);
            }
        }

        private void BillOfMaterials_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A line still being edited is committed, so its row-update handlers store it.
            if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
            {
                // Update commits the pending cell edits to the DataTable and raises the grid's
                // row-update events.
                GridLines.ActiveRow.Update();
            }
        }

        /// <summary>
        /// An edited cell of the line in _line_list, as Salgsordre's line grid takes it (SalesOrder GridLines_AfterCellUpdate):
        /// a number gives the line its product's or account's name, unit and prices, an amount its margin, and the line is
        /// totalled and written back to its row with this handler detached. Then the totals below the grid are worked out again.
        /// </summary>
        private void GridLines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // With no active cell, or with anything other than exactly one line in _line_list,
            // nothing is changed, and only the totals at the end are recomputed.
            if (GridLines.ActiveCell != null && _line_list.Count == 1)
            {
                _FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType;
                // The new type is read from the cell text through the enum descriptions. The old
                // type comes from the line list, so comparing the two shows whether LinieType
                // really changed.
                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                sales_line_data line = _line_list[0];
                // A line of any other type sets all three flags to false, so most of the cases
                // below then do nothing.
                bool text = _FakturaLineTypes_now == SalesLineTypes.TextItem, item = _FakturaLineTypes_now == SalesLineTypes.VareItem, finans = _FakturaLineTypes_now == SalesLineTypes.FinansKonto;
                // The edited cell's value as a decimal. A non-numeric cell reads as 0, and the
                // quantity, price, margin and amount cases use it.
                decimal.TryParse(Convert.ToString(e.Cell.Value), out decimal value);

                // The margin is reckoned on the cost or the list price, as the sales setting says: the price's margin over
                // it, 100 % where it is 0; a margin gives the price only where it is above 0.
                decimal? Basis() => sales_settings.cal_avance_from == "cost_price" ? line.VareKøbsPris : sales_settings.cal_avance_from == "list_price" ? line.list_price : null;
                // Example: a basis of 100 and a PrisRV of 150 give (150 / 100 - 1) * 100 = 50.
                // When a basis is set, line.PrisRV must be non-null, because .Value is read. With
                // no basis setting, the passed-in fallback is returned.
                decimal Margin(decimal otherwise) => Basis() is decimal b ? (b > 0 ? (line.PrisRV.Value / b - 1) * 100 : 100.00M) : otherwise;
                void PriceFromMargin(ref decimal avance, ref decimal pris, ref decimal prisRV)
                {
                    // With no positive basis, avance, pris and prisRV stay as they were passed in.
                    // Callers then treat a price that is still 0 as a margin of -100.
                    if (Basis() is decimal b && b > 0) GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, 0, b, _valuta_kurs_decimal, _valuta_label, ref pris, ref prisRV);
                }
                // The line total, then its excise, then its VAT (each builds on the one before), written to the row.
                void Write(bool total)
                {
                    if (total)
                    {
                        order_calculate.calc_sales_line_total(line);
                        order_calculate.calc_sales_line_excise_total(_head_list[0], line);
                        order_calculate.calc_sales_line_vat_total(line, true);
                    }
                    // The row written to is the BindingSource's current row, which is taken to be
                    // the edited one.
                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(((DataRowView)_bs_lines.Current).Row);
                    // The handler is detached while the line is copied into the DataTable, so each
                    // cell that the copy changes does not re-enter this method.
                    GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                    list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
                    GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                }
                // The customer's agreements on the item, by licence: a margin, a price or an amount off it, a discount.
                decimal Agreements(db_conn dc_live, bool quantity)
                {
                    decimal avance = 0.00M;
                    // The head's Kurs is quoted per 100. Example: an agreed price of 200 at Kurs
                    // 750 gives a PrisRV of 200 * 7.5 = 1500.
                    decimal.TryParse(Convert.ToString(_head_list[0].Kurs), out decimal conversion_factor);
                    if (LicenseUtils.Avance)
                    {
                        ItemCustAvance.GetFromAvance(line.VareNr, _head_list[0].FakKundeNr, line.Antal.Value, _valuta_label, ref avance, dc_live);
                        // Only a non-zero agreed margin overwrites the line's margin.
                        if (avance != 0.00M) line.avance = avance;
                    }
                    if (LicenseUtils.PriceDiscount)
                    {
                        decimal itemcust_price = 0, itemcust_price_discount = 0, itemcust_price_discount_pct = 0;
                        ItemCustDiscount.GetFromDiscount(line.VareNr, _head_list[0].FakKundeNr, line.Antal.Value, _valuta_label, ref itemcust_price, ref itemcust_price_discount, ref itemcust_price_discount_pct, dc_live.da);
                        // The amount off is taken only from a positive price. When quantity is
                        // true, the margin is worked out again here from the current PrisRV.
                        if (itemcust_price_discount != 0.00M && line.Pris > 0)
                        {
                            line.Pris = line.Pris - itemcust_price_discount;
                            if (quantity) avance = Margin(avance);
                        }
                        // A fixed agreed price comes after the amount off, so it replaces a price
                        // that was just reduced.
                        if (itemcust_price != 0.00M)
                        {
                            line.Pris = itemcust_price;
                            line.PrisRV = itemcust_price * (conversion_factor / 100);
                            if (!quantity) avance = Margin(avance);
                        }
                        // The agreed discount percent fills RabatPct only when the line has no
                        // discount yet.
                        if (line.RabatPct == 0.00M && itemcust_price_discount_pct != 0.00M) line.RabatPct = itemcust_price_discount_pct;
                    }
                    // A return of 0 tells the caller that no margin was agreed, so the margin is
                    // then derived from the price.
                    return avance;
                }
                // A discount, cost or list price typed: a text line's is 0, an item's or account's is set and its margin worked out.
                void Amount(decimal? current, Action<decimal> set)
                {
                    // An unchanged row, or a value equal to the current one, does nothing. Only
                    // item and account lines are written back and re-totalled.
                    if (!GridLines.ActiveRow.DataChanged || value == current) return;
                    if (text) set(0.00M);
                    else if (item || finans)
                    {
                        set(value);
                        line.avance = Margin(0.00M);
                        Write(true);
                    }
                }
                // Net and gross weight for the quantity.
                void Weights()
                {
                    // _product must hold the item's row, because row 0 is read directly. Example:
                    // an Antal of 3 with a VaegtPrEnhed of 2.5 gives a NetWeight of 7.5, and a
                    // null Antal counts as 0.
                    decimal.TryParse(Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out decimal VaegtPrEnhed);
                    decimal.TryParse(Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out decimal GrossWeightPerUnit);
                    line.NetWeight = (line.Antal ?? 0) * VaegtPrEnhed;
                    line.GrossWeight = (line.Antal ?? 0) * GrossWeightPerUnit;
                }

                // The column key is lower-cased, so each case label is written in lower case, such
                // as "varekøbspris".
                switch (e.Cell.Column.Key.ToLower())
                {
                    case "linietype":
                        // A line of another type is cleared for it; a text line's description is opened.
                        if (_FakturaLineTypes_before != _FakturaLineTypes_now && (text || item || finans))
                        {
                            _line_list[0] = change_product_to_list(line, _FakturaLineTypes_now);
                            // Write(false) copies the cleared line to the row without working out
                            // its totals.
                            Write(false);
                            if (text && (line.id == 0 || line.Betegnelse == "")) GridFunction.active_row_select_cell(GridLines, null, "Betegnelse");
                        }
                        break;

                    case "varenr":
                        string number = GridLines.ActiveRow.Cells["VareNr"].Text;
                        // An empty number, the line's own number, or a line that is neither an
                        // item nor an account leaves the line untouched.
                        if (number == "" || number == (line.VareNr ?? "") || !(item || finans)) break;
                        // One connection serves the lookups for this number. It is disposed when
                        // the block ends, also when a break leaves early.
                        using (var dc_live = new db_conn(this.Name))
                        {
                            if (item)
                            {
                                _product = db_products_func.get_product_by_no(number, _product_active_if_not_active, dc_live.da, dc_live.cn);
                                // An unknown item number leaves the line as it was, with nothing
                                // written.
                                if (_product.Rows.Count == 0) break;
                                DataRow p = _product.Rows[0];
                                // The stored number is the one the lookup returned, not the text
                                // that was typed.
                                number = p["VareNr"].ToString();
                                bool.TryParse(Convert.ToString(p["VisPopupBem"]), out bool VisPopupBem);
                                ShowLineRemarkPopup(number, p["Navn"].ToString(), Convert.ToString(p["PopupBem"]), VisPopupBem);
                                // Another item on a stored line: a field is then set only where its sales setting says so.
                                if (line.id != 0 && !string.IsNullOrEmpty(line.VareNr)) _change_vare = true;
                                line.VareNr = number;
                                // The fields below are filled only for a line with no description
                                // yet, or when its item is being changed.
                                if (line.Betegnelse == "" || _change_vare)
                                {
                                    int.TryParse(p["Lokation"].ToString(), out int Lokation);
                                    // A location of 0, one below 0 or one that cannot be parsed
                                    // takes the inventory default.
                                    if (Lokation <= 0) Lokation = inventory_settings.default_location;
                                    if (!_change_vare || sales_settings.quantity_field_upd) line.Antal = 1;
                                    if (!_change_vare || sales_settings.delivery_now_field_upd) line.LevAntal = 1;
                                    if (!_change_vare || sales_settings.location_field_upd) line.Lokation = Lokation.ToString();
                                    if (!_change_vare || sales_settings.description_field_upd || line.Betegnelse == "") line.Betegnelse = p["Navn"].ToString();
                                    line.remark = Convert.ToString(p["PopupBem"]);
                                    if (developer_settings.CustomerSettingLormebexGenerelt)
                                    {
                                        bool.TryParse(Convert.ToString(p["calculated_work_hours_active"]), out bool hours_active);
                                        decimal.TryParse(Convert.ToString(p["calculated_work_hours_pct"]), out decimal hours_pct);
                                        // The hours percent is 0 when hours are inactive on the
                                        // product. Otherwise the product's percent is used when it
                                        // is positive, and the sales setting's percent when it is
                                        // not.
                                        line.calculated_work_hours_pct = !hours_active ? 0.00M : hours_pct > 0.00M ? hours_pct : sales_settings.calculated_work_hours_pct;
                                    }
                                    // A missing StdKost or StdKostDiscount reads as 0.
                                    if (!_change_vare || sales_settings.cost_price_upd) line.VareKøbsPris = p["StdKost"] != DBNull.Value ? (decimal)p["StdKost"] : 0.00M;
                                    if (!_change_vare || sales_settings.line_column_unit_upd) line.Enhed = p["Enhedsalg"].ToString();
                                    if (!_change_vare || sales_settings.list_price_upd) line.list_price = p["StdKostDiscount"] != DBNull.Value ? (decimal)p["StdKostDiscount"] : 0.00M;
                                }
                                int.TryParse(p["Gruppe"].ToString(), out int VareGruppe);
                                short.TryParse(p["VareType"].ToString(), out short Varetype);
                                decimal.TryParse(p["excise_tax"].ToString(), out decimal AfgiftPrEnhedRV);
                                int.TryParse(p["Salgsmomskode"].ToString(), out int VareMomsKode);
                                int.TryParse(p["Lagerkode"].ToString(), out int Lagerkode);
                                line.LagerKode = Lagerkode;
                                line.VareMomsKode = VareMomsKode;
                                line.Varetype = Varetype;
                                line.AfgiftPrEnhedRV = AfgiftPrEnhedRV;
                                line.VareGruppe = VareGruppe;
                                // VAT codes 0 and 1 take the order's VAT percent, any other none.
                                line.MomsPct = VareMomsKode == 0 || VareMomsKode == 1 ? _head_list[0].MomsPct : 0M;
                                // An assembled item (type 4) names itself the main item, whose list the stored line brings in.
                                if (Varetype == 4) line.HovedVareNr = number;
                                decimal Pris = GlobalFunctionsFunc.GetPriceItem(number, _head_list[0].DebPrisKode, _valuta_kurs, _valuta_label, (decimal)line.MomsPct, out decimal PrisRV, _product, GlobalVar.round_decimals_to, dc_live.da);
                                // A negative result in either currency sets both prices to 0.
                                if (PrisRV < 0 || Pris < 0)
                                {
                                    PrisRV = 0.00M;
                                    Pris = 0.00M;
                                }
                                if (!_change_vare || sales_settings.price_field_upd)
                                {
                                    line.Pris = Pris;
                                    line.PrisRV = PrisRV;
                                }
                                line.Dim = _head_list[0].Dim;
                                // An agreed margin sets the price from the basis. With no positive
                                // basis the price stays 0, and the margin becomes -100.
                                decimal avance = Agreements(dc_live, false);
                                if (avance == 0.00M) avance = Margin(avance);
                                else
                                {
                                    PriceFromMargin(ref avance, ref Pris, ref PrisRV);
                                    if (Pris == 0.00M) avance = -100.00M;
                                    line.Pris = Pris;
                                    line.PrisRV = PrisRV;
                                }
                                line.avance = avance;
                                // The item's batch and serial number codes, with the batch/serial licence.
                                short.TryParse(p["BatchKode"].ToString(), out short BatchKode);
                                short.TryParse(p["SerieNrKode"].ToString(), out short SnBnKode);
                                // Without the licence both codes are stored as 0, and the line's
                                // batch and serial modes fall back to by_item.
                                if (!LicenseUtils.BatchSerie) BatchKode = SnBnKode = 0;
                                line.BatchNr = BatchKode.ToString();
                                line.SnBnKode = SnBnKode;
                                _item_batch_no_code = LicenseUtils.BatchSerie ? (LagerBatch_SerieNrkoder)BatchKode : LagerBatch_SerieNrkoder.by_item;
                                _item_serie_no_code = LicenseUtils.BatchSerie ? (LagerBatch_SerieNrkoder)SnBnKode : LagerBatch_SerieNrkoder.by_item;
                                Weights();
                            }
                            else
                            {
                                // The account table is reused when it already holds this KontoNr.
                                // Otherwise it is looked up again.
                                if (_dt_account == null || _dt_account.Rows.Count == 0 || _dt_account.Rows[0]["KontoNr"].ToString() != number) _dt_account = GetFinansData(number);
                                // Anything but exactly one matching account leaves the line
                                // unchanged and unwritten.
                                if (_dt_account.Rows.Count != 1) break;
                                number = _dt_account.Rows[0]["KontoNr"].ToString();
                                // Unlike an item, a stored account line counts as changed even
                                // when it had no number before.
                                if (line.id != 0) _change_vare = true;
                                line.VareNr = number;
                                if (line.Betegnelse == "" || _change_vare)
                                {
                                    if (!_change_vare || sales_settings.description_field_upd) line.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
                                    if (!_change_vare || sales_settings.location_field_upd) line.Lokation = "";
                                    if (!_change_vare || sales_settings.line_column_unit_upd) line.Enhed = "";
                                    if (!_change_vare || sales_settings.cost_price_upd) line.VareKøbsPris = 0.00M;
                                    if (!_change_vare || sales_settings.list_price_upd) line.list_price = 0.00M;
                                }
                                // The account's tax code gives the VAT code: VAT type 2 code 0, type 1 code 1, else (or none) code 2.
                                int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out int account_tax_code);
                                var _tax_code = GlobalFunctionsFunc.GetTaxCodeData(account_tax_code, true, false);
                                line.VareMomsKode = _tax_code == null ? 2 : _tax_code.vat_type == 2 ? 0 : _tax_code.vat_type == 1 ? 1 : 2;
                                line.LagerKode = 0;
                                line.Varetype = 0;
                                line.AfgiftPrEnhedRV = 0.00M;
                                line.Dim = _head_list[0].Dim;
                                line.MomsPct = line.VareMomsKode == 0 || line.VareMomsKode == 1 ? _head_list[0].MomsPct : 0M;
                                if (!_change_vare || sales_settings.price_field_upd)
                                {
                                    line.Pris = 0.00M;
                                    line.PrisRV = 0.00M;
                                }
                                line.RabatPct = 0.00M;
                                // Example: with the price reset to 0 and a basis of 100, the
                                // margin is (0 / 100 - 1) * 100 = -100.
                                line.avance = Margin(0.00M);
                                line.BatchNr = "0";
                                line.SnBnKode = 0;
                                // With the licence, account lines never take batch or serial
                                // numbers. Without it, they fall back to by_item.
                                _item_batch_no_code = _item_serie_no_code = LicenseUtils.BatchSerie ? LagerBatch_SerieNrkoder.Aldrig : LagerBatch_SerieNrkoder.by_item;
                            }
                            Write(true);
                        }
                        break;

                    case "antal":
                        // A quantity of 0 is ignored, so the line keeps its earlier quantity.
                        if (!GridLines.ActiveRow.DataChanged || value == 0.00M || value == line.Antal) break;
                        if (text)
                        {
                            // A text line always keeps a quantity of 1.
                            line.Antal = 1;
                            line.LevAntal = 1;
                        }
                        else if (item || finans)
                        {
                            line.Antal = value;
                            // Delivered now is the quantity less what is already on a packing
                            // slip. Example: 10 less 4 gives 6. A null FlgseddelAntal makes it
                            // null.
                            line.LevAntal = value - line.FlgseddelAntal;
                            if (finans) line.avance = Margin(0.00M);
                            if (item) using (var dc_live = new db_conn(this.Name))
                            {
                                // The agreements hang on the quantity: they are looked up again.
                                decimal avance = Agreements(dc_live, true);
                                if (avance == 0.00M) avance = Margin(avance);
                                else
                                {
                                    decimal _salesPris = 0.00M, _salesPrisRv = 0.00M;
                                    // The price is rebuilt from 0. With no positive basis it stays
                                    // 0, and the margin becomes -100.
                                    PriceFromMargin(ref avance, ref _salesPris, ref _salesPrisRv);
                                    if (_salesPris == 0.00M) avance = -100.00M;
                                    line.Pris = _salesPris;
                                    line.PrisRV = _salesPrisRv;
                                }
                                line.avance = avance;
                                // The product is read again by the line's number before the
                                // weights are computed, because _product may hold another item.
                                _product = db_products_func.get_product_by_no(line.VareNr, _product_active_if_not_active, dc_live.da, dc_live.cn);
                                Weights();
                            }
                            Write(true);
                        }
                        break;

                    case "pris":
                    case "pris_vat":
                        if (!GridLines.ActiveRow.DataChanged) break;
                        // A price with VAT gives the price by the line's VAT percent; a price below 0 counts as 0.
                        if (e.Cell.Column.Key.ToLower() == "pris_vat") value = cal_VAT(value, line.MomsPct ?? 0.00M, true);
                        else if (value < 0) value = 0.00M;
                        if (value == line.Pris) break;
                        if (text) line.Pris = 0.00M;
                        else if ((item || finans) && value >= 0.00M)
                        {
                            // A price of 0 is shown as a notice but still accepted.
                            if (value == 0.00M) LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            line.Pris = value;
                            // A positive price gets its PrisRV from the head. A price of 0 gives a
                            // PrisRV of 0.
                            if (line.Pris > 0) order_calculate.calc_sales_line_price_RV(_head_list[0], line);
                            else line.PrisRV = line.Pris;
                            line.avance = Margin(0.00M);
                            Write(true);
                        }
                        break;

                    case "avance":
                        if (!GridLines.ActiveRow.DataChanged || value == line.avance) break;
                        // For a text line the cost is cleared on the line only, and nothing is
                        // written back.
                        if (text) line.VareKøbsPris = 0.00M;
                        else if (item || finans)
                        {
                            decimal _salesPris = 0.00M, _salesPrisRv = 0.00M;
                            // A margin of 0 gives an item the price of its cost or list price, an account's margin from its price.
                            if (value == 0.00M && finans) value = Margin(value);
                            else if (value == 0.00M && Basis() is decimal b)
                            {
                                GlobalFunctionsFunc.CalcNewPriceAvance(ref value, 0, b, _valuta_kurs_decimal, _valuta_label, ref _salesPris, ref _salesPrisRv);
                                line.Pris = _salesPris;
                                line.PrisRV = _salesPrisRv;
                            }
                            else if (value != 0.00M)
                            {
                                PriceFromMargin(ref value, ref _salesPris, ref _salesPrisRv);
                                // A margin that yields no price is stored as -100.
                                if (_salesPris == 0.00M) value = -100.00M;
                                line.Pris = _salesPris;
                                line.PrisRV = _salesPrisRv;
                            }
                            line.avance = value;
                            Write(true);
                        }
                        break;

                    case "rabatpct":
                        // The three amount cells share Amount. Each lambda sets its own field on
                        // the line.
                        Amount(line.RabatPct, v => line.RabatPct = v);
                        break;

                    case "varekøbspris":
                        Amount(line.VareKøbsPris, v => line.VareKøbsPris = v);
                        break;

                    case "list_price":
                        Amount(line.list_price, v => line.list_price = v);
                        break;

                    case "betegnelse":
                        // Only the description is copied to the line. The row already holds the
                        // typed text, so nothing is written back.
                        if (GridLines.ActiveRow.DataChanged) line.Betegnelse = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                        break;
                }
            }
            // The totals are refreshed after every cell edit, also when no case above changed
            // anything. The hours are not recomputed here.
            CalcTotals(false);
        }
    }
}
