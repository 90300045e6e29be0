/*
 * Event handlers for the Grid_list grid on this form fill derived display cells for each row and
 * react to row activation, double clicks, the Delete key and right clicks. InitializeRow reads raw
 * ids, the status code and hour figures from a row, looks them up in the form's cached lists and
 * tables, writes names, sort keys, style resources and percentages into companion cells, and then
 * commits the row. AfterRowActivate reuses the style resource that InitializeRow placed on the
 * StatusTxt cell, so the active-row colour depends on rows having been initialized first. The
 * activation and right-click handlers both use wo_HeaderList to decide which parent/child work
 * order actions and the delete tool are offered.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL.LandaroByTimeV12;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.EF.Timeregistration;
using Landaro.Utilities.Enities;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region Grid_list
        /// <summary>
        /// Resets the display layout of band 0 every time the grid lays out, and also bands 1 and 2
        /// when the grid is shown as MultiBand, so child bands get the same reset only when they
        /// can be displayed.
        /// </summary>
        private void Grid_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Grid_list_reset_displaylayout(0);
            if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
            {
                Grid_list_reset_displaylayout(1);
                Grid_list_reset_displaylayout(2);
            }
        }

        /// <summary>
        /// Runs for each row the grid initializes and fills the derived cells from the row's raw
        /// values. Each region has its own try/catch that logs through Error_log_email, so a
        /// failing lookup or a missing column only skips that region and the rest of the row is
        /// still filled. A region that finds no match usually leaves its target cell as it was. The
        /// row is committed at the end with Update.
        /// </summary>
        private void Grid_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int OpgStatus;
            // The status is parsed once and shared by the StatusTxt region and the colour switch;
            // a null or non-numeric value leaves OpgStatus at 0, so such a row is styled and
            // sorted as status 0.
            int.TryParse(Convert.ToString(e.Row.Cells["OpgStatus"].Value), out OpgStatus);


            #region time_entry_types_id
            try
            {
                int time_entry_types_id = 0;
                // The Exists checks let the same handler serve layouts without these columns; when
                // the id column is absent the id stays 0 and the text cell is cleared below.
                if (e.Row.Cells.Exists("time_entry_types_id"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["time_entry_types_id"].Value), out time_entry_types_id);
                }

                if (e.Row.Cells.Exists("time_entry_types_id_str"))
                {
                    // A non-zero id is matched against list_time_entry by id. When nothing
                    // matches, the text cell keeps its current value and is not cleared, unlike
                    // the id 0 case.
                    if (time_entry_types_id != 0)
                    {
                        TimeEntryTypes timeentrytype = list_time_entry.Where(w => w.id == time_entry_types_id).FirstOrDefault();
                        if (timeentrytype != null)
                        {
                            e.Row.Cells["time_entry_types_id_str"].Value = timeentrytype.name;
                        }
                    }
                    else
                    {
                        e.Row.Cells["time_entry_types_id_str"].Value = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The second argument is the current local time as text with slashes and spaces
                // replaced by underscores and colons removed; the same pattern is repeated in
                // every catch below.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs grid_list_InitializeRow (#time_entry_types_id)", ex, "");
            }
            #endregion

            #region StatusTxt
            try
            {
                // Casting the int to the enum compiles for any number, so an undefined status
                // value still reaches GetDescription.
                OpgaveStatusTypes _status = 0;
                _status = (OpgaveStatusTypes)OpgStatus;
                e.Row.Cells["StatusTxt"].Value = Landaro.Utilities.SystemEnums.GetDescription(_status);
            }
            catch (System.Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs grid_list_InitializeRow (#StatusTxt)", ex, "");
            }
            #endregion

            #region SalesPersons
            try
            {
                int sales_person_id = 0;
                // Same pattern as the time entry region: sales_person holds the id, and
                // sales_person_str receives the name from the row in dt_SalesPersons whose int
                // "id" column matches.
                if (e.Row.Cells.Exists("sales_person"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);
                }

                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    if (sales_person_id != 0)
                    {
                        // Field<int> reads the "id" column as a non-nullable int, and
                        // FirstOrDefault returns null when no row matches, which leaves
                        // sales_person_str unchanged.
                        DataRow Medarbejder = (from data_row in dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<int>("id") == sales_person_id) select data_row).FirstOrDefault();
                        if (Medarbejder != null)
                        {
                            e.Row.Cells["sales_person_str"].Value = Medarbejder["name"].ToString();
                        }
                    }
                    else
                    {
                        e.Row.Cells["sales_person_str"].Value = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs grid_list_InitializeRow (#sales_person)", ex, "");
            }
            #endregion

            #region DayText
            try
            {
                // If OpgPlanStartDate is null or not a date, DayText stays empty and the switch
                // below still sets the StatusSort value and status colour.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(planStart);


                // Maps the status code to a sort key and a style resource shared by the StatusTxt
                // cell and the row selector. The sort key is not always the code: status 2 gets
                // sort 3 and status 3 gets sort 2, so when sorting by StatusSort a status 3 row
                // comes before a status 2 row. Codes above 6 and negative codes fall to the
                // default and look and sort like status 6.
                switch (OpgStatus)
                {
                    case 0:
                        e.Row.Cells["StatusSort"].Value = 0;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
                        break;
                    case 1:
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4";
                        break;
                    case 2:
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3";
                        break;
                    case 3:
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 5";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 5";
                        break;
                    case 4:
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 2";
                        break;
                    case 5:
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7";
                        break;
                    case 6:
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8";
                        break;

                    default:
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8";
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs grid_list_InitializeRow (#OpgStatus color)", ex, "");
            }
            #endregion

            #region AnsvarligInit
            try
            {
                // int.Parse, unlike the TryParse used elsewhere, throws on text that is not a
                // number; the catch then logs the error and AnsvarligInit keeps its previous
                // value.
                if (e.Row.Cells["OpgAnsvarlig"].Value != null)
                {
                    e.Row.Cells["AnsvarligInit"].Value = this.GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (System.Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs grid_list_InitializeRow (#AnsvarligInit)", ex, "");
            }
            #endregion

            #region TypeTxt
            try
            {
                // TypeTxt is cleared in three cases: the project type list is null or empty,
                // ProjType is null, or no entry has a type_id equal to the parsed value. Otherwise
                // it gets the matching entry's name. A ProjType that does not parse becomes 0 and
                // is looked up as type_id 0.
                if (e.Row.Cells.Exists("TypeTxt"))
                {
                    if (list_project_types != null && list_project_types.Count > 0)
                    {
                        if (e.Row.Cells["ProjType"].Value != null)
                        {
                            int ProjType;
                            int.TryParse(Convert.ToString(e.Row.Cells["ProjType"].Value), out ProjType);

                            ProjTaskTypes projaskType = list_project_types.Where(t => t.type_id == ProjType).FirstOrDefault();
                            if (projaskType != null)
                            {
                                e.Row.Cells["TypeTxt"].Value = projaskType.name;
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
            catch (System.Exception ex)
            {
                try
                {
                    var Value1 = e.Row.Cells["ProjType"].Value;
                    var Value2 = e.Row.Cells["id"].Value;
                    var Value3 = e.Row.Cells["BilagsNr"].Value;
                }
                catch (System.Exception ex2)
                { }
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs grid_list_InitializeRow (#TypeTxt)", ex, "");
            }
            #endregion

            #region department_str
            try
            {
                // Department text is only maintained when the Departments license flag is set;
                // without it the department_str cell is never touched here.
                if (LicenseUtils.Departments)
                {
                    int department_id = 0;
                    if (e.Row.Cells.Exists("department"))
                    {
                        int.TryParse(Convert.ToString(e.Row.Cells["department"].Value), out department_id);
                    }

                    if (e.Row.Cells.Exists("department_str"))
                    {
                        // With a null list or a department id of 0 the text is cleared. A non-zero
                        // id with no matching entry, or with an empty name, shows the numeric id
                        // instead. For example, department 7 missing from list_department displays
                        // 7.
                        if (list_department != null && department_id != 0)
                        {
                            Departments department = list_department.Where(d => d.id == department_id).FirstOrDefault();
                            string department_name = "";
                            if (department != null)
                            {
                                department_name = department.name;
                            }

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
            catch (System.Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs grid_list_InitializeRow (#department_str)", ex, "");
            }
            #endregion

            #region BookedBy
            try
            {
                int _CreatedBy = 0;
                if (e.Row.Cells.Exists("c_by"))
                {
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _CreatedBy);
                }

                // Looks up the creator's Loginname in dt_appusers by the c_by id. When c_by is
                // absent the search runs with id 0, and AppUserName is only written when a user is
                // found and that column exists.
                var CreateByUser = (from data_row in dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _CreatedBy) select new { Loginname = data_row.Field<string>("Loginname") }).ToList().FirstOrDefault();
                if (CreateByUser != null)
                {
                    if (e.Row.Cells.Exists("AppUserName"))
                    {
                        e.Row.Cells["AppUserName"].Value = CreateByUser.Loginname;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs gridBilag_InitializeRow (#BookedBy)", ex, "");
            }
            #endregion

            #region LockedBy
            try
            {
                // The current LockedBy text and the m_by id are combined by GetLockedBy, and its
                // result replaces the LockedBy cell. When m_by is absent or unparsable, 0 is
                // passed.
                string LockedBy = "";
                if (e.Row.Cells.Exists("LockedBy"))
                {
                    LockedBy = Convert.ToString(e.Row.Cells["LockedBy"].Value);
                }
                
                int _MChangedBy = 0;
                if (e.Row.Cells.Exists("m_by"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["m_by"].Value), out _MChangedBy);
                }

                e.Row.Cells["LockedBy"].Value = GetLockedBy(LockedBy, _MChangedBy);
            }
            catch (System.Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs grid_list_InitializeRow (#LockedBy)", ex, "");
            }
            #endregion

            #region hours_employee_percent
            try
            {
                // Each hour figure defaults to 0 when its column is missing or its text does not
                // parse, so the sums below still work on partial layouts.
                decimal hours_estimated = 0.00m;
                if (e.Row.Cells.Exists("hours_estimated"))
                {
                    decimal.TryParse(Convert.ToString(e.Row.Cells["hours_estimated"].Value), out hours_estimated);
                }

                decimal hours_calculated = 0.00m;
                if (e.Row.Cells.Exists("hours_calculated"))
                {
                    decimal.TryParse(Convert.ToString(e.Row.Cells["hours_calculated"].Value), out hours_calculated);
                }

                // Estimated plus calculated hours is the base for CompletedHoursPct and
                // RemainingHours. Adding hours_extra_added to it gives the base for
                // TotalCompletedHoursPct. Example: estimated 8, calculated 2 and extra 2 give 10
                // and 12.
                decimal TotalEstimatedHours = hours_estimated + hours_calculated;

                decimal hours_employee = 0.00m;
                if (e.Row.Cells.Exists("hours_employee"))
                {
                    decimal.TryParse(Convert.ToString(e.Row.Cells["hours_employee"].Value), out hours_employee);
                }
                
                decimal hours_extra_added = 0.00m;
                if (e.Row.Cells.Exists("hours_extra_added"))
                {
                    decimal.TryParse(Convert.ToString(e.Row.Cells["hours_extra_added"].Value), out hours_extra_added);
                }

                decimal TotalRemainingHours = TotalEstimatedHours + hours_extra_added;

                decimal CompletedHoursPct_value = 0.00m;
                if (e.Row.Cells.Exists("CompletedHoursPct"))
                {
                    if (TotalEstimatedHours != 0)
                    {
                        // Worked hours as a percentage of the estimate. With 5 hours worked
                        // against 10 estimated this gives 50, formatted with the default decimals
                        // format.
                        CompletedHoursPct_value = (hours_employee / (TotalEstimatedHours)) * 100;
                    }
                    else
                    {

                        if (((hours_employee / (0.01m) * 100) + (hours_employee / -0.01m) * 100) != 0)
                        {
                            CompletedHoursPct_value = (((hours_employee / (0.01m) * 100) + (hours_employee / -0.01m) * 100)) / 2;
                        }
                        else
                        {
                            CompletedHoursPct_value = 0.00m;
                        }
                    }
                    e.Row.Cells["CompletedHoursPct"].Value = CompletedHoursPct_value.ToString(GlobalVar.use_decimals_format_default);
                }


                decimal RemainingHours_value = 0.00m;
                if (e.Row.Cells.Exists("RemainingHours"))
                {
                    // Estimate minus worked hours. For example 10 − 5 = 5. A negative result,
                    // meaning more hours worked than estimated, gets the "GridStatus 2" style, and
                    // any other result clears the cell style.
                    RemainingHours_value = TotalEstimatedHours - hours_employee;
                    e.Row.Cells["RemainingHours"].Value = RemainingHours_value.ToString(GlobalVar.use_decimals_format_default);
                    if (RemainingHours_value < 0)
                    {
                        e.Row.Cells["RemainingHours"].Appearance.StyleResourceName = "GridStatus 2";
                    }
                    else
                    {
                        e.Row.Cells["RemainingHours"].Appearance.StyleResourceName = "";
                    }
                }

                decimal TotalCompletedHoursPct_value = 0.00m;
                if (e.Row.Cells.Exists("TotalCompletedHoursPct"))
                {
                    if (TotalRemainingHours != 0)
                    {
                        // The same percentage, measured against the estimate including extra
                        // hours. With 5 worked against 12 this gives about 41.67.
                        TotalCompletedHoursPct_value = (hours_employee / (TotalRemainingHours)) * 100;
                    }
                    else
                    {

                        if (((hours_employee / (0.01m) * 100) + (hours_employee / -0.01m) * 100) != 0)
                        {
                            TotalCompletedHoursPct_value = (((hours_employee / (0.01m) * 100) + (hours_employee / -0.01m) * 100)) / 2;
                        }
                        else
                        {
                            TotalCompletedHoursPct_value = 0.00m;
                        }
                    }
                    e.Row.Cells["TotalCompletedHoursPct"].Value = TotalCompletedHoursPct_value.ToString(GlobalVar.use_decimals_format_default);
                }


                decimal TotalRemainingHours_value = 0.00m;
                if (e.Row.Cells.Exists("TotalRemainingHours"))
                {
                    // Adds extra hours to RemainingHours_value. That value is only computed when
                    // the RemainingHours column exists; without that column it stays 0 and this
                    // cell shows just the extra hours. With the column and the example figures, 5
                    // + 2 = 7.
                    TotalRemainingHours_value = RemainingHours_value + hours_extra_added;
                    e.Row.Cells["TotalRemainingHours"].Value = TotalRemainingHours_value.ToString(GlobalVar.use_decimals_format_default);
                    if (TotalRemainingHours_value < 0)
                    {
                        e.Row.Cells["TotalRemainingHours"].Appearance.StyleResourceName = "GridStatus 2";
                    }
                    else
                    {
                        e.Row.Cells["TotalRemainingHours"].Appearance.StyleResourceName = "";
                    }
                }




            }
            catch (System.Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_overview.cs grid_list_InitializeRow (#department_str)", ex, "");
            }
            #endregion
            // Commits the cell values written above to the row.
            e.Row.Update();
        }

        /// <summary>
        /// Double-clicking a valid data row loads the work order, unless mcTab is on its second tab
        /// (index 1). Before loading, tcThisBilag is switched back to its first tab if it is not
        /// already there. InsertNewLine(null) runs in both cases.
        /// </summary>
        private void Grid_list_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                if (mcTab.SelectedTab.Index != 1)
                {
                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    Load_wo("grid_list_DoubleClickRow", true, true);
                }
                InsertNewLine(null);
            }
        }

        /// <summary>
        /// Unlike the row double click, this only selects and activates the clicked row and
        /// switches tcThisBilag to its first tab. It does not load the work order, and it does
        /// nothing when tcThisBilag is already on that tab.
        /// </summary>
        private void Grid_list_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                if (mcTab.SelectedTab.Index != 1)
                {
                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        e.Cell.Row.Activate();
                        e.Cell.Row.Selected = true;
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }
                }
            }
        }

        /// <summary>
        /// Copies the active row's StatusTxt style resource onto band 0's selected and active row
        /// appearances, so the highlight takes the row's status colour. It then updates the form
        /// title, the delete tool and the documents button for the newly active row.
        /// </summary>
        private void Grid_list_AfterRowActivate(object sender, EventArgs e)
        {
            var _statusresource = Grid_list.ActiveRow.Cells["StatusTxt"].Appearance.StyleResourceName;
            Grid_list.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = _statusresource;
            Grid_list.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = _statusresource;
            Grid_list.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = _statusresource;
            // The visible index is kept in a form field for use elsewhere in the form.
            activerow_visible_index = Grid_list.ActiveRow.VisibleIndex;
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                // The connection lives only for this block; its da member is passed to the
                // document lookup below.
                using (db_conn conn = new db_conn(this.Name))
                {
                    int SelectedWoId;
                    int SelectedBilagsNr;
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out SelectedBilagsNr);
                    // The title shows the row's BilagsNr; a value that does not parse shows 0.
                    this.Text = "Arbejdsordre (" + SelectedBilagsNr.ToString() + ")";
                    var selectedFakKundeNr = Grid_list.ActiveRow.Cells["FakKundeNr"].Text;
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Id"].Value), out SelectedWoId);

                    #region Delete button
                    // Deletion is disabled for a work order that is the ParentId of any header in
                    // wo_HeaderList, that is, one that has sub work orders.
                    if(wo_HeaderList.Where(w => w.ParentId == SelectedWoId).Any())
                    {
                        ultraToolbarsManager1.Tools["delline"].SharedProps.Enabled = false;
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["delline"].SharedProps.Enabled = true;
                    }
                    #endregion

                    #region Document button
                    var folderPath = BuildFolderPath();
                    bool related_documents_exits = false;
                    int document_count = 0;
                    int folder_doc_count = 0;
                    // Files in the work order folder are only counted when the folder setting is
                    // active; otherwise the folder adds 0 to the total.
                    if(Parameters.generally_settings.doc_folder_wo_active)
                    {
                        folder_doc_count = Document_tools.CountFilesInDirectory(folderPath);
                    }
                    // document_exist returns whether matching stored documents exist and passes
                    // their number back through document_count by ref. The lookup uses the
                    // customer number's display text and the BilagsNr as a string.
                    related_documents_exits = db_documents_func.document_exist(selectedFakKundeNr, (int)DocumentOccurence.View, (int)DocumentOverview.Workorder, Convert.ToString(SelectedBilagsNr), conn.da, ref document_count);

                    int doc_count_total = document_count + folder_doc_count;

                    // Any document, whether stored or in the folder, marks documents as present.
                    // For example, 0 stored and 3 folder files give a total of 3 and the "exists"
                    // image.
                    if (doc_count_total > 0)
                    {
                        related_documents_exits = true;
                    }
                    RibbonMenu.Documents(this.ultraToolbarsManager1, "documents", related_documents_exits, doc_count_total, _image_documents_exits, _image_documents);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Hands the column chooser event to the shared GridColumnChooser helper, together with
        /// this grid, the form name and the grid display settings.
        /// </summary>
        private void Grid_list_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display, this.Grid_list, this.Name, e, this.df_grid_display);
        }
        #endregion

        #region context menu right click selected line
        private void Grid_list_KeyDown(object sender, KeyEventArgs e)
        {
            #region Delete
            // Delete is marked handled while a valid row is active, so the grid does not act on
            // the key itself.
            if (e.KeyCode == Keys.Delete)
            {
                if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
                {
                    e.Handled = true;
                }
            }
            #endregion
        }


        private void Grid_list_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the click point to find the grid element under the cursor and the column
            // and row it belongs to; row1 is null when the click is outside any row.
            UIElement element1 = Grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column1 = element1.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row1 = element1.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Left)
            {
            }
            else if (e.Button == MouseButtons.Right)
            {
                // All five work order items are hidden first, so they stay hidden unless the
                // developer setting is on and the click lands on a data row whose status is not 6.
                context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                context_menu_list.Items["AddSubWorkorder"].Visible = false;
                context_menu_list.Items["ListSeparator1"].Visible = false;
                context_menu_list.Items["ChangeAllSubToDone"].Visible = false;
                
                if (Parameters.developer_settings.Setting05)
                {
                    if (row1 != null && row1.IsDataRow)
                    {
                        // The row under the cursor is selected and, when it can be, activated. The
                        // status and ids below are read from that row.
                        row1.Selected = true;

                        if (row1.Activation != Activation.NoEdit)
                        {
                            row1.Activated = true;
                        }

                        int OpgStatus;
                        // These reads use each cell's display Text rather than its Value; text
                        // that does not parse gives 0.
                        int.TryParse(Convert.ToString(row1.Cells["OpgStatus"].Text), out OpgStatus);

                        if (OpgStatus != 6) //6 = Er slettet
                        {
                            int WoId;
                            int.TryParse(Convert.ToString(row1.Cells["id"].Text), out WoId);

                            int ParentId;
                            int.TryParse(Convert.ToString(row1.Cells["ParentId"].Text), out ParentId);
                            
                            
                            // The clicked row is matched to its header in wo_HeaderList by Id, and
                            // WoIsParent is true when any header names this work order as its
                            // ParentId.
                            var selectedWOHeader = wo_HeaderList.Where(w => w.Id == WoId).FirstOrDefault();

                            bool WoIsParent = wo_HeaderList.Where(w => w.ParentId == WoId).Any();


                            int TotalChildrenLevels = 0;
                            
                            // The depth is the number of '|' characters in ParentHierarchy; a null
                            // hierarchy counts as 0.
                            if(selectedWOHeader.ParentHierarchy != null)
                            {
                                 TotalChildrenLevels = selectedWOHeader.ParentHierarchy.Count(f => f == '|');
                            }

                            
                            // Sub work orders can be added down to two separators. For example,
                            // "1|5|9" has 2 and shows the item, while "1|5|9|12" has 3 and hides
                            // it.
                            if(TotalChildrenLevels <= 2)
                            {
                                context_menu_list.Items["AddSubWorkorder"].Visible = true;
                            }
                            else
                            {
                                context_menu_list.Items["AddSubWorkorder"].Visible = false;
                            }

                            // SelectParentWorkOrder is offered only while ChildrenLevelCount is
                            // below 2.
                            if (selectedWOHeader.ChildrenLevelCount >= 2)
                            { 
                                context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                            }
                            else
                            {
                                context_menu_list.Items["SelectParentWorkOrder"].Visible = true;
                            }
                            


                            // Changing to the parent work order is only offered when the row has a
                            // non-zero ParentId, that is, when it is itself a sub work order.
                            if (ParentId == 0)
                            {
                                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                            }
                            else
                            {
                                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = true;
                            }


                            // The separator and "ChangeAllSubToDone" appear together, and only for
                            // a work order that has sub work orders.
                            if (WoIsParent)
                            {
                                context_menu_list.Items["ListSeparator1"].Visible = true;
                                context_menu_list.Items["ChangeAllSubToDone"].Visible = true;
                            }
                            else
                            {
                                context_menu_list.Items["ListSeparator1"].Visible = false;
                                context_menu_list.Items["ChangeAllSubToDone"].Visible = false;
                            }

                        }
                    }
                }
            }
        }

        private void Grid_list_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hit-tests the double-click point the same way as MouseDown.
            UIElement element1 = Grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column1 = element1.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row1 = element1.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Left)
            {
            }
            else if (e.Button == MouseButtons.Right)
            {
            }
        }
        #endregion
    }
}
