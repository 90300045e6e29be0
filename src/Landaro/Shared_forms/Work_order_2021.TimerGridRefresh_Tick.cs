/*
 * Keeps the work order form's main list and several of its menu actions working. A timer tick on
 * the first tab refreshes the list. It checks whether the work order header table changed since
 * LastCheck, reloads the data through MainListData, and fits the result into wo_HeaderBindingList.
 * In MultiBand view the flat wo_HeaderList becomes a parent/child tree, and in SingleBand view it
 * stays a flat list. The grid's layout, scroll position and active row are saved before the rebind
 * and put back after it. Other handlers open the documents attached to the current line's purchase
 * order, jump to the line's product, and book work hours on the current order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Reflection;

using Landaro.Utilities;
using ToolLib;
using Landaro.DAL;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using Landaro.Functions;
using System.Data.SqlClient;
using System.Data.Entity;
using Landaro.ThirdParty;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using System.Data.Entity.Infrastructure;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win;
using Z.BulkOperations;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Data.Common;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using OPGLIN_TMP_LinieType = Landaro.Utilities.FakturaLineTypes;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        private void Open_purchase_order_Click(object sender, EventArgs e)
        {
            // Nothing happens unless this developer setting is on, and the license check below is
            // only reached when it is.
            if (developer_settings.Setting00012)
            {
                if (LicenseUtils.Documents)
                {
                    // Needs both a current header and a current line. The purchase order number is
                    // taken from the line's CameFromNo.
                    if (CurrentWo_TmpHeader != null && CurrentWo_TmpLine !=null)
                    {
                        using (var f_efd = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                        {
                            int PurchaseAnnexNo = 0;
                            // If CameFromNo is not a number, TryParse leaves PurchaseAnnexNo at 0,
                            // and the lookups below search for order number 0 in the active
                            // company.
                            int.TryParse(Convert.ToString(CurrentWo_TmpLine.CameFromNo), out PurchaseAnnexNo);
                            // The temporary (unposted) purchase order table is searched first. The
                            // posted PurchTable is searched only when no temporary header matches.
                            PurchTable_TMP PurchaseHeader_TMP = f_efd.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == PurchaseAnnexNo).FirstOrDefault();

                            if (PurchaseHeader_TMP != null)
                            {
                                DocumentFromModule FromModule = DocumentFromModule.Indkobsordre;
                                DocumentFromSubModule FromSubModule = DocumentFromSubModule.IndkobsOrdreTmp;
                                string AnnexNo = Convert.ToString(PurchaseHeader_TMP.BilagsNr);

                                // The popup opens only if at least one document exists. A match
                                // needs the same company, creditor account, module, sub module and
                                // link id, and the link id is the order number as text. If a
                                // temporary header is found but has no documents, nothing is shown
                                // and the posted table is not tried.
                                if (f_efd.Documents.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == PurchaseHeader_TMP.FakKundeNr && w.FromModule == (int)FromModule && w.FromSubModule == (int)FromSubModule && w.FromLinkId == AnnexNo).Any())
                                {
                                    var f = new DocumentsPopup(FromModule, FromSubModule, PurchaseHeader_TMP.FakKundeNr, Convert.ToString(PurchaseHeader_TMP.BilagsNr));
                                    // The popup caption shows the order number and the creditor's
                                    // number and name.
                                    f.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + PurchaseHeader_TMP.BilagsNr + "  - Kreditor: (" + PurchaseHeader_TMP.FakKundeNr + ") " + PurchaseHeader_TMP.FakKundeNavn;

                                    f.AutoOpenSingleDoc = true;
                                    f.AllowDelete = true;
                                    f.DocFolderPath = "";
                                    f.Prefix = "";

                                    f.ShowDialog();
                                    // Returning inside the using block still disposes the entity
                                    // context.
                                    return;
                                }
                            }
                            else
                            {
                                PurchTable PurchaseHeader = f_efd.PurchTable.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == PurchaseAnnexNo).FirstOrDefault();
                                if(PurchaseHeader != null)
                                {
                                    DocumentFromModule FromModule = DocumentFromModule.Indkobsordre;
                                    // Posted orders use the IndkobsordreHvd sub module, so their
                                    // documents are kept apart from those of the temporary order
                                    // with the same number.
                                    DocumentFromSubModule FromSubModule = DocumentFromSubModule.IndkobsordreHvd;
                                    string AnnexNo = Convert.ToString(PurchaseHeader.BilagsNr);
                                    if (f_efd.Documents.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == PurchaseHeader.FakKundeNr && w.FromModule == (int)FromModule && w.FromSubModule == (int)FromSubModule && w.FromLinkId == AnnexNo).Any())
                                    {
                                        var f = new DocumentsPopup(FromModule, FromSubModule, PurchaseHeader.FakKundeNr, Convert.ToString(PurchaseHeader.BilagsNr));
                                        // For a posted order the caption calls the number a
                                        // faktura (invoice) number rather than an order number.
                                        f.lNavnDocumentFrom.Text = "Dokumenter: Faktura nr. " + PurchaseHeader.BilagsNr + "  - Kreditor: (" + PurchaseHeader.FakKundeNr + ") " + PurchaseHeader.FakKundeNavn;

                                        f.AutoOpenSingleDoc = true;
                                        f.AllowDelete = true;
                                        f.DocFolderPath = "";
                                        f.Prefix = "";

                                        f.ShowDialog();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Shown when the user has no license for documents.
                    LandaroMessageBox.Show("LANDARO Licens tjek!\n" + "Licens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        private void JumpToProduct_Click(object sender, EventArgs e)
        {
            // Jumps only when the current line has a product number and is a product line
            // (LinieType Vare). Other line types are ignored.
            if (!String.IsNullOrEmpty(CurrentWo_TmpLine.VareNr))
            {
                if (CurrentWo_TmpLine.LinieType ==(int)OPGLIN_TMP_LinieType.Vare)
                {
                    JumpToForm.ProductCatalogue(0, active_status.All, CurrentWo_TmpLine.VareNr, true);
                }
            }
        }

        /// <summary>
        /// Create a new vacation, sickness or own private matter appointment
        /// </summary>
        private void BtnAppointment_Click(object sender, EventArgs e)
        {
            AddNewAppointment();
        }

        /// <summary>
        /// Opens the work hour dialog preset with the current order, today's date and a default
        /// span. When the user confirms, it saves the hours and makes sure the employee is linked
        /// to the chosen order.
        /// </summary>
        private void AddNewAppointment()
        {
            // Taking .Date drops the time of day, so the AddHours calls below give 08:00 and 16:00
            // of today.
            var date = DateTime.Now.Date;
            using (var c = new Landaro.DAL.db_conn())
            {

                using (var workHourForm = new Work_hour_change_data(add_edit_delete.empty_add, false))
                {
                    workHourForm.SelectedWorkOrder = CurrentWo_TmpHeader.BilagsNr;
                    workHourForm.cb_date.Value = date;
                    workHourForm.cb_start_time.Value = date.AddHours(8);
                    workHourForm.cb_end_time.Value = date.AddHours(16);

                    // Nothing is saved when the dialog is cancelled.
                    if (workHourForm.ShowDialog() == DialogResult.OK)
                    {
                        // The ids are read from the dialog's combo boxes and stay 0 when a box has
                        // no value or its value is not a number.
                        int OpgaveId = 0;
                        if (workHourForm.cb_work_orders.Value != null)
                        {
                            int.TryParse(workHourForm.cb_work_orders.Value.ToString(), out OpgaveId);
                        }

                        int EmployeeId = 0;
                        string EmployeeName = "";
                        if (workHourForm.cb_employees.Value != null)
                        {
                            int.TryParse(workHourForm.cb_employees.Value.ToString(), out EmployeeId);
                            EmployeeName = workHourForm.cb_employees.Text;
                        }

                        // The hours are stored against the order and employee chosen in the
                        // dialog, which may differ from the form's current order.
                        db_work_order_func.insert_employee_work_hours(OpgaveId, EmployeeId, workHourForm.cb_start_time.DateTime, workHourForm.cb_end_time.DateTime,
                            workHourForm.work_hours_subject, workHourForm.work_hours_description, c.da, c.cn);

                        // Loads the employees linked to the order and filters them to the chosen
                        // employee. ToTable copies the filtered rows into a new table, so a count
                        // of 0 means the employee is not yet linked.
                        var dtEmployees = db_work_order_func.get_work_order_employees(OpgaveId, c.da);
                        var dv = dtEmployees.DefaultView;
                        dv.RowFilter = "MedarbejderId = " + EmployeeId;
                        dtEmployees = dv.ToTable();
                        if (dtEmployees.Rows.Count == 0)
                        {
                            // Adds a link row with company, employee and order and inserts it as
                            // the last row of the filtered table. AcceptChanges then marks the
                            // table unchanged.
                            DataRow drEmployees = dtEmployees.NewRow();
                            drEmployees["Company"] = GlobalVar.ActiveId;
                            drEmployees["MedarbejderId"] = EmployeeId;
                            drEmployees["OpgaveId"] = OpgaveId;
                            dtEmployees.Rows.Add(drEmployees);
                            ToolLib.DbFunctionsAll.DoInsert(dtEmployees, dtEmployees.Rows.Count - 1, 1);
                            dtEmployees.AcceptChanges();
                        }

                        // The confirmation text names the form's current order number, even if
                        // another order was picked in the dialog.
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Arbejdstid til arbejdsordre " + CurrentWo_TmpHeader.BilagsNr.ToString() + " er oprettet.",
                            "Medarbejder: " + EmployeeName, "Kalender", "Kalender", new Size(300, 200));
                    }
                }
            }
        }

        /// <summary>
        /// Turns a raw LockedBy value into display text. "0" or any positive number counts as a
        /// BookingQueueStatus value and is shown as that status's description followed by the login
        /// name of the user whose id equals _BookedBy in parentheses. For example, "3" with a
        /// matching user gives the description of status 3 followed by that user's login name in
        /// parentheses. Null or empty input, negative numbers and text that is not a number are
        /// returned unchanged. Already formatted text therefore passes through again without
        /// change.
        /// </summary>
        private string GetLockedBy(string _LockedBy, int _BookedBy)
        {
            string TextBoxString = _LockedBy;
            if (!string.IsNullOrEmpty(_LockedBy))
            {
                string appUserName = "";
                int LockedBy = -1;
                // "0" is handled apart because the branch below accepts only values above 0.
                if (_LockedBy == "0")
                {
                    LockedBy = 0;
                }
                else
                {
                    int _LockApp = 0;
                    int.TryParse(_LockedBy, out _LockApp);
                    if (_LockApp > 0)
                    {
                        LockedBy = _LockApp;
                    }
                }

                if (LockedBy >= 0)
                {
                    string LockedByName = SystemEnums.GetDescription((BookingQueueStatus)LockedBy);
                    // If no app user has that id, the login name stays empty and the text ends
                    // with "()".
                    var dr = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();
                    if (dr != null)
                    {
                        appUserName = dr.Loginname;
                    }
                    TextBoxString = LockedByName + " (" + appUserName + ")";
                }
            }
            return TextBoxString;
        }
        #region ListData
        /// <summary>
        /// Builds wo_HeaderBindingList and wo_HeaderBindingSource from wo_HeaderList as it stands
        /// after MainListData.
        /// </summary>
        private void InitializeListOfWo()
        {
            wo_HeaderBindingList = new BindingList<WorkOrder_HeaderList>();
            wo_HeaderBindingList.AllowNew = true;
            wo_HeaderBindingList.AllowRemove = false;
            wo_HeaderBindingList.RaiseListChangedEvents = true;
            wo_HeaderBindingList.AllowEdit = false;

            MainListData();
            // MultiBand with data builds a tree three levels deep from the flat list. Items with
            // ParentId 0 are roots, and SubItemList holds their children and the children's
            // children. For example, Id 5 with ParentId 0 becomes a root, Id 7 with ParentId 5
            // goes into 5's SubItemList, and Id 9 with ParentId 7 goes into 7's SubItemList.
            // Deeper levels are not attached.
            if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand && wo_HeaderList.Count != 0)
            {
                List<WorkOrder_HeaderList> onlyParentGasNotes = wo_HeaderList.Where(w => w.ParentId == 0).ToList();

                // Replaces the list created above, so only the roots are bound at the top level.
                wo_HeaderBindingList = new BindingList<WorkOrder_HeaderList>(onlyParentGasNotes);

                foreach (var Item in wo_HeaderBindingList)
                {
                    List<WorkOrder_HeaderList> SubItemList = wo_HeaderList.Where(w => w.ParentId == Item.Id).ToList();

                    if (SubItemList.Count != 0)
                    {
                        Item.SubItemList = SubItemList;

                        foreach (var SubItem in SubItemList)
                        {
                            List<WorkOrder_HeaderList> SubItemList2 = wo_HeaderList.Where(w => w.ParentId == SubItem.Id).ToList();

                            if (SubItemList2.Count != 0)
                            {
                                SubItem.SubItemList = SubItemList2;
                            }
                        }
                    }
                }

                wo_HeaderBindingSource = new BindingSource(wo_HeaderBindingList, null);
            }
            else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand || wo_HeaderList.Count == 0)
            {
                // BindingList wraps the list it is given rather than copying it, so changes made
                // through wo_HeaderBindingList reach wo_HeaderList itself.
                wo_HeaderBindingList = new BindingList<WorkOrder_HeaderList>(wo_HeaderList);
                wo_HeaderBindingSource = new BindingSource(wo_HeaderBindingList, null);
            }
        }

        /// <summary>
        /// event that is processed immediately before any change is made to a list with the ListChanged event
        /// can help in the context of auto filling a list with a new line or an item inserted in a custom list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listOfWo_AddingNew(object sender, AddingNewEventArgs e)
        {
        }
        /// <summary>
        /// event that is processed whenever a list changes - in many ways, 
        /// and it offers many possibilities. above, however, I have not used listOfWo_ListChanged.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listOfWo_ListChanged(object sender, ListChangedEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// From DB to EntityLIst. or from DB to EntityLIst.
        /// </summary>
        /// <param name="EntityList">Er Enity listen som selv bliver kaldt via den rekursive metode.</param>
        /// <param name="DbList">Er sql data kilde listen</param>
        private void ListValues_2_BindingListValue(IList<WorkOrder_HeaderList> EntityList, List<WorkOrder_HeaderList> DbList)
        {
            // CheckStatus and StatusText record how far the loop got and which item it was on, so
            // the error log can show where an exception happened.
            string CheckStatus = "0";
            string StatusText = "";
            try
            {
                CheckStatus = "1";
                // With an empty DbList nothing is updated, not even the LockedBy text.
                if (DbList.Count != 0)
                {
                    CheckStatus = "2";
                    // Walks one level of the bound tree. DbList is the full flat list at every
                    // level of the recursion, so an item is found by Id however deep it sits.
                    for (int pa = 0; pa < EntityList.Count; pa++)
                    {
                        CheckStatus = "3";
                        WorkOrder_HeaderList Entity_item = EntityList[pa];
                        StatusText = Entity_item.BilagsNr + " " + Entity_item.FakKundeNr + " " + Entity_item.OpgTitle;

                        #region add and udate status's and / or list values
                        // Bound items with no match in DbList keep their old values but still have
                        // their sub items and LockedBy handled below.
                        if (DbList.Where(w => w.Id == Entity_item.Id).FirstOrDefault() != null)
                        {
                            CheckStatus = "4";
                            WorkOrder_HeaderList Wo_headItem = DbList.Where(w => w.Id == Entity_item.Id).FirstOrDefault();

                            Type myType = typeof(WorkOrder_HeaderList);                                                     //Get the type of the object

                            CheckStatus = "5";
                            // The two loops pair each property with itself by name, so every
                            // readable property of the matching DbList item is copied onto the
                            // bound item.
                            foreach (PropertyInfo prop in myType.GetProperties())                                           //Loop through all fields
                            {
                                CheckStatus = "6";
                                foreach (PropertyInfo my_prop in myType.GetProperties())                                            //Loop through all fields
                                {
                                    CheckStatus = "7";
                                    // SubItemList is not copied, so the bound item keeps the child
                                    // list that was built for it.
                                    if (my_prop.Name != "SubItemList" && my_prop.Name == prop.Name)
                                    {
                                        CheckStatus = "8";
                                        object new_proop_value = my_prop.GetValue(Wo_headItem);
                                        CheckStatus = "8.1";
                                        my_prop.SetValue(Entity_item, new_proop_value, null);                    // ... we set the filed of the new instance and set its value with the forward value
                                        CheckStatus = "8.2";
                                        break;
                                    }
                                }
                                CheckStatus = "10";
                            }
                        }
                        CheckStatus = "11";
                        if (Entity_item.SubItemList.Count != 0)
                        {
                            // Recurses into the children. The copies above update the objects in
                            // place, so the grid rows bound to them see the new values.
                            ListValues_2_BindingListValue(Entity_item.SubItemList, DbList);
                        }
                        CheckStatus = "12";
                        // LockedBy has just been copied from the raw data, so it is turned into
                        // display text again on every refresh.
                        if (!string.IsNullOrEmpty(Entity_item.LockedBy))
                        {
                            Entity_item.LockedBy = GetLockedBy(Entity_item.LockedBy, Entity_item.m_by);
                        }
                        #endregion

                    }
                    CheckStatus = "13";
                }
            }
            catch (Exception ex)
            {
                // After an error the loop stops and is not retried. Items already updated keep
                // their new values, and the exception goes no further than this log call.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ListValues_2_BindingListValue (#FULL)", ex, "ErrorSteps: " + CheckStatus + Environment.NewLine + "ItemData: " + StatusText);
            }
        }




        /// <summary>
        /// Timer der styrer at hovedskærm liste opdateres.
        /// </summary>        
        private void TimerGridRefresh_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a slow refresh from overlapping the next tick. It is
            // started again at the end, even after an exception.
            UltraGrid SourceGrid = Grid_list;
            TimerGridRefresh.Stop();
            try
            {
                // Only refreshes while the first tab is selected.
                if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
                {
                    // The list is reloaded only when the header table has changed since LastCheck.
                    UpdInMemoryLists.FillTblToList();

                    if (UpdInMemoryLists.ListNeedsUpdate("OPGHVD_TMP", LastCheck))
                    {
                        // save layout
                        byte[] buffer = new byte[0];
                        using (var stream = new MemoryStream())
                        {
                            // The grid's display layout is saved as XML so that it can be loaded
                            // again after the data is rebound.
                            SourceGrid.DisplayLayout.SaveAsXml(stream);
                            buffer = stream.ToArray();
                        }

                        string orgname = this.Text;
                        // The form caption shows "Henter liste" while the list loads, and the
                        // saved caption is put back at the end.
                        this.Text = "Henter liste";

                        var item = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "OPGHVD_TMP").FirstOrDefault();
                        if(item != null)
                        {
                            // LastCheck takes the table's own change time from TblToList.
                            // DateTime.Now is used only when the table is not listed.
                            LastCheck = item.Item2;
                        }
                        else
                        {
                            LastCheck = DateTime.Now;
                        }

                        // The scroll positions and the active row's index are captured before the
                        // data is replaced.
                        int verticalPos = SourceGrid.ActiveRowScrollRegion.ScrollPosition;
                        int HorisontalPos = SourceGrid.ActiveColScrollRegion.Position;

                        int ActiveRow = -1;
                        if (SourceGrid.ActiveRow != null)
                        {
                            ActiveRow = SourceGrid.ActiveRow.Index;
                        }

                        MainListData();

                        // In MultiBand view the existing binding list is updated in place rather
                        // than replaced, so the grid keeps the same data source.
                        if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand && wo_HeaderList.Count != 0)
                        {
                            // Bound headers missing from the new data are collected first and
                            // removed in a second loop, since removing from wo_HeaderBindingList
                            // while enumerating it would throw.
                            if (wo_HeaderBindingList.Count > 0)
                            {
                                List<int> HeaderViewIndex = new List<int>();

                                foreach (var Item in wo_HeaderBindingList)
                                {
                                    // A bound root is kept if its Id appears anywhere in the new
                                    // flat list, not only among the roots.
                                    WorkOrder_HeaderList BackUpItem = wo_HeaderList.Where(w => w.Id == Item.Id).FirstOrDefault();
                                    if (BackUpItem == null)
                                    {
                                        HeaderViewIndex.Add(Item.Id);
                                    }
                                }
                                foreach (var Item in HeaderViewIndex)
                                {
                                    WorkOrder_HeaderList BackUpItem = wo_HeaderBindingList.Where(w => w.Id == Item).FirstOrDefault();
                                    if (BackUpItem != null)
                                    {
                                        wo_HeaderBindingList.Remove(BackUpItem);
                                    }
                                }
                            }
                            // Roots that are new in the data are added. The ToList snapshot is
                            // taken before any Add runs.
                            foreach (var NewItem in wo_HeaderList.Where(w => w.ParentId == 0 && !wo_HeaderBindingList.Any(b => b.Id == w.Id)).ToList())
                            {
                                wo_HeaderBindingList.Add(NewItem);
                            }

                            foreach (var Item in wo_HeaderBindingList)
                            {
                                List<WorkOrder_HeaderList> SubItemList = wo_HeaderList.Where(w => w.ParentId == Item.Id).ToList();
                                // SubItemList is always reassigned, even to an empty list, so
                                // children that no longer exist are dropped. Grandchild lists
                                // below are set only when they are not empty.
                                Item.SubItemList = SubItemList;

                                if (SubItemList.Count != 0)
                                {

                                    foreach (var SubItem in SubItemList)
                                    {
                                        List<WorkOrder_HeaderList> SubItemList2 = wo_HeaderList.Where(w => w.ParentId == SubItem.Id).ToList();

                                        if (SubItemList2.Count != 0)
                                        {
                                            SubItem.SubItemList = SubItemList2;
                                        }
                                    }
                                }
                            }

                            // Copies the new values onto the bound items, which may be older
                            // objects with the same Id.
                            ListValues_2_BindingListValue(wo_HeaderBindingList, wo_HeaderList);
                        }
                        else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand || wo_HeaderList.Count == 0)
                        {
                            // A copy is taken before Clear because wo_HeaderBindingList may wrap
                            // wo_HeaderList itself. Clearing it would then empty the source before
                            // the items could be added back.
                            var HeaderItems = wo_HeaderList.ToList();
                            wo_HeaderBindingList.Clear();
                            foreach (var Item in HeaderItems)
                            {
                                wo_HeaderBindingList.Add(Item);
                            }

                            // The flat view also rebuilds dataSet as a single table named
                            // "Arbejdsordre" from the bound items.
                            dataSet.Clear();
                            dataSet.Tables.Clear();
                            dataSet.Tables.Add(LINQToDataTable(wo_HeaderBindingList));
                            dataSet.Tables[0].TableName = "Arbejdsordre";
                        }

                        // BeginUpdate and EndUpdate hold back painting while the rows are
                        // reloaded, the layout is restored and the position is set.
                        SourceGrid.BeginUpdate();
                        // The rows are reloaded first and InitializeRow is then fired for every
                        // row, so row-level formatting runs on the new data.
                        SourceGrid.Rows.Refresh(RefreshRow.ReloadData, true);
                        SourceGrid.Rows.Refresh(RefreshRow.FireInitializeRow);


                        // The saved layout is loaded back into the grid.
                        if (buffer != null && buffer.Length != 0)
                        {
                            using (var stream = new MemoryStream(buffer))
                            {
                                SourceGrid.DisplayLayout.LoadFromXml(stream);
                            }
                        }

                        // Position is restored only when there are rows, and a missing active row
                        // falls back to the first row. The saved index refers to the old row
                        // order, so if the list shrank it is moved back to the last row.
                        if (SourceGrid.Rows.Count > 0)
                        {
                            if (ActiveRow < 0)
                            {
                                ActiveRow = 0;
                            }
                            if (ActiveRow >= SourceGrid.Rows.Count)
                            {
                                ActiveRow = SourceGrid.Rows.Count - 1;
                            }

                            // Uses the top-level row at the saved index. Once the data changes,
                            // this may be a different work order than the one that was active.
                            SourceGrid.Rows[ActiveRow].Activate();
                            SourceGrid.Rows[ActiveRow].Selected = true;
                            SourceGrid.ActiveRowScrollRegion.ScrollPosition = verticalPos;
                            SourceGrid.ActiveColScrollRegion.Position = HorisontalPos;
                        }
                        SourceGrid.EndUpdate();

                        // A final reload runs after painting resumes.
                        SourceGrid.Rows.Refresh(RefreshRow.ReloadData);

                        this.Text = orgname;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. The caption set during loading is not put back on
                // this path, but the timer is still restarted below.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs TimerGridRefresh_Tick (#FULL)", ex, "");
            }
            TimerGridRefresh.Start();
        }
    }
}
