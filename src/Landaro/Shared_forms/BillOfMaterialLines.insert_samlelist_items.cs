/*
 * Expands a head sales line into its component lines and handles the line grid's lookup dialogs
 * and buttons. insert_samlelist_items reads the assembly rows for the head line's HovedVareNr and
 * builds one priced sales_line_data per component that has a product, collecting them in
 * _line_list_samle_list. It then appends each one as a row to _ds_lines, books inventory
 * transactions for stock lines and inserts the row into the database. It relies on form state for
 * this: _product, _head_list, _row_index, _identification_id and the currency fields. While rows
 * are added, grid events on GridLines are switched off and they are switched back on afterwards.
 * The other methods edit cell text in a popup, reset a line to defaults, open product or account
 * searches for the active cell, and close the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using System.Linq;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Loader;
using ToolLib;
using Landaro.EDI;
using Landaro.Parameters;
using TouchKeyBoard;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        #region PRIVATE

        /// <summary>
        /// Builds one line per assembly row of _this_line.HovedVareNr and does nothing when that is
        /// empty. Rows whose VareNr finds no product are skipped and do not use up a line number.
        /// Example: if _this_line.LinieNr is 10 and three components are found, they get LinieNr
        /// 11, 12 and 13.
        /// </summary>
        private void insert_samlelist_items(sales_head_class.sales_head_data _this_head, sales_line_class.sales_line_data _this_line, assemble_product_salesprice_method _assemble_product_salesprice_method, db_conn conn)
        {
            // Fallback quantity of 1, used when either the component quantity or the head line's
            // Antal is not positive.
            int enq = 1;
            // The field is replaced on every call, so it only holds the lines from the latest
            // expansion.
            _line_list_samle_list = new List<sales_line_class.sales_line_data>();
            var list_line = new sales_line_class.sales_line_data();
            Int16 count_number = 0;

            if (_this_line.HovedVareNr != "")
            {
                DataTable dt = new DataTable();

                DataTable dtassem = db_assemble_product_func.get_assemble_by_item_no(_this_line.HovedVareNr, conn.da);
                // Numbering starts at the head line's number and is raised before each component
                // gets its number, so the components follow straight after it.
                count_number = _this_line.LinieNr;
                foreach (DataRow dr in dtassem.Rows)
                {
                    string vareNr = dr["VareNr"].ToString();
                    // _product is a form field, and every later Rows[0] read in this loop refers
                    // to the current component's product.
                    _product = db_products_func.get_product_by_no(vareNr, _product_active_if_not_active, conn.da, conn.cn);

                    if (_product.Rows.Count > 0)
                    {
                        list_line = new sales_line_class.sales_line_data();
                        // Every field gets a known default first, so any field not set below keeps
                        // that default, for example avance 0 and RabatPct 0.
                        new_product_to_list(list_line);

                        list_line.VareNr = vareNr;
                        list_line.LeveringsDato = _this_line.LeveringsDato;
                        #region
                        list_line.LinieType = _this_line.LinieType;
                        count_number = (Int16)(count_number + 1);
                        list_line.LinieNr = count_number;
                        decimal _scale_items_antal = enq;
                        decimal _items_dec = 0;
                        // This is the component quantity per unit of the head item; text that does
                        // not parse leaves 0.
                        decimal.TryParse(dr["Antal"].ToString(), out _items_dec);
                        // Example: head Antal 5 and component Antal 2 give 10. A head Antal that
                        // is null or 0 gives 1, and a component Antal of 0 or one that does not
                        // parse also gives 1.
                        if (_items_dec > 0)
                        {
                            if ((_this_line.Antal ?? 0) > 0)
                            {
                                list_line.Antal = (decimal?)(_this_line.Antal * _items_dec);
                            }
                            else
                            {
                                list_line.Antal = (decimal?)_scale_items_antal;
                            }
                        }
                        else
                        {
                            list_line.Antal = (decimal?)_scale_items_antal;
                        }
                        // The delivered quantity starts out equal to the computed quantity.
                        list_line.LevAntal = list_line.Antal;

                        int _storage_location = -1;
                        // On failure TryParse writes 0, so the initial -1 never survives. A
                        // missing, non-numeric or non-positive Lokation falls back to
                        // inventory_settings.default_location.
                        int.TryParse(_product.Rows[0]["Lokation"].ToString(), out _storage_location);
                        if (_storage_location <= 0)
                        {
                            _storage_location = inventory_settings.default_location;
                        }
                        decimal _in_std_price = 0;
                        decimal _in_list_price = 0;
                        // The direct casts require decimal columns whenever the value is not
                        // DBNull; a DBNull value leaves the price at 0.
                        if (_product.Rows[0]["StdKost"] != DBNull.Value)
                            _in_std_price = (decimal)_product.Rows[0]["StdKost"];
                        if (_product.Rows[0]["StdKostDiscount"] != DBNull.Value)
                            _in_list_price = (decimal)_product.Rows[0]["StdKostDiscount"];
                        int _item_group_code = 0;
                        int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out _item_group_code);
                        list_line.VareGruppe = _item_group_code;
                        list_line.FakAntal = 0;
                        list_line.Lokation = _storage_location.ToString();
                        list_line.Betegnelse = _product.Rows[0]["Navn"].ToString();
                        list_line.Enhed = _product.Rows[0]["Enhedsalg"].ToString();
                        list_line.VareKøbsPris = _in_std_price;
                        list_line.list_price = _in_list_price;
                        list_line.remark = _product.Rows[0]["PopupBem"].ToString();

                        Int16 _insert_item_type = -1;
                        // A VareType that does not parse ends up as 0, not -1, because TryParse
                        // overwrites the out value.
                        Int16.TryParse(_product.Rows[0]["VareType"].ToString(), out	_insert_item_type);

                        decimal _excise_tax = 0;
                        decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out _excise_tax);
                        //VAT code
                        int _InSalesVATCode = -1;
                        // A Salgsmomskode that does not parse becomes 0, so it takes the head's
                        // MomsPct in the VAT branch below.
                        int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out _InSalesVATCode);

                        int _InProductPostGroup = 0;
                        int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out _InProductPostGroup);
                        list_line.LagerKode = _InProductPostGroup;

                        list_line.VareMomsKode = _InSalesVATCode;
                        list_line.Varetype = _insert_item_type;
                        list_line.AfgiftPrEnhedRV = _excise_tax;
                        #endregion
                        #region

                        list_line.RabatPct = 0;
                        // VAT codes 0 and 1 both take the head's VAT percent; any other code gives
                        // 0 percent.
                        if (list_line.VareMomsKode == 0)
                        {
                            list_line.MomsPct = _this_head.MomsPct;
                        }
                        else if (list_line.VareMomsKode == 1)
                        {
                            list_line.MomsPct = _this_head.MomsPct;
                        }
                        else
                        {
                            list_line.MomsPct = 0;
                        }
                        // The head's tax_code is used when set; if it is null,
                        // finance_settings.default_sales_vat is used instead.
                        list_line.tax_code = _this_head.tax_code ?? finance_settings.default_sales_vat;
                        decimal _result_now_price_RV = 0;
                        decimal _result_now_price = 0;
                        // Under SalesPriceIsItem the component lines carry no price of their own,
                        // so both prices stay 0. Otherwise GetPriceItem returns the price and
                        // fills _result_now_price_RV through its out parameter.
                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.SalesPriceIsItem)
                        {
                            _result_now_price = GlobalFunctionsFunc.GetPriceItem(vareNr, _this_head.DebPrisKode, _valuta_kurs, _valuta_label, list_line.MomsPct ?? 0, out _result_now_price_RV, _product, GlobalVar.round_decimals_to, conn.da);
                            decimal.TryParse(_result_now_price.ToString(), out _result_now_price);
                        }
                        else
                        {
                            _result_now_price_RV = 0;
                            _result_now_price = 0;
                        }

                        // If either looked-up price is negative, both are set to 0.
                        if (_result_now_price_RV < 0 || _result_now_price < 0)
                        {
                            _result_now_price_RV = 0;
                            _result_now_price = 0;
                        }
                        // The component lines are stored without a HovedVareNr.
                        list_line.HovedVareNr = "";
                        list_line.Pris = (decimal?)_result_now_price;
                        list_line.PrisRV = (decimal?)_result_now_price_RV;
                        decimal _avance_pct = 0;
                        // The avance and discount lookups only run when components are priced on
                        // their own. Under SalesPriceIsItem, _avance_pct stays 0 and the derived
                        // calculation below is worked on the zero prices.
                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.SalesPriceIsItem)
                        {
                            // Because the line's avance starts at 0, a nonzero result from
                            // GetFromAvance is taken as the line's avance.
                            if (Landaro.Utilities.LicenseUtils.Avance)
                            {
                                ItemCustAvance.GetFromAvance(list_line.VareNr, _this_head.FakKundeNr, list_line.Antal ?? 0, _valuta_label, ref _avance_pct, conn);
                                if ((list_line.avance ?? 0) == 0 && _avance_pct != 0)
                                {
                                    list_line.avance = _avance_pct;
                                }
                                else if ((list_line.avance ?? 0) != 0 && _avance_pct != 0)
                                {
                                    if (_avance_pct != (list_line.avance ?? 0))
                                    {
                                        list_line.avance = _avance_pct;
                                    }
                                }
                            }

                            // A nonzero discount amount is subtracted from a positive Pris. A
                            // nonzero discount price then replaces Pris outright, so it wins over
                            // the amount. These Pris changes only last when _avance_pct stays 0;
                            // otherwise Pris is overwritten from _result_now_price further down.
                            if (Landaro.Utilities.LicenseUtils.PriceDiscount)
                            {
                                decimal _new_discount_price = 0;
                                decimal _new_discount_price_amount = 0;
                                decimal _new_discount_pct = 0;
                                ItemCustDiscount.GetFromDiscount(list_line.VareNr, _this_head.FakKundeNr, list_line.Antal ?? 0, _valuta_label, ref _new_discount_price, ref _new_discount_price_amount, ref _new_discount_pct, conn.da);
                                if (_new_discount_price_amount != 0 && (list_line.Pris ?? 0) > 0)
                                {
                                    list_line.Pris = (list_line.Pris ?? 0) - _new_discount_price_amount;
                                }

                                if (_new_discount_price != 0)
                                {
                                    list_line.Pris = _new_discount_price;
                                }

                                // RabatPct was set to 0 above, so any nonzero looked-up percent is
                                // taken.
                                if ((list_line.RabatPct ?? 0) == 0 && _new_discount_pct != 0)
                                {
                                    list_line.RabatPct = _new_discount_pct;
                                }
                            }
                        }

                        // With no avance from the lookup, it is derived from PrisRV against the
                        // base named by sales_settings.cal_avance_from. Example: PrisRV 150
                        // against a base of 100 gives ((150/100)-1)*100 = 50. A base of 0 or less
                        // gives 100, and any other setting value leaves it at 0.
                        if (_avance_pct == 0)
                        {
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if ((list_line.VareKøbsPris ?? 0) > 0)
                                {
                                    _avance_pct = (((list_line.PrisRV ?? 0) / (list_line.VareKøbsPris ?? 0)) - 1) * 100;
                                }
                                else
                                {
                                    _avance_pct = 100.00m;
                                }
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if ((list_line.list_price ?? 0) > 0)
                                {
                                    _avance_pct = (((list_line.PrisRV ?? 0) / (list_line.list_price ?? 0)) - 1) * 100;
                                }
                                else
                                {
                                    _avance_pct = 100.00m;
                                }
                            }
                        }
                        else if (_avance_pct != 0)
                        {
                            // With a known avance, CalcNewPriceAvance recomputes both prices by
                            // ref from the chosen base, and 0 is passed as the non-EU cost. If the
                            // base is not positive, the looked-up prices stay as they are.
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if ((list_line.VareKøbsPris ?? 0) > 0)
                                {
                                    decimal _nonEUCost_price = 0;

                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance_pct, _nonEUCost_price, (decimal)list_line.VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref _result_now_price, ref _result_now_price_RV);
                                }
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if ((list_line.list_price ?? 0) > 0)
                                {
                                    decimal _nonEUCost_price = 0;

                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance_pct, _nonEUCost_price, (decimal)list_line.list_price, _valuta_kurs_decimal, _valuta_label, ref _result_now_price, ref _result_now_price_RV);
                                }
                            }

                            // When the resulting price is zero, the avance is reset to 0 as well.
                            if (_result_now_price == 0)
                            {
                                _avance_pct = 0;
                            }

                            // This replaces Pris, including any discount changes made above.
                            list_line.Pris = (decimal?)_result_now_price;
                            list_line.PrisRV = (decimal?)_result_now_price_RV;
                        }
                        list_line.avance = (decimal?)_avance_pct;

                        // The totals are computed only after quantity, prices, VAT percent and
                        // excise are final on the line: first the line total, then the excise
                        // total using the head, then the VAT total.
                        order_calculate.calc_sales_line_total(list_line);
                        order_calculate.calc_sales_line_excise_total(_this_head, list_line);
                        order_calculate.calc_sales_line_vat_total(list_line, true);

                        #endregion
                        _line_list_samle_list.Add(list_line);
                    }
                }

                // Grid events stay off while rows are added to the bound table, so GridLines
                // handlers do not fire for each inserted row; they are turned back on after the
                // loop.
                var e = GridLines.EventManager;
                if (e.AllEventsEnabled)
                {
                    e.AllEventsEnabled = false;
                }

                if (_line_list_samle_list.Count > 0)
                {
                    for (var i = 0; i <= _line_list_samle_list.Count() - 1; i++)
                    {
                        // InitNewRecord is called on the new row before it is filled and added.
                        DataRow dr_dt_newRow = _ds_lines.Tables[_line_table_name].NewRow();

                        NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], dr_dt_newRow);

                        // The same values are stamped on the list entry and on the DataRow. The
                        // BilagsNr and id come from _head_list[0], so the head list must hold at
                        // least one entry. LinieType 1 here replaces the value copied from
                        // _this_line earlier.
                        _line_list_samle_list[i].Company = GlobalVar.ActiveId;
                        _line_list_samle_list[i].BilagsType = 4;
                        _line_list_samle_list[i].BilagsNr = _head_list[0].BilagsNr;
                        _line_list_samle_list[i].LinieType = 1;
                        _line_list_samle_list[i].came_from = "";
                        _line_list_samle_list[i].c_date = DateTime.Now;
                        _line_list_samle_list[i].c_by = GlobalVar._CurrentUserId;
                        _line_list_samle_list[i].m_date = DateTime.Now;
                        _line_list_samle_list[i].m_by = GlobalVar._CurrentUserId;
                        _line_list_samle_list[i].FakHvd_id = _head_list[0].id;
                        _line_list_samle_list[i].TransaktionsArt = "F";

                        dr_dt_newRow["Company"] = GlobalVar.ActiveId;
                        dr_dt_newRow["BilagsType"] = 4;
                        dr_dt_newRow["BilagsNr"] = _head_list[0].BilagsNr;
                        dr_dt_newRow["LinieNr"] = _line_list_samle_list[i].LinieNr;
                        dr_dt_newRow["LinieType"] = 1;
                        // The row starts with quantity 1; the list entry is copied into the row
                        // after it has been added.
                        dr_dt_newRow["Antal"] = 1.00m;
                        dr_dt_newRow["LevAntal"] = 1.00m;
                        dr_dt_newRow["came_from"] = "";
                        dr_dt_newRow["c_date"] = DateTime.Now;
                        dr_dt_newRow["c_by"] = GlobalVar._CurrentUserId;
                        dr_dt_newRow["m_date"] = DateTime.Now;
                        dr_dt_newRow["m_by"] = GlobalVar._CurrentUserId;
                        dr_dt_newRow["FakHvd_id"] = _head_list[0].id;
                        dr_dt_newRow["TransaktionsArt"] = "F";

                        // The delivery date is the head line's date if set, otherwise the head's
                        // date, otherwise today's date.
                        dr_dt_newRow["LeveringsDato"] = (_this_line.LeveringsDato != null ? _this_line.LeveringsDato : (_head_list[0].LeveringsDato != null ? (DateTime)_head_list[0].LeveringsDato : DateTime.Now.Date));

                        _ds_lines.Tables[_line_table_name].Rows.Add(dr_dt_newRow);

                        // _row_index is a form field that the copy, the inventory step and the
                        // insert below all use to reach this row.
                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr_dt_newRow);

                        // AcceptChanges marks the added row as Unchanged before the list values
                        // are copied into it.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        list_converter.set_datatable_from_sales_line_list<sales_line_class.sales_line_data>(_line_list_samle_list[i], _ds_lines, _line_table_name, _row_index);

                        #region warehouse and stock
                        // The line's LagerKode is read as a Lagerkoder. Only Lager and
                        // Konsignation lead to inventory transactions.
                        Lagerkoder _int_type = Lagerkoder.Andet;
                        _int_type = (Lagerkoder)_line_list_samle_list[i].LagerKode;

                        _FakturaLineTypes_now = SalesLineTypes.Vare;


                        // This is reset for each line. Lines without stock keep 0, and the stock
                        // call can change it through ref before it is written to the row.
                        _identification_id = 0;

                        if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                        {
                            if (_int_type == Lagerkoder.Lager ||
                                    _int_type == Lagerkoder.Konsignation)
                            {
                                _identification_id = 0;
                                _dt_inven_transact = new DataTable();

                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);

                                int _order_status_id = 0;
                                // OrdreStatus_id is converted through a string, so null or
                                // unparsable text gives 0.
                                int.TryParse(Convert.ToString(_this_head.OrdreStatus_id), out _order_status_id);

                                InventoryFunctions.inven_transactions_from_order_lines_TA(dr_dt_newRow,
                                _dt_inven_transact,
                                                true,
                                this_order_processing,
                                null, _order_status_id, _this_head.BundRabatPct ?? 0, ref _identification_id, _this_head.FakKundeNr, _this_head.FakKundeNavn, 0, _this_head.Valuta, _this_head.Kurs ?? 0, 0, conn.da,
                                conn.cn);
                            }
                        }

                        #endregion

                        // The row gets the identification id and line_action 0, is committed
                        // locally, and DoInsert_WOC then inserts the row at _row_index through
                        // conn.cn.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                        DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, conn.cn);
                    }
                }


                if (!e.AllEventsEnabled)
                {
                    e.AllEventsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Returns the active row's text for _column_name. When ShowTextPopup is set, that text can
        /// be edited in a NotatForm: OK returns the edited text and any other result returns the
        /// original. _dialogNotat is only assigned when the popup is shown. GridLines.ActiveRow
        /// must not be null.
        /// </summary>
        private String longtext_dialog_popup(String _column_name, ref DialogResult _dialogNotat)
        {
            string celltext = GridLines.ActiveRow.Cells[_column_name].Text;

            if (ShowTextPopup)
            {
                NotatForm f1 = new NotatForm(fixed_texts.Betegnelse);
                f1.Text = "Betegnelse";
                f1.tbNotat.Text = GridLines.ActiveRow.Cells[_column_name].Text;
                f1.tbNotat.Select(0, 0); // Select fixes problem with selected text from last display
                _dialogNotat = f1.ShowDialog();

                if (_dialogNotat == DialogResult.OK)
                {
                    celltext = f1.tbNotat.Text;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here after its text has been read.
                f1.Dispose();
            }

            return celltext;
        }

        /// <summary>
        /// Resets every field of the given line to zero or empty defaults, with the dates set to
        /// today. c_by is set to 1, BatchNr to "0", and calculated_work_hours_pct is taken from
        /// sales_settings. Callers then overwrite the fields they need.
        /// </summary>
        private void new_product_to_list(sales_line_class.sales_line_data _sales_Line)
        {
            _sales_Line.id = 0;
            _sales_Line.Company = 0;
            _sales_Line.BilagsType = 0;
            _sales_Line.BilagsNr = 0;

            _sales_Line.LinieNr = 0;
            _sales_Line.LinieType = 0;
            _sales_Line.VareNr = "";
            _sales_Line.Betegnelse = "";
            _sales_Line.Antal = 0;
            _sales_Line.Enhed = "";
            _sales_Line.RabatPct = 0;
            _sales_Line.Pris = 0;
            _sales_Line.Ialt = 0;
            _sales_Line.VareMomsKode = 0;
            _sales_Line.VareGruppe = 0;
            _sales_Line.VareKøbsPris = 0;
            _sales_Line.VareSalgsFinansNr = "";
            _sales_Line.VareForbrugFinansNr = "";
            _sales_Line.LagerFinansNr = "";
            _sales_Line.LeveringsDato = DateTime.Today;
            _sales_Line.VægtPrEnhed = 0;
            _sales_Line.LagerKode = 0;
            _sales_Line.Lokation = "";
            _sales_Line.IntrastatLøbeNr = 0;
            _sales_Line.TransaktionsArt = "";
            _sales_Line.TransportMåde = "";
            _sales_Line.Lager = "";
            _sales_Line.BatchNr = "0";
            _sales_Line.SnBnKode = 0;
            _sales_Line.MomsPct = 0;
            _sales_Line.Moms = 0;
            _sales_Line.AfgiftPrEnhed = 0;
            _sales_Line.EkspNr = "";
            _sales_Line.StrTab = 0;
            _sales_Line.StrKod = 0;
            _sales_Line.Varetype = 0;
            _sales_Line.HovedVareNr = "";
            _sales_Line.OrdreAntal = 0;
            _sales_Line.LevAntal = 0;
            _sales_Line.RestAntal = 0;
            _sales_Line.InColli = false;
            _sales_Line.FakAntal = 0; //fakturet antal pr enhed
            _sales_Line.FlgseddelAntal = 0;
            _sales_Line.LevAntal_tmp = 0;
            _sales_Line.FakHvd_id = 0;
            _sales_Line.avance = 0;
            _sales_Line.list_price = 0;
            _sales_Line.PrisRV = 0;
            _sales_Line.IaltRV = 0;
            _sales_Line.MomsRV = 0;
            _sales_Line.note = "";
            _sales_Line.came_from = "";
            _sales_Line.c_date = DateTime.Today;
            _sales_Line.c_by = 1;
            _sales_Line.m_date = DateTime.Today;
            _sales_Line.m_by = 0;
            _sales_Line.AfgiftPrEnhedRV = 0;
            _sales_Line.AfgiftPrLine = 0;
            _sales_Line.AfgiftPrLineRV = 0;
            _sales_Line.line_type_more = 0;
            _sales_Line.identification_id = 0;
            _sales_Line.line_action = 0;
            _sales_Line.time_entry_id = 0;
            _sales_Line.Dim = "";
            _sales_Line.serial_number = "";
            _sales_Line.batch_number = "";
            _sales_Line.remark = "";
            _sales_Line.NetWeight = 0;
            _sales_Line.GrossWeight = 0;
            _sales_Line.tax_code = 0;
            _sales_Line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// Acts on the active cell. On VareNr or Betegnelse it opens a product search for "Vare"
        /// lines or an account search for "Finans" lines, and a non-empty OK result is written into
        /// the VareNr cell. On Lokation, LinieType or Dim it opens the cell's dropdown. Nothing
        /// happens without an active row and cell.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            String _returnData = "";
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                UltraGridCell c = GridLines.ActiveCell;

                if (c.Column.Key == "VareNr" || c.Column.Key == "Betegnelse")
                {
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);
                        // The static product list is loaded behind a small wait form before the
                        // search dialog opens.
                        ProductTools.GetStaticProductsList(true);
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult _dialog = DialogResult.None;

                        // The search starts from the current VareNr. _returnData stays empty
                        // unless the dialog returns OK, so a cancelled search leaves the cell
                        // unchanged.
                        String _resultFind = F5_search.search_of_products(GridLines.ActiveRow.Cells["VareNr"].Text, ref _dialog, this.Name);
                        if (_dialog == DialogResult.OK)
                        {
                            _returnData = _resultFind;
                        }
                        if (_returnData != "")
                        {
                            // VareNr is activated before its value is set, even when the search
                            // was started from Betegnelse.
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = _returnData;
                        }
                    }
                    else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        // The account list is built only while it is still empty; once filled, it
                        // is reused on later calls.
                        if (_dt_accounting.TableName != "FinansKonti" && _dt_accounting.Rows.Count == 0)
                        {
                            _runWaitForm = new WaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Indlæser.. [ Finanskonti ]..", 500);
                            if (_dt_accounting.Rows.Count == 0)
                            {
                                _dt_accounting = ListConverter.ListConverter_ToDataTable(InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
                            }
                            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }

                        DialogResult _dialog = DialogResult.None;

                        // The account search starts with no preset text and works on the KontoNr
                        // column.
                        String _resultFind = F5_search.search_of_accounts(_dt_accounting, "", ref _dialog, "KontoNr");
                        if (_dialog == DialogResult.OK && _resultFind != "")
                        {
                            _returnData = _resultFind;
                        }
                        if (_returnData != "")
                        {
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = _returnData;
                        }
                    }
                }

                else if (c.Column.Key == "Lokation" || c.Column.Key == "LinieType" || c.Column.Key == "Dim")
                {
                    // These columns have value lists, so the cell enters edit mode with its
                    // dropdown open.
                    GridLines.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
                }
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // UpdateData commits pending cell edits to the bound data before the form closes.
            DialogResult = DialogResult.OK;
            GridLines.UpdateData();
            Close();
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            // Cancel also commits pending grid edits; it differs from OK only in the DialogResult
            // it returns.
            DialogResult = DialogResult.Cancel;
            GridLines.UpdateData();
            Close();
        }

        private void BillOfMaterials_Click(object sender, EventArgs e)
        {
            OpenBillOfMaterials();
        }
        #endregion
    }
}
