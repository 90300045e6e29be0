/*
 * Handles toolbar actions on the work-order list grid and holds helpers for the header view of the
 * work-order form. The click handlers read Id, BilagsNr and FakKundeNr from Grid_list.ActiveRow,
 * change work orders either through a fresh LandaroStdDirectoriesEntities context or through
 * WoFunctions, and then reload the grid. FindCloseLockedAnnex scans the reloaded list and offers
 * to unlock rows locked by the current user, saving through the shared WorkOrdersContext.
 * SetMedarbejder fills the employee list for the work order in wo_hvd_id, Setcontrols switches the
 * header groups between editable and read-only, and Validate_header checks the required header
 * fields that the workorder_settings flags switch on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using FastReport.Data;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Z.BulkOperations;
using Landaro.Functions;
using ToolLib;
using System.Data.Entity.Infrastructure;
using Landaro.Parameters;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Detaches the active row's work order from its parent. The row's Id picks the OPGHVD_TMP
        /// record, whose parent fields are cleared and whose second_wo_no takes the row's own
        /// BilagsNr. Order lines that match that number are then deleted before one save.
        /// </summary>
        private void ChangeToParentWorkOrder_Click(object sender, EventArgs e)
        {
            if (Grid_list.ActiveRow == null)
            {
                return;
            }

            int id;
            Grid_list.ActiveRow.Cells["FakKundeNr"].Text.ToString();
            // A cell that does not parse leaves new_parent_no at 0. That 0 is then written as
            // second_wo_no and used as the VareNr to match.
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Text), out var new_parent_no);
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["id"].Text), out id);
            using (LandaroStdDirectoriesEntities tmpCntx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                try
                {
                    // All work orders of the active company are loaded because CalcChildrenLevels
                    // and SetChildrenLevels work on this in-memory list. Any changes they make to
                    // its tracked entities are written by the single SaveChanges below.
                    List<OPGHVD_TMP> all_wos = tmpCntx.OPGHVD_TMP.Where((OPGHVD_TMP w) => w.Company == GlobalVar.ActiveId).ToList();
                    // A missing id, including 0 from a failed parse, skips the whole change and
                    // shows no message.
                    OPGHVD_TMP workOrderDetails = all_wos.Where((OPGHVD_TMP w) => w.Company == GlobalVar.ActiveId && w.Id == id).FirstOrDefault();
                    if (workOrderDetails != null)
                    {
                        // The old ParentHierarchy is kept before it is blanked, so that
                        // SetChildrenLevels gets the former hierarchy string and not the empty
                        // one.
                        string currentHierarcy = workOrderDetails.ParentHierarchy;
                        workOrderDetails.ParentId = 0;
                        workOrderDetails.ParentNo = 0;
                        workOrderDetails.ParentHierarchy = "";
                        // Levels are counted on all_wos after the parent fields are cleared, and
                        // the result is stored on the detached record.
                        int level_count = WoFunctions.CalcChildrenLevels(id, all_wos);
                        workOrderDetails.ChildrenLevelCount = level_count;
                        workOrderDetails.second_wo_no = new_parent_no.ToString();
                        WoFunctions.SetChildrenLevels(currentHierarcy, all_wos);
                        // Only lines of the active company with LinieType 4 and VareNr equal to
                        // this work order's number are removed. Lines of other types with the same
                        // VareNr stay.
                        int LineType = 4;
                        string LineItemNo = Convert.ToString(new_parent_no);
                        List<OPGLIN_TMP> order_lines = (from wo in tmpCntx.OPGLIN_TMP
                                                       where wo.Company == Landaro.Utilities.GlobalVar.ActiveId && wo.LinieType == LineType && wo.VareNr == LineItemNo
                                                       select wo).ToList();
                        if (order_lines.Any())
                        {
                            tmpCntx.OPGLIN_TMP.RemoveRange(order_lines);
                        }

                        (from x in tmpCntx.ChangeTracker.Entries()
                         where x.State != EntityState.Unchanged
                         select x).ToList();
                        // The line deletions and the header changes go out in one SaveChanges
                        // call, so a failure leaves the database without either of them.
                        tmpCntx.SaveChanges();
                        // The list is reloaded only after a save that worked; an exception is
                        // shown and the grid keeps its old state.
                        ToolClick_refresh(true, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from loading, the level helpers or saving is shown only as its
                    // message, and the using block still disposes the context.
                    LandaroMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Creates a new work order for the active row's FakKundeNr, then moves it under the active
        /// row with that row's Id and BilagsNr, and reloads the list. wo_hvd_id is read after
        /// ToolClick_add returns, so whatever value that call leaves in the field is the work order
        /// that gets moved. With no active row, the first cell read throws and the empty catch ends
        /// the handler without a message.
        /// </summary>
        private void AddSubWorkorder_Click(object sender, EventArgs e)
        {
            using (LandaroStdDirectoriesEntities tmpCntx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                try
                {
                    string line_customer_id = Convert.ToString(Grid_list.ActiveRow.Cells["FakKundeNr"].Text);
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Id"].Text), out var parent_id);
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Text), out var parent_no);
                    ToolClick_add(line_customer_id);
                    WoFunctions.MoveToParent(wo_hvd_id, parent_id, parent_no, true);
                    ToolClick_refresh(true, true);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// After a Yes, sets every sub work order of the active row to Final_done_and_send. The
        /// list view is refreshed whether the answer is Yes or No.
        /// </summary>
        private void ChangeAllSubToDone_Click(object sender, EventArgs e)
        {
            if (Grid_list.ActiveRow != null)
            {
                
                if (LandaroMessageBox.Show("Ønsker du at ændre status til Færdig på alle underarbejdsordrene", "Arbejdsordre (" + Grid_list.ActiveRow.Cells["BilagsNr"].Value?.ToString() + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A failed parse passes 0 as the head id.
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Id"].Value), out var wo_head_id);
                    
                    WoFunctions.UpdSubWorkOrdersStatus(null, wo_head_id, OpgaveStatusTypes.Final_done_and_send);

                }
                Refresh_wo_listview("ChangeAllSubToDone_Click");
            }
        }

        /// <summary>
        /// Scrolls the grid so that the row's top-level ancestor sits about half a screen below the
        /// first displayed row. For example, a 400 px data area with 20 px rows gives 20 visible
        /// rows, so up to 10 previous siblings are stepped back, and that sibling becomes the first
        /// row of the active scroll region.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            if (row == null)
            {
                return;
            }

            UltraGrid rowGrid = (UltraGrid)row.Band.Layout.Grid;
            UIElement ctrlElement = ((UltraGridBase)rowGrid).DisplayLayout.UIElement;
            // Without a layout element or data-area element there is nothing to measure, so the
            // method leaves the scroll position as it is.
            if (ctrlElement == null)
            {
                return;
            }

            UIElement element = ctrlElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (element == null)
            {
                return;
            }

            // This is integer division, so a data area shorter than one row gives 0 and the
            // ancestor itself becomes the first row.
            int numberOfVisibleRows = element.Rect.Height / row.Height;
            UltraGridRow lastParentRow = row;
            // The loop climbs the ParentRow links and keeps the row that has no parent. The
            // stepping below therefore moves among top-level siblings, even when a child row was
            // passed in.
            for (UltraGridRow parentRow = lastParentRow; parentRow != null; parentRow = parentRow.ParentRow)
            {
                if (parentRow.ParentRow == null)
                {
                    lastParentRow = parentRow;
                }
            }

            UltraGridRow firstRow = lastParentRow;
            int rowsAbove = numberOfVisibleRows / 2;
            // When there are fewer previous siblings than rowsAbove, the remaining passes do
            // nothing, so the first row stops at the earliest sibling.
            for (int i = 0; i < rowsAbove; i++)
            {
                if (firstRow.HasPrevSibling(false, true))
                {
                    firstRow = firstRow.GetSibling(SiblingRow.Previous, false, true);
                }
            }

            ((UltraGridBase)rowGrid).ActiveRowScrollRegion.FirstRow = firstRow;
        }

        /// <summary>
        /// Reloads the list with the flags given here and asks, for each data row locked with
        /// LockedBy equal to the current user, whether to unlock it. Each Yes clears Locked and
        /// LockedBy on that record in WorkOrdersContext and saves at once, so there is one save per
        /// confirmed row.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            try
            {
                Refresh_wo_listview(false, false, "FindCloseLockedAnnex", false, true, false, false);
                if (((DisposableObjectCollectionBase)Grid_list.Rows).Count != 0)
                {
                    IEnumerable rowsEnumerator = Grid_list.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow);
                    bool IsLocked = false;
                    foreach (UltraGridRow row in rowsEnumerator)
                    {
                        // A failed parse leaves IsLocked false, so the row is skipped. A null cell
                        // Value throws in ToString, and the catch then ends the whole scan.
                        bool.TryParse(row.Cells["Locked"].Value.ToString(), out IsLocked);
                        if (IsLocked && row.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser && LandaroMessageBox.Show("Bilag: " + row.Cells["BilagsNr"].Value?.ToString() + " - " + row.Cells["FakKundeNavn"].Value?.ToString() + Environment.NewLine + "Dette bilag er låst med din bruger." + Environment.NewLine + "Andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\nSkal det låses op?", "Arbejdsordre", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            int.TryParse(Convert.ToString(row.Cells["id"].Value), out var wo_head);
                            Grid_list.ActiveRow = null;
                            Grid_list.Selected.Rows.Clear();
                            form_tools.DoFormExist(base.Text);
                            // First throws when WorkOrdersContext has no record with that id. The
                            // exception is logged, and the remaining rows are not offered.
                            WorkOrdersContext.OPGHVD_TMP.Where((OPGHVD_TMP wo) => wo.Id == wo_head).First().Locked = false;
                            WorkOrdersContext.OPGHVD_TMP.Where((OPGHVD_TMP wo) => wo.Id == wo_head).First().LockedBy = "";
                            SaveWorkOrderContext();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to Log_files.Error_log_email rather than being shown. The timestamp is
                // passed with "/" and spaces turned into "_" and ":" dropped.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                    .Replace(":", ""), "Work_order_2024.cs FindCloseLockedAnnex (#FindCloseLockedAnnex)", ex, "");
            }
        }

        /// <summary>
        /// Rebuilds Lv_employees with every employee in list_employees, ordered by Name. An
        /// employee is checked when its Id appears among the work order's employee rows, which are
        /// fetched for wo_hvd_id through the given adapter with active_only false.
        /// employee_is_beeing_set is true while the items are cleared and added, and is false again
        /// on both the normal and the error path.
        /// </summary>
        private void SetMedarbejder(SqlDataAdapter da)

        {
            employee_is_beeing_set = true;
            try
            {
                dt_WO_employees = db_work_order_func.get_work_order_employees_by_hvd_id(wo_hvd_id, active_only: false, da);
                Lv_employees.Items.Clear();
                Lv_employees.View = UltraListViewStyle.Details;
                Lv_employees.ViewSettingsList.ImageSize = Size.Empty;
                foreach (Medarbejder ob in list_employees.OrderBy((Medarbejder ob) => ob.Name))
                {
                    // _foundMedarbejder is reset before each employee's scan. The scan compares
                    // ids as strings, so a MedarbejderId of "5" matches Id 5 but "05" would not.
                    _foundMedarbejder = 0;
                    foreach (DataRow row in dt_WO_employees.Rows)
                    {
                        if (row["MedarbejderId"].ToString() == ob.Id.ToString())
                        {
                            _foundMedarbejder = 1;
                            break;
                        }
                    }

                    // The item key is the id as text, and Tag keeps the numeric id.
                    UltraListViewItem item = Lv_employees.Items.Add(Convert.ToString(ob.Id), ob.Name);
                    item.Tag = ob.Id;
                    if (_foundMedarbejder == 0)
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                    else if (_foundMedarbejder == 1)
                    {
                        item.CheckState = CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                employee_is_beeing_set = false;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs SetMedarbejder (#FULL)", ex, "");
            }

            employee_is_beeing_set = false;
        }

        /// <summary>
        /// Turns on formatting for the editor's first binding, with thousands separators and two
        /// decimals, so 1234.5 shows as 1,234.50 under an English culture. The editor must already
        /// have at least one binding, or indexing DataBindings[0] throws.
        /// </summary>
        private void FormatBoundUltraTextEditor(Infragistics.Win.UltraWinEditors.UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        /// <summary>
        /// editable true enables the listed groups and the three task text boxes, while five header
        /// fields are forced read-only. false disables the groups and makes the three text boxes
        /// read-only, and leaves those five fields as they were.
        /// </summary>
        public void Setcontrols(bool editable)
        {
            if (editable)
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAndreOpgaver, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbContact, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWoHeader, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(PnlScrollWoHeader.ClientArea, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbProfit, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbProductSurcharge, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbServiceSurcharge, "enable");
                tbOpgBeskrivelse.ReadOnly = false;
                tbOpgLoesning.ReadOnly = false;
                tbOpgInternTxt.ReadOnly = false;
                // These five fields stay read-only even in editable mode.
                cbOprettetDato.ReadOnly = true;
                Tbx_BookBy.ReadOnly = true;
                cbBilagsType.ReadOnly = true;
                TbxProForma.ReadOnly = true;
                tbBilagsNr.ReadOnly = true;
            }
            else
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAndreOpgaver, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbContact, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWoHeader, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(PnlScrollWoHeader.ClientArea, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbProfit, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbProductSurcharge, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbServiceSurcharge, "");
                tbOpgBeskrivelse.ReadOnly = true;
                tbOpgLoesning.ReadOnly = true;
                tbOpgInternTxt.ReadOnly = true;
            }
        }

        /// <summary>
        /// Each check runs only when its workorder_settings flag is on, and a check that is
        /// switched off counts as valid. Each failure adds a newline and its label to error_msg in
        /// a fixed order: type, dimension, customer ref, description, our ref. For example, failing
        /// type and description gives NewLine + "Jobtype!" + NewLine + "Beskrivelse!". The method
        /// returns true exactly when no check failed, and error_msg is then empty.
        /// </summary>
        private bool Validate_header(out string error_msg)
        {
            bool valid_type = true;
            bool valid_dimension = true;
            bool valid_cref = true;
            bool valid_desc = true;
            bool valid_ourref = true;
            if (Landaro.Parameters.workorder_settings.tjek_for_work_task_type_by_end)
            {
                try
                {
                    // type starts at -1, so empty combo text fails, and a failed parse gives 0,
                    // which fails as well. A null Value throws in ToString, and the catch also
                    // marks the field invalid.
                    int type = -1;
                    if (Cb_type.Text != "")
                    {
                        int.TryParse(Cb_type.Value.ToString(), out type);
                    }

                    if (type <= 0)
                    {
                        valid_type = false;
                    }
                }
                catch
                {
                    valid_type = false;
                }
            }

            if (Landaro.Parameters.workorder_settings.check_for_dimension_by_end)
            {
                try
                {
                    // Dimension follows the same rule as type: empty text, an unparsable value or
                    // any value of 0 or less fails.
                    int dimension = -1;
                    if (CbDimension.Text != "")
                    {
                        int.TryParse(CbDimension.Value.ToString(), out dimension);
                    }

                    if (dimension <= 0)
                    {
                        valid_dimension = false;
                    }
                }
                catch
                {
                    valid_dimension = false;
                }
            }

            if (Landaro.Parameters.workorder_settings.check_for_customer_ref_by_end)
            {
                try
                {
                    // Trim makes text that holds only whitespace fail, the same as empty text. The
                    // same rule applies to the description and our-reference checks below.
                    if (string.IsNullOrEmpty(tbKundeRef_fp.Text.Trim()))
                    {
                        valid_cref = false;
                    }
                }
                catch
                {
                    valid_cref = false;
                }
            }

            if (Landaro.Parameters.workorder_settings.check_for_description_by_end)
            {
                try
                {
                    if (string.IsNullOrEmpty(tbOpgBeskrivelse.Text.Trim()))
                    {
                        valid_desc = false;
                    }
                }
                catch
                {
                    valid_desc = false;
                }
            }

            if (Landaro.Parameters.workorder_settings.check_for_our_ref_by_end)
            {
                try
                {
                    if (string.IsNullOrEmpty(tbOrdreReference.Text.Trim()))
                    {
                        valid_ourref = false;
                    }
                }
                catch
                {
                    valid_ourref = false;
                }
            }

            // error_msg is assigned only after all checks have run, so the out parameter is set on
            // every return path.
            error_msg = "";
            if (!valid_type)
            {
                error_msg = error_msg + Environment.NewLine + "Jobtype!";
            }

            if (!valid_dimension)
            {
                error_msg = error_msg + Environment.NewLine + "Dimension!";
            }

            if (!valid_cref)
            {
                error_msg = error_msg + Environment.NewLine + "Kunderef.!";
            }

            if (!valid_desc)
            {
                error_msg = error_msg + Environment.NewLine + "Beskrivelse!";
            }

            if (!valid_ourref)
            {
                error_msg = error_msg + Environment.NewLine + "Vores ref.!";
            }

            if (string.IsNullOrEmpty(error_msg))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first row of _dtV whose VareNr equals _vareNr, or null when none matches or
        /// when Select throws. Single quotes are doubled so the filter stays well-formed, e.g.
        /// "A'1" becomes VareNr='A''1'.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow foundVare = null;
            try
            {
                DataRow[] temp_Vare = _dtV.Select("VareNr='" + _vareNr?.Replace("'", "''") + "'");
                if (temp_Vare.Length > 0)
                {
                    foundVare = temp_Vare[0];
                }
                else
                {
                    foundVare = null;
                }
            }
            catch
            {
                foundVare = null;
            }

            return foundVare;
        }
    }
}
