using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ToolLib;
using EF = Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        private void set_line_cell_colors(InitializeRowEventArgs e, FakturaLineTypes invoice_line_type)
        {
            Color _active_background = Color.FromArgb(240, 240, 240);
            Color _active_caption_color = Color.FromArgb(240, 240, 240);
            Color _active_background_statistic = Color.FromArgb(179, 229, 252);
            Color _inactive_background = Color.FromArgb(255, 255, 255);
            Color _active_foreColor = Color.FromArgb(45, 45, 45);

            if (invoice_line_type == FakturaLineTypes.text)
            {
                e.Row.Cells["LeveringsDato"].Activation = Activation.AllowEdit;
                e.Row.Cells["LeveringsDato"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["LeveringsDato"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["LinieType"].Activation = Activation.AllowEdit;
                e.Row.Cells["LinieType"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["LinieType"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["art_id"].Activation = Activation.NoEdit;
                e.Row.Cells["art_id"].Appearance.BackColor = _active_background;
                e.Row.Cells["art_id"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["VareNr"].Activation = Activation.AllowEdit;
                e.Row.Cells["VareNr"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["VareNr"].Appearance.ForeColor = _active_foreColor;
                e.Row.Cells["VareNr"].TabStop = DefaultableBoolean.False;

                e.Row.Cells["Betegnelse"].Activation = Activation.AllowEdit;
                e.Row.Cells["Betegnelse"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["Betegnelse"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["note"].Activation = Activation.NoEdit;
                e.Row.Cells["note"].Appearance.BackColor = _active_background;
                e.Row.Cells["note"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["Antal"].Activation = Activation.NoEdit;
                e.Row.Cells["Antal"].Appearance.BackColor = _active_background;
                e.Row.Cells["Antal"].Appearance.ForeColor = _active_caption_color;
                e.Row.Cells["Antal"].Row.Appearance.ForeColor = _active_background_statistic;

                e.Row.Cells["Dim"].Activation = Activation.NoEdit;
                e.Row.Cells["Dim"].Appearance.BackColor = _active_background;
                e.Row.Cells["Dim"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["Enhed"].Activation = Activation.NoEdit;
                e.Row.Cells["Enhed"].Appearance.BackColor = _active_background;
                e.Row.Cells["Enhed"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["Lokation"].Activation = Activation.NoEdit;
                e.Row.Cells["Lokation"].Appearance.BackColor = _active_background;
                e.Row.Cells["Lokation"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["VareKøbsPris"].Activation = Activation.NoEdit;
                e.Row.Cells["VareKøbsPris"].Appearance.BackColor = _active_background;
                e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["list_price"].Activation = Activation.NoEdit;
                e.Row.Cells["list_price"].Appearance.BackColor = _active_background;
                e.Row.Cells["list_price"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["Avance"].Activation = Activation.NoEdit;
                e.Row.Cells["Avance"].Appearance.BackColor = _active_background;
                e.Row.Cells["Avance"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["PrisRV"].Activation = Activation.NoEdit;
                e.Row.Cells["PrisRV"].Appearance.BackColor = _active_background;
                e.Row.Cells["PrisRV"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["RabatPct"].Activation = Activation.NoEdit;
                e.Row.Cells["RabatPct"].Appearance.BackColor = _active_background;
                e.Row.Cells["RabatPct"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["IaltRV"].Activation = Activation.NoEdit;
                e.Row.Cells["IaltRV"].Appearance.BackColor = _active_background;
                e.Row.Cells["IaltRV"].Appearance.ForeColor = _active_caption_color;
                e.Row.Cells["IaltRV"].Appearance.ForeColorDisabled = _active_caption_color;

                e.Row.Cells["NotatText"].Activation = Activation.NoEdit;
                e.Row.Cells["NotatText"].Appearance.BackColor = _active_background;
                e.Row.Cells["NotatText"].Appearance.ForeColor = _active_caption_color;

                e.Row.Cells["LinieNr"].Activation = Activation.NoEdit;
                e.Row.Cells["LinieNr"].Appearance.BackColor = _active_background;
                e.Row.Cells["LinieNr"].Appearance.ForeColor = _active_caption_color;
            }
            else
            {
                e.Row.Cells["LeveringsDato"].Activation = Activation.AllowEdit;
                e.Row.Cells["LeveringsDato"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["LeveringsDato"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["LinieType"].Activation = Activation.AllowEdit;
                e.Row.Cells["LinieType"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["LinieType"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["art_id"].Activation = Activation.AllowEdit;
                e.Row.Cells["art_id"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["art_id"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["VareNr"].Activation = Activation.AllowEdit;
                e.Row.Cells["VareNr"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["VareNr"].Appearance.ForeColor = _active_foreColor;
                e.Row.Cells["VareNr"].TabStop = DefaultableBoolean.True;

                e.Row.Cells["Betegnelse"].Activation = Activation.AllowEdit;
                e.Row.Cells["Betegnelse"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["Betegnelse"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["note"].Activation = Activation.AllowEdit;
                e.Row.Cells["note"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["note"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["Antal"].Activation = Activation.AllowEdit;
                e.Row.Cells["Antal"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["Antal"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["Dim"].Activation = Activation.AllowEdit;
                e.Row.Cells["Dim"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["Dim"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["Enhed"].Activation = Activation.AllowEdit;
                e.Row.Cells["Enhed"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["Enhed"].Appearance.ForeColor = _active_foreColor;

                if (invoice_line_type == FakturaLineTypes.vare)
                {
                    e.Row.Cells["Lokation"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Lokation"].Appearance.BackColor = _inactive_background;
                    e.Row.Cells["Lokation"].Appearance.ForeColor = _active_foreColor;
                }
                else if (invoice_line_type == FakturaLineTypes.sub)
                {
                    e.Row.Cells["Lokation"].Activation = Activation.NoEdit;
                    e.Row.Cells["Lokation"].Appearance.BackColor = _inactive_background;
                    e.Row.Cells["Lokation"].Appearance.ForeColor = _active_foreColor;
                }

                e.Row.Cells["VareKøbsPris"].Activation = Activation.AllowEdit;
                e.Row.Cells["VareKøbsPris"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["list_price"].Activation = Activation.AllowEdit;
                e.Row.Cells["list_price"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["list_price"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["Avance"].Activation = Activation.AllowEdit;
                e.Row.Cells["Avance"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["Avance"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["PrisRV"].Activation = Activation.AllowEdit;
                e.Row.Cells["PrisRV"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["PrisRV"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["RabatPct"].Activation = Activation.AllowEdit;
                e.Row.Cells["RabatPct"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["RabatPct"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["IaltRV"].Activation = Activation.AllowEdit;
                e.Row.Cells["IaltRV"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["IaltRV"].Appearance.ForeColor = _active_foreColor;
                e.Row.Cells["IaltRV"].Appearance.ForeColorDisabled = _active_foreColor;

                e.Row.Cells["NotatText"].Activation = Activation.AllowEdit;
                e.Row.Cells["NotatText"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["NotatText"].Appearance.ForeColor = _active_foreColor;

                e.Row.Cells["LinieNr"].Activation = Activation.AllowEdit;
                e.Row.Cells["LinieNr"].Appearance.BackColor = _inactive_background;
                e.Row.Cells["LinieNr"].Appearance.ForeColor = _active_foreColor;
            }
        }

        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                refresh_wo_listview(true, true, "mcTab_SelectedTabChanged", false);
            }
            else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Key == "WoSettings")
            {
                if (CurrentWo_TmpHeader != null)
                {
                    UseCalcLineProfitCheck = CurrentWo_TmpHeader.UseCalcLineProfit.Value;
                    CalcLineProfitPriceTypeCheck = CurrentWo_TmpHeader.CalcLineProfitPriceType;
                    CalcLineProfitProductCheck = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                    CalcLineProfitServicesCheck = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                    CalcLineProfitCollectionCheck = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                    CalcLineProfitBOMCheck = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                    UseCalcLineProfitProductCheck = CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value;
                    UseCalcLineProfitServicesCheck = CurrentWo_TmpHeader.UseCalcLineProfitServices.Value;
                    UseCalcLineProfitCollectionCheck = CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value;
                    UseCalcLineProfitBOMCheck = CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value;
                }
            }

            if (mcTab.SelectedTab != null && (mcTab.SelectedTab.Index == 0 || mcTab.SelectedTab.Index == 1))
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
            }
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }
        }

        private void mcTab_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Key == "WoSettings")
                LoopLinesCalclineProfit(false);
        }

        private bool LoopLinesCalclineProfit(bool AvoidValueCheck)
        {
            RemoveTmpLine(false);
            bool result = true;

            if (CurrentWo_TmpHeader != null)
            {
                if (AvoidValueCheck || CurrentWo_TmpHeader.UseCalcLineProfit.Value && (CalcLineProfitPriceTypeCheck != CurrentWo_TmpHeader.CalcLineProfitPriceType || CalcLineProfitProductCheck != CurrentWo_TmpHeader.CalcLineProfitProduct.Value || CalcLineProfitServicesCheck != CurrentWo_TmpHeader.CalcLineProfitServices.Value || CalcLineProfitCollectionCheck != CurrentWo_TmpHeader.CalcLineProfitCollection.Value || CalcLineProfitBOMCheck != CurrentWo_TmpHeader.CalcLineProfitBOM.Value) || UseCalcLineProfitProductCheck != CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value || UseCalcLineProfitServicesCheck != CurrentWo_TmpHeader.UseCalcLineProfitServices.Value || UseCalcLineProfitCollectionCheck != CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value || UseCalcLineProfitBOMCheck != CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value || UseCalcLineProfitCheck != CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                    result = WoFunctions.LoopLinesCalcProfit(WorkOrdersContext, CurrentWo_TmpHeader, CurrentWo_TmpHeader.Id, _runWaitForm);

                    UseCalcLineProfitCheck = CurrentWo_TmpHeader.UseCalcLineProfit.Value;
                    CalcLineProfitPriceTypeCheck = CurrentWo_TmpHeader.CalcLineProfitPriceType;
                    CalcLineProfitProductCheck = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                    CalcLineProfitServicesCheck = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                    CalcLineProfitCollectionCheck = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                    CalcLineProfitBOMCheck = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                    UseCalcLineProfitProductCheck = CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value;
                    UseCalcLineProfitServicesCheck = CurrentWo_TmpHeader.UseCalcLineProfitServices.Value;
                    UseCalcLineProfitCollectionCheck = CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value;
                    UseCalcLineProfitBOMCheck = CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value;

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            return result;
        }

        private void BrnReCalcLineProfit_Click(object sender, System.EventArgs e)
        {
            LoopLinesCalclineProfit(true);
        }

        //General utils procedures
        private bool submit_changes(System.Data.Linq.DataContext DC)
        {
            try
            {
                System.Data.Linq.ChangeSet changeSet = DC.GetChangeSet();
                DC.SubmitChanges();

                return true;
            }
            catch (System.Data.Linq.ChangeConflictException e)
            {
                System.Data.Linq.ChangeSet changeSet = DC.GetChangeSet();
                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(e.Message);

                return false;
            }
        }

        private bool Validate_InvoiceCell(UltraGridCell current_Cell)
        {
            bool _result = true;

            if (_result == false)
            {
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();

            }

            return _result;
        }

        private bool send_to_reeft(SqlDataAdapter da, SqlConnection cn, mobile_work_order_action _action, bool _only_lines, bool _show_message_box)
        {
            bool _result = false;

            if (checkbox_sync_to_mobil.Checked)
            {
                RemoveTmpLine(false);
                tcThisBilag.Focus();
                SaveWorkOrderContext();

                if (grid_list.ActiveRow != null)
                {
                    if (grid_list.Selected.Rows.Count == 1)
                        Calc_and_upd_header_total("send_to_reeft");
                }

                int _selected_bilags_type_index = 0;
                int _selected_bilag_id = 0;

                try
                {
                    _selected_bilags_type_index = cbBilagsType.SelectedIndex;
                    _selected_bilag_id = Convert.ToInt32(tbBilagsNr.Text);
                    
                    if (da != null && cn != null)
                    {
                        DataTable dt = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP(0, _selected_bilag_id, da);
                        if (dt.Rows.Count == 1)
                        {

                            if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                            {
                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt, _only_lines))
                                {
                                    _result = true;
                                    foreach (EF.OPGLIN_TMP _line in CurrentWo_TmpHeader.WoLineTmp)
                                    {
                                        if (_line.mobil_id == "" || _line.mobil_id == null)
                                            _line.mobil_id = "sent_to_reeft";
                                    }

                                    CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                                    

                                    if (_show_message_box)
                                    {
                                        if (_action == mobile_work_order_action.send)
                                            MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _selected_bilag_id.ToString() + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else if (_action == mobile_work_order_action.update)
                                            MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _selected_bilag_id.ToString() + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                    {
                        using (var _dc = DBConnectionCollection.LandaroLive)
                        {
                            DataTable dt = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP(0, _selected_bilag_id, _dc.da);
                            if (dt.Rows.Count == 1)
                            {

                                if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                {
                                    if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt, _only_lines))
                                    {
                                        _result = true;
                                        foreach (EF.OPGLIN_TMP _line in CurrentWo_TmpHeader.WoLineTmp)
                                        {
                                            if (_line.mobil_id == "" || _line.mobil_id == null)
                                                _line.mobil_id = "sent_to_reeft";
                                        }

                                        CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                                        

                                        if (_show_message_box)
                                        {
                                            if (_action == mobile_work_order_action.send)
                                                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _selected_bilag_id.ToString() + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else if (_action == mobile_work_order_action.update)
                                                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _selected_bilag_id.ToString() + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    _selected_bilags_type_index = cbBilagsType.SelectedIndex;
                    _selected_bilag_id = 0;
                }
            }
            else
            {
                MessageBoxLandaroUtil.Show("Information!", "Mobil app synkronisering mangler markering",
                                                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return _result;
        }

        private bool send_to_reeft_optimized(mobile_work_order_action _action, bool _only_lines, bool _show_message_box)
        {
            bool _result = false;

            if (checkbox_sync_to_mobil.Checked)
            {
                RemoveTmpLine(false);
                tcThisBilag.Focus();
                SaveWorkOrderContext();

                if (grid_list.ActiveRow != null)
                {
                    if (grid_list.Selected.Rows.Count == 1)
                        Calc_and_upd_header_total("send_to_reeft_optimized");
                }

                int _selected_bilags_type_index = 0;
                int _selected_bilag_id = 0;

                try
                {
                    _selected_bilags_type_index = cbBilagsType.SelectedIndex;
                    _selected_bilag_id = Convert.ToInt32(tbBilagsNr.Text);

                    if (CurrentWo_TmpHeader != null)
                    {
                        if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                        {
                            if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head_optimized(CurrentWo_TmpHeader,list_debtors,list_employees,list_department,_only_lines))
                            {
                                _result = true;
                                

                                CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                               

                                if (_show_message_box)
                                {
                                    if (_action == mobile_work_order_action.send)
                                        MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _selected_bilag_id.ToString() + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else if (_action == mobile_work_order_action.update)
                                        MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _selected_bilag_id.ToString() + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                catch
                {
                    _selected_bilags_type_index = cbBilagsType.SelectedIndex;
                    _selected_bilag_id = 0;
                }

            }
            else
            {
                MessageBoxLandaroUtil.Show("Information!", "Mobil app synkronisering mangler markering",MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return _result;
        }

    }
}
