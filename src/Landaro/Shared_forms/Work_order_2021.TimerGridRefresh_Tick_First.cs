/*
 * When the first tab is showing and the shared in-memory table reports a change since LastCheck,
 * the timer handler reloads the work-order list. It rebuilds the binding list either as a
 * three-level parent/child tree or as a flat list backed by a single-table DataSet, then restores
 * the user's active row and scroll position. The timer is stopped during this work and started
 * again after the catch has logged any error. The document-folder handlers make the path textbox
 * editable only while that folder is empty.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using Landaro.Utilities;
using System.Collections.Generic;
using Landaro.Functions.RemovedFunctions;
using System.Diagnostics;
using Landaro.DAL;
using Landaro.Functions;
using System.Data;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using System.Linq;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : System.Windows.Forms.Form
    {
        private void TimerGridRefresh_Tick_First(object sender, EventArgs e)
        {
            // Stopping first keeps further ticks from firing while a slow reload runs.
            TimerGridRefresh.Stop();
            try
            {
                // Any tab other than the first skips the refresh and goes straight to restarting
                // the timer.
                if (mcTab.SelectedTab == null || mcTab.SelectedTab.Index != 0)
                {
                }
                else
                {
                    UpdInMemoryLists.FillTblToList();

                    if (UpdInMemoryLists.ListNeedsUpdate("OPGHVD_TMP", LastCheck))
                    {
                        // LastCheck moves to the table's recorded time for this entry, or to now
                        // if none is found, so the same change is not reloaded on the next tick.
                        var tempLastcheck = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "OPGHVD_TMP").FirstOrDefault();

                        if (tempLastcheck != null)
                        {
                            LastCheck = tempLastcheck.Item2;
                        }
                        else
                        {
                            LastCheck = DateTime.Now;
                        }


                        // Both values are taken before MainListData replaces the rows; -1 marks
                        // that no row was active.
                        int tempRowScrollPos = Grid_list.ActiveRowScrollRegion.ScrollPosition;
                        int tempActiveRow = -1;
                        if (Grid_list.ActiveRow != null)
                        {
                            tempActiveRow = Grid_list.ActiveRow.Index;
                        }

                        MainListData();

                        // Roots have ParentId 0. Their children go into SubItemList, and those
                        // children's children into theirs; deeper levels are not attached.
                        // Example: Id 5 with parent 0 is a root, Id 9 with parent 5 joins 5's
                        // list, and Id 12 with parent 9 joins 9's list.
                        if (GridViewStyle == ViewStyle.MultiBand && wo_HeaderList.Count != 0)
                        {
                            wo_HeaderBindingList.Clear();
                            foreach (WorkOrder_HeaderList Item in wo_HeaderList.Where(w => w.ParentId == 0).ToList())
                            {
                                wo_HeaderBindingList.Add(Item);
                            }

                            foreach (var Item in wo_HeaderBindingList)
                            {
                                List<WorkOrder_HeaderList> subItemList = wo_HeaderList.Where(w => w.ParentId == Item.Id).ToList();
                                if (subItemList.Count != 0)
                                {
                                    Item.SubItemList = subItemList;

                                    foreach (var SubItem in subItemList)
                                    {
                                        var subSubItemlist = wo_HeaderList.Where(w => w.ParentId == SubItem.Id).ToList();
                                        if (subSubItemlist.Count != 0)
                                        {
                                            SubItem.SubItemList = subSubItemlist;
                                        }
                                    }
                                }
                            }
                        }

                        // This branch also runs in multi-band style when the list is empty,
                        // leaving a flat binding list and a DataSet with one table named
                        // Arbejdsordre.
                        if (GridViewStyle == ViewStyle.SingleBand || wo_HeaderList.Count == 0)
                        {
                            var HeaderItems = wo_HeaderList.ToList();
                            wo_HeaderBindingList.Clear();
                            foreach (WorkOrder_HeaderList Item in HeaderItems)
                            {
                                wo_HeaderBindingList.Add(Item);
                            }
                            dataSet.Clear();
                            dataSet.Tables.Clear();
                            dataSet.Tables.Add(LINQToDataTable(wo_HeaderBindingList));
                            dataSet.Tables[0].TableName = "Arbejdsordre";
                        }

                        Grid_list.BeginUpdate();
                        // The reload may leave fewer rows, so the old index is reused only if it
                        // is still in range.
                        if (tempActiveRow >= 0 && tempActiveRow < Grid_list.Rows.Count)
                        {
                            Grid_list.Rows[tempActiveRow].Activate();
                            Grid_list.Rows[tempActiveRow].Selected = true;
                        }
                        // The saved position is used as one-based. Position 5 makes row index 4
                        // the first visible row, while 0 leaves the view at the top.
                        if (tempRowScrollPos > 0 && tempRowScrollPos - 1 < Grid_list.Rows.Count)
                        {
                            Grid_list.ActiveRowScrollRegion.FirstRow = Grid_list.Rows[tempRowScrollPos - 1];
                        }
                        Grid_list.EndUpdate();
                        // ReloadData after EndUpdate makes the grid reread the values from the
                        // rebuilt bound items.
                        Grid_list.Rows.Refresh(RefreshRow.ReloadData);
                    }
                }
            }

            catch (Exception ex)
            {
                // The timestamp passed to the log drops slashes, spaces and colons so it can form
                // part of a name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs TimerGridRefresh_Tick_First (#FULL)", ex, "");
            }

            TimerGridRefresh.Start();
        }

        private void BtnOpenDocFolder_Click(object sender, EventArgs e)
        {
            string tempPath = TbxDocFolderPath.Text;
            // The path is cleaned and created before the check, so a missing folder counts as
            // empty and the textbox stays editable.
            tempPath = Document_tools.ReplaceInvalidPathChars(tempPath);
            Document_tools.CreateDirectories(tempPath);
            if (Document_tools.IsDirectoryEmpty(tempPath))
            {
                TbxDocFolderPath.ReadOnly = false;
            }
            else
            {
                TbxDocFolderPath.ReadOnly = true;
            }

            try
            {
                // If Explorer fails to start, the error is swallowed and nothing is shown.
                Process.Start("explorer.exe", tempPath);
            }
            catch (Exception)
            {
            }
        }

        private void TbxDocFolderPath_Enter(object sender, EventArgs e)
        {
            // On entry the raw textbox text is checked without cleaning, applying the same
            // read-only rule.
            if (Document_tools.IsDirectoryEmpty(TbxDocFolderPath.Text))
            {
                TbxDocFolderPath.ReadOnly = false;
            }
            else
            {
                TbxDocFolderPath.ReadOnly = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
