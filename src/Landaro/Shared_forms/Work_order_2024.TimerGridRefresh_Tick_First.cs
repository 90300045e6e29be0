/*
 * Keeps the work-order list grid in step with changes to the OPGHVD_TMP table, and manages the
 * document folder of the open work order. A timer tick on the first tab asks UpdInMemoryLists
 * whether that table changed since LastCheck. If it did, the tick reloads through MainListData,
 * rebuilds wo_HeaderBindingList as a tree or a flat list, and restores the active row and scroll
 * position. The folder box and button handlers all go through FolderControlReadOnlyStatus, which
 * calls CheckIfFolderChanged to resolve the folder from the tracked doc_folder_path of
 * CurrentWo_TmpHeader against generally_settings.doc_path_wo, offers to merge files when the
 * folder moved, and sets the read-only and enabled states. BuildFolderName and GetCustomerfolder
 * compose a proposed path from the customer folder name, voucher number and title.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EF = Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {

        #region Timer Work Order HeaderHeaderList

        /// <summary>
        /// The timer is stopped for the whole run so ticks cannot overlap during a slow reload, and
        /// it is restarted after the catch, so an error that gets logged does not end polling.
        /// </summary>
        private void TimerGridRefresh_Tick_First(Object sender, System.EventArgs e)
        {
            TimerGridRefresh.Stop();
            try
            {
  
                if (mcTab.SelectedTab != null)
                {
                    // Only the first tab refreshes; on other tabs LastCheck is left as it is.
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        // Refreshes UpdInMemoryLists.TblToList, whose OPGHVD_TMP entry supplies
                        // the new LastCheck below.
                        UpdInMemoryLists.FillTblToList();
                        if (UpdInMemoryLists.ListNeedsUpdate("OPGHVD_TMP", LastCheck))
                        {
                            // LastCheck moves to the change time recorded for the table, or to the
                            // current time when TblToList has no entry for it.
                            Tuple<string, DateTime> tblChanges = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "OPGHVD_TMP").FirstOrDefault();
                            if (tblChanges != null)
                            {
                                LastCheck = tblChanges.Item2;
                            }
                            else
                            {
                                LastCheck = DateTime.Now;
                            }

                            // Scroll position and active row index are kept as plain integers so
                            // they can be reapplied to the Rows collection after MainListData
                            // rebuilds the data; -1 means no row was active.
                            int ScrollRowPosition = Grid_list.ActiveRowScrollRegion.ScrollPosition;
                            int ActiveRowIndex = -1;
                            if (Grid_list.ActiveRow != null)
                            {
                                ActiveRowIndex = Grid_list.ActiveRow.Index;
                            }

                            MainListData();

                            // Multi-band: only top-level items (ParentId 0) are bound directly,
                            // and children and grandchildren hang under them through SubItemList.
                            // Only three levels are linked: with Ids 5→7→9→11 each parenting the
                            // next, item 11 is not attached to 9.
                            if (GridViewStyle == ViewStyle.MultiBand && wo_HeaderList.Count > 0)
                            {
                                wo_HeaderBindingList.Clear();

                                foreach (WorkOrder_HeaderList Item in wo_HeaderList.Where(w => w.ParentId == 0).ToList())
                                {
                                    wo_HeaderBindingList.Add(Item);
                                }

                                foreach (var Item in wo_HeaderBindingList)
                                {
                                    // Each lookup scans the whole wo_HeaderList, so the work grows
                                    // with the list size times the number of bound items.
                                    List<WorkOrder_HeaderList> SubItems = wo_HeaderList.Where(w => w.ParentId == Item.Id).ToList();
                                    if (SubItems.Count > 0)
                                    {
                                        Item.SubItemList = SubItems;
                                        foreach (WorkOrder_HeaderList SubItem in SubItems)
                                        {
                                            List<WorkOrder_HeaderList> SubSubItems = wo_HeaderList.Where(w => w.ParentId == SubItem.Id).ToList();
                                            if (SubSubItems.Count > 0)
                                            {
                                                SubItem.SubItemList = SubSubItems;
                                            }
                                        }
                                    }
                                }
                                
                                
                            }
                            // This is not an else: it also runs in multi-band view when the list
                            // is empty, clearing the binding list and rebuilding the dataset from
                            // nothing. In multi-band view with items, dataSet keeps its previous
                            // table.
                            if (GridViewStyle == ViewStyle.SingleBand || wo_HeaderList.Count == 0)
                            {
                                // The copy is taken before Clear.
                                var HeaderItems = wo_HeaderList.ToList();
                                wo_HeaderBindingList.Clear();
                                foreach (var Item in HeaderItems)
                                {
                                    wo_HeaderBindingList.Add(Item);
                                }
                                // The single table is rebuilt from the binding list and renamed,
                                // so dataSet always holds exactly one table after this branch.
                                dataSet.Tables.Clear();
                                dataSet.Tables.Add(LINQToDataTable(wo_HeaderBindingList));
                                dataSet.Tables[0].TableName = "Arbejdsordre";
                            }
                            
                            // Painting is suspended while selection and scroll are restored;
                            // EndUpdate must follow on every path through this block.
                            Grid_list.BeginUpdate();
                            // The old index is reused as is; if the list shrank so that the index
                            // is past the last row, no row is activated.
                            if (ActiveRowIndex >= 0 && ActiveRowIndex < Grid_list.Rows.Count)
                            {
                                //An issue is that when last row in list was selected, and a new row was inserted,
                                //this functions did not like that, thus we try with ActivateRow that works
                                //So this will always the select the row that was selected earlier, if selectable
                                Grid_list.Rows[ActiveRowIndex].Activate();
                                Grid_list.Rows[ActiveRowIndex].Selected = true;
                            }
                            // The stored scroll position is used as a 1-based row number: 12
                            // selects Rows[11] as the first visible row if at least 12 rows exist,
                            // while 0 restores nothing.
                            if (ScrollRowPosition > 0 && ScrollRowPosition - 1 < Grid_list.Rows.Count)
                            {
                                Grid_list.ActiveRowScrollRegion.FirstRow = Grid_list.Rows[ScrollRowPosition - 1];
                            }
                            Grid_list.EndUpdate();

                            // Reload runs after EndUpdate so the cells re-read their values from
                            // the bound objects.
                            Grid_list.Rows.Refresh(RefreshRow.ReloadData);
                            
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp passed to the logger has slashes and spaces turned into
                // underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs TimerGridRefresh_Tick_First (#FULL)", ex, "");
            }
            TimerGridRefresh.Start();
        }
        
        #endregion Timer Work Order HeaderHeaderList

        /// <summary>
        /// The path is resolved first, which may prompt to move files. If the path could exist, its
        /// directories are created and Explorer is opened; any failure to start Explorer is
        /// ignored.
        /// </summary>
        private void BtnOpenDocFolder_Click(object sender, EventArgs e)
        {
            string PathCurrent = "";
            FolderControlReadOnlyStatus(ref PathCurrent);

            if (Document_tools.CheckCouldPathExist(PathCurrent))
            {
                BtnOpenDocFolder.Enabled = true;
                Document_tools.CreateDirectories(PathCurrent);
                try
                {
                    Process.Start("explorer.exe", PathCurrent);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                BtnOpenDocFolder.Enabled = false;
            }
        }

        /// <summary>
        /// Entering the box re-resolves the folder so editing starts from the current path and
        /// correct read-only state.
        /// </summary>
        private void TbxDocFolderPath_Enter(object sender, EventArgs e)
        {
            string PathCurrent = "";
            FolderControlReadOnlyStatus(ref PathCurrent);
        }

        /// <summary>
        /// Leaving the box re-resolves and updates the states before SaveWorkOrderContext runs.
        /// </summary>
        private void TbxDocFolderPath_Leave(object sender, EventArgs e)
        {
            string PathCurrent = "";
            FolderControlReadOnlyStatus(ref PathCurrent);

            SaveWorkOrderContext();
        }
        /// <summary>
        /// Returns the box's read-only state and hands the resolved path back through the ref
        /// parameter. An existing empty folder gives an editable box. An existing folder with files
        /// gives a read-only box, though the change button stays enabled. A missing folder with a
        /// configured root gives an editable box, with the open button following
        /// CheckCouldPathExist. A missing folder with no root leaves all three controls as they
        /// were.
        /// </summary>
        private bool FolderControlReadOnlyStatus(ref string PathCurrent)
        {

            PathCurrent = CheckIfFolderChanged();
            // The box is only written when the text differs, which avoids needless text-change
            // events.
            if (PathCurrent != TbxDocFolderPath.Text)
            {
                TbxDocFolderPath.Text = PathCurrent;
            }
            if (Directory.Exists(PathCurrent))
            {
                if (Document_tools.IsDirectoryEmpty(PathCurrent))
                {
                    TbxDocFolderPath.ReadOnly = false;
                    BtnChangeDocPath.Enabled = true;
                    BtnOpenDocFolder.Enabled = true;

                }
                else
                {
                    TbxDocFolderPath.ReadOnly = true;
                    BtnChangeDocPath.Enabled = true;
                    BtnOpenDocFolder.Enabled = true;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(generally_settings.doc_path_wo))
                {
                    bool CheckIfSomeForlderCouldExist = Document_tools.CheckCouldPathExist(PathCurrent);
                    TbxDocFolderPath.ReadOnly = false;
                    BtnChangeDocPath.Enabled = true;
                    if (CheckIfSomeForlderCouldExist)
                    {
                        BtnOpenDocFolder.Enabled = true;
                    }
                    else
                    {
                        BtnOpenDocFolder.Enabled = false;
                    }
                }
            }
            return TbxDocFolderPath.ReadOnly;
        }

        /// <summary>
        /// Returns an empty string when no root folder is configured. The tracked current value has
        /// the root removed, so a stored value R\X and a stored X both become X before resolving.
        /// </summary>
        private string CheckIfFolderChanged()
        {
            string ReturnPath = "";
            //Check if the doc_folder_path has changed while workorder was open
            if (!string.IsNullOrEmpty(generally_settings.doc_path_wo))
            {

                // A null current value becomes empty, and Replace removes every occurrence of the
                // root text, not only a leading one.
                string CurrentWOFolderpath = (WorkOrdersContext.Entry<EF.OPGHVD_TMP>(CurrentWo_TmpHeader).Property(u => u.doc_folder_path).CurrentValue ?? "").Replace(generally_settings.doc_path_wo, "");
                string SecondChar = "";
                if (!string.IsNullOrEmpty(CurrentWOFolderpath))
                {
                    // Called only to fill SecondChar; a colon as second character marks a
                    // drive-qualified path, which is kept as is later.
                    CheckFolderPathRootDrive(CurrentWOFolderpath, ref SecondChar);
                }
                else
                {
                    // With nothing stored, the folder is built from customer number, voucher
                    // number and title.
                    CurrentWOFolderpath = Document_tools.BuildWoDocPath(CurrentWo_TmpHeader.FakKundeNr, CurrentWo_TmpHeader.BilagsNr, CurrentWo_TmpHeader.OpgTitle, false);
                }

                if (Directory.Exists(generally_settings.doc_path_wo))
                {

                    // An existing or drive-qualified path is returned unchanged; otherwise it is
                    // made absolute below.
                    if (Directory.Exists(CurrentWOFolderpath) || SecondChar == ":")
                    {
                        ReturnPath = CurrentWOFolderpath;
                    }
                    else
                    {
                        // For a stored value SecondChar is already known not to be a colon here,
                        // so this can only be true for the path built from the header fields.
                        if (CheckFolderPathRootDrive(CurrentWOFolderpath, ref SecondChar))
                        {
                            ReturnPath = Document_tools.ReplaceInvalidPathChars(CurrentWOFolderpath.Replace(@"\\", @"\"));
                        }
                        else
                        {
                            // The relative path is joined under the root, and doubled backslashes
                            // from the join collapse to one.
                            ReturnPath = Document_tools.ReplaceInvalidPathChars((generally_settings.doc_path_wo + @"\" + CurrentWOFolderpath).Replace(@"\\", @"\"));
                        }
                    }

                    // The tracked original value is resolved the same way so it can be compared
                    // with the new path; when it is empty the current relative value stands in.
                    string OriginalFolderpath = "";
                    if (string.IsNullOrEmpty(WorkOrdersContext.Entry<EF.OPGHVD_TMP>(CurrentWo_TmpHeader).Property(u => u.doc_folder_path).OriginalValue))
                    {
                        OriginalFolderpath = CurrentWOFolderpath;
                    }
                    else
                    {
                        OriginalFolderpath = WorkOrdersContext.Entry<EF.OPGHVD_TMP>(CurrentWo_TmpHeader).Property(u => u.doc_folder_path).OriginalValue.Replace(generally_settings.doc_path_wo, "");
                    }

                    string OriginalReturnPath = "";
                    string temp = "";
                    if (CheckFolderPathRootDrive(OriginalFolderpath, ref temp))
                    {
                        OriginalReturnPath = Document_tools.ReplaceInvalidPathChars(OriginalFolderpath.Replace(@"\\", @"\"));
                    }
                    else
                    {
                        OriginalReturnPath = Document_tools.ReplaceInvalidPathChars((generally_settings.doc_path_wo + @"\" + OriginalFolderpath).Replace(@"\\", @"\"));
                    }

                    // When the resolved paths differ and the old folder has files, the user may
                    // merge them into the new folder. Either way the original value is reset to
                    // the new path, so the next call does not offer the same move again.
                    if (OriginalReturnPath != ReturnPath)
                    {
                        if (!Document_tools.IsDirectoryEmpty(OriginalReturnPath))
                        {
                            if (MessageBoxLandaro.Show("Flyt filer til ny folder", "Den gamle folder indholder filer, ønsker du at flytte filer med over i den nye folder ?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            {
                                Document_tools.MergeDirectories(OriginalReturnPath, ReturnPath);
                            }
                        }
                        WorkOrdersContext.Entry<EF.OPGHVD_TMP>(CurrentWo_TmpHeader).Property(u => u.doc_folder_path).OriginalValue = ReturnPath;
                    }
                }
                else
                {
                    // With the root folder missing, the old original folder is renamed to the
                    // current path if it exists; otherwise the current path is created.
                    string NotUsedFolderpath = WorkOrdersContext.Entry<EF.OPGHVD_TMP>(CurrentWo_TmpHeader).Property(u => u.doc_folder_path).OriginalValue;
                    if (Directory.Exists(NotUsedFolderpath))
                    {
                        Document_tools.RenameDirectory(NotUsedFolderpath, CurrentWOFolderpath, false);
                    }
                    else
                    {
                        Document_tools.CreateDirectories(CurrentWOFolderpath);
                    }                    
                    ReturnPath = CurrentWOFolderpath;
                }

                // The result always lies under the root unless it is drive-qualified: Cust\12
                // Title with root R becomes R\Cust\12 Title.
                if (!ReturnPath.StartsWith(generally_settings.doc_path_wo) && SecondChar != ":")
                {
                    ReturnPath = Document_tools.ReplaceInvalidPathChars((generally_settings.doc_path_wo + @"\" + ReturnPath).Replace(@"\\", @"\"));
                }
            }

            return ReturnPath;
        }

        /// <summary>
        /// True when the path exists or its second character is a colon. SecondChar is left
        /// untouched for paths shorter than two characters, so the caller's earlier value survives.
        /// </summary>
        private bool CheckFolderPathRootDrive(string FolderPath, ref string SecondChar)
        {

            char[] result = FolderPath.ToCharArray();
            if (result.Length >= 2)
            {
                SecondChar = result[1].ToString();
            }
            if (Directory.Exists(FolderPath) || SecondChar == ":")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the proposed folder path into the path box. With CustomerSettingLormebexAltNo, a
        /// child order is placed inside its top parent's folder when that parent is in
        /// wo_HeaderList; otherwise it goes under the root and customer folder.
        /// </summary>
        private void BuildFolderName(string CustomerFolderName)
        {
            #region Check If Folder Change naming
            if (developer_settings.CustomerSettingLormebexAltNo)
            {
                string WorkOrderFolderName = "";
                string FolderPath = "";
                // A title that already starts with the voucher number is used alone; otherwise
                // number 1042 and title Roof give 1042-Roof.
                if (tbx_opg_title.Text.StartsWith(tbBilagsNr.Text))
                {
                    WorkOrderFolderName = tbx_opg_title.Text.Trim();
                }
                else
                {
                    WorkOrderFolderName = (tbBilagsNr.Text + "-" + tbx_opg_title.Text).Trim();
                }

                // For a child order the name restarts from the title, prefixed by the case number
                // and a space unless it already starts with it. The folder of the top parent is
                // taken from wo_HeaderList when that parent is found there.
                if (!string.IsNullOrEmpty(CurrentWo_TmpHeader.ParentHierarchy))
                {
                    WorkOrderFolderName = tbx_opg_title.Text.Trim();
                    int TopParentWoNo = WoFunctions.GetTopParentWoNo(CurrentWo_TmpHeader.ParentHierarchy);

                    string WONr = TbxCaseNo.Text;

                    if (TopParentWoNo > 0 && !WorkOrderFolderName.StartsWith(WONr))
                    {
                        WorkOrderFolderName = (WONr + " " + tbx_opg_title.Text).Trim();
                    }


                    if (TopParentWoNo > 0)
                    {
                        WorkOrder_HeaderList ParentWO = wo_HeaderList.Where(w => w.BilagsNr == TopParentWoNo).FirstOrDefault();
                        if (ParentWO != null)
                        {
                            FolderPath = ParentWO.doc_folder_path;
                        }
                    }
                }

                // The root and customer base is used only when no parent folder was found.
                string BaseDir = generally_settings.doc_path_wo + CustomerFolderName;
                string WoFolder = "";
                if (string.IsNullOrEmpty(FolderPath))
                {
                    WoFolder = BaseDir + "\\" + WorkOrderFolderName;
                }
                else
                {
                    WoFolder = FolderPath + "\\" + WorkOrderFolderName;
                }


                //Replace all non allowed characters
                TbxDocFolderPath.Text = Document_tools.ReplaceInvalidPathChars(WoFolder.Replace(@"\\", @"\"));
            }
            else
            {
                string CurrentWoFolderName = "";
                // This branch checks Contains rather than StartsWith and joins with a space,
                // giving root\customer\number title.
                if (tbx_opg_title.Text.Contains(tbBilagsNr.Text.Trim()))
                {
                    CurrentWoFolderName = tbx_opg_title.Text.Trim();
                }
                else
                {
                    CurrentWoFolderName = tbBilagsNr.Text.Trim() + " " + tbx_opg_title.Text.Trim();
                }
                TbxDocFolderPath.Text = Document_tools.ReplaceInvalidPathChars((generally_settings.doc_path_wo + "\\" + CustomerFolderName + "\\" + CurrentWoFolderName).Replace(@"\\", @"\"));
            }
            #endregion Check If Folder Change naming
        }

        /// <summary>
        /// Looks up the customer by the text in cbFakKundeNr and returns an empty string if it is
        /// not in the in-memory list. With no stored folder name, a new context derives one from
        /// the database record's name, or from the cached customer if no record is found. Invalid
        /// characters are replaced and slashes removed, and the name is saved back only when the
        /// database record exists.
        /// </summary>
        private string GetCustomerfolder()
        {
            string CustomerFolderName = "";
            EF.Debitor CurrentCustomer = InMemoryLists.Customers(false).Where(w => w.DebitorNr == cbFakKundeNr.Text).FirstOrDefault();
            if (CurrentCustomer != null)
            {
                CustomerFolderName = CurrentCustomer.doc_folder_name;
                if (string.IsNullOrEmpty(CustomerFolderName))
                {
                    using (LandaroStdDirectoriesEntities Entity_2 = new LandaroStdDirectoriesEntities(EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        EF.Debitor curr_rec = Entity_2.Debitor.FirstOrDefault(w => w.id == CurrentCustomer.id);
                        CustomerFolderName = Document_tools.ReplaceInvalidPathChars((curr_rec ?? CurrentCustomer).Navn).Replace(@"/", "").Replace(@"\", "");
                        if (curr_rec != null)
                        {
                            curr_rec.doc_folder_name = CustomerFolderName;
                            Entity_2.SaveChanges();
                        }
                    }
                }
            }
            return CustomerFolderName;
        }


        /// <summary>
        /// Uses the same title rules, but a child order goes into a subfolder named by the top
        /// parent's number. A drive-qualified stored path supplies the base folder instead of root
        /// plus customer, and the non-setting branch leaves the root out of the path.
        /// </summary>
        private void BuildFolderName_Old(string CustomerFolderName)
        {
            #region Check If Folder Change naming
            if (developer_settings.CustomerSettingLormebexAltNo)
            {
                string WorkOrderFolderName = "";
                if (tbx_opg_title.Text.StartsWith(tbBilagsNr.Text))
                {
                    WorkOrderFolderName = tbx_opg_title.Text.Trim();
                }
                else
                {
                    WorkOrderFolderName = (tbBilagsNr.Text + "-" + tbx_opg_title.Text).Trim();
                }

                if (!string.IsNullOrEmpty(CurrentWo_TmpHeader.ParentHierarchy))
                {
                    int TopParentWoNo = WoFunctions.GetTopParentWoNo(CurrentWo_TmpHeader.ParentHierarchy);


                    string WONr = TbxCaseNo.Text;

                    if (TopParentWoNo > 0)
                    {
                        WorkOrderFolderName = TopParentWoNo + "\\" + (WONr + " " + tbx_opg_title.Text).Trim();
                    }


                }

                string BaseDir = generally_settings.doc_path_wo + CustomerFolderName;

                if (!string.IsNullOrEmpty(CurrentWo_TmpHeader.doc_folder_path))
                {
                    string SecondChar = "";
                    char[] result = CurrentWo_TmpHeader.doc_folder_path.ToCharArray();
                    if (result.Length >= 2)
                    {
                        SecondChar = result[1].ToString();
                    }
                    if (SecondChar == ":")
                    {
                        // For X:\A\B the last non-empty segment is B, and removing it leaves X:\A\
                        // as the base. Replace removes every occurrence of that segment text, not
                        // only the last one.
                        string LastOrDefault = CurrentWo_TmpHeader.doc_folder_path.Split(@"\".ToCharArray()).Where(x => !string.IsNullOrWhiteSpace(x)).LastOrDefault();
                        if (!string.IsNullOrEmpty(LastOrDefault))
                        {
                            BaseDir = CurrentWo_TmpHeader.doc_folder_path.Replace(LastOrDefault, "");
                        }
                    }
                }
                //Replace all non allowed characters
                TbxDocFolderPath.Text = Document_tools.ReplaceInvalidPathChars((BaseDir + "\\" + WorkOrderFolderName).Replace(@"\\", @"\"));
            }
            else
            {
                string CurrentWoFolderName = "";
                if (tbx_opg_title.Text.Contains(tbBilagsNr.Text.Trim()))
                {
                    CurrentWoFolderName = tbx_opg_title.Text.Trim();
                }
                else
                {
                    CurrentWoFolderName = tbBilagsNr.Text.Trim() + " " + tbx_opg_title.Text.Trim();
                }
                TbxDocFolderPath.Text = Document_tools.ReplaceInvalidPathChars((CustomerFolderName + "\\" + CurrentWoFolderName).Replace(@"\\", @"\"));

            }
            #endregion Check If Folder Change naming
        }
        
        /// <summary>
        /// Totals are recalculated with this method's name as the caller label, but only when the
        /// sender's exact type is UltraNumericEditor; subclasses do not match the type comparison.
        /// </summary>
        private void TbxOverviewsHours_Leave(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(UltraNumericEditor))
            {
                UltraNumericEditor CurTextNumEditor = (UltraNumericEditor)sender;
                Calc_and_upd_header_total(System.Reflection.MethodBase.GetCurrentMethod().Name, true);
            }
        }

        private void btn_name_popup_Click(object sender, EventArgs e)
        {
            // The title is replaced by whatever the long-text dialog returns, then the box gets
            // focus with the caret at the start.
            tbx_opg_title.Text = @global.longtext_dialog_popup(tbx_opg_title.Text);
            tbx_opg_title.Refresh();
            tbx_opg_title.Focus();
            tbx_opg_title.Select(0, 0);
        }
    }

}
