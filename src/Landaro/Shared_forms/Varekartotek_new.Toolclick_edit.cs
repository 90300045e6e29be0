/*
 * Switches the item form between edit mode and view mode by changing toolbar, group-box, button
 * and tab enable states. Toolclick_edit loads the current record's details first, then unlocks the
 * field groups, leaves only save and cancel active on the toolbar, and moves focus to a control
 * that depends on the open tab. ToolClick_cancel discards pending changes in both the list data
 * and the detail data and locks the groups again. It also rebuilds the item-statistics combo for
 * the record's group and reselects the item held in search_select_refresh in the list grid. The
 * two methods share the binding sources, _dtvare and search_select_refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new : System.Windows.Forms.Form
    {
        private void Toolclick_edit()
        {
            // Her skal databasens værdier hentes og vises
            load_detail();

            // Only save and cancel stay enabled, so the user cannot add, delete, refresh, search
            // or close the form while an edit is open.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

            // The "enable" argument unlocks a group; gb_inventory gets "", the same argument
            // cancel uses to lock groups, so it stays locked even in edit mode.
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamData, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKøb, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataSalg, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKontrol, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataTold, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbStamDataCategories, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSalg, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKøb, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_alternative_no, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSamlevare, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_supplier, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbRabat, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLandaroPOS, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWorkingEnvironmentAuthority, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbExcludes, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_shop_text, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMPS, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbButtons, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "enable");
            // Without the multi-store license the inventory position combo stays disabled even
            // while editing.
            if (!Landaro.Utilities.LicenseUtils.ModMultiStore) cb_inven_position.Enabled = false;

            btn_shop_upload_image.Enabled = true;
            rb_reg_calculate_this_item.Enabled = true;
            // Batch and serial number fields stay read-only unless the batch/serial license is
            // present.
            if (!Landaro.Utilities.LicenseUtils.ModBatchSerie)
            {
                eBatchnummer.ReadOnly = true;
                eSerieNummer.ReadOnly = true;
            }
            gbSalgsPrisGruppe.Enabled = true;
            gb_SalgsPrisGruppe.Enabled = true;
            gbSamlevarelist.Enabled = true;
            gbVarianterIn.Enabled = true;

            // Label printing and item copy are turned off for the duration of the edit;
            // ToolClick_cancel turns them back on.
            buPrintLabel_not_price.Enabled = false;
            buPrintLabel_price.Enabled = false;
            buPrintLabel.Enabled = false;
            buCopyVare.Enabled = false;
            this.Refresh();

            // From tab 0, which is disabled below, the view jumps to tab 1. On tab 1 the name
            // field gets focus. On tab 7 the first component row is activated and selected, or the
            // grid is only focused when it has no rows; any other tab keeps its focus.
            if (mcTab.SelectedTab.Index == 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
            else if (mcTab.SelectedTab.Index == 1)
            {
                eVarenavn.Focus();
            }
            else if (mcTab.SelectedTab.Index == 7)
            {
                gridSamlevare.ActiveRow = null;
                gridSamlevare.Selected.Rows.Clear();
                if (gridSamlevare.Rows.Count > 0)
                {
                    gridSamlevare.Rows[0].Activate();
                    gridSamlevare.Rows[0].Selected = true;
                }
                gridSamlevare.Focus();
            }

            // Tab 0 is disabled so it cannot be reopened during the edit; cancel enables it again.
            mcTab.Tabs[0].Enabled = false;



            // Creation and change dates and the id remain read-only even in edit mode.
            tbx_added_date.ReadOnly = true;
            tbx_last_changed_date.ReadOnly = true;
            eId.ReadOnly = true;
            NotChangeByUser();
        }


        private void ToolClick_cancel()
        {
            // Validation on item number and name is switched off while the data is reset and the
            // grid reselected, and it is switched back on at the end of the method.
            eVareNr.CausesValidation = false;
            eVarenavn.CausesValidation = false;

            // The search key is saved before the cancel calls so it can be put back afterwards if
            // search_select_refresh has changed in the meantime.
            string varenr = search_select_refresh;

            // Cancel runs on both the static list dataset and the detail dataset, keyed on "id",
            // so the grid and the detail fields revert together.
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsVareList, GlobalVar._dsStaticVare, "Vare", 1, true, "id");
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsVare, _dsvare, "Vare", 1, true, "id");

            //Set the correct "edit" enable mode
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

            // The "" argument locks each group again; it mirrors the "enable" calls in
            // Toolclick_edit.
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamData, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKøb, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataSalg, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKontrol, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataTold, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbStamDataCategories, "");

            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");

            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSalg, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKøb, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_alternative_no, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSamlevare, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_supplier, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbRabat, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLandaroPOS, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWorkingEnvironmentAuthority, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbExcludes, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_shop_text, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMPS, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbButtons, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "");
            if (!Landaro.Utilities.LicenseUtils.ModMultiStore) cb_inven_position.Enabled = false;
            btn_shop_upload_image.Enabled = false;

            // Rebuilds the item-statistics combo from the full list filtered on the record's
            // group. For example, Gruppe "12" keeps only entries whose group_no is 12. A DBNull
            // group stays -1, while a non-numeric value becomes 0 through TryParse. When there is
            // no record, the combo is bound to an empty list.
            if (_dtvare.Rows.Count > 0)
            {
                int _vare_gruppe_no = -1;
                if (_dtvare.Rows[0]["Gruppe"] != DBNull.Value) int.TryParse(_dtvare.Rows[0]["Gruppe"].ToString(), out _vare_gruppe_no);

                int _varegrp_item_statistics_id = -1;
                if (_dtvare.Rows[0]["item_statistics_id"] != DBNull.Value) int.TryParse(_dtvare.Rows[0]["item_statistics_id"].ToString(), out _varegrp_item_statistics_id);
                // DataSource is cleared before the new list is assigned so that the combo rebinds
                // to it.
                cb_item_statistics.DataSource = null;
                varegrp_Item_Statistics_Combo_list = new List<Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_combo>();
                varegrp_Item_Statistics_Combo_list = varegrp_Item_Statistics_Combo_list_all.Where(x => x.group_no.Equals(_vare_gruppe_no)).ToList();
                cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                cb_item_statistics.DisplayMember = "name";
                cb_item_statistics.ValueMember = "item_statistics_id";
            }
            else
            {
                cb_item_statistics.DataSource = null;
                varegrp_Item_Statistics_Combo_list = new List<Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_combo>();
                cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                cb_item_statistics.DisplayMember = "name";
                cb_item_statistics.ValueMember = "item_statistics_id";
            }

            rb_reg_calculate_this_item.Enabled = false;
            mcTab.Tabs[0].Enabled = true;

            // isreadonly records whether eVareNr was writable before it is locked; the validator
            // then runs further down only in that case.
            bool isreadonly = false;
            if (eVareNr.ReadOnly == false) isreadonly = true;
            eVareNr.ReadOnly = true;




            gbSalgsPrisGruppe.Enabled = false;
            gb_SalgsPrisGruppe.Enabled = false;
            gbSamlevarelist.Enabled = false;
            gbVarianterIn.Enabled = false;

            buPrintLabel_not_price.Enabled = true;
            buPrintLabel_price.Enabled = true;
            buPrintLabel.Enabled = true;
            buCopyVare.Enabled = true;
            buCalcBeholdning.Enabled = true;
            BtnProductStatistics.Enabled = true;

            if (isreadonly) val_vare.Validate(false);

            // If the saved key is non-empty and differs from the current one, the saved key is put
            // back.
            if (varenr != "" && varenr != search_select_refresh) search_select_refresh = varenr;
            if (search_select_refresh != "")
            {
                // intRow starts at 0, so the list moves to its first row when no row matches or
                // Select throws. Single quotes in the key are doubled for the DataTable filter
                // syntax, so 12'A becomes VareNr='12''A'.
                int intRow = 0;
                try
                {
                    DataRow[] row = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + (search_select_refresh ?? "").Replace("'", "''") + "'");
                    if (row.Length > 0)
                    {
                        intRow = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(row[0]);
                    }
                }
                catch { }

                _bsVareList.Position = intRow;



                // Searches the data rows of every band in gridVare_new for a VareNr cell equal to
                // the key. On a match the same search runs again to activate the row, which is
                // then selected and scrolled to the middle of the view. Without a match the form
                // is only repainted.
                var ugridrow = gridVare_new.DisplayLayout.Bands.OfType<UltraGridBand>()
                    .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                    .Where(_row => _row.Cells.Exists("VareNr")).FirstOrDefault(_row => _row.Cells["VareNr"].Value.ToString() == search_select_refresh);
                if (ugridrow != null)
                {
                    gridVare_new.DisplayLayout.Bands.OfType<UltraGridBand>()
                    .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                    .Where(_row => _row.Cells.Exists("VareNr")).FirstOrDefault(_row => _row.Cells["VareNr"].Value.ToString() == search_select_refresh).Activate();
                    gridVare_new.ActiveRow.Selected = true;
                    ScrollRowToMiddle(gridVare_new.ActiveRow);
                }
                else this.Refresh();
            }
            else this.Refresh();


            // Validation is re-enabled only after the data reset and grid selection are finished.
            eVareNr.CausesValidation = true;
            eVarenavn.CausesValidation = true;
        }



    }
}
