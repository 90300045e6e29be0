/*
 * Keeps the work order grid and its backing data in step. MainListData filters the header list by
 * the checked status and employee items and a delivery date range, and Get_wo_listview binds the
 * grid to the binding source. Grid_list_InitializeRow fills each row's derived cells: salesperson
 * and department names, the status colour and sort key, responsible initials, type text and hour
 * figures. Edits to status and hours pass through Grid_list_AfterCellUpdate to SaveWoHeaderChange,
 * which writes them to OPGHVD_TMP before the row is redrawn and totals recalculated. InitializeRow
 * detaches AfterCellUpdate while it writes so its own cell writes are never saved.
 */
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class work_order_overview : Form
    {
        /// <summary>
        /// Resets the layout of band 0 on every layout initialisation, and bands 1 and 2 as well
        /// only when the grid shows a multi-band view.
        /// </summary>
        private void Grid_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Grid_list_reset_displaylayout(0);
            if (GridViewStyle == ViewStyle.MultiBand)
            {
                Grid_list_reset_displaylayout(1);
                Grid_list_reset_displaylayout(2);
            }
        }

        /// <summary>
        /// Runs once per row as the grid binds it. Each section has its own try/catch, so a failure
        /// in one section (for example a missing column) is logged and the later sections still
        /// run.
        /// </summary>
        private void Grid_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The handler is detached for the whole method and reattached on the last line, after
            // e.Row.Update, so none of the derived values written below are saved back to the
            // database.
            Grid_list.AfterCellUpdate -= Grid_list_AfterCellUpdate;
            // Parsed once and reused by the colour switch; a null or non-numeric status leaves
            // OpgStatus at 0 and the row is styled as status 0.
            _ = int.TryParse(Convert.ToString(e.Row.Cells["OpgStatus"].Value), out int OpgStatus);
            // find og sæt sælger
            try
            {
                // Zero means no salesperson, either because the column is missing or because its
                // value is empty or non-numeric.
                int sales_person_id = 0;
                if (e.Row.Cells.Exists("sales_person"))
                {
                    _ = int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);
                }
                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    // A non-zero id is looked up by its "id" column in dt_SalesPersons, scanning
                    // the whole table for each row.
                    if (sales_person_id != 0)
                    {
                        DataRow dr_row = dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<int>("id") == sales_person_id).FirstOrDefault();
                        // When the id is not in the table, sales_person_str keeps whatever value
                        // it already had rather than being cleared.
                        if (dr_row != null)
                        {
                            e.Row.Cells["sales_person_str"].Value = dr_row["name"].ToString();
                        }
                    }
                    else
                    {
                        e.Row.Cells["sales_person_str"].Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs grid_list_InitializeRow (#sales_person)", ex, "");
            }
            // set OpgStatus color
            try
            {
                // Maps the status to a hidden sort key and a named style shared by the status cell
                // and the row selector. The sort key is not the status itself: statuses 2 and 3
                // swap places, so 0, 1, 3, 2, 4, 5, 6 sort in that order.
                switch (OpgStatus)
                {
                    case 0:
                        e.Row.Cells["StatusSort"].Value = 0;
                        e.Row.Cells["OpgStatus"].Appearance.StyleResourceName = "GridStatus 1";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
                        break;
                    case 1:
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["OpgStatus"].Appearance.StyleResourceName = "GridStatus 4";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4";
                        break;
                    // Status 2 sorts after status 3 (sort key 3 against 2).
                    case 2:
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["OpgStatus"].Appearance.StyleResourceName = "GridStatus 3";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3";
                        break;
                    case 3:
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["OpgStatus"].Appearance.StyleResourceName = "GridStatus 5";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 5";
                        break;
                    case 4:
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["OpgStatus"].Appearance.StyleResourceName = "GridStatus 2";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 2";
                        break;
                    case 5:
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["OpgStatus"].Appearance.StyleResourceName = "GridStatus 7";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7";
                        break;
                    case 6:
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["OpgStatus"].Appearance.StyleResourceName = "GridStatus 8";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8";
                        break;
                    // Any status outside 0 to 6, such as 9 or -1, is shown and sorted exactly like
                    // status 6.
                    default:
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["OpgStatus"].Appearance.StyleResourceName = "GridStatus 8";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8";
                        break;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs grid_list_InitializeRow (#OpgStatus color)", ex, "");
            }
            // set reponsible caption
            try
            {
                // A value that is not an integer string makes int.Parse throw; the catch logs it
                // and AnsvarligInit keeps its previous value.
                if (e.Row.Cells["OpgAnsvarlig"].Value != null)
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs grid_list_InitializeRow (#AnsvarligInit)", ex, "");
            }
            // set ProjType
            try
            {
                // TypeTxt is only filled when the column exists, and is cleared when there is no
                // type list, no ProjType value, or no matching type_id.
                if (e.Row.Cells.Exists("TypeTxt"))
                {
                    if (list_project_types != null && list_project_types.Count > 0)
                    {
                        if (e.Row.Cells["ProjType"].Value != null)
                        {
                            // A non-numeric ProjType parses to 0 and is then looked up as type_id
                            // 0.
                            _ = int.TryParse(Convert.ToString(e.Row.Cells["ProjType"].Value), out int ProjType);
                            ProjTaskTypes dr_type = list_project_types.Where<ProjTaskTypes>(t => t.type_id == ProjType).FirstOrDefault();
                            if (dr_type != null)
                            {
                                e.Row.Cells["TypeTxt"].Value = dr_type.name;
                            }
                            else
                            {
                                e.Row.Cells["TypeTxt"].Value = "";
                            }
                        }
                        else
                        {
                            e.Row.Cells["TypeTxt"].Value = "";
                        }
                    }
                    else
                    {
                        e.Row.Cells["TypeTxt"].Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    _ = e.Row.Cells["ProjType"].Value;
                    _ = e.Row.Cells["id"].Value;
                    _ = e.Row.Cells["BilagsNr"].Value;
                }
                catch
                {
                }
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs grid_list_InitializeRow (#TypeTxt)", ex, "");
            }
            // deparment
            try
            {
                // With the department licence off, neither department cell is touched.
                if (LicenseUtils.Departments)
                {
                    int department_id = 0;
                    if (e.Row.Cells.Exists("department"))
                    {
                        _ = int.TryParse(Convert.ToString(e.Row.Cells["department"].Value), out department_id);
                    }
                    if (e.Row.Cells.Exists("department_str"))
                    {
                        // Department id 0, or a missing department list, clears the cell.
                        if (list_department != null && department_id != 0)
                        {
                            Departments dr_department = list_department.Where<Departments>(d => d.id == department_id).FirstOrDefault();
                            string department_name = "";
                            if (dr_department != null)
                            {
                                department_name = dr_department.name;
                            }
                            // If the id is unknown or its name is empty, the bare id is shown
                            // instead, so id 7 with no matching department displays 7.
                            if (!string.IsNullOrEmpty(department_name))
                            {
                                e.Row.Cells["department_str"].Value = department_name;
                            }
                            else
                            {
                                e.Row.Cells["department_str"].Value = department_id;
                            }
                        }
                        else
                        {
                            e.Row.Cells["department_str"].Value = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs grid_list_InitializeRow (#department_str)", ex, "");
            }
            // displayformat
            try
            {
                // Each hour field is read only if its column exists and parsed leniently, so a
                // missing, null or non-numeric value counts as 0.
                decimal hours_estimated_decimal = 0.00M;
                if (e.Row.Cells.Exists("hours_estimated"))
                {
                    _ = decimal.TryParse(Convert.ToString(e.Row.Cells["hours_estimated"].Value), out hours_estimated_decimal);
                }
                decimal hours_calculated_decimal = 0.00M;
                if (e.Row.Cells.Exists("hours_calculated"))
                {
                    _ = decimal.TryParse(Convert.ToString(e.Row.Cells["hours_calculated"].Value), out hours_calculated_decimal);
                }
                // Base estimate is estimated plus calculated hours; with 8 estimated and 2
                // calculated it is 10.
                decimal TotalEstemateHour = hours_estimated_decimal + hours_calculated_decimal;
                decimal hours_employee_decimal = 0.00M;
                if (e.Row.Cells.Exists("hours_employee"))
                {
                    _ = decimal.TryParse(Convert.ToString(e.Row.Cells["hours_employee"].Value), out hours_employee_decimal);
                }
                decimal hours_extra_added_decimal = 0.00M;
                if (e.Row.Cells.Exists("hours_extra_added"))
                {
                    _ = decimal.TryParse(Convert.ToString(e.Row.Cells["hours_extra_added"].Value), out hours_extra_added_decimal);
                }
                // Extra added hours only enter the "Total" figures; with 10 base and 5 extra this
                // is 15.
                decimal TotalEstemateHourPlus = TotalEstemateHour + hours_extra_added_decimal;
                // CompletedHoursPct
                decimal CompletedHoursPct = 0.00M;
                if (e.Row.Cells.Exists("CompletedHoursPct"))
                {
                    // Progress against the base estimate: 6 employee hours on a base of 10 gives
                    // 60.
                    if (TotalEstemateHour != 0)
                    {
                        CompletedHoursPct = (hours_employee_decimal / TotalEstemateHour) * 100;
                    }
                    else
                    {
                        // With a zero base the two quotients cancel, for example 3 hours gives
                        // 30000 and -30000, so the sum is 0 and the percentage is written as 0.
                        decimal more_than_zero = (hours_employee_decimal / 0.01M) * 100;
                        decimal less_than_zero = (hours_employee_decimal / -0.01M) * 100;
                        if (more_than_zero + less_than_zero != 0)
                        {
                            CompletedHoursPct = (more_than_zero + less_than_zero) / 2;
                        }
                        else
                        {
                            CompletedHoursPct = 0.00M;
                        }
                    }
                    // Percentages and hours are stored as strings formatted with the shared
                    // default decimal format, not as numbers.
                    e.Row.Cells["CompletedHoursPct"].Value = CompletedHoursPct.ToString(GlobalVar.use_decimals_format_default);
                }
                // RemainingHours
                decimal RemainingHours = 0.00M;
                if (e.Row.Cells.Exists("RemainingHours"))
                {
                    // Base estimate minus hours spent: base 10 with 12 hours spent gives -2, which
                    // picks the warning style below.
                    RemainingHours = TotalEstemateHour - hours_employee_decimal;
                    e.Row.Cells["RemainingHours"].Value = RemainingHours.ToString(GlobalVar.use_decimals_format_default);
                    if (RemainingHours < 0)
                    {
                        // Negative remaining hours reuse the same named style that status 4 rows
                        // get.
                        e.Row.Cells["RemainingHours"].Appearance.StyleResourceName = "GridStatus 2";
                    }
                    else
                    {
                        // An empty style name clears any warning style left from an earlier
                        // initialisation of the same row.
                        e.Row.Cells["RemainingHours"].Appearance.StyleResourceName = "";
                    }
                }
                // TotalCompletedHoursPct
                decimal TotalCompletedHoursPct = 0.00M;
                if (e.Row.Cells.Exists("TotalCompletedHoursPct"))
                {
                    if (TotalEstemateHourPlus != 0)
                    {
                        // Same as the base percentage but against the total including extra hours:
                        // 6 hours on 15 gives 40.
                        TotalCompletedHoursPct = (hours_employee_decimal / TotalEstemateHourPlus) * 100;
                    }
                    else
                    {
                        decimal more_than_zero = (hours_employee_decimal / 0.01M) * 100;
                        decimal less_than_zero = (hours_employee_decimal / -0.01M) * 100;
                        if (more_than_zero + less_than_zero != 0)
                        {
                            TotalCompletedHoursPct = (more_than_zero + less_than_zero) / 2;
                        }
                        else
                        {
                            TotalCompletedHoursPct = 0.00M;
                        }
                    }
                    e.Row.Cells["TotalCompletedHoursPct"].Value = TotalCompletedHoursPct.ToString(GlobalVar.use_decimals_format_default);
                }
                // TotalRemainingHours
                decimal TotalRemainingHours = 0.00M;
                if (e.Row.Cells.Exists("TotalRemainingHours"))
                {
                    // Built from RemainingHours, which stays 0 when the RemainingHours column is
                    // absent, so then this shows only the extra hours. Base 10, 12 spent and 5
                    // extra gives -2 + 5 = 3.
                    TotalRemainingHours = RemainingHours + hours_extra_added_decimal;
                    e.Row.Cells["TotalRemainingHours"].Value = TotalRemainingHours.ToString(GlobalVar.use_decimals_format_default);
                    if (TotalRemainingHours < 0)
                    {
                        e.Row.Cells["TotalRemainingHours"].Appearance.StyleResourceName = "GridStatus 2";
                    }
                    else
                    {
                        e.Row.Cells["TotalRemainingHours"].Appearance.StyleResourceName = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs grid_list_InitializeRow (#department_str)", ex, "");
            }
            // Commits all cell values written above to the bound row before the update handler is
            // reattached.
            e.Row.Update();
            Grid_list.AfterCellUpdate += Grid_list_AfterCellUpdate;
        }

        /// <summary>
        /// Copies the active row's status style onto band 0's selected and active row appearances,
        /// so the highlight shows the row's status colour instead of a single fixed colour. It
        /// assumes an active row exists when the event fires.
        /// </summary>
        private void Grid_list_AfterRowActivate(object sender, EventArgs e)
        {
            string StyleResourceName = Grid_list.ActiveRow.Cells["OpgStatus"].Appearance.StyleResourceName;
            Grid_list.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = StyleResourceName;
            Grid_list.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = StyleResourceName;
            Grid_list.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = StyleResourceName;

            // The visible index is kept in a field and the description box mirrors the row's
            // OpgBeskrivelse text.
            activerow_visible_index = Grid_list.ActiveRow.VisibleIndex;
            string txt_opg_beskrivelse = Grid_list.ActiveRow.Cells["OpgBeskrivelse"].Text;
            tbOpgBeskrivelse.Text = txt_opg_beskrivelse;
        }

        /// <summary>
        /// Hands column chooser display over to GridColumnChooser, passing the grid, the form name
        /// and the display settings so the chooser can work from the form's saved column layout.
        /// </summary>
        private void Grid_list_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, Grid_list, Name, e, df_grid_display);
        }

        private void Grid_list_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key is marked handled while a row with a non-negative index is active, so
            // the grid takes no delete action on it; rows with index -1 keep default key handling.
            if (e.KeyCode == Keys.Delete && Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                e.Handled = true;
            }
        }

        private void Grid_list_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            UIElement element = Grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            element.GetContext(typeof(UltraGridColumn));
            element.GetContext(typeof(UltraGridRow));
        }

        /// <summary>
        /// When focus leaves the grid, the active row is activated and selected again so it stays
        /// marked.
        /// </summary>
        private void Grid_list_Leave(object sender, EventArgs e)
        {
            if (Grid_list.ActiveRow != null)
            {
                Grid_list.ActiveRow.Activate();
                Grid_list.ActiveRow.Selected = true;
            }
        }

        /// <summary>
        /// The clicked row and column are found from the UI element under the pointer; either can
        /// be null when the click is outside a cell, for example on a header or empty space.
        /// </summary>
        private void Grid_list_MouseDown(object sender, MouseEventArgs e)
        {
            // Identify the clicked UIElement 
            UIElement element = Grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column = element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
            // A left click on the DragButton column selects and activates that row.
            if (e.Button == MouseButtons.Left && column != null && column.Key == "DragButton" && row != null)
            {
                // make the clicked row selected and active
                row.Selected = true;
                row.Activated = true;

            }
            // right click on row show context menu and activate row
            if (e.Button == MouseButtons.Right)
            {
                // A right click on a data row selects it and shows the JumpToWorkOrder menu item;
                // anywhere else the item is hidden, so the menu never offers a jump without a row.
                if (row != null && row.IsDataRow)
                {
                    // make the clicked row selected and active
                    row.Selected = true;
                    // Rows whose activation is ActivateOnly are selected but not activated here.
                    if (row.Activation != Activation.ActivateOnly)
                    {
                        row.Activated = true;
                    }
                    context_menu_list.Items["JumpToWorkOrder"].Visible = true;
                }
                else
                {
                    context_menu_list.Items["JumpToWorkOrder"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Fires for user edits, because InitializeRow unhooks it while it writes. A refused status
        /// change or a database failure does not stop the row refresh or CalcTotals that follow;
        /// a failed save is logged and the user is told.
        /// </summary>
        private async void Grid_list_AfterCellUpdate(object sender, CellEventArgs e)
        {
            _ = (WorkOrder_HeaderList)Grid_list.BindingContext[wo_HeaderBindingList].Current;
            try
            {
                // The lower-cased column key is what SaveWoHeaderChange switches on, so only the
                // opgstatus, hours_estimated and hours_extra_added columns cause a write.
                await SaveWoHeaderChange(e.Cell.Column.Key.ToLower(), e);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs Grid_list_AfterCellUpdate (#SaveWoHeaderChange)", ex, "");
                LandaroMessageBox.Show("Ændringen kunne ikke gemmes.", "Arbejdsordre", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            // fix displayformat etc...
            e.Cell.Row.Update();
            CalcTotals();
        }

        /// <summary>
        /// Reacts only when a dropdown list closes on a column that has a value list; for the
        /// status column it calls active_row_select_cell with hours_estimated and runs the refresh
        /// timer's tick handler at once with null event args.
        /// </summary>
        private void Grid_list_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.ValueList != null)
            {
                string ColumnKey = e.Cell.Column.Key.ToLower();
                switch (ColumnKey)
                {
                    case "opgstatus":
                        GridFunction.active_row_select_cell(Grid_list, null, "hours_estimated");
                        TimerGridRefresh_Tick(sender, null);
                        break;
                }
            }
        }

        /// <summary>
        /// Each call opens its own EF context through the connection string from
        /// EF_Tools.ChangeConnStr and disposes it on return. The header is found by its Id cell and
        /// the active company; if none matches, nothing is written.
        /// </summary>
        private async static Task SaveWoHeaderChange(string ColumnKey, CellEventArgs e)
        {
            using (LandaroStdDirectoriesEntities LandaroEntity = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                int HeaderID = 0;
                _ = int.TryParse(Convert.ToString(e.Cell.Row.Cells["Id"].Value), out HeaderID);
                OPGHVD_TMP UpdWoHeader = LandaroEntity.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Id == HeaderID).FirstOrDefault();
                if (UpdWoHeader != null)
                {
                    switch (ColumnKey)
                    {
                        case "opgstatus":
                            int NewOpgStatus;
                            _ = int.TryParse(Convert.ToString(e.Cell.Value), out NewOpgStatus);
                            bool OkToChange = true;
                            // Setting a header to Færdig is refused while any header whose
                            // ParentId is this header's Id has a status other than Færdig.
                            if (NewOpgStatus == (int)OpgaveStatusTypes.Færdig)
                            {
                                OkToChange = !LandaroEntity.OPGHVD_TMP.Where(w => w.ParentId == UpdWoHeader.Id && w.OpgStatus != (int)OpgaveStatusTypes.Færdig).Any();
                            }
                            if (!OkToChange)
                            {
                                LandaroMessageBox.Show("Der skal laves en ændring i arbejdsordren" + Environment.NewLine + Environment.NewLine +
                                                    "Arbejdsordre med underarbejdsordre kan ikke afsluttes eller ændres til status Færdig før de underliggende arbejdsordre er sat til status færdig." + Environment.NewLine +
                                                    "Bilagsnr: " + Convert.ToString(UpdWoHeader.BilagsNr), "Arbejdsordre status", MessageBoxButtons.OK, MessageBoxIcon.None);
                                // The grid cell is set back to the stored status before returning.
                                e.Cell.Value = UpdWoHeader.OpgStatus;
                                return;
                            }
                            // The new status is set on the tracked entity and written by the
                            // single SaveChanges below, together with any ancestor changes.
                            UpdWoHeader.OpgStatus = NewOpgStatus;
                            // Moving to Igang also sets Igang on every ancestor listed in
                            // ParentHierarchy, a '|'-separated list of BilagsNr values.
                            if (NewOpgStatus == (int)OpgaveStatusTypes.Igang && !string.IsNullOrEmpty(UpdWoHeader.ParentHierarchy))
                            {
                                string[] Hierarchy = UpdWoHeader.ParentHierarchy.Split('|');
                                if (Hierarchy.Count() > 0)
                                {
                                    // Entries are processed last to first; "12|34" updates the
                                    // header with BilagsNr 34, then 12. Entries that are empty,
                                    // non-numeric or 0 are skipped, and an ancestor not found for
                                    // the active company is ignored.
                                    Array.Reverse(Hierarchy);
                                    foreach (string HierarchyRecord in Hierarchy)
                                    {
                                        int RefrenceNo;
                                        _ = int.TryParse(HierarchyRecord, out RefrenceNo);
                                        if (RefrenceNo != 0)
                                        {
                                            OPGHVD_TMP HierarchyHead = LandaroEntity.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == RefrenceNo).FirstOrDefault();
                                            if (HierarchyHead != null)
                                            {
                                                HierarchyHead.OpgStatus = (int)OpgaveStatusTypes.Igang;
                                            }
                                        }
                                    }
                                }
                            }
                            _ = LandaroEntity.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Deleted && x.State == System.Data.Entity.EntityState.Added).ToList();

                            _ = LandaroEntity.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Deleted && x.State == System.Data.Entity.EntityState.Modified).ToList();
                            // One SaveChanges writes the header and all changed ancestors
                            // together.
                            _ = LandaroEntity.SaveChanges();
                            break;
                        case "hours_estimated":
                            // A non-numeric edit is stored as 0 hours; the same applies to extra
                            // added hours below.
                            _ = decimal.TryParse(Convert.ToString(e.Cell.Value), out decimal HoursEstimated);
                            UpdWoHeader.hours_estimated = HoursEstimated;
                            _ = LandaroEntity.SaveChanges();
                            break;
                        case "hours_extra_added":
                            _ = decimal.TryParse(Convert.ToString(e.Cell.Value), out decimal HoursExtra);
                            UpdWoHeader.hours_extra_added = HoursExtra;
                            _ = LandaroEntity.SaveChanges();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the work order list through InitializeListOfWo and then points the grid at
        /// wo_HeaderBindingSource; any failure is logged with extra detail from Get_error_detail.
        /// </summary>
        private void Get_wo_listview(bool with_refresh)
        {

            try
            {
                InitializeListOfWo(with_refresh);

                Grid_list.DataSource = wo_HeaderBindingSource;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs get_wo_listview (#FULL)", ex, Get_error_detail(""));
            }
        }
        /// <summary>
        /// Collects the checked status and employee ids, saves them with the date range through
        /// SaveSettings, and replaces wo_HeaderList with the filtered result. On an exception
        /// wo_HeaderList keeps its previous contents.
        /// </summary>
        private void MainListData()
        {
            try
            {
                List<int> SelectedStatus = new List<int>();
                foreach (UltraListViewItem LvItem in LvWorkOrderStatus.Items)
                {
                    if (LvItem.CheckState == CheckState.Checked)
                    {
                        // A tag that is not an integer adds 0 to the filter, so status 0 work
                        // orders are then included.
                        _ = int.TryParse(Convert.ToString(LvItem.Tag), out int iStatusId);
                        SelectedStatus.Add(iStatusId);
                    }
                }
                List<int> SelectedResponsible = new List<int>();
                foreach (UltraListViewItem LvItem in LvEmployees.Items)
                {
                    if (LvItem.CheckState == CheckState.Checked)
                    {
                        _ = int.TryParse(Convert.ToString(LvItem.Tag), out int iResp);
                        SelectedResponsible.Add(iResp);
                    }
                }
                // An unreadable date parses to DateTime.MinValue; an unreadable to-date therefore
                // filters out every work order.
                _ = DateTime.TryParse(Convert.ToString(dtpFromDate.Value), out DateTime ShowFromDate);
                _ = DateTime.TryParse(Convert.ToString(dtpToDate.Value), out DateTime ShowToDate);
                // The filter choices are saved before the list is built, so they are kept even if
                // building the list fails.
                SaveSettings(ShowFromDate, ShowToDate, SelectedStatus, SelectedResponsible);
                // The from-date is inclusive and the to-date exclusive, so an order delivered
                // exactly at ShowToDate is left out. Orders with no responsible person (0) pass
                // whatever employees are checked.
                wo_HeaderList = BuildWorkOrder_HeaderList().Where(w => w.LeveringsDato >= ShowFromDate &&
                                                                                       w.LeveringsDato < ShowToDate &&
                                                                                      SelectedStatus.Contains(w.OpgStatus) &&
                                                                                      (w.OpgAnsvarlig == 0 || SelectedResponsible.Contains(w.OpgAnsvarlig))).ToList();
                if (wo_HeaderList.Count == 0)
                {
                    wo_HeaderList = new List<WorkOrder_HeaderList>();
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs get_wo_listview (#FULL)", ex, "");
            }
        }
    }
}
