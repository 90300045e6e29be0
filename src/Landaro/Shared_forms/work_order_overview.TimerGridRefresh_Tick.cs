/*
 * Keeps the work order overview in step with the data and restores the user's view after each
 * reload. LoadSettings creates or opens an INI file and restores the period dates and the checked
 * status and employee filters, and SaveSettings writes them back. TimerGridRefresh_Tick checks
 * whether the order table has changed and, if so, reloads the lists, merges them into the bound
 * list and puts back the grid layout, expanded rows, active row and scroll position. The filter
 * handlers batch check changes until the mouse leaves, and the jump handler opens the active order
 * unless another user holds its lock.
 */
using Landaro.Utilities;
using GemBox.Spreadsheet;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinListView;
using ToolLib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using System.Reflection;
using System.Text;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Summary description for work_order_overview.
    /// </summary>
    public partial class work_order_overview : System.Windows.Forms.Form
    {

        #region Ini file

        /// <summary>
        /// Reads the per-user section "SettingsWoOverview" plus GlobalVar.ActiveId, so each active
        /// id keeps its own dates and filters. It must run before SaveSettings, because it is the
        /// only code shown that assigns Ini.
        /// </summary>
        private void LoadSettings()
        {

            // Creates the INI file with a line of text when it is absent, so the IniFile
            // constructor below always has an existing file to open.
            if (!File.Exists(System.Windows.Forms.Application.StartupPath + _iniFileName))
            {
                using (FileStream fs = File.Create(System.Windows.Forms.Application.StartupPath + _iniFileName))
                {
                    byte[] info = new UTF8Encoding(true).GetBytes("This is some text in the file.");
                    // Add some information to the file.
                    fs.Write(info, 0, info.Length);
                }
            }

            if (File.Exists(System.Windows.Forms.Application.StartupPath + _iniFileName))
            {
                try
                {
                    Ini = new IniFile(System.Windows.Forms.Application.StartupPath + _iniFileName);

                    // Seeds each of the four keys that is missing, so the reads below find a
                    // value. Note that the end key is spelled "PeriodeEnd", and the code uses that
                    // spelling throughout.
                    if (!Ini.KeyExists("PeriodStart", "SettingsWoOverview" + GlobalVar.ActiveId.ToString())) Ini.Write("PeriodStart", "''", "SettingsWoOverview" + GlobalVar.ActiveId.ToString());
                    if (!Ini.KeyExists("PeriodeEnd", "SettingsWoOverview" + GlobalVar.ActiveId.ToString())) Ini.Write("PeriodeEnd", "''", "SettingsWoOverview" + GlobalVar.ActiveId.ToString());
                    if (!Ini.KeyExists("SelectedStatus", "SettingsWoOverview" + GlobalVar.ActiveId.ToString())) Ini.Write("SelectedStatus", "''", "SettingsWoOverview" + GlobalVar.ActiveId.ToString());
                    if (!Ini.KeyExists("SelectedResponsible", "SettingsWoOverview" + GlobalVar.ActiveId.ToString())) Ini.Write("SelectedResponsible", "''", "SettingsWoOverview" + GlobalVar.ActiveId.ToString());

                    // A failed TryParse yields DateTime.MinValue, and the date pickers then keep
                    // their current value.
                    DateTime.TryParse(Ini.IniReadValue("SettingsWoOverview" + GlobalVar.ActiveId.ToString(), "PeriodStart"), out DateTime CorrectDateTime);

                    DateTime.TryParse(Ini.IniReadValue("SettingsWoOverview" + GlobalVar.ActiveId.ToString(), "PeriodeEnd"), out DateTime PeriodeEnd);

                    string SelectedStatus = Ini.IniReadValue("SettingsWoOverview" + GlobalVar.ActiveId.ToString(), "SelectedStatus");

                    string SelectedResponsible = Ini.IniReadValue("SettingsWoOverview" + GlobalVar.ActiveId.ToString(), "SelectedResponsible");

                    if (CorrectDateTime != DateTime.MinValue) this.dtpFromDate.Value = CorrectDateTime;
                    if (PeriodeEnd != DateTime.MinValue) this.dtpToDate.Value = PeriodeEnd;


                    // Each comma-separated part must be an integer. For example, "3,5" gives [3,
                    // 5]. Any other value makes int.Parse throw, and the empty catch then skips
                    // all the check-state restoring below.
                    List<int> IntegerListStatus = SelectedStatus.Split(',').Select(int.Parse).ToList();

                    List<int> IntegerListResponsible = SelectedResponsible.Split(',').Select(int.Parse).ToList();

                    // Detaches the handler while the check states are set from code, so restoring
                    // them does not set LvWorkOrderStatusHasChange and trigger a refresh on the
                    // next mouse leave.
                    LvWorkOrderStatus.ItemCheckStateChanged -= new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LvWorkOrderStatus_ItemCheckStateChanged);

                    foreach (UltraListViewItem Item in LvWorkOrderStatus.Items)
                    {
                        // An item whose Tag is not an integer gets tag 0 and is checked only if 0
                        // is in the saved list.
                        int.TryParse(Convert.ToString(Item.Tag), out int tag);
                        if (IntegerListStatus.Contains(tag)) Item.CheckState = CheckState.Checked;
                        else Item.CheckState = CheckState.Unchecked;
                    }

                    LvWorkOrderStatus.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LvWorkOrderStatus_ItemCheckStateChanged);


                    // Detaches the handler for the same reason as for the status list, so
                    // restoring the saved employees is not treated as a user change.
                    LvEmployees.ItemCheckStateChanged -= new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LvEmployees_ItemCheckStateChanged);

                    foreach (UltraListViewItem Item in LvEmployees.Items)
                    {
                        int.TryParse(Convert.ToString(Item.Tag), out int tag);
                        if (IntegerListResponsible.Contains(tag)) Item.CheckState = CheckState.Checked;
                        else Item.CheckState = CheckState.Unchecked;
                    }

                    LvEmployees.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LvEmployees_ItemCheckStateChanged);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Writes the dates as dd-MM-yyyy and the lists as comma-joined ids. An empty list is
        /// written as an empty string. Any failure, including Ini not yet assigned by LoadSettings,
        /// is swallowed.
        /// </summary>
        private void SaveSettings(DateTime PeriodStart, DateTime PeriodeEnd, List<int> SelectedStatus, List<int> SelectedResponsible)
        {
            try
            {
                Ini.IniWriteValue("SettingsWoOverview" + GlobalVar.ActiveId.ToString(), "PeriodStart", PeriodStart.ToString("dd-MM-yyyy"));

                Ini.IniWriteValue("SettingsWoOverview" + GlobalVar.ActiveId.ToString(), "PeriodeEnd", PeriodeEnd.ToString("dd-MM-yyyy"));

                Ini.IniWriteValue("SettingsWoOverview" + GlobalVar.ActiveId.ToString(), "SelectedStatus", string.Join(",", SelectedStatus.ToArray()));

                Ini.IniWriteValue("SettingsWoOverview" + GlobalVar.ActiveId.ToString(), "SelectedResponsible", string.Join(",", SelectedResponsible.ToArray()));
            }
            catch
            {

            }
        }
        #endregion

        #region ListValues_2_BindingListValue
        /// <summary>
        /// Copies, by reflection, every property except SubItemList from the DbList entry with the
        /// same Id onto each entity, then recurses into the entity's SubItemList against the same
        /// flat DbList. For example, entity Id 7 with child Id 9 takes 7's values from DbList, and
        /// then 9 takes its own values from it. When DbList is empty, nothing is changed.
        /// </summary>
        private void ListValues_2_BindingListValue(IList<WorkOrder_HeaderList> EntityList, List<WorkOrder_HeaderList> DbList)
        {
            // ErrorSteps and ItemData record how far the loop got and which order it was on, and
            // both are passed to the error log if an exception occurs.
            string ErrorSteps = "0";
            string ItemData = "";

            try
            {
                ErrorSteps = "1";
                if (DbList.Count != 0)
                {
                    ErrorSteps = "2";

                    for (int i = 0; i < EntityList.Count; i++)
                    {
                        ErrorSteps = "3";
                        WorkOrder_HeaderList Entity_item = EntityList[i];

                        ItemData = Entity_item.BilagsNr + " " + Entity_item.FakKundeNr + " " + Entity_item.OpgTitle;
                        var NewItem = DbList.Where(w => w.Id == Entity_item.Id).FirstOrDefault();
                        if (NewItem != null)
                        {
                            ErrorSteps = "4";
                            Type type = typeof(WorkOrder_HeaderList);
                            ErrorSteps = "5";
                            foreach (PropertyInfo EntityPropInfo in type.GetProperties())
                            {
                                ErrorSteps = "6";
                                // Both loops walk the properties of the same type, so the inner
                                // match is always the outer property itself. The result is one
                                // copy per property, with SubItemList skipped so the child list
                                // built by the caller is not overwritten.
                                foreach (PropertyInfo prop in type.GetProperties())
                                {
                                    ErrorSteps = "7";
                                    if (prop.Name != "SubItemList" && prop.Name == EntityPropInfo.Name)
                                    {
                                        ErrorSteps = "8";
                                        object obj = prop.GetValue(NewItem);
                                        ErrorSteps = "8.1";
                                        prop.SetValue(Entity_item, obj, null);
                                        ErrorSteps = "8.2";
                                        break;
                                    }
                                }
                                ErrorSteps = "10";
                            }
                        }
                        ErrorSteps = "11";
                        // Recursion stops at entities whose SubItemList is empty.
                        if (Entity_item.SubItemList.Count != 0)
                        {
                            ListValues_2_BindingListValue(Entity_item.SubItemList, DbList);
                        }
                        ErrorSteps = "12";
                    }
                    ErrorSteps = "13";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs ListValues_2_BindingListValue (#FULL)", ex, "ErrorSteps: " + ErrorSteps + Environment.NewLine + "ItemData: " + ItemData);
            }
        }
        #endregion
        #region TimerGridRefresh_Tick

        /// <summary>
        /// Runs on each timer tick. It only rebuilds the grid when the change check for
        /// "OPGHVD_TMP" reports changes since LastCheck.
        /// </summary>
        private void TimerGridRefresh_Tick(object sender, EventArgs e)
        {

            UltraGrid UGrid_list = Grid_list;

            // Skips the tick while the user is editing the status cell, because the reload below
            // would replace the rows under the open editor.
            if (UGrid_list.ActiveCell != null && UGrid_list.ActiveCell.Column.Key == "OpgStatus") return;

            // Stops the timer for the whole refresh and starts it again at the end, including
            // after a logged exception. The next interval therefore counts from the end of this
            // refresh.
            TimerGridRefresh.Stop();
            try
            {
                UpdInMemoryLists.FillTblToList();
                if (UpdInMemoryLists.ListNeedsUpdate("OPGHVD_TMP", LastCheck))
                {

                    // Records each data row's Id, its row object and whether it is active before
                    // the reload. The old row objects are kept so that their Expanded state can be
                    // read afterwards.
                    List<UltraGridRowList> ActiveIdList = new List<UltraGridRowList>();

                    if (UGrid_list.Rows != null)
                    {
                        foreach (UltraGridRow b in UGrid_list.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                        {

                            Int32.TryParse(Convert.ToString(b.Cells["Id"].Value), out int Id);

                            UltraGridRowList RowList = new UltraGridRowList
                            {
                                Id = Id,
                                Row = b,
                                IsActiveRow = b.IsActiveRow
                            };
                            ActiveIdList.Add(RowList);
                        }
                    }

                    byte[] bytes;
                    using (var ms = new MemoryStream())
                    {
                        // Saves the complete display layout to memory so it can be reapplied after
                        // ReloadData.
                        UGrid_list.DisplayLayout.SaveAsXml(ms, PropertyCategories.All);
                        bytes = ms.ToArray();
                    }

                    string oldCaption = Text;
                    Text = "Henter liste";

                    // Takes the new comparison time from the timestamp stored for "OPGHVD_TMP", or
                    // from the current time if no entry exists. It is set before MainListData, so
                    // the next tick compares against this point.
                    var item = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "OPGHVD_TMP").FirstOrDefault();
                    if (item != null)
                    {
                        LastCheck = item.Item2;
                    }
                    else
                    {
                        LastCheck = DateTime.Now;
                    }

                    // Captures the vertical and horizontal scroll offsets now, because reloading
                    // the rows resets them.
                    int ScrollPosition1 = UGrid_list.ActiveRowScrollRegion.ScrollPosition;
                    int ScrollPosition2 = UGrid_list.ActiveColScrollRegion.Position;

                    MainListData();

                    // In the multi-band view the bound list is updated in place rather than
                    // rebuilt. For example, if bound Ids are 1 and 2, and the new list has
                    // top-level 2 and 3 plus child 4 under 2, then 1 is removed, 3 is added, 2
                    // gets SubItemList [4], and 2's values are refreshed.
                    if (GridViewStyle == ViewStyle.MultiBand && wo_HeaderList.Count != 0)
                    {
                        // Removes bound orders that are missing from the new list.
                        if (wo_HeaderBindingList.Count != 0)
                        {
                            // Collects the Ids first and removes them afterwards, so the list is
                            // not changed while foreach is still enumerating it.
                            List<int> ItemToRemove = new List<int>();
                            foreach (WorkOrder_HeaderList Item in wo_HeaderBindingList)
                            {
                                var NewItem = wo_HeaderList.Where(w => w.Id == Item.Id).FirstOrDefault();
                                if (NewItem == null)
                                {
                                    ItemToRemove.Add(Item.Id);
                                }
                            }
                            foreach (int id in ItemToRemove)
                            {
                                var FoundRow = wo_HeaderBindingList.Where(w => w.Id == id).FirstOrDefault();
                                if (FoundRow != null)
                                {
                                    wo_HeaderBindingList.Remove(FoundRow);
                                }
                            }
                        }

                        // Adds new top-level orders that are not bound yet.
                        foreach (WorkOrder_HeaderList Item in wo_HeaderList.Where(w => w.ParentId == 0 && !wo_HeaderBindingList.Any(b => b.Id == w.Id)).ToList())
                        {
                            wo_HeaderBindingList.Add(Item);
                        }

                        // Rebuilds the children for two levels below each top-level order. A
                        // grandchild list is assigned only when it is non-empty, so an empty
                        // result leaves that order's previous SubItemList in place.
                        foreach (WorkOrder_HeaderList Item in wo_HeaderBindingList)
                        {
                            List<WorkOrder_HeaderList> OpFoelgesList = wo_HeaderList.Where(w => w.ParentId == Item.Id).ToList();
                            Item.SubItemList = OpFoelgesList;
                            if (OpFoelgesList.Count != 0)
                            {

                                foreach (WorkOrder_HeaderList SubItem in OpFoelgesList)
                                {
                                    List<WorkOrder_HeaderList> SubOpList = wo_HeaderList.Where(w => w.ParentId == SubItem.Id).ToList();
                                    if (SubOpList.Count != 0)
                                    {
                                        SubItem.SubItemList = SubOpList;
                                    }
                                }
                            }
                        }

                        // Runs after the structure is rebuilt, so the value copy also reaches the
                        // newly assigned child lists.
                        ListValues_2_BindingListValue(wo_HeaderBindingList, wo_HeaderList);


                    }
                    else if (GridViewStyle == ViewStyle.SingleBand || wo_HeaderList.Count == 0)
                    {
                        var HeaderItems = wo_HeaderList.ToList();
                        wo_HeaderBindingList.Clear();
                        foreach (WorkOrder_HeaderList Item in HeaderItems)
                        {
                            wo_HeaderBindingList.Add(Item);
                        }

                        // Rebuilds the single table "Arbejdsordre" from the refreshed bound list.
                        dataSet.Clear();
                        dataSet.Tables.Add(LINQToDataTable(wo_HeaderBindingList));
                        dataSet.Tables[0].TableName = "Arbejdsordre";
                    }

                    // BeginUpdate suspends painting until EndUpdate, so the reload, layout restore
                    // and row restore appear as a single change.
                    UGrid_list.BeginUpdate();
                    UGrid_list.Rows.Refresh(RefreshRow.FireInitializeRow, true);
                    UGrid_list.Rows.Refresh(RefreshRow.ReloadData);
                    // Reapplies the saved layout after ReloadData, so the user's columns and
                    // settings survive the data change.
                    if (bytes != null && bytes.Length != 0)
                    {
                        using (MemoryStream ms = new MemoryStream(bytes))
                        {
                            UGrid_list.DisplayLayout.LoadFromXml(ms, PropertyCategories.All);
                        }
                    }

                    // Matches the new rows to the recorded ones by Id. A row whose Id was not
                    // present before the reload keeps its default state.
                    if (UGrid_list.Rows != null)
                    {
                        foreach (UltraGridRow ugRow in UGrid_list.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                        {
                            int.TryParse(Convert.ToString(ugRow.Cells["Id"].Value), out int Id);
                            UltraGridRowList Item = ActiveIdList.Where(w => w.Id == Id).FirstOrDefault();
                            if (Item != null)
                            {
                                ugRow.Expanded = Item.Row.Expanded;
                                // Reactivates the previously active row only if it is visible: in
                                // the multi-band view it must be expanded. The walk continues so
                                // later rows also get their expanded state back.
                                if (Item.IsActiveRow && ((GridViewStyle == ViewStyle.MultiBand && ugRow.Expanded == true) || GridViewStyle == ViewStyle.SingleBand))
                                {
                                    ugRow.Selected = true; ugRow.Activate();
                                }

                            }
                        }
                    }
                    // Restores the scroll offsets only when the grid has rows.
                    if (UGrid_list.Rows.Count > 0)
                    {
                        UGrid_list.ActiveRowScrollRegion.ScrollPosition = ScrollPosition1;
                        UGrid_list.ActiveColScrollRegion.Position = ScrollPosition2;

                    }
                    UGrid_list.EndUpdate();

                    Text = oldCaption;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs TimerGridRefresh_Tick (#FULL)", ex, "");
            }
            TimerGridRefresh.Start();
        }

        #endregion

        #region Event handlers
        #region LvWorkOrderStatus_ItemCheckStateChanged
        /// <summary>
        /// Only flags the change. The refresh waits until the mouse leaves the list, so several
        /// checks in a row cause a single reload.
        /// </summary>
        private void LvWorkOrderStatus_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            LvWorkOrderStatusHasChange = true;
        }

        /// <summary>
        /// Refreshes once for the whole batch of check changes, then clears the flag so another
        /// leave does nothing until a new change is made.
        /// </summary>
        private void LvWorkOrderStatus_MouseLeave(object sender, EventArgs e)
        {
            if (LvWorkOrderStatusHasChange)
            {
                Refresh_wo_listview(true, false, "LvWorkOrderStatus_ItemCheckStateChanged", true, false, true, false);
                LvWorkOrderStatusHasChange = false;
            }
        }
        #endregion
        #region LvEmployees_ItemCheckStateChanged
        /// <summary>
        /// Same batching as the status list, but for the employee filter.
        /// </summary>
        private void LvEmployees_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            LvEmployeeHasChange = true;
        }

        private void LvEmployees_MouseLeave(object sender, EventArgs e)
        {
            if (LvEmployeeHasChange)
            {
                Refresh_wo_listview(true, false, "LvEmployees_ItemCheckStateChanged", true, false, true, false);
                LvEmployeeHasChange = false;
            }
        }

        #endregion
        #region dtpFromDate_Leave
        /// <summary>
        /// Both leaving the picker and closing its dropdown refresh the list. Closing the dropdown
        /// and then leaving the control therefore reloads twice.
        /// </summary>
        private void dtpFromDate_Leave(object sender, EventArgs e)
        {
            Refresh_wo_listview(true, false, "dtpFromDate_Leave", true, false, true, false);
        }

        private void dtpFromDate_AfterCloseUp(object sender, EventArgs e)
        {
            Refresh_wo_listview(true, false, "dtpFromDate_AfterCloseUp", true, false, true, false);
        }

        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region dtpToDate_Leave
        /// <summary>
        /// Same pair of refresh triggers as the start date, applied to the end date.
        /// </summary>
        private void dtpToDate_Leave(object sender, EventArgs e)
        {
            Refresh_wo_listview(true, false, "dtpToDate_Leave", true, false, true, false);
        }

        private void dtpToDate_AfterCloseUp(object sender, EventArgs e)
        {
            Refresh_wo_listview(true, false, "dtpToDate_AfterCloseUp", true, false, true, false);
        }

        private void dtpToDate_ValueChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region BtnUpdList_Click
        /// <summary>
        /// Lets the user force the same refresh that the filter controls trigger.
        /// </summary>
        private void BtnUpdList_Click(object sender, EventArgs e)
        {
            Refresh_wo_listview(true, false, "BtnUpdList_Click", true, false, true, false);
        }
        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region JumpToWorkOrder_Click
        /// <summary>
        /// Reads the active row's Id, number and customer, then looks up the order in wo_HeaderList
        /// by Id. Nothing happens when there is no active row or no matching order.
        /// </summary>
        private void JumpToWorkOrder_Click(object sender, EventArgs e)
        {
            if (Grid_list.ActiveRow == null) return;
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Id"].Value), out int HeaderID);
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out int OpgNr);
            string FakKundeNr = Convert.ToString(Grid_list.ActiveRow.Cells["FakKundeNr"].Value);

            WorkOrder_HeaderList Row = wo_HeaderList.Where(w => w.Id == HeaderID).FirstOrDefault();
            if (Row != null)
            {
                // Opens the editor when the order is unlocked or locked by the current user. The
                // form receives the same wo_HeaderList instance and shares it with this overview.
                if (Row.Locked == false || GlobalVar._CurrentUser == Row.LockedBy)
                {
                    Form work_order = (new Work_order_2024(OpgNr.ToString(), FakKundeNr, true, false)
                    {
                        Text = "Arbejdsordre (" + OpgNr.ToString() + ")",
                        MdiParent = this.MdiParent,
                        StartPosition = FormStartPosition.CenterScreen,
                        Top = 0,
                        Left = 0,
                        wo_HeaderList = wo_HeaderList
                    });
                    work_order.Show();
                    return;
                }

            }
            // Reached for a found order only when it is locked by another user, because the first
            // branch returns in every other found case. The popup names the user holding the lock.
            if (Row != null && GlobalVar._CurrentUser != Row.LockedBy)
            {
                Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Opgave " + Row.BilagsNr.ToString() + " information!", "Arbejdsordre " + Row.BilagsNr.ToString() + " er låst af " + Row.LockedBy + "!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
            }
        }
        #endregion
    }
}
