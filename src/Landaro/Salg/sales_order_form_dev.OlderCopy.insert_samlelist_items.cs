/*
 * Expands an assembled parent item on a sales order into one sales line per component, then prices
 * each component, writes it into the lines DataSet, books stock and inserts it into the database.
 * The same partial form also holds smaller helpers: an account lookup in the cached accounting
 * table, cancelling pending grid edits, two note dialogs, and filling or zeroing the line total
 * boxes under the grid. insert_samlelist_items relies on _head_list[0] already holding the saved
 * order head, because that head's BilagsNr and id are stamped onto every inserted row. It rebuilds
 * _line_list_samle_list on each call, and the samle_items grid shows that list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using ToolLib;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics;

using Landaro.Utilities.Enities;
using Landaro.DAL;

using Landaro.Parameters;
using Landaro.Functions;
using Landaro.BusinessLogic;

using Landaro.Produktion;
using Z.BulkOperations;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {

        #region private functions

        /// <summary>
        /// Works in two passes. First it builds a priced sales_line_data for each component of
        /// _this_line.HovedVareNr whose product can be found. Then it turns each of those into a
        /// row of the lines table, books inventory for stocked or serial items, and inserts the
        /// row. Grid events are switched off during the second pass and switched back on when it
        /// ends.
        /// </summary>
        private void insert_samlelist_items(sales_head_class.sales_head_data _this_head, sales_line_class.sales_line_data _this_line, assemble_product_salesprice_method _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
        {
            // Quantity used for a component when either the recipe quantity or the parent line
            // quantity is not above zero.
            int fixqty = 1;

            // The list is replaced on every call, so samle_items only ever shows the components
            // from the latest expansion.
            _line_list_samle_list = new List<sales_line_class.sales_line_data>();
            sales_line_class.sales_line_data this_line_data = new sales_line_class.sales_line_data();

            Int16 LinieNr = 0;
            // Nothing happens, and samle_items is left as it was, when the parent line has no
            // parent item number.
            if (_this_line.HovedVareNr != "")
            {

                //get the _subitem from item
                DataTable dt_subvare = new DataTable();
                dt_subvare = db_assemble_product_func.get_assemble_by_item_no(_this_line.HovedVareNr, da);

                LinieNr = _this_line.LinieNr;
                foreach (DataRow dr_subvare in dt_subvare.Rows)
                {
                    string VareNr = dr_subvare["VareNr"].ToString();

                    // The lookup result is kept in the form field _product, and the code below
                    // reads only its first row.
                    _product = db_products_func.get_product_by_no(VareNr, _product_active_if_not_active, da, cn);

                    // A component whose product is not found is skipped and does not use up a line
                    // number.
                    if (_product.Rows.Count > 0)
                    {
                        this_line_data = new sales_line_class.sales_line_data();
                        // The line is passed to new_product_to_list before any of its fields are
                        // set here, so the assignments below override whatever that call put in.
                        new_product_to_list(this_line_data);


                        this_line_data.VareNr = VareNr;
                        this_line_data.LeveringsDato = _this_line.LeveringsDato;
                        this_line_data.LinieType = _this_line.LinieType;
                        LinieNr++;
                        this_line_data.LinieNr = LinieNr;

                        decimal dec_antal_sub = 0;
                        decimal.TryParse(dr_subvare["Antal"].ToString(), out dec_antal_sub);

                        // Example: a parent quantity of 3 and a recipe quantity of 2.5 gives 7.5.
                        // A recipe quantity that is missing, unparsable or zero gives 1 for each
                        // parent.
                        if (dec_antal_sub > 0 && _this_line.Antal > 0)
                            this_line_data.Antal = _this_line.Antal * dec_antal_sub;
                        else
                            this_line_data.Antal = fixqty;

                        // The delivered quantity starts equal to the ordered quantity, and the
                        // invoiced quantity is set to zero a few lines below.
                        this_line_data.LevAntal = this_line_data.Antal;

                        int lokation_from_item_no = -1;
                        int.TryParse(_product.Rows[0]["Lokation"].ToString(), out lokation_from_item_no);
                        // A location that is missing, unparsable, zero or negative falls back to
                        // the inventory default location.
                        if (!(lokation_from_item_no > 0))
                            lokation_from_item_no = inventory_settings.default_location;

                        decimal StdKost = 0;
                        decimal StdKostDiscount = 0;
                        // Null cost columns leave both values at zero. A non-null value is cast
                        // directly to decimal, so the column must hold a decimal.
                        if (_product.Rows[0]["StdKost"] != DBNull.Value)
                            StdKost = (decimal)_product.Rows[0]["StdKost"];
                        if (_product.Rows[0]["StdKostDiscount"] != DBNull.Value)
                            StdKostDiscount = (decimal)_product.Rows[0]["StdKostDiscount"];

                        int vare_gruppe = 0;
                        int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out vare_gruppe);


                        this_line_data.VareGruppe = vare_gruppe;
                        this_line_data.FakAntal = 0.00M;
                        this_line_data.Lokation = lokation_from_item_no.ToString();
                        this_line_data.Betegnelse = _product.Rows[0]["Navn"].ToString();
                        this_line_data.Enhed = _product.Rows[0]["Enhedsalg"].ToString();

                        this_line_data.VareKøbsPris = StdKost;

                        // The list price field gets the product's StdKostDiscount and is later
                        // used as the markup base when cal_avance_from is "list_price".
                        this_line_data.list_price = StdKostDiscount;

                        Int16 vareType = -1;
                        Int16.TryParse(_product.Rows[0]["VareType"].ToString(), out vareType);

                        decimal excise_tax = 0;
                        decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out excise_tax);

                        // The excise option on the form overrides the product's excise tax for
                        // every component.
                        if (rb_no_excise_tax.Checked)
                            excise_tax = 0;

                        int vare_moms_kode = -1;
                        int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out vare_moms_kode);

                        int lagerkode = 0;
                        int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out lagerkode);

                        this_line_data.LagerKode = lagerkode;
                        this_line_data.VareMomsKode = vare_moms_kode;

                        this_line_data.Varetype = vareType;

                        this_line_data.AfgiftPrEnhedRV = excise_tax;
                        this_line_data.RabatPct = 0.00M;




                        // Foreign-trade and VAT-exempt codes get 0 % VAT. Any other code,
                        // including -1 from an unparsable column, takes the head's VAT percent.
                        if (this_line_data.VareMomsKode == (int)vat_codes.sell_or_buy_foreigners)
                        {
                            this_line_data.MomsPct = 0.00M;
                        }
                        else if (this_line_data.VareMomsKode == (int)vat_codes.excempt_from_vat)
                        {
                            this_line_data.MomsPct = 0.00M;
                        }
                        else
                        {
                            this_line_data.MomsPct = _this_head.MomsPct;
                        }

                        decimal pris_RV = 0.00M;
                        decimal pris = 0.00M;
                        LagerVareTyper LagerVareTyper_type = LagerVareTyper._default;

                        LagerVareTyper_type = LagerVareTyper._default;
                        LagerVareTyper_type = (LagerVareTyper)vareType;

                        // With sales_price_by_product the components carry no price of their own
                        // (both prices are zero), and the customer markup and price-book lookups
                        // are skipped as well.
                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.sales_price_by_product)
                        {

                            // pris takes the returned price and pris_RV the out value. Both are
                            // computed for the head's price code, exchange rate, currency and the
                            // line's VAT percent.
                            decimal dec2 = GlobalFunctionsFunc.GetPriceItem(VareNr, _this_head.DebPrisKode, _valuta_kurs, _valuta_label, (decimal)this_line_data.MomsPct, out pris_RV, _product, GlobalVar.round_decimals_to, da);
                            decimal.TryParse(dec2.ToString(), out pris);
                        }
                        else
                        {
                            pris_RV = 0.00M;
                            pris = 0.00M;
                        }

                        this_line_data.HovedVareNr = "";
                        this_line_data.Pris = pris;
                        this_line_data.PrisRV = pris_RV;

                        decimal avance = 0.00M;

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.sales_price_by_product)
                        {

                            // The customer markup found here feeds the recalculation of prices
                            // further down.
                            if (LicenseUtils.ModAvance)
                            {
                                ItemCustAvance.GetFromAvance(this_line_data.VareNr, _this_head.FakKundeNr,
                                     (decimal)this_line_data.Antal, _valuta_label, ref avance, cn, da);

                                if (this_line_data.avance == 0 && avance != 0)
                                {
                                    this_line_data.avance = avance;
                                }
                                else if (this_line_data.avance != 0 && avance != 0)
                                {
                                    if (avance != this_line_data.avance)
                                    {
                                        this_line_data.avance = avance;
                                    }
                                }
                            }
                            // Within the price-book result, a non-zero start price replaces the
                            // price even after a discount amount has been subtracted, so a start
                            // price wins over a discount amount.
                            if (LicenseUtils.ModPriceBook)
                            {
                                decimal startpris = 0;
                                decimal rabat_pris = 0;
                                decimal rabat_pct = 0;
                                ItemCustDiscount.GetFromDiscount(this_line_data.VareNr, _this_head.FakKundeNr,
                                     (decimal)this_line_data.Antal, _valuta_label, ref startpris, ref rabat_pris, ref rabat_pct, da);

                                if (rabat_pris != 0 && this_line_data.Pris > 0)
                                {
                                    this_line_data.Pris = (decimal)this_line_data.Pris - rabat_pris;
                                }
                                if (startpris != 0)
                                {
                                    this_line_data.Pris = startpris;
                                }
                                if (this_line_data.RabatPct == 0.00M && rabat_pct != 0)
                                {
                                    this_line_data.RabatPct = rabat_pct;
                                }
                            }
                        }

                        // When no markup was found, it is derived from the current PrisRV instead.
                        // Example with "cost_price": PrisRV 150 and cost 100 give (150/100 - 1) *
                        // 100 = 50. A zero cost gives 100, and a setting other than these two
                        // strings leaves it at 0.
                        if (avance == 0)
                        {
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if ((decimal)this_line_data.VareKøbsPris > 0)
                                    avance = ((decimal)this_line_data.PrisRV / (decimal)this_line_data.VareKøbsPris - 1) * 100;
                                else
                                    avance = 100.00m;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if ((decimal)this_line_data.list_price > 0)
                                    avance = ((decimal)this_line_data.PrisRV / (decimal)this_line_data.list_price - 1) * 100;
                                else
                                    avance = 100.00m;
                            }
                        }
                        else if (avance != 0)
                        {
                            // With a non-zero markup the prices are recomputed from the base price
                            // and the markup. If the base price for the chosen setting is not
                            // positive, pris and pris_RV keep their earlier values.
                            if (sales_settings.cal_avance_from == "cost_price" && (decimal)this_line_data.VareKøbsPris > 0)
                            {
                                decimal startpris = 0;
                                GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, startpris, (decimal)this_line_data.VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref pris, ref pris_RV);

                            }
                            else if (sales_settings.cal_avance_from == "list_price" && (decimal)this_line_data.list_price > 0)
                            {

                                decimal startpris = 0;
                                GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, startpris, (decimal)this_line_data.list_price, _valuta_kurs_decimal, _valuta_label, ref pris, ref pris_RV);

                            }

                            // A markup is not kept on a line whose price ended up zero.
                            if (pris == 0)
                                avance = 0;

                            // This overwrites any price-book adjustment made to Pris above,
                            // because pris still holds the price from before that adjustment.
                            this_line_data.Pris = pris;
                            this_line_data.PrisRV = pris_RV;
                        }

                        // Whatever was assigned to avance earlier, the final markup on the line is
                        // the local value worked out above.
                        this_line_data.avance = avance;

                        // The line total is calculated first, then excise, then VAT, and the same
                        // line object is passed to each step.
                        order_calculate.calc_sales_line_total(this_line_data);
                        order_calculate.calc_sales_line_excise_total(_this_head, this_line_data);
                        order_calculate.calc_sales_line_vat_total(this_line_data, true);

                        _line_list_samle_list.Add(this_line_data);
                    }
                }

                // Events stay off while rows are added and rewritten below, so grid handlers do
                // not react to each intermediate change.
                Infragistics.Win.UltraWinGrid.GridEventManager grid_event_manager = gridLines.EventManager;
                if (grid_event_manager.AllEventsEnabled)
                    grid_event_manager.AllEventsEnabled = false;


                if (_line_list_samle_list.Count > 0)
                {
                    for (int t = 0; t <= _line_list_samle_list.Count - 1; t++)
                    {
                        // InitNewRecord fills the new row before the order fields below are set on
                        // it.
                        DataRow drL = _ds_lines.Tables[_line_table_name].NewRow();
                        NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], drL);
      
                        // The list item is stamped with the same order keys and audit fields as
                        // the row, as an invoice item line with transaction type "F".
                        _line_list_samle_list[t].Company = GlobalVar.ActiveId;
                        _line_list_samle_list[t].BilagsType = (int)Utilities.order_types.invoice;
                        _line_list_samle_list[t].BilagsNr = _head_list[0].BilagsNr;
                        _line_list_samle_list[t].LinieType = (int)Utilities.linetypes._item;

                        _line_list_samle_list[t].came_from = "";
                        _line_list_samle_list[t].c_date = DateTime.Now;
                        _line_list_samle_list[t].c_by = GlobalVar._CurrentUserId;
                        _line_list_samle_list[t].m_date = DateTime.Now;
                        _line_list_samle_list[t].m_by = GlobalVar._CurrentUserId;
                        _line_list_samle_list[t].FakHvd_id = _head_list[0].id;
                        _line_list_samle_list[t].TransaktionsArt = "F";

                        drL["Company"] = GlobalVar.ActiveId;
                        drL["BilagsType"] = (int)Utilities.order_types.invoice;
                        drL["BilagsNr"] = _head_list[0].BilagsNr;
                        drL["LinieNr"] = _line_list_samle_list[t].LinieNr;
                        drL["LinieType"] = (int)Utilities.linetypes._item;
                        // The row is given quantity 1 here, and after that the line's own values
                        // are copied into the row.
                        drL["Antal"] = 1.00M;
                        drL["LevAntal"] = 1.00M;

                        drL["came_from"] = "";
                        drL["c_date"] = DateTime.Now;
                        drL["c_by"] = GlobalVar._CurrentUserId;
                        drL["m_date"] = DateTime.Now;
                        drL["m_by"] = GlobalVar._CurrentUserId;
                        drL["FakHvd_id"] = _head_list[0].id;
                        drL["TransaktionsArt"] = "F";

                        // if levdato is null get from line or from head, if not there use todays date

                        drL["LeveringsDato"] = (_this_line.LeveringsDato != null) ? _this_line.LeveringsDato :
                            ((_head_list[0].LeveringsDato != null) ? (DateTime)_head_list[0].LeveringsDato : DateTime.Now.Date);


                        _ds_lines.Tables[_line_table_name].Rows.Add(drL);
                        // _row_index is the row's position in the table. The booking call, the
                        // field updates and the database insert below all use that position.
                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(drL);
                        // AcceptChanges marks the new row as unchanged, so the table does not keep
                        // it as a pending addition. The database insert is done explicitly by
                        // DoInsert_WOC below.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        list_converter.set_datatable_from_sales_line_list<sales_line_class.sales_line_data>(_line_list_samle_list[t], _ds_lines, _line_table_name, _row_index);
                        
                        Lagerkoder lagerkode = 0;
                        lagerkode = (Lagerkoder)_line_list_samle_list[t].LagerKode;
                                       

                        // Every component is treated as an item line, so only the stock code
                        // decides whether inventory is booked.
                        _FakturaLineTypes_now = FakturaLineTypes._item;
                        _identification_id = 0;

                        if (_FakturaLineTypes_now == FakturaLineTypes._item && (lagerkode == Lagerkoder._Lagerfoert || lagerkode == Lagerkoder._serie))
                        {
                            _identification_id = 0;
                            _dt_inven_transact = new DataTable();

                            // The transactions are read for identification id 0. The booking call
                            // receives _identification_id by reference and may set it.
                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                            // Inventory transactions are booked from the row for stocked or serial
                            // items, using the head's customer, currency, rate and discount
                            // percent.
                            if (!Landaro.BusinessLogic.BookingFuncs.inven_transactions_from_order_lines_TA(
                                _ds_lines.Tables[_line_table_name].Rows[_row_index]
                                , _dt_inven_transact
                                , true
                                , this_order_processing
                                , _this_head.BundRabatPct.Value
                                , ref _identification_id
                                , _this_head.FakKundeNr
                                , _this_head.FakKundeNavn
                                , 0
                                , _this_head.Valuta
                                , _this_head.Kurs.Value
                                , 0
                                , da
                                , cn
                                
                                ))
                            {
                                // If booking fails, the row is taken out of the table and not
                                // inserted into the database. The line stays in
                                // _line_list_samle_list, so it still appears in samle_items.
                                _ds_lines.Tables[_line_table_name].Rows.RemoveAt(_row_index);
                                _ds_lines.Tables[_line_table_name].AcceptChanges();
                                continue;
                            }
                        }

                        // Items that are not stock-booked get identification id 0 here.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        // Only the row at _row_index goes to the database, through the open
                        // connection cn.
                        DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, cn);

                    }
                }

                // Events are always on after this, whatever their state was before the call.
                if (!grid_event_manager.AllEventsEnabled)
                    grid_event_manager.AllEventsEnabled = true;

                // The component grid is shown only when help grids are turned on.
                if (_help_grids_visible)
                    samle_items.Visible = true;
                else
                    samle_items.Visible = false;

                // The data source is set to null before the list is assigned again, so the grid
                // binds to the newly built list.
                samle_items.DataSource = null;
                samle_items.DataSource = _line_list_samle_list;
            }
        }

        /// <summary>
        /// Returns the rows of _dt_accounting whose KontoNr matches, copied into a table named
        /// "Finanskonti". If there is no match, or any error such as a null account number, it
        /// returns an empty table named "temp", so callers get a table back in every case.
        /// </summary>
        private DataTable GetFinansData(string _kontoNr)
        {
            // return an empty datatable if not found so no problems can occour
            DataTable return_datatable = new DataTable("temp");

            try
            {
                // Single quotes are doubled so the account number stays a literal inside the
                // DataTable.Select filter.
                DataRow[] drrFinans = _dt_accounting.Select("KontoNr='" + _kontoNr.Replace("'", "''") + "'");

                // The count check is needed because CopyToDataTable throws on an empty set of
                // rows.
                if (drrFinans.Count() > 0)
                {
                    return_datatable = new DataTable("Finanskonti");
                    return_datatable = drrFinans.CopyToDataTable<DataRow>();
                    return_datatable.TableName = "Finanskonti";
                }
            }
            catch
            {
                // return empty datatable
            }
            return return_datatable;
        }

        /// <summary>
        /// Does nothing while the grid has no rows.
        /// </summary>
        private void remove_tmp_row(bool WithRejectChanges)
        {
            if (gridLines.Rows.Count > 0)
            {
                // Only a row with unsaved changes has its pending grid edit cancelled.
                if (gridLines.ActiveRow != null)
                    if (gridLines.ActiveRow.DataChanged)
                        gridLines.ActiveRow.CancelUpdate();

                _bs_lines.EndEdit();
                // RejectChanges undoes every uncommitted change in the whole lines table, not just
                // the active row.
                if (WithRejectChanges)
                    _ds_lines.Tables[_line_table_name].RejectChanges();
                // Afterwards the grid is put back into edit mode on its active cell.
                gridLines.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Needs an active grid row. Returns the edited text when the dialog ends with OK,
        /// otherwise the cell's current text, and leaves writing it back to the caller.
        /// </summary>
        private string longtext_dialog_popup(string _column_name)
        {
            string note_text = gridLines.ActiveRow.Cells[_column_name].Text;

            NotatForm notatfom = new NotatForm(fixed_texts._order_line_text);
            notatfom.tbNotat.Text = gridLines.ActiveRow.Cells[_column_name].Text;
            notatfom.tbNotat.Select(0, 0);

            DialogResult dr = notatfom.ShowDialog();

            if (dr == DialogResult.OK)
                note_text = notatfom.tbNotat.Text;

            notatfom.Dispose();

            return note_text;
        }


        /// <summary>
        /// Unlike longtext_dialog_popup, this writes the edited note straight into the active row's
        /// "note" cell on OK. It always returns an empty string.
        /// </summary>
        private string line_note_dialog_popup()
        {
            string note_text = "";

            NotatForm notatfom = new NotatForm();
            notatfom.tbNotat.Text = gridLines.ActiveRow.Cells["note"].Value.ToString();
            notatfom.tbNotat.Select(0, 0);

            DialogResult dr = notatfom.ShowDialog();

            if (dr == DialogResult.OK)
            {
                gridLines.ActiveRow.Cells["note"].Value = notatfom.tbNotat.Text;
            }
            notatfom.Dispose();

            return note_text;

        }

        /// <summary>
        /// Sets the line total boxes to a formatted zero. The amount boxes use "#,##0.00" and the
        /// two quantity boxes use GlobalVar.use_decimals_format.
        /// </summary>
        private void reset_line_totales_bottom()
        {
            decimal decInvoiceLineTotalDiscount = 0.00M;

            // {0:F2} has no effect on a string argument, so the text is decided by the inner
            // ToString format.
            this.tbAfgiftPrEnhed.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));
            this.tbAfgiftPrLinje.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));
            this.tbLinjeSubtotal.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));

            this.tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));
            this.tbLinjeMomsBelob.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));
            this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));

            this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));
            this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));

            this.tbLinjeTotalLevAntal.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString(GlobalVar.use_decimals_format));
            this.tbLinjeTotalFakAntal.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString(GlobalVar.use_decimals_format));
        }


        /// <summary>
        /// Fills the line total boxes from _line_list[0], so that list must hold at least one line
        /// when this is called.
        /// </summary>
        private void calculate_line_totales_bottom()
        {
            decimal decInvoiceLineTotalDiscount = 0.00M;
            // A discount amount is computed only when the discount percent is positive and the
            // price is non-zero.
            if (_line_list[0].RabatPct > 0 && _line_list[0].Pris != 0)
            {
                // Example: 4 units at price 25 with 10 % discount gives (4 * 25 / 100) * 10 = 10.
                decInvoiceLineTotalDiscount = ((decimal)_line_list[0].Antal * (decimal)_line_list[0].Pris / 100) * (decimal)_line_list[0].RabatPct;
            }

            // The subtotal box shows Ialt with the discount amount added back.
            this.tbLinjeSubtotal.Text = string.Format("{0:F2}", ((decimal)_line_list[0].Ialt + decInvoiceLineTotalDiscount).ToString("#,##0.00"));

            this.tbAfgiftPrEnhed.Text = string.Format("{0:F2}", ((decimal)_line_list[0].AfgiftPrEnhed).ToString("#,##0.00"));
            this.tbAfgiftPrLinje.Text = string.Format("{0:F2}", ((decimal)_line_list[0].AfgiftPrLine).ToString("#,##0.00"));


            // The VAT basis shown is Ialt plus the line's excise amount.
            this.tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", ((decimal)_line_list[0].Ialt + (decimal)_line_list[0].AfgiftPrLine).ToString("#,##0.00"));
            this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", ((decimal)_line_list[0].MomsPct).ToString("#,##0.00"));
            this.tbLinjeMomsBelob.Text = string.Format("{0:F2}", ((decimal)_line_list[0].Moms).ToString("#,##0.00"));

            this.tbLinjeRabatBelob.Text = string.Format("{0:F2}", decInvoiceLineTotalDiscount.ToString("#,##0.00"));

            // The total including VAT is Ialt plus excise plus VAT. With Ialt 90, excise 5 and VAT
            // 23.75 it shows 118.75.
            this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (((decimal)_line_list[0].Ialt) + ((decimal)_line_list[0].AfgiftPrLine) + ((decimal)_line_list[0].Moms)).ToString("#,##0.00"));

            // The delivered box shows FlgseddelAntal, while the invoiced box shows FakAntal.
            this.tbLinjeTotalLevAntal.Text = string.Format("{0:F2}", ((decimal)_line_list[0].FlgseddelAntal).ToString(GlobalVar.use_decimals_format));
            this.tbLinjeTotalFakAntal.Text = string.Format("{0:F2}", ((decimal)_line_list[0].FakAntal).ToString(GlobalVar.use_decimals_format));

        }


   

        #endregion

   

    }
}
