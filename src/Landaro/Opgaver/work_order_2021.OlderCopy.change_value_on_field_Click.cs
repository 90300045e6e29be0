using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Opgaver {
    partial class work_order_2021 
    {
        private void change_value_on_field_Click(object sender, EventArgs e)
        {
            int _activate_this_row = 0;
            if ((LicenseUtils.ModDebOrder || LicenseUtils.ModSalg))
            {
                if (this.grid_lines.ActiveRow != null)
                {
                    if (this.grid_lines.ActiveRow.Cells["LinieNr"].Value != null) int.TryParse(this.grid_lines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                }

                decimal temp_new_value = 0.00M;
                change_item_type temp_change_item_type = new change_item_type();
                change_value_on_this_field temp_change_value_on_this_field = new change_value_on_this_field();

                List<OPGLIN_TMP> temp_list = CurrentWo_TmpHeader.WoLineTmp.ToList();

                if (temp_list.Count > 0)
                {
                    Functions.prompt.change_to_value_on_lines _frm_prompt_changes = new Functions.prompt.change_to_value_on_lines(1);

                    DialogResult _dlg_find = _frm_prompt_changes.ShowDialog();
                    if (_dlg_find == DialogResult.OK)
                    {
                        using (db_conn Conn = new db_conn(this.Name))
                        {
                            temp_change_item_type = change_item_type.All_items;
                            int _number_temp_change_item_type = 0;
                            int.TryParse(_frm_prompt_changes.cb_item_type.Value.ToString(), out _number_temp_change_item_type);
                            temp_change_item_type = (change_item_type)_number_temp_change_item_type;

                            LagerVareTyper _current_change_item = LagerVareTyper.Vare;
                            _current_change_item = LagerVareTyper.Vare;
                            switch (_number_temp_change_item_type)
                            {
                                case 0:
                                    _current_change_item = LagerVareTyper.Vare;
                                    break;
                                case 1:
                                    _current_change_item = LagerVareTyper.Vare;
                                    break;
                                case 2:
                                    _current_change_item = LagerVareTyper.Serie;
                                    break;
                                case 3:
                                    _current_change_item = LagerVareTyper.Tekst;
                                    break;
                                case 4:
                                    _current_change_item = LagerVareTyper.Lokation;
                                    break;
                                default:
                                    _current_change_item = LagerVareTyper.Vare;
                                    break;
                            }




                            temp_change_value_on_this_field = change_value_on_this_field.Antal;
                            int _number_temp_change_value_on_this_field = 0;
                            if (_frm_prompt_changes.cb_make_changes_on_this_field.Value != null) int.TryParse(_frm_prompt_changes.cb_make_changes_on_this_field.Value.ToString(), out _number_temp_change_value_on_this_field);

                            switch (_number_temp_change_value_on_this_field)
                            {
                                case 0:
                                    temp_change_value_on_this_field = change_value_on_this_field.Antal;
                                    break;
                                case 1:
                                    temp_change_value_on_this_field = change_value_on_this_field.Pris;
                                    break;
                                case 2:
                                    temp_change_value_on_this_field = change_value_on_this_field.Vareomkostn;
                                    break;
                                case 3:
                                    temp_change_value_on_this_field = change_value_on_this_field.list_price;
                                    break;
                                case 4:
                                    temp_change_value_on_this_field = change_value_on_this_field.Avance;
                                    break;
                                case 5:
                                    temp_change_value_on_this_field = change_value_on_this_field.Rabat;
                                    break;
                                default:
                                    temp_change_value_on_this_field = change_value_on_this_field.Antal;
                                    break;
                            }

                            temp_new_value = 0.00M;
                            if (_frm_prompt_changes.tb_to_this_value != null) decimal.TryParse(_frm_prompt_changes.tb_to_this_value.Value.ToString(), out temp_new_value);

                            if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                _runWaitForm = new SplashScreen.CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                                _runWaitForm.settext1("Retter linjer... [ Arbejdsordre ]..", 50);

                                long identification_id = 0;
                                int int_rows = -1;
                                decimal dec_line_discount_pct = 0.00M;
                                decimal dec_line_discount_pct1 = 0.00M;
                                int int_vat_code = 0;
                                try
                                {
                                    foreach (var line in temp_list)
                                    {
                                        if (line.LinieType != 0)
                                        {
                                            int_rows += 1;
                                            int int_number_Varetype = 0;
                                            if (line.Varetype != null) int.TryParse(line.Varetype.ToString(), out int_number_Varetype);

                                            LagerVareTyper lagervaretype = new LagerVareTyper();
                                            lagervaretype = (LagerVareTyper)int_number_Varetype;

                                            dec_line_discount_pct = line.MomsPct;
                                            dec_line_discount_pct1 = line.Moms;
                                            int_vat_code = 0;
                                            decimal decimal_temp_avance = 0.00M;

                                            int.TryParse(Convert.ToString(line.VareMomsKode), out int_vat_code);

                                            if (((temp_change_item_type == change_item_type.All_items) || (lagervaretype == _current_change_item) || (temp_change_item_type == change_item_type.All_items)))
                                            {
                                                switch (temp_change_value_on_this_field)
                                                {
                                                    case change_value_on_this_field.Antal:
                                                        line.Antal = temp_new_value;
                                                        break;
                                                    case change_value_on_this_field.Pris:
                                                        line.PrisRV = temp_new_value;
                                                        line.Pris = Math.Round((temp_new_value / (this.CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                                        break;
                                                    case change_value_on_this_field.Vareomkostn:
                                                        line.VareKøbsPris = temp_new_value;
                                                        break;
                                                    case change_value_on_this_field.list_price:
                                                        line.list_price = temp_new_value;
                                                        break;
                                                    case change_value_on_this_field.Avance:
                                                        decimal_temp_avance = temp_new_value;
                                                        break;
                                                    case change_value_on_this_field.Rabat:
                                                        line.RabatPct = temp_new_value;
                                                        break;
                                                }

                                                //Avance beregning...
                                                if (decimal_temp_avance == 0.00M)
                                                {
                                                    if (Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (line.VareKøbsPris > 0.00M)
                                                        {
                                                            decimal_temp_avance = ((line.PrisRV / line.VareKøbsPris) - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            decimal_temp_avance = 100.00M;
                                                        }
                                                    }
                                                    else if (Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (line.list_price > 0.00M)
                                                        {
                                                            decimal_temp_avance = ((line.PrisRV / line.list_price) - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            decimal_temp_avance = 100.00M;
                                                        }
                                                    }
                                                }
                                                else if (decimal_temp_avance != 0.00M)
                                                {
                                                    decimal _new_value = 0.00M;
                                                    try
                                                    {
                                                        if (Parameters.sales_settings.cal_avance_from == "cost_price" && line.VareKøbsPris > 0.00M)
                                                        {
                                                            _new_value = order_calculate.Calc_new_price_avance(line.VareKøbsPris, ref decimal_temp_avance);
                                                        }
                                                        else if (Parameters.sales_settings.cal_avance_from == "list_price" && line.list_price > 0.00M)
                                                        {
                                                            _new_value = order_calculate.Calc_new_price_avance(line.list_price, ref decimal_temp_avance);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctionsFunc.cs CalcAvanceItem", ex, "");
                                                    }
                                                    line.PrisRV = _new_value;
                                                    line.Pris = Math.Round((_new_value / (this.CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                                }

                                                line.avance = Math.Round(decimal_temp_avance, 5, MidpointRounding.AwayFromZero);
                                                line.IaltRV = calculate_line_total(line.Antal, line.PrisRV, line.RabatPct, int_vat_code, ref dec_line_discount_pct, ref dec_line_discount_pct1);
                                                line.MomsPct = dec_line_discount_pct;
                                                line.MomsRV = dec_line_discount_pct1;
                                                line.Moms = Math.Round(dec_line_discount_pct1 / (this.CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                            }

                                            var _added_entries = this.WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged &&
                                                                   x.State == EntityState.Added).ToList();

                                            var _modified_entries = this.WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged &&
                                                                   x.State == EntityState.Modified).ToList();

                                            int _count_added = _added_entries.Count();
                                            int _count_modified = _modified_entries.Count();

                                            if ((int_rows % 100) == 0)
                                            {
                                                this.WorkOrdersContext.SaveChanges();
                                            }
                                        }
                                        _runWaitForm.settext1("Tjekker og ændre - [ Linje " + (int_rows + 1).ToString() + "/" + temp_list.Count.ToString() + "].." );
                                    }
                                    this.WorkOrdersContext.SaveChanges();
                                }
                                catch (Exception ex)
                                {
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "change_value_on_field_Click (#LOOP)", ex, "");
                                }

                                var currentEvMgr = grid_lines.EventManager;
                                if (currentEvMgr.AllEventsEnabled) currentEvMgr.AllEventsEnabled = false;

                                bool _do_next = true;
                                bool _status_OK = true;

                                this.WorkOrdersContext.SaveChanges();

                                if (_do_next) _status_OK = Calc_and_upd_header_total(temp_list);

                                List<inven_transaction.InvenTransactions_Entity> all_new_inven_transact = new List<inven_transaction.InvenTransactions_Entity>();

                                SqlTracking.StartTrackingOpen();

                                if (_do_next)
                                {
                                    decimal dec_bundrabatpct = 0.00M;
                                    if (CurrentWo_TmpHeader.BundRabatPct != null) decimal.TryParse(this.CurrentWo_TmpHeader.BundRabatPct.ToString(), out dec_bundrabatpct);

                                    int int_temp_vareno = 0; int int_temp_vareno_ok = 0;
                                    foreach (var line in temp_list)
                                    {
                                        _runWaitForm.settext1("Gemmer - [ Linje " + int_temp_vareno++ + "/" + temp_list.Count().ToString() + "].." );
                                        string str_temp_item_number = line.VareNr;
                                        identification_id = 0;
                                        if (line.identification_id != null)  long.TryParse(line.identification_id.ToString(), out identification_id);
                                        if (identification_id == 0) identification_id = db_no_serie_func.Get_Next_identification_id(Conn.da);
                                        inven_transaction.InvenTransactions_Entity temp_inven_transaction = new inven_transaction.InvenTransactions_Entity();
                                        DataTable temp_dttable = new DataTable();
                                        temp_dttable = db_products_func.get_product_by_product_no(str_temp_item_number, true, Conn.da);

                                        if (temp_dttable.Rows.Count == 1)
                                        {
                                            int_temp_vareno_ok++;
                                           

                                            int _Varetype = 0;
                                            if (temp_dttable.Rows[0]["VareType"] != System.DBNull.Value) int.TryParse(temp_dttable.Rows[0]["VareType"].ToString(), out _Varetype);
                                            int _Lokation = -1;
                                            if (temp_dttable.Rows[0]["Lokation"] != System.DBNull.Value) int.TryParse(temp_dttable.Rows[0]["Lokation"].ToString(), out _Lokation);
                                            int int_default_location = Parameters.inventory_settings.default_location;
                                            if (!(_Lokation > 0)) _Lokation = int_default_location;

                                            if (!(LicenseUtils.ModMultiStore)) _Lokation = int_default_location;

                                            temp_inven_transaction.Company = GlobalVar.ActiveId;
                                            temp_inven_transaction.trans_date = DateTime.Today;
                                            temp_inven_transaction.item_number = line.VareNr;

                                            string temp_InvenTransTxt = SystemEnums.GetDescription(Inven_trans_line_status.Avance);
                                            if (temp_InvenTransTxt == "") temp_inven_transaction.posting_text = SystemEnums.GetDescription(this_order_processing) + " (B:" + line.BilagsNr.ToString() + ")";
                                            else if (temp_InvenTransTxt != "") temp_inven_transaction.posting_text = SystemEnums.GetDescription(Inven_trans_line_status.Avance) + " (B:" + line.BilagsNr.ToString() + ")";
                                            int.TryParse(line.Lokation, out int int_location_id);
                                            temp_inven_transaction.location_id = int_location_id;
                                            temp_inven_transaction.line_type = (line.LinieType > 0 ? 0 : 1);
                                            temp_inven_transaction.line_status = (int)Inven_trans_line_status.Avance;
                                            temp_inven_transaction.annex_no = line.BilagsNr;
                                            temp_inven_transaction.currency =  (line.WoHeaderTmp.Valuta != "" ? line.WoHeaderTmp.Valuta : GlobalVar.ActiveStdValuta);
                                            temp_inven_transaction.exchange_rate = (line.WoHeaderTmp.Kurs > 0 ? line.WoHeaderTmp.Kurs : 100.00M);
                                            temp_inven_transaction.quantity = (line.Antal * (-1));
                                            temp_inven_transaction.dimension = line.Dim;

                                            temp_inven_transaction.serial_number = "";
                                            temp_inven_transaction.batch_number = "";
                                            temp_inven_transaction.closed = false;
                                            temp_inven_transaction.cost_price = (line.VareKøbsPris);
                                            temp_inven_transaction.sales_price = line.PrisRV;
                                            temp_inven_transaction.sales_price_rv = line.PrisRV;
                                            temp_inven_transaction.amount_total = line.Ialt * (-1);
                                            temp_inven_transaction.amount_total_rv = line.IaltRV * (-1);
                                            temp_inven_transaction.vat_code = GlobalVar.ActiveStdMomsKode.ToString();

                                            temp_inven_transaction.vat_amount = line.Moms *(-1);

                                                temp_inven_transaction.vat_amount_rv = line.MomsRV * (-1);

                                            temp_inven_transaction.line_discount = line.RabatPct;
                                            temp_inven_transaction.bottom_discount = line.WoHeaderTmp.BundRabatPct;


                                            temp_inven_transaction.account = line.WoHeaderTmp.FakKundeNr;
                                            temp_inven_transaction.account_name = line.WoHeaderTmp.FakKundeNavn;

                                            temp_inven_transaction.line_action = (int)CDDifot_onac.ondate;

                                            temp_inven_transaction.trans_akt = 0;
                                            temp_inven_transaction.identification_id = identification_id;
                                            temp_inven_transaction.c_date = DateTime.Now;
                                            temp_inven_transaction.c_by = GlobalVar._CurrentUserId;
                                            temp_inven_transaction.m_date = DateTime.Now;
                                            temp_inven_transaction.m_by = GlobalVar._CurrentUserId;
                                            temp_inven_transaction.tax_code = 000;
                                            all_new_inven_transact.Add(temp_inven_transaction);


                                            dt_inven_transact = new DataTable();
                                            dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(Conn.da, identification_id);
                                            if (dt_inven_transact.Rows.Count != 0)
                                            {
                                                Object temp_obj = dt_inven_transact.Rows[0]["id"];
                                                int int_temp_id = 0;
                                                int.TryParse(Convert.ToString(temp_obj), out int_temp_id);
                                                temp_inven_transaction.id = int_temp_id;
                                                if (!db_inven_transactions_func.update_inven_transaction(temp_inven_transaction))
                                                { _do_next = false; break; }
                                            }
                                            else if (dt_inven_transact.Rows.Count == 0)
                                            { 
                                                if (!db_inven_transactions_func.create_inven_transaction(temp_inven_transaction))
                                                { _do_next = false; break; }
                                            }
                                        }
                                    }
                                }

                                if (_do_next)
                                {
                                    SqlTracking.CommitTransAction();

                                    if (temp_change_value_on_this_field == change_value_on_this_field.Antal)
                                    {
                                        List<inven_transaction.InvenTransactions_Entity> distinctItem = all_new_inven_transact.GroupBy(item => item.item_number)
                                        .Select(item_number => item_number.FirstOrDefault()).ToList();

                                        int int_temp_records = 0;
                                        foreach (var InvenTransactions in distinctItem)
                                        {
                                            _runWaitForm.settext1("Beregner beholdninger - [ Linje " + int_temp_records++ + " / "  + distinctItem.Count().ToString() + "].." );
                                            module_functions.update_invensum_from_inven_transactions_one_product(InvenTransactions.item_number, Conn.da, false);
                                        }
                                    }
                                }
                                else
                                {
                                    SqlTracking.RollBackTracking();
                                }

                                if (currentEvMgr.AllEventsEnabled == false) currentEvMgr.AllEventsEnabled = true;

                                this.grid_lines.DataSource = null;
                                this.bs_CurrentWo_Lines.DataSource = null;
                                this.bs_CurrentWo_Lines.DataSource = CurrentWo_TmpHeader.WoLineTmp;
                                this.grid_lines.SetDataBinding(this.bs_CurrentWo_Lines, "");

                                var row = (from UltraGridRow r in this.grid_lines.Rows
                                           where r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString()
                                           select r).FirstOrDefault();

                                if (row != null)
                                {
                                    if (row.IsFilteredOut == false)
                                    {
                                        row.Activate();
                                        this.grid_lines.ActiveRow.Selected = true;
                                        ScrollRowToMiddle(this.grid_lines.ActiveRow);
                                        if (Parameters.sales_settings.linedate_field_tab)
                                        {
                                            this.grid_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                                            this.grid_lines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                            this.grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else if (Parameters.sales_settings.linetype_field_tab)
                                        {
                                            this.grid_lines.ActiveRow.Cells["LinieType"].Activate();
                                            this.grid_lines.ActiveRow.Cells["LinieType"].Selected = true;
                                            this.grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else
                                        {
                                            this.grid_lines.ActiveRow.Cells["VareNr"].Activate();
                                            this.grid_lines.ActiveRow.Cells["VareNr"].Selected = true;
                                            this.grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                }
                                else
                                {
                                    if (this.grid_lines.Rows.Count > 0)
                                    {
                                        this.grid_lines.Rows[this.grid_lines.Rows.Count - 1].Activate();
                                        if (Parameters.sales_settings.linedate_field_tab)
                                        {
                                            this.grid_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                                            this.grid_lines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                        }
                                        else if (Parameters.sales_settings.linetype_field_tab)
                                        {
                                            this.grid_lines.ActiveRow.Cells["LinieType"].Activate();
                                            this.grid_lines.ActiveRow.Cells["LinieType"].Selected = true;
                                        }
                                        else
                                        {
                                            this.grid_lines.ActiveRow.Cells["VareNr"].Activate();
                                            this.grid_lines.ActiveRow.Cells["VareNr"].Selected = true;
                                        }
                                    }
                                }

                                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();

                            }
                        }
                    }
                    _frm_prompt_changes.Dispose();
                }
            }
        }








        /// <summary>
        /// hent fejl oplysninger fra Formen
        /// </summary>
        /// <returns></returns>
        private string get_error_detail(string exstra_msg)
        {
            int _id = 0;
            int _orderid = 0;
            bool _null = false;

            try
            {
                if (this.CurrentWo_TmpHeader != null)
                {
                    _null = false;
                    int.TryParse(Convert.ToString(this.CurrentWo_TmpHeader.Id), out _id);
                    int.TryParse(Convert.ToString(this.CurrentWo_TmpHeader.BilagsNr), out _orderid);
                }
                else _null = true;
            }
            catch
            {
            }

            return (
                Environment.NewLine +
                "wo_id: " + _id + Environment.NewLine +
                "wo_no: " + _orderid + Environment.NewLine +
                "DC_is_null: " + _null.ToString() + Environment.NewLine +
                exstra_msg + Environment.NewLine
                );

        }



        private void Cb_planned_start_date_AfterCloseUp(object sender, EventArgs e)
        {
            string WoPlanndatect = this.Cb_planned_start_date.Value.ToString();
            string WoPlanndatect1 = this.Cb_planned_end_date.Value.ToString();
            DateTime _wost_date = DateTime.Now.Date;
            if (Utilities.tools.IsDate(this.Cb_planned_start_date.Value)) DateTime.TryParse(this.Cb_planned_start_date.Value.ToString(), out _wost_date);

            TimeSpan _ts_wost_time = new TimeSpan();
            if (Utilities.tools.IsDate(this.Cb_planned_start_time.Value)) _ts_wost_time = ((DateTime)this.Cb_planned_start_time.Value).TimeOfDay;

            DateTime _woen_date = DateTime.Now.Date;
            if (Utilities.tools.IsDate(this.Cb_planned_end_date.Value)) DateTime.TryParse(this.Cb_planned_end_date.Value.ToString(), out _woen_date);

            TimeSpan _ts_woen_time = new TimeSpan();
            if (Utilities.tools.IsDate(this.Cb_planned_end_time.Value)) _ts_woen_time = ((DateTime)this.Cb_planned_end_time.Value).TimeOfDay;

            _wost_date = _wost_date.Date.Add(_ts_wost_time);
            _woen_date = _woen_date.Date.Add(_ts_woen_time);

            if (_woen_date < _wost_date) _woen_date = _wost_date.AddHours(1);

            this.Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            this.Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
            this.Cb_planned_start_date.Value = _wost_date;
            this.Cb_planned_start_time.Value = _wost_date;
            this.Cb_planned_end_date.Value = _woen_date;
            this.Cb_planned_end_time.Value = _woen_date;
            this.Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            this.Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);

        }



    }
}
