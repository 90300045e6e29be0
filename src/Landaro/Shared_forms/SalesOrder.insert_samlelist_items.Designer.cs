using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;

using Microsoft.Win32;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Shared;
using Infragistics.Win.Misc;

using Landaro.Utilities.EF;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.ThirdParty;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region samle mode
        private void insert_samlelist_items(
            sales_head_data _this_head,
            sales_line_data _this_line,
            assemble_product_salesprice_method _assemble_product_salesprice_method,
            db_conn conn)
        {
            int _qty = 1;

            _line_list_samle_list = new List<sales_line_data>();
            sales_line_data _new_line = new sales_line_data();
            short _next_line_no = 0;

            if (_this_line.HovedVareNr != "")
            {

                DataTable dt_assemble_items = new DataTable();
                dt_assemble_items = db_assemble_product_func.get_assemble_by_item_no(
                    _this_line.HovedVareNr, conn.da);

                _next_line_no = (short)_this_line.LinieNr;

                foreach (DataRow dr in dt_assemble_items.Rows)
                {
                    string _item_no = dr["VareNr"].ToString();

                    _product = db_products_func.get_product_by_no(_item_no, _product_active_if_not_active, conn.da, conn.cn);

                    if (_product.Rows.Count > 0)
                    {
                        _new_line = new sales_line_data();
                        new_product_to_list(_new_line);

                        _new_line.VareNr = _item_no;

                        _new_line.LeveringsDato = _this_line.LeveringsDato;
                        _new_line.LinieType = _this_line.LinieType;

                        _next_line_no++;
                        _new_line.LinieNr = _next_line_no;

                        decimal _antal = 0.00M;
                        decimal.TryParse(dr["Antal"].ToString(), out _antal);

                        if (_antal > 0.00M && _this_line.Antal > 0.00M)
                        {
                            _new_line.Antal = _this_line.Antal * _antal;
                        }
                        else
                        {
                            _new_line.Antal = _qty;
                        }
                        _new_line.LevAntal = _new_line.Antal;

                        int _this_lagerkode = -1;
                        int.TryParse(_product.Rows[0]["Lokation"].ToString(), out _this_lagerkode);
                        if (_this_lagerkode <= 0)
                        {
                            _this_lagerkode = inventory_settings.default_location;
                        }

                        #region _product fields  / Calc. values      

                        decimal std_cost = _product.Rows[0]["StdKost"] != DBNull.Value ?
                            (decimal)_product.Rows[0]["StdKost"] :
                            0.00M;

                        decimal _list_price = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ?
                            (decimal)_product.Rows[0]["StdKostDiscount"] :
                            0.00M;

                        int _item_group;
                        int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out _item_group);

                        _new_line.VareGruppe = _item_group;

                        _new_line.FakAntal = 0.00M;
                        _new_line.Lokation = _this_lagerkode.ToString();
                        _new_line.Betegnelse = _product.Rows[0]["Navn"].ToString();
                        _new_line.Enhed = _product.Rows[0]["Enhedsalg"].ToString();
                        _new_line.VareKøbsPris = std_cost;
                        _new_line.list_price = _list_price;
                        _new_line.remark = _product.Rows[0]["PopupBem"].ToString();

                        short _produkt_type = -1;//short
                        short.TryParse(_product.Rows[0]["VareType"].ToString(), out _produkt_type);

                        decimal _AfgiftPrEnhedRV = 0.00M;
                        decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out _AfgiftPrEnhedRV);

                        if (rb_no_excise_tax.Checked)
                        {
                            _AfgiftPrEnhedRV = 0.00M;
                        }

                        int _product_VAT_type = -1;
                        int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out _product_VAT_type);

                        int _tax_code_of_line = 0;
                        int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out _tax_code_of_line);
                        _new_line.LagerKode = _tax_code_of_line;

                        _new_line.VareMomsKode = _product_VAT_type;
                        _new_line.Varetype = _produkt_type;
                        _new_line.AfgiftPrEnhedRV = _AfgiftPrEnhedRV;

                        _new_line.RabatPct = 0.00M;

                        if (_new_line.VareMomsKode == 0)
                        {
                            _new_line.MomsPct = _this_head.MomsPct;
                        }
                        else if (_new_line.VareMomsKode == 1)
                        {
                            _new_line.MomsPct = _this_head.MomsPct;
                        }
                        else
                        {
                            _new_line.MomsPct = 0.00M;
                        }

                        _new_line.tax_code = _this_head.tax_code == null ?
                            finance_settings.default_sales_vat :
                            (int)_this_head.tax_code;

                        #endregion

                        decimal _new_price_RV = 0.00M;
                        decimal _new_price = 0.00M;

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.items_seperate)
                        {
                            decimal _new_price_RV_temp =
                            Landaro.Functions.GlobalFunctionsFunc.GetPriceItem(
                                _item_no, _this_head.DebPrisKode,
                                _valuta_kurs, _valuta_label, (decimal)_new_line.MomsPct, out _new_price_RV,
                                _product, GlobalVar.round_decimals_to,
                                conn.da);
                            decimal.TryParse(_new_price_RV_temp.ToString(), out _new_price);
                        }
                        else//sæt 0
                        {
                            _new_price_RV = 0.00M;
                            _new_price = 0.00M;
                        }

                        if (_new_price_RV < 0.00M || _new_price < 0.00M)
                        {
                            _new_price_RV = 0.00M;
                            _new_price = 0.00M;
                        }

                        _new_line.HovedVareNr = "";
                        _new_line.Pris = _new_price;
                        _new_line.PrisRV = _new_price_RV;

                        decimal _avance = 0.00M;

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.items_seperate)
                        {
                            #region Avance

                            if (Landaro.Utilities.LicenseUtils.Avance)
                            {
                                Landaro.Functions.ItemCustAvance.GetFromAvance(_new_line.VareNr, _this_head.FakKundeNr, (decimal)_new_line.Antal, _valuta_label, ref _avance, conn);

                                if (_new_line.avance == 0.00M)
                                {
                                    _new_line.avance = _avance;
                                }
                                else if (_new_line.avance != 0.00M)
                                {
                                    if (_avance != 0.00M && _avance != _new_line.avance)
                                    {
                                        _new_line.avance = _avance;
                                    }
                                }
                            }

                            #endregion

                            #region Discount

                            if (Landaro.Utilities.LicenseUtils.PriceDiscount)
                            {
                                decimal _pris = 0.00M;
                                decimal _discount = 0.00M;
                                decimal _pct = 0.00M;

                                Landaro.Functions.ItemCustDiscount.GetFromDiscount(_new_line.VareNr, _this_head.FakKundeNr, (decimal)_new_line.Antal, _valuta_label,
                                    ref _pris, ref _discount, ref _pct, conn.da);

                                if (_discount != 0.00M)
                                {
                                    if (_new_line.Pris > 0.00M)
                                    {
                                        _new_line.Pris = (decimal)_new_line.Pris - _discount;
                                    }
                                }

                                if (_pris != 0.00M)
                                {
                                    _new_line.Pris = _pris;
                                }

                                if (_new_line.RabatPct == 0.00M && _pct != 0.00M)
                                {
                                    _new_line.RabatPct = _pct;
                                }
                            }
                            #endregion
                        }

                        #region avance

                        if (_avance == 0.00M)
                        {
                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                            {
                                if (_new_line.VareKøbsPris > 0.00M)
                                {
                                    _avance = ((decimal)_new_line.PrisRV / (decimal)_new_line.VareKøbsPris - 1.0M) * 100.0M;
                                }
                                else
                                {
                                    _avance = 100.00M;
                                }
                            }
                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                            {
                                if (_new_line.list_price > 0.00M)
                                {
                                    _avance = ((decimal)_new_line.PrisRV / (decimal)_new_line.list_price - 1.0M) * 100.0M;

                                }
                                else
                                {
                                    _avance = 100.00M;
                                }
                            }
                        }

                        else if (_avance != 0.00M)
                        {
                            //avance ned ad pris
                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                            {
                                if (_new_line.VareKøbsPris > 0.00M)
                                {
                                    decimal _kostpris_ekstern = 0.00M;
                                    Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(
                                        ref _avance, _kostpris_ekstern, (decimal)_new_line.VareKøbsPris, _valuta_kurs_decimal, _valuta_label,
                                        ref _new_price, ref _new_price_RV);
                                }
                            }
                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                            {
                                if (_new_line.list_price > 0.00M)
                                {

                                    decimal _kostpris_ekstern = 0.00M;
                                    Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(
                                        ref _avance, _kostpris_ekstern, (decimal)_new_line.list_price, _valuta_kurs_decimal, _valuta_label,
                                        ref _new_price, ref _new_price_RV);

                                }
                            }

                            if (_new_price == 0.00M) { _avance = -100.00M; }
                            _new_line.Pris = _new_price; _new_line.PrisRV = _new_price_RV;

                        }
                        #endregion

                        _new_line.avance = _avance;

                        order_calculate.calc_sales_line_total(_new_line);
                        order_calculate.calc_sales_line_excise_total(_this_head, _new_line);
                        order_calculate.calc_sales_line_vat_total(_new_line, true);

                        _line_list_samle_list.Add(_new_line);
                    }
                }

                #region sql Insert samle items

                var gridEventManager = GridLines.EventManager;
                if (gridEventManager.AllEventsEnabled)
                {
                    gridEventManager.AllEventsEnabled = false;
                }

                if (_line_list_samle_list.Count > 0)
                {
                    for (int i = 0; i <= _line_list_samle_list.Count() - 1; i++)
                    {
                        DataRow dr = _ds_lines.Tables[_line_table_name].NewRow();
                        NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], dr);

                        _line_list_samle_list[i].Company = GlobalVar.ActiveId;
                        _line_list_samle_list[i].BilagsType = 4;
                        _line_list_samle_list[i].BilagsNr = _head_list[0].BilagsNr;
                        _line_list_samle_list[i].LinieType = 1;
                        _line_list_samle_list[i].came_from = "";
                        _line_list_samle_list[i].c_date = DateTime.Now; _line_list_samle_list[i].c_by = GlobalVar._CurrentUserId;
                        _line_list_samle_list[i].m_date = DateTime.Now; _line_list_samle_list[i].m_by = GlobalVar._CurrentUserId;
                        _line_list_samle_list[i].FakHvd_id = _head_list[0].id;
                        _line_list_samle_list[i].TransaktionsArt = "F";

                        dr["Company"] = GlobalVar.ActiveId;
                        dr["BilagsType"] = 4;
                        dr["BilagsNr"] = _head_list[0].BilagsNr;
                        dr["LinieNr"] = _line_list_samle_list[i].LinieNr;
                        dr["LinieType"] = 1;
                        dr["Antal"] = 1.00M;
                        dr["LevAntal"] = 1.00M;
                        dr["came_from"] = "";
                        dr["c_date"] = DateTime.Now; dr["c_by"] = GlobalVar._CurrentUserId;
                        dr["m_date"] = DateTime.Now; dr["m_by"] = GlobalVar._CurrentUserId;
                        dr["FakHvd_id"] = _head_list[0].id;
                        dr["TransaktionsArt"] = "F";
                        dr["LeveringsDato"] =
                            _this_line.LeveringsDato.HasValue ? _this_line.LeveringsDato :
                                _head_list[0].LeveringsDato.HasValue ? _head_list[0].LeveringsDato.Value : DateTime.Now.Date;

                        _ds_lines.Tables[_line_table_name].Rows.Add(dr);
                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        list_converter.set_datatable_from_sales_line_list<sales_line_data>(
                            _line_list_samle_list[i], _ds_lines, _line_table_name, _row_index);

                        Lagerkoder lagerkode_line = 0;
                        lagerkode_line = (Lagerkoder)_line_list_samle_list[i].LagerKode.Value;

                        _FakturaLineTypes_now = SalesLineTypes.Vare;
                            
                        _identification_id = 0;
                        if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                        {
                            if (lagerkode_line == Lagerkoder.iFIFO || lagerkode_line == Lagerkoder.iGennemsnit)
                            {
                                _identification_id = 0;

                                _dt_inven_transact = new DataTable();
                                _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);

                                int _OrdreStatus_id;
                                int.TryParse(Convert.ToString(_this_head.OrdreStatus_id), out _OrdreStatus_id);
                                Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines_TA(
                                   dr,
                                   _dt_inven_transact,
                                   true,
                                   this_order_processing, null,
                                   _OrdreStatus_id,
                                   (decimal)_this_head.BundRabatPct,
                                   ref _identification_id,
                                   _this_head.FakKundeNr,
                                   _this_head.FakKundeNavn,
                                   0,
                                   _this_head.Valuta,
                                   (decimal)_this_head.Kurs,
                                   0,
                                    conn.da, conn.cn);
                            }
                        }

                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;//0 --> insert
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, conn.cn);
                    }
                }
                if (!gridEventManager.AllEventsEnabled)
                {
                    gridEventManager.AllEventsEnabled = true;
                }

                if (_help_grids_visible)
                {
                    samle_items.Visible = true;
                }
                else
                {
                    samle_items.Visible = false;
                }

                samle_items.DataSource = null;
                samle_items.DataSource = _line_list_samle_list;

                #endregion

            }
        }
        #endregion


        #region Functions
        private DataTable GetFinansData(string _kontoNr)
        {
            DataTable dt_accounting = new DataTable("temp");

            try

            {
                DataRow[] rows = _dt_accounting.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                if (rows.Count() > 0)
                {
                    dt_accounting = new DataTable("Finanskonti");
                    dt_accounting = rows.CopyToDataTable();
                    dt_accounting.TableName = "Finanskonti";
                }
                
            }
            catch
            {
                
            }

            return dt_accounting;
        }

        private void RemoveTmpLine(bool WithRejectChanges)
        {
            if (GridLines.Rows.Count > 0)
            {
                if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
                {
                    GridLines.ActiveRow.CancelUpdate();
                }

                _bs_lines.EndEdit();

                if (WithRejectChanges)
                {
                    _ds_lines.Tables[_line_table_name].RejectChanges();
                }

                GridLines.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        private string longtext_dialog_popup(string _column_name, ref DialogResult _dialogNotat)
        {
            string _this_longtext = (string)GridLines.ActiveRow.Cells[_column_name].Text;
            if (ShowTextPopup)
            {
                NotatForm frm = new NotatForm(fixed_texts.line_longtext);
                frm.Text = "Betegnelse";
                frm.tbNotat.Text = GridLines.ActiveRow.Cells[_column_name].Text;
                frm.tbNotat.Select(0, 0);

                _dialogNotat = frm.ShowDialog(); if (_dialogNotat == DialogResult.OK)
                {
                    _this_longtext = (string)frm.tbNotat.Text;
                }
                frm.Dispose();
            }

            return _this_longtext;
        }

        private string line_note_dialog_popup()
        {
            string _this_longtext = "";
            NotatForm frm = new NotatForm();
            frm.Text = "Intern note";
            frm.tbNotat.Text = GridLines.ActiveRow.Cells["note"].Value.ToString();
            frm.tbNotat.Select(0, 0);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                GridLines.ActiveRow.Cells["note"].Value = (string)frm.tbNotat.Text;
            }
            frm.Dispose();
            return _this_longtext;
        }

        private string remark_dialog_popup()
        {
            string _this_longtext = "";
            NotatForm frm = new NotatForm();
            frm.Text = "Bemærkning";
            frm.tbNotat.Text = GridLines.ActiveRow.Cells["remark"].Value.ToString();
            frm.tbNotat.Select(0, 0);
            frm.Readonly = true;
            frm.ShowDialog();
            frm.Dispose();
            return _this_longtext;
        }

        private string GetFormTitle(string annex_no)
        {
            string _archive_info = "";
            if (IsArchive)
            {
                _archive_info = "arkiv";
            }
            string _title = "";
            if (formType == 0)
            {
                _title = "Faktura " + _archive_info + " ( " + annex_no + " )";
            }
            else if (formType == 1)
            {
                _title = "Salgsordre " + _archive_info + " ( " + annex_no + " )";
            }
            return _title;
        }

        private int SaveSalesOrderContext(LandaroSalesOrdersEntities SalesOrderContext)
        {
            int _i = 0;
            try
            {
                bool inSync;
                int _cnt = 0;
                do
                {
                    _cnt++;
                    if (_cnt > 10) break;

                    inSync = false;

                    try
                    {
                        var confilctingStates = SalesOrderContext 
                                                .ChangeTracker 
                                                .Entries() 
                                                .Where(x => x.State != EntityState.Unchanged ) 
                                                .Where(x => x.State == EntityState.Added ) 
                                                .ToList(); 
                        var conflictingStates1 = SalesOrderContext
                                                .ChangeTracker
                                                .Entries()
                                                .Where(x => x.State != EntityState.Unchanged )
                                                .Where(x => x.State == EntityState.Modified )
                                                .ToList();
                        _i = SalesOrderContext.SaveChanges();
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        inSync = true;
                        // Reload the original values from the DB into this EntityState
                        ex.Entries.Single().Reload();
                    }
                }
                while (inSync);
            }
            catch (Exception)
            {
                throw;
            }
            return _i;
        }

        private void reset_line_totales_bottom()
        {
            decimal _val_dec = 0.00M;

            tbAfgiftPrEnhed.Text = String.Format("{0:F2}", _val_dec.ToString("#,##0.00"));
            tbAfgiftPrLinje.Text = String.Format("{0:F2}", _val_dec.ToString("#,##0.00"));
            tbLinjeSubtotal.Text = String.Format("{0:F2}", _val_dec.ToString("#,##0.00"));
            tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", _val_dec.ToString("#,##0.00"));
            tbLinjeMomsBelob.Text = String.Format("{0:F2}", _val_dec.ToString("#,##0.00"));
            tbLinjeMomsProcent.Text = String.Format("{0:F2}", _val_dec.ToString("#,##0.00"));
            tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", _val_dec.ToString("#,##0.00"));
            tbLinjeRabatBelob.Text = String.Format("{0:F2}", _val_dec.ToString("#,##0.00"));
            tbLinjeTotalLevAntal.Text = String.Format("{0:F2}", _val_dec.ToString(GlobalVar.use_decimals_format));
            tbLinjeTotalFakAntal.Text = String.Format("{0:F2}", _val_dec.ToString(GlobalVar.use_decimals_format));
        }
        #endregion
    }
}
