/*
 * Keeps the work-order list grid in step with the database. A timer tick checks whether the
 * work-order header table changed, or whether any header's lock value is exactly "0". If so, it
 * reloads the header list and merges it into the binding list behind the grid: in multi-band mode
 * as a tree of top-level items with two levels of children, in single-band mode as a flat list.
 * The grid's expanded rows, active row and scroll positions are saved before the reload and put
 * back after it. Lock values become a status text with the login name of the booking user, and a
 * dialog adds work hours for an employee and links that employee to the work order when not yet
 * linked.
 */
using ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using System.ComponentModel;
using GemBox.Spreadsheet;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using System.Reflection;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Reports.Work_order_report;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities.EF;
using Infragistics.Documents.Excel;
using Landaro.Utilities.Enities;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Opens the work-hours dialog in add mode, preset to the current work order, today and
        /// 08:00 to 16:00. On OK it stores the hours and makes sure the chosen employee is linked
        /// to the chosen work order. Nothing is written when the dialog is cancelled.
        /// </summary>
        private void AddNewAppointment()
        {
            // Midnight of the current day, so AddHours(8) gives 08:00 and AddHours(16) gives
            // 16:00.
            DateTime today = DateTime.Now.Date;
            using (db_conn conn = new db_conn())
            {
                Work_hour_change_data workHourForm = new Work_hour_change_data(add_edit_delete.add, false);
                workHourForm.SelectedWorkOrder = CurrentWo_TmpHeader.BilagsNr;
                workHourForm.cb_date.Value = today;
                workHourForm.cb_start_time.Value = today.AddHours(8);
                workHourForm.cb_end_time.Value = today.AddHours(16);

                if (workHourForm.ShowDialog() == DialogResult.OK)
                {
                    // Stays 0 when the combo has no value or its value is not an integer; that 0
                    // is then passed to the insert and the lookup below.
                    int workOrderId = 0;
                    if (workHourForm.cb_work_orders.Value != null)
                    {
                        int.TryParse(workHourForm.cb_work_orders.Value.ToString(), out workOrderId);
                    }

                    int employeeId = 0;
                    string employeeName = "";
                    if (workHourForm.cb_employees.Value != null)
                    {
                        int.TryParse(workHourForm.cb_employees.Value.ToString(), out employeeId);
                        employeeName = workHourForm.cb_employees.Text;
                    }

                    // The hours are stored against the ids picked in the dialog, which may differ
                    // from the preset work order.
                    db_work_order_func.insert_employee_work_hours(workOrderId, employeeId, workHourForm.cb_start_time.DateTime, workHourForm.cb_end_time.DateTime, workHourForm.work_hours_subject, workHourForm.work_hours_description, conn.da, conn.cn);

                    // All employees of the work order are fetched and narrowed to the chosen
                    // employee by a row filter. ToTable copies only the matching rows, so an empty
                    // table means the employee is not yet linked.
                    DataTable dtEmployees = db_work_order_func.get_work_order_employees(workOrderId, conn.da);
                    DataView dvEmployees = dtEmployees.DefaultView;
                    dvEmployees.RowFilter = "MedarbejderId = " + employeeId.ToString();
                    dtEmployees = dvEmployees.ToTable();

                    if (dtEmployees.Rows.Count == 0)
                    {
                        // The new link row carries the active company id. DoInsert is given the
                        // index of the last row, which is the one just added, and AcceptChanges
                        // then marks it unchanged.
                        DataRow newRow = dtEmployees.NewRow();
                        newRow["Company"] = GlobalVar.ActiveId;
                        newRow["MedarbejderId"] = employeeId;
                        newRow["OpgaveId"] = workOrderId;
                        dtEmployees.Rows.Add(newRow);
                        DbFunctionsAll.DoInsert(dtEmployees, dtEmployees.Rows.Count - 1, 1, true);
                        dtEmployees.AcceptChanges();
                    }

                    // Confirmation popup showing the current work order number and the employee's
                    // display text from the combo.
                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Arbejdstid til arbejdsordre " + CurrentWo_TmpHeader.BilagsNr.ToString() + " er oprettet.", "Medarbejder: " + employeeName, "Kalender", "Kalender", new System.Drawing.Size(300, 200));
                }
            }
        }
        /// <summary>
        /// Turns a raw lock value into "status text (login name)". Only "0" or a positive integer
        /// is converted; null, empty, non-numeric or negative text comes back unchanged, so an
        /// already formatted value passes a second call untouched. Example: "2" with _BookedBy 7
        /// gives the BookingQueueStatus description for 2, then " (", the login of user id 7, and
        /// ")". An unknown user id gives empty brackets.
        /// </summary>
        private string GetLockedBy(string _LockedBy, int _BookedBy)
        {
            string lockedByText = _LockedBy;
            if (!string.IsNullOrEmpty(_LockedBy))
            {
                string loginName = "";
                int statusValue = -1;
                // "0" is handled apart because the parse branch below only accepts values above
                // zero.
                if (_LockedBy == "0")
                {
                    statusValue = 0;
                }
                else
                {
                    int parsedValue;
                    int.TryParse(_LockedBy, out parsedValue);
                    if (parsedValue > 0)
                    {
                        statusValue = parsedValue;
                    }
                }

                if (statusValue >= 0)
                {
                    string statusText = SystemEnums.GetDescription((BookingQueueStatus)statusValue);
                    // Looks up the login name in dt_appusers by matching its "id" column with
                    // _BookedBy; FirstOrDefault gives null when no user matches.
                    var appUser = dt_appusers.AsEnumerable()
                                    .Where(b => b.Field<int>("id") == _BookedBy)
                                    .Select(b => new { Loginname = b.Field<string>("Loginname") })
                                    .ToList()
                                    .FirstOrDefault();
                    if (appUser != null)
                    {
                        loginName = appUser.Loginname;
                    }
                    lockedByText = statusText + " (" + loginName + ")";
                }
            }
            return lockedByText;
        }
        /// <summary>
        /// Builds wo_HeaderBindingList and wo_HeaderBindingSource for the grid from wo_HeaderList,
        /// which is first reloaded when LoadDataOnLoad is set.
        /// </summary>
        private void InitializeListOfWo()
        {
            wo_HeaderBindingList = new BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();

            wo_HeaderBindingList.AllowNew = true;
            wo_HeaderBindingList.AllowRemove = false;
            wo_HeaderBindingList.RaiseListChangedEvents = true;
            wo_HeaderBindingList.AllowEdit = false;

            if (LoadDataOnLoad)
            {
                MainListData();
            }

            // Multi-band: only items with ParentId 0 become roots, and children plus grandchildren
            // are hung under them through SubItemList; deeper levels are not attached. The new
            // BindingList replaces the one configured above.
            if (GridViewStyle == ViewStyle.MultiBand && wo_HeaderList.Count > 0)
            {
                List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> woUpdatedList = wo_HeaderList.Where(w => w.ParentId == 0).ToList();
                wo_HeaderBindingList = new BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>(woUpdatedList);

                foreach (var Item in wo_HeaderBindingList)
                {
                    var SubItemList = wo_HeaderList.Where(w => w.ParentId == Item.Id).ToList();
                    if (SubItemList.Count > 0)
                    {
                        Item.SubItemList = SubItemList;
                        foreach (var SubItem in SubItemList)
                        {
                            var SubItemList_2 = wo_HeaderList.Where(w => w.ParentId == SubItem.Id).ToList();
                            if (SubItemList_2.Count > 0)
                            {
                                SubItem.SubItemList = SubItemList_2;
                            }
                        }
                    }
                }

                wo_HeaderBindingSource = new BindingSource(wo_HeaderBindingList, null);
            }
            else if (GridViewStyle == ViewStyle.SingleBand || wo_HeaderList.Count == 0)
            {
                // The flat BindingList wraps wo_HeaderList itself instead of copying it, so
                // changes made through the binding list also reach wo_HeaderList.
                wo_HeaderBindingList = new BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>(wo_HeaderList);
                wo_HeaderBindingSource = new BindingSource(wo_HeaderBindingList, null);
            }
        }
        private void listOfWo_AddingNew(object sender, AddingNewEventArgs e)
        {
        }
        private void listOfWo_ListChanged(object sender, ListChangedEventArgs e)
        {
        }
        /// <summary>
        /// Copies current values from DbList onto the items of EntityList with the same Id, so the
        /// objects the grid is bound to stay the same instances while their data is refreshed.
        /// Every property except SubItemList is copied, children are handled by recursion against
        /// the same flat DbList, and the lock value is formatted afterward. An empty DbList leaves
        /// everything untouched.
        /// </summary>
        private void ListValues_2_BindingListValue(IList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> EntityList, List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> DbList)
        {
            // func records the last step reached and ItemValue the item being processed; both go
            // into the error log if anything throws.
            string func = "0";
            string ItemValue = "";
            try
            {
                func = "1";
                if (DbList.Count > 0)
                {
                    func = "2";
                    for (int i = 0; i < EntityList.Count; i++)
                    {
                        func = "3";
                        Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList Entity_item = EntityList[i];

                        ItemValue = Entity_item.BilagsNr + " " + Entity_item.FakKundeNr + " " + Entity_item.OpgTitle;

                        Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList DbList_item = DbList
                                            .Where(w => w.Id == Entity_item.Id).FirstOrDefault();

                        if (DbList_item != null)
                        {
                            func = "4";
                            Type objectType = typeof(Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList);
                            func = "5";
                            // The inner loop finds the same property by name, so each property
                            // except SubItemList is read from the database item and written to the
                            // bound item once.
                            foreach (var prop in objectType.GetProperties())
                            {
                                func = "6";
                                foreach (PropertyInfo prp in objectType.GetProperties())
                                {
                                    func = "7";
                                    if (prp.Name != "SubItemList" && prp.Name == prop.Name)
                                    {
                                        func = "8";
                                        object value = prp.GetValue(DbList_item);
                                        func = "8.1";
                                        prp.SetValue(Entity_item, value, null);
                                        func = "8.2";
                                        break;
                                    }
                                }
                                func = "10";
                            }
                        }
                        func = "11";
                        // Children are merged the same way and are matched against the full flat
                        // DbList, not a sublist.
                        if (Entity_item.SubItemList.Count > 0)
                        {
                            ListValues_2_BindingListValue(Entity_item.SubItemList, DbList);
                        }
                        func = "12";
                        // Runs after the copy, so the lock value just taken from DbList is what
                        // gets formatted.
                        if (Entity_item.LockedBy != null && Entity_item.LockedBy != "")
                        {
                            Entity_item.LockedBy = GetLockedBy(Entity_item.LockedBy, Entity_item.m_by);
                        }
                    }
                    func = "13";
                }
            }
            catch (Exception ex)
            {
                // The log gets a timestamp with slashes, spaces and colons removed, plus the step
                // and item text. The exception is not rethrown, so items after the failing one are
                // not updated.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs ListValues_2_BindingListValue" + " (#FULL)", ex, "ErrorSteps: " + func + System.Environment.NewLine + "ItemData: " + ItemValue);
            }
        }
        /// <summary>
        /// Periodic refresh of the list tab. The timer is stopped while the work runs and started
        /// again at the end, also after a logged exception, so ticks do not overlap.
        /// </summary>
        void TimerGridRefresh_Tick(object sender, EventArgs e)
        {
            UltraGrid ListGrid = Grid_list;
            string info;

            TimerGridRefresh.Stop();

            try
            {
                //Normal list
                if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
                {
                    UpdInMemoryLists.FillTblToList();
                    // Reloads only when the OPGHVD_TMP table changed since LastCheck or some
                    // header's LockedBy is exactly "0".
                    if (UpdInMemoryLists.ListNeedsUpdate("OPGHVD_TMP", LastCheck) || wo_HeaderList.Where(w => w.LockedBy == 0.ToString()).Any())
                    {
                        // Snapshot of each data row's Id, row object and active flag, taken before
                        // the reload so expansion and the active row can be matched back by Id.
                        // Rows whose Id cell does not parse are stored with Id 0.
                        List<UltraGridRowList> ultraGridRowList = new List<UltraGridRowList>();
                        if (ListGrid.Rows != null)
                        {
                            foreach (UltraGridRow gridRow in ListGrid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                            {
                                int Id;
                                int.TryParse(Convert.ToString(gridRow.Cells["Id"].Value), out Id);
                                UltraGridRowList UltraGridRowList_item = new UltraGridRowList()
                                {
                                    Id = Id,
                                    Row = gridRow,
                                    IsActiveRow = gridRow.IsActiveRow
                                };
                                ultraGridRowList.Add(UltraGridRowList_item);
                            }
                        }

                        info = this.Text;
                        // The window title shows a loading text during the reload and is restored
                        // at the end.
                        this.Text = "Henter liste";

                        // LastCheck takes the change time recorded for OPGHVD_TMP, or now when
                        // that table is not in TblToList.
                        Tuple<string, DateTime> dateValue = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "OPGHVD_TMP").FirstOrDefault();
                        if (dateValue != null)
                        {
                            LastCheck = dateValue.Item2;
                        }
                        else
                        {
                            LastCheck = DateTime.Now;
                        }

                        // Vertical and horizontal scroll positions, restored after the rows are
                        // reloaded.
                        int topRowForScrolling = ListGrid.ActiveRowScrollRegion.ScrollPosition;
                        int leftRowForScrolling = ListGrid.ActiveColScrollRegion.Position;

                        MainListData();

                        if (GridViewStyle == ViewStyle.MultiBand && wo_HeaderList.Count > 0)
                        {
                            if (wo_HeaderBindingList.Count > 0)
                            {
                                // Binding items whose Id is missing from the reloaded list are
                                // collected first and removed afterward, because removing while
                                // enumerating the same list would throw.
                                List<int> deleteIdList = new List<int>();
                                foreach (var Item in wo_HeaderBindingList)
                                {
                                    if (wo_HeaderList
                                            .Where(w => w.Id == Item.Id).FirstOrDefault() == null)
                                    {
                                        deleteIdList.Add(Item.Id);
                                    }
                                }

                                foreach (int id in deleteIdList)
                                {
                                    var item = wo_HeaderBindingList.Where(w => w.Id == id).FirstOrDefault();
                                    if (item != null)
                                    {
                                        wo_HeaderBindingList.Remove(item);
                                    }
                                }
                            }

                            // New top-level items (ParentId 0) not yet in the binding list are
                            // appended; ToList materializes the query before the list is changed.
                            foreach (var newItem in wo_HeaderList.Where(w => w.ParentId == 0 && !wo_HeaderBindingList.Any(b => b.Id == w.Id)).ToList())
                            {
                                wo_HeaderBindingList.Add(newItem);
                            }

                            // Children are rebuilt for every root from the fresh list. A root's
                            // SubItemList is always replaced, even with an empty list, while a
                            // child's list is replaced only when it has grandchildren.
                            foreach (var Item in wo_HeaderBindingList)
                            {
                                List <Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> SubItemList = wo_HeaderList.Where(w => w.ParentId == Item.Id).ToList();
                                Item.SubItemList = SubItemList;
                                if (SubItemList.Count > 0)
                                {
                                    foreach (var SubItem in SubItemList)
                                    {
                                        List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> SubItemList_2 = wo_HeaderList.Where(w => w.ParentId == SubItem.Id).ToList();
                                        if (SubItemList_2.Count > 0)
                                        {
                                            SubItem.SubItemList = SubItemList_2;
                                        }
                                    }
                                }
                            }

                            // Existing root objects keep their identity but receive the reloaded
                            // values.
                            ListValues_2_BindingListValue(wo_HeaderBindingList, wo_HeaderList);
                        }
                        else if (GridViewStyle == ViewStyle.SingleBand || wo_HeaderList.Count == 0)
                        {
                            // A copy is taken first: if the binding list wraps the same list
                            // instance as wo_HeaderList, as InitializeListOfWo sets up, Clear
                            // would also empty wo_HeaderList.
                            var HeaderItems = wo_HeaderList.ToList();
                            wo_HeaderBindingList.Clear();
                            foreach (Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList Entity_item in HeaderItems)
                            {
                                wo_HeaderBindingList.Add(Entity_item);
                            }

                            // The data set is rebuilt with a single table named "Arbejdsordre"
                            // made from the flat list.
                            dataSet.Clear();
                            dataSet.Tables.Clear();
                            dataSet.Tables.Add(LINQToDataTable(wo_HeaderBindingList));
                            dataSet.Tables[0].TableName = "Arbejdsordre";
                        }

                        // Painting is suspended until EndUpdate, so the refresh and the restore
                        // are not drawn step by step.
                        ListGrid.BeginUpdate();

                        // First re-raises InitializeRow for all rows, including descendant rows,
                        // then reloads the data from the binding source.
                        ListGrid.Rows.Refresh(RefreshRow.FireInitializeRow, true);
                        ListGrid.Rows.Refresh(RefreshRow.ReloadData);

                        if (ListGrid.Rows != null)
                        {
                            foreach (UltraGridRow gridRow in ListGrid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                            {
                                int Id;
                                int.TryParse(Convert.ToString(gridRow.Cells["Id"].Value), out Id);
                                UltraGridRowList UltraGridRowList_item = ultraGridRowList.Where(w => w.Id == Id).FirstOrDefault();

                                if (UltraGridRowList_item != null)
                                {
                                    // Expanded state comes from the saved row with the same Id;
                                    // rows that are new since the snapshot keep their default
                                    // state.
                                    gridRow.Expanded = UltraGridRowList_item.Row.Expanded;

                                    if (UltraGridRowList_item.IsActiveRow)
                                    {
                                        // In multi-band mode the saved active row is reactivated
                                        // only if its expanded state was restored. The loop goes
                                        // on, so later rows also get their expanded state back.
                                        if (GridViewStyle == ViewStyle.MultiBand && gridRow.Expanded == true || GridViewStyle == ViewStyle.SingleBand)
                                        {
                                            // Selecting and activating the row makes the same work
                                            // order current again after the reload.
                                            gridRow.Selected = true;
                                            gridRow.Activate();
                                        }
                                    }
                                }
                            }
                        }

                        // Scroll positions are restored only when rows exist.
                        if (ListGrid.Rows.Count > 0)
                        {
                            //top row issue
                            ListGrid.ActiveRowScrollRegion.ScrollPosition = topRowForScrolling;
                            ListGrid.ActiveColScrollRegion.Position = leftRowForScrolling;
                        }

                        ListGrid.EndUpdate();

                        // Puts back the title text saved before the reload.
                        this.Text = info;
                    }
                }

            }

            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs TimerGridRefresh_Tick" + " (#FULL)", ex, "");
            }

            TimerGridRefresh.Start();
        }
    }
}
