/*
 * Row-level event handlers for the work-order list grid Grid_list. InitializeRow turns stored ids
 * and codes into display text, such as names, status text, day name, initials, order type,
 * department, app user and locked-by. It reads these from lookup collections held by the form, and
 * sets each row's status style and sort key. Grid_list_AfterRowActivate reads the StatusTxt style
 * that InitializeRow set, so the highlight colour depends on InitializeRow having run for the row.
 * It also updates the caption, the delete tool and the documents button. The remaining handlers
 * switch tabs and load orders on double-click, swallow Delete, decide which hierarchy context-menu
 * items to show on right-click, and keep the selection when focus leaves.
 */
using Landaro;
using Landaro.Api;
using Landaro.Api.Actions;
using Landaro.DAL;
using Landaro.Enums;
using Landaro.ErpIntegration;
using Landaro.Forms;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.NemHandelApi;
using Landaro.NewsSubscriptionService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Reports.HelperClasses;
using Landaro.Reports.Ordrebekraeftelse12Moms;
using Landaro.Reports.Ordrebekraeftelse25Moms;
using Landaro.Reports.ServicekonsulentClosedByWorkOrders;
using Landaro.Reports.ServicekonsulentWorkOrders;
using Landaro.Reports.YderenhedsanalyseReport;
using Landaro.Reports.YderenhedsanalyseReport.EntityModels;
using Landaro.Shared_forms;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.CacheModels;
using Landaro.Utilities.Constants;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EF;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Microsoft.Extensions.Configuration;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Fills the derived display cells of one list row and sets its status styling. Each block
        /// sits in its own try, so a failure in one, such as a null lookup list, is logged and the
        /// blocks after it still run. The row is committed once at the end.
        /// </summary>
        private void Grid_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Color af status,
            int.TryParse(Convert.ToString(e.Row.Cells["OpgStatus"].Value), out int OpgStatus);

            try
            {
                // Stays 0 when the column is absent or unparsable, which takes the branch that
                // blanks the name cell.
                int time_entry_types_id = 0;
                if (e.Row.Cells.Exists("time_entry_types_id"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["time_entry_types_id"].Value), out time_entry_types_id);
                }
                if (e.Row.Cells.Exists("time_entry_types_id_str"))
                {
                    if (time_entry_types_id != 0)
                    {
                        // Takes the first entry in list_time_entry with a matching id. When none
                        // matches, the name cell keeps whatever it held before.
                        Landaro.Utilities.EF.TimeEntryTypes TmeType = list_time_entry.Where(w => w.id == time_entry_types_id).FirstOrDefault();
                        if (TmeType != null)
                        {
                            e.Row.Cells["time_entry_types_id_str"].Value = TmeType.name;
                        }
                    }
                    else
                    {
                        e.Row.Cells["time_entry_types_id_str"].Value = "";
                    }
                }
            }
            catch (Exception ex_time_entry_type)
            {
                // The second argument is a timestamp made usable in a file name: slashes and
                // spaces become underscores and colons are dropped, so a time part such as
                // 14:07:09 becomes 140709. Its exact shape follows the current culture's date
                // format. Every log call in this file builds it the same way.
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs grid_list_InitializeRow (#time_entry_types_id)",
                    ex_time_entry_type,
                    ""
                );
            }

            try
            {
                OpgaveStatusTypes effect = 0;
                // The enum cast accepts any integer, so the description comes from
                // SystemEnums.GetDescription for whatever OpgStatus holds, including the 0
                // default.
                effect = (OpgaveStatusTypes)OpgStatus;
                e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(effect);
            }
            catch (Exception ex_opgstatustxt)
            {
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs grid_list_InitializeRow (#StatusTxt)",
                    ex_opgstatustxt,
                    ""
                );
            }

            #region salgsansvarlig
            try
            {
                // Same pattern as the time entry type. A missing or unparsable sales_person gives
                // id 0, which blanks sales_person_str; a non-zero id with no matching row in
                // dt_SalesPersons leaves the cell unchanged.
                int sales_person_id = 0;
                if (e.Row.Cells.Exists("sales_person"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);
                }
                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    if (sales_person_id != 0)
                    {
                        // Field<int> reads the id column as an int, and FirstOrDefault returns
                        // null when no row matches, which the next check relies on.
                        DataRow row_SalesPersons = dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<int>("id") == sales_person_id).FirstOrDefault();
                        if (row_SalesPersons != null)
                        {
                            e.Row.Cells["sales_person_str"].Value = row_SalesPersons["name"].ToString();
                        }
                    }
                    else
                    {
                        e.Row.Cells["sales_person_str"].Value = "";
                    }
                }
            }
            catch (Exception ex_sales_person)
            {
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs grid_list_InitializeRow (#sales_person)",
                    ex_sales_person,
                    ""
                );
            }
            #endregion

            // Dagsnavn
            try
            {
                // A missing or unparsable OpgPlanStartDate leaves DayText as it is; the status
                // colouring in the switch that follows still runs.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(planStart);

                // StatusSort gives a sort order that differs from the raw status for 2 and 3.
                // Status 3 gets sort value 2 and status 2 gets 3, so sorting on StatusSort lists
                // status 3 rows before status 2 rows. Values outside 0 to 6 match no case and
                // leave StatusSort and both styles untouched.
                switch (OpgStatus)
                {
                    case 0: //Ingen status påbegyndt
                        e.Row.Cells["StatusSort"].Value = 0;
                        // Grid_list_AfterRowActivate later copies this StatusTxt cell style into
                        // the band's selected and active row appearances. That is why each case
                        // gives the cell and the row selector the same style resource.
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
                        break;

                    case 1: //1 Igang
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4";
                        break;

                    case 2: //2 Afsluttet
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3";
                        break;

                    case 3: //3 Udført, men ikke fakturaklar
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 5";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 5";
                        break;

                    case 4: //4 Venter på andre
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 2";
                        break;

                    case 5: //Fakturaklar
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7";
                        break;

                    case 6: //Faktureret
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8";
                        break;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs grid_list_InitializeRow (#OpgStatus color)",
                    ex,
                    ""
                );
            }

            // Ansvarlig initieler
            try
            {
                if (e.Row.Cells["OpgAnsvarlig"].Value != null)
                {
                    // int.Parse throws on a non-numeric OpgAnsvarlig; the exception is logged and
                    // AnsvarligInit keeps its previous value.
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs grid_list_InitializeRow (#AnsvarligInit)",
                    ex,
                    ""
                );
            }

            // Ordretype
            try
            {
                // Every fallback in this block writes an empty TypeTxt: a null or empty project
                // type list, a null ProjType, or no list entry whose type_id matches.
                if (e.Row.Cells.Exists("TypeTxt"))
                {
                    if (list_project_types != null && list_project_types.Count > 0)
                    {
                        if (e.Row.Cells["ProjType"].Value != null)
                        {
                            // An unparsable ProjType becomes 0 and is looked up as type_id 0, so
                            // it gets a name only if the list holds an entry with that id.
                            int.TryParse(Convert.ToString(e.Row.Cells["ProjType"].Value), out int ProjType);
                            Landaro.Utilities.EF.ProjTaskTypes TypeName = list_project_types.Where(t => t.type_id == ProjType).FirstOrDefault();
                            if (TypeName != null)
                            {
                                e.Row.Cells["TypeTxt"].Value = TypeName.name;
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
                    var _type_id = e.Row.Cells["ProjType"].Value;
                    var _id = e.Row.Cells["id"].Value;
                    var _bilag_nr = e.Row.Cells["BilagsNr"].Value;
                }
                catch { }
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs grid_list_InitializeRow (#TypeTxt)",
                    ex,
                    ""
                );
            }

            // Afdeling
            try
            {
                // Department text is filled only when the license flag for departments is on;
                // otherwise department_str is not touched at all.
                if (LicenseUtils.Departments)
                {
                    int department_id = 0;
                    if (e.Row.Cells.Exists("department"))
                    {
                        int.TryParse(Convert.ToString(e.Row.Cells["department"].Value), out department_id);
                    }
                    if (e.Row.Cells.Exists("department_str"))
                    {
                        if (list_department != null && department_id != 0)
                        {
                            Landaro.Utilities.EF.Departments DepartmentItem = list_department.Where(d => d.id == department_id).FirstOrDefault();
                            string DepartmentItemName = "";
                            if (DepartmentItem != null)
                            {
                                DepartmentItemName = DepartmentItem.name;
                            }

                            if (!string.IsNullOrEmpty(DepartmentItemName))
                            {
                                e.Row.Cells["department_str"].Value = DepartmentItemName;
                            }
                            else
                            {
                                // Falls back to the raw id when the department is unknown or its
                                // name is empty. For example, department 7 with no list entry
                                // shows 7 instead of a blank.
                                e.Row.Cells["department_str"].Value = department_id;
                            }
                        }
                        else
                        {
                            // Reached when list_department is null or the id is 0; the id is also
                            // 0 when the department column is missing or unparsable.
                            e.Row.Cells["department_str"].Value = "";
                        }
                    }
                }
            }
            catch (Exception ex_department_str)
            {
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs grid_list_InitializeRow (#department_str)",
                    ex_department_str,
                    ""
                );
            }

            // App user name - bruger i appen
            try
            {
                int _CreatedBy = 0;
                if (e.Row.Cells.Exists("c_by"))
                {
                    // Without a c_by column _CreatedBy stays 0, and the lookup below searches
                    // dt_appusers for id 0.
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _CreatedBy);
                }

                // Projects the first dt_appusers row with that id to its Loginname. With no match
                // cc1 is null and AppUserName is left as it was.
                var cc1 = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _CreatedBy)
                    .Select(b => new
                    {
                        Loginname = b.Field<string>("Loginname")
                    }).ToList().FirstOrDefault();

                if (cc1 != null)
                {
                    if (e.Row.Cells.Exists("AppUserName"))
                    {
                        e.Row.Cells["AppUserName"].Value = cc1.Loginname;
                    }
                }
            } catch (Exception ex2) {
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs gridBilag_InitializeRow (#BookedBy)",
                    ex2,
                    ""
                );
            }

            // Låst af
            try
            {
                string _LockedBy = "";
                if (e.Row.Cells.Exists("LockedBy"))
                {
                    _LockedBy = Convert.ToString(e.Row.Cells["LockedBy"].Value);
                }
                int _modifiedBy = 0;
                if (e.Row.Cells.Exists("m_by"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["m_by"].Value), out _modifiedBy);
                }
                // The GetLockedBy result replaces the same LockedBy cell it was read from. If this
                // handler runs again for the row, its input is the previously written value rather
                // than the raw data. Without an m_by column the id passed is 0.
                e.Row.Cells["LockedBy"].Value = GetLockedBy(_LockedBy, _modifiedBy);
            }
            catch (Exception ex_locked_by)
            {
                Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs grid_list_InitializeRow (#LockedBy)",
                    ex_locked_by,
                    ""
                );
            }

            // Commits all the cell values written above to the row in one step after every block
            // has run.
            e.Row.Update();
        }

        /// <summary>
        /// Opens the double-clicked work order. Unless mcTab shows tab index 1, the first
        /// tcThisBilag tab is brought forward and the order is loaded through Load_wo.
        /// InsertNewLine runs for any valid active row, including when mcTab is on tab 1.
        /// </summary>
        private void Grid_list_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (Grid_list.ActiveRow != null)
            {
                // A row index of -1 is skipped here and in the other handlers; only rows with a
                // real index go further.
                if (Grid_list.ActiveRow.Index != -1)
                {

                    if (mcTab.SelectedTab.Index != 1)    //ikke søgning
                    {
                        if (tcThisBilag.SelectedTab.Index != 0)    //of
                        {
                            // Both SelectedTab and ActiveTab are set, so the first tab is shown
                            // and marked active before Load_wo runs.
                            this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                            tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                        }

                        Load_wo("grid_list_DoubleClickRow", true, true);
                    }

                    InsertNewLine();
                   
                }
            }
        }

        /// <summary>
        /// Unlike the row double-click, this loads nothing. It only activates and selects the
        /// clicked cell's row and switches tcThisBilag back to its first tab, and does nothing when
        /// that tab is already showing or mcTab is on tab 1.
        /// </summary>
        private void Grid_list_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (Grid_list.ActiveRow != null)
            {
                if (Grid_list.ActiveRow.Index != -1)
                {

                    if (mcTab.SelectedTab.Index != 1)    //ikke søgning
                    {
                        if (tcThisBilag.SelectedTab.Index != 0)    //of
                        {
                            e.Cell.Row.Activate();
                            e.Cell.Row.Selected = true;
                            this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                            tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                        }

                    }
                }

            }
        }

        private void Grid_list_AfterRowActivate(object sender, EventArgs e)
        {
            // farve i grid
            {
                // Reuses the style resource that Grid_list_InitializeRow set on StatusTxt, so the
                // selected and active highlight takes the row's status colour. The band override
                // is shared by all rows, so each activation replaces the previous row's style.
                string apperance_name = Grid_list.ActiveRow.Cells["StatusTxt"].Appearance.StyleResourceName;
                Grid_list.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = apperance_name;
                Grid_list.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = apperance_name;
                Grid_list.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = apperance_name;
            }

            // Keeps the activated row's visible position in the form field
            // activerow_visible_index.
            activerow_visible_index = Grid_list.ActiveRow.VisibleIndex;

            if (Grid_list.ActiveRow != null)
            {
                if (Grid_list.ActiveRow.Index != -1)
                {
                    // The connection serves the document lookup below and is disposed when the
                    // block ends.
                    using (db_conn conn = new db_conn(this.Name))
                    {

                        int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out int _WoNr);
                        // An unparsable BilagsNr gives 0, so the caption then reads Arbejdsordre
                        // (0).
                        this.Text = "Arbejdsordre (" + _WoNr.ToString() + ")";

                        string _wocustomer = Grid_list.ActiveRow.Cells["FakKundeNr"].Text;

                        int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Id"].Value), out int SelectedWoId);
                        // An order that is the ParentId of any entry in wo_HeaderList has
                        // sub-orders, and the delline tool is disabled for it. Orders without
                        // children enable it again, since the tool state persists from one
                        // activation to the next.
                        if (wo_HeaderList.Where(w => w.ParentId == SelectedWoId).Any())
                        {
                            ultraToolbarsManager1.Tools["delline"].SharedProps.Enabled = false;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["delline"].SharedProps.Enabled = true;
                        }

                        string _DocFolderPath = "";
                        if (generally_settings.doc_folder_wo_active)
                        {
                            // The row's own folder path is used first, and the form's
                            // TbxDocFolderPath text only when the row's path is empty.
                            _DocFolderPath = Grid_list.ActiveRow.Cells["doc_folder_path"].Text;
                            if (string.IsNullOrEmpty(_DocFolderPath))
                            {
                                _DocFolderPath = TbxDocFolderPath.Text; 
                            }
                        }

                        bool file_exists = false;


                        int count = 0;
                        int count_dir = 0;
                        if (generally_settings.doc_folder_wo_active)
                        {
                            count_dir = Landaro.Functions.Document_tools.CountFilesInDirectory(_DocFolderPath);
                        }
                        // document_exist reports stored documents for this customer and order
                        // number through its return value and through the ref count; the numeric
                        // arguments are passed as they stand.
                        file_exists = db_documents_func.document_exist(_wocustomer, 1, 3, Convert.ToString(_WoNr), conn.da, ref count);

                        int countFiles = 0;
                        // The documents button counts both sources. For example, 0 stored
                        // documents plus 2 files in the folder gives 2 and marks documents as
                        // existing even though document_exist returned false. With the folder
                        // setting off, count_dir stays 0 and only stored documents count.
                        countFiles = count + count_dir;
                        if (countFiles > 0)
                        {
                            file_exists = true;
                        }

                        // RibbonMenu.Documents receives the flag, the total and both images, so
                        // the ribbon's documents tool reflects the newly activated order.
                        RibbonMenu.Documents(ultraToolbarsManager1, "documents", file_exists, countFiles, _image_documents_exits, _image_documents);

                    }
                }
            }
        }

        private void Grid_list_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Column chooser setup is delegated to GridColumnChooser, with this form's name and
            // both grid display settings.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, Grid_list, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Setting e.Handled stops the grid from acting on Delete while a valid row is active, so
        /// rows cannot be deleted from the keyboard. With no valid active row the key passes
        /// through.
        /// </summary>
        private void Grid_list_KeyDown(object sender, KeyEventArgs e)
        {
            // Ingen adgang til Sletkey
            if (e.KeyCode == Keys.Delete)
            {
                if (Grid_list.ActiveRow != null)
                {
                    if (Grid_list.ActiveRow.Index != -1)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void Grid_list_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the mouse position to find the row under the pointer, which can differ
            // from the currently active row.
            UIElement testElement = this.Grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            object column = testElement.GetContext(typeof(UltraGridColumn));

            UltraGridRow row = testElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            //Right click shows the Context
            if (e.Button == MouseButtons.Right)
            {
                // Kun tilgængelig under udvikling med developer_settings.Setting05
                if (developer_settings.Setting05 == true)
                {
                    // The hierarchy items are decided from the clicked data row. Anything else
                    // under the pointer, or no row at all, hides all three.
                    if (row != null && row.IsDataRow)
                    {
                        row.Selected = true;

                        // Rows with NoEdit activation are selected but not activated, so another
                        // order may remain the active row.
                        if (row.Activation != Activation.NoEdit)
                        {
                            row.Activated = true;
                        }

                        // The ids are read from the clicked row, which is the active row only
                        // when it could be activated above.
                        int.TryParse(Convert.ToString(row.Cells["id"].Text), out int WoId);
                        int.TryParse(Convert.ToString(row.Cells["ParentId"].Text), out int WoParentOrderId);

                        Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList CurrentWorkOrder = wo_HeaderList.Where(w => w.Id == WoId).FirstOrDefault();

                        ///// Tilføj subordre
                        int Hierarchylevel = 0;
                        // The hierarchy level is the count of '|' characters in ParentHierarchy,
                        // with a null hierarchy counting as 0. A value with two separators gives
                        // level 2 and keeps AddSubWorkorder visible, while three or more hide it.
                        if (CurrentWorkOrder.ParentHierarchy != null)
                        {
                            Hierarchylevel = CurrentWorkOrder.ParentHierarchy.Count(f => f == '|');
                        }
                        if (Hierarchylevel < 3) // 3 må være max før vi overholde parent - subrelationen. Det skal være sådan, at i arbejdsordren kun kan have en parent, og en subordre niveau.
                        {
                            context_menu_list.Items["AddSubWorkorder"].Visible = true;
                        }
                        else
                        {
                            context_menu_list.Items["AddSubWorkorder"].Visible = false;
                        }

                        // SelectParentWorkOrder is hidden once the order has 2 or more child
                        // levels and shown for 0 or 1.
                        if (CurrentWorkOrder.ChildrenLevelCount >= 2)
                        {
                            context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                        }
                        else
                        {
                            context_menu_list.Items["SelectParentWorkOrder"].Visible = true;
                        }

                        //////// Skift til hovedordre
                        if (WoParentOrderId == 0)
                        {
                            // A ParentId of 0 marks a top-level order, and an empty or unparsable
                            // cell also gives 0, so the switch-to-parent item is hidden.
                            context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                        }
                        else
                        {
                            context_menu_list.Items["ChangeToParentWorkOrder"].Visible = true;
                        }
                    }
                    else
                    {
                        context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                        context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                        context_menu_list.Items["AddSubWorkorder"].Visible = false;
                    }
                    
                }
                else
                {
                    // All three items are hidden on each right-click, so items made visible by an
                    // earlier click with Setting05 on do not stay visible after it is turned off.
                    context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                    context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                    context_menu_list.Items["AddSubWorkorder"].Visible = false;
                }
            }
        }

        private void Grid_list_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            UIElement testElement = Grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            UltraGridColumn column = testElement.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;

            UltraGridRow row = testElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
        }

        /// <summary>
        /// Re-activating and re-selecting the active row keeps the current order highlighted after
        /// focus moves to another control.
        /// </summary>
        private void Grid_list_Leave(object sender, EventArgs e)
        {
            // Husker at der er valgt en celle
            if (Grid_list.ActiveRow != null)
            {
                Grid_list.ActiveRow.Activate();
                Grid_list.ActiveRow.Selected = true;

                
            }
        }
    }
}
