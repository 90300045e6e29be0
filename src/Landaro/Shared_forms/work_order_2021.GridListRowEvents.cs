/*
 * Event handlers for the work order list grid, plus one helper that fills in defaults on the
 * current work order header. InitializeRow turns the raw columns of each row into display text:
 * status text and colour, the full child number, sales person, case handler, type, department and
 * booking user. It reads these from lookup collections held by the partial form. Activating,
 * double-clicking or right-clicking a row then drives the rest of the form: the caption, the
 * documents toolbar tool, the tab switch and work order load, and which context menu items are
 * visible. RemoveNullValues replaces empty line-profit settings on CurrentWo_TmpHeader with fixed
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.Drawing;
using Landaro.DAL;
using GlobalFormLib;
using LandaroParameters;
using Reports;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using MiscFormFunctions;
using static Landaro.Functions.GlobalFunctions;
using static Landaro.Functions.RibbonMenu;
using static LandaroParameters.LandaroProgramParams;
using static LandaroParameters.LandaroSystemParams;
using static LandaroParameters.syssettings;
using static LandaroParameters.ProjectSettings;
using static Landaro.Utilities.Initializer;
using static Landaro.Utilities.SystemEnums;
using static Landaro.Parameters.developer_settings;
using LicensLib;
using static Landaro.Utilities.LicenseUtils;
using static Landaro.DAL.api_functions;
using static Landaro.Functions.SoundFuncs;
using static Landaro.Functions.GenFunctions;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.Properties;
using Landaro.Utilities.Class_files;
using static Landaro.EDI.EDI_Functions;
using static Landaro.Utilities.Enities.WorkOrderEnities.WO_Dates;
using static Landaro.Utilities.Enities.WorkOrderEnities.WO_Planning;
using static Landaro.Utilities.Enities.WorkOrderEnities.WO_Resources;
using static Landaro.Utilities.Enities.WorkOrderEnities.WO_Repeatable;
using static Landaro.Utilities.Enities.WorkOrderEnities.WO_StartDates;
using static Landaro.Utilities.Userdata;
using static Landaro.Functions.GlobalUserFunctions;
using static Landaro.DAL.db_application_users_func;
using static Landaro.Utilities.Dialogs;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Works order 2021
    /// </summary>
    public partial class work_order_2021 : Form
    {



        #region Grid Actions

        /// <summary>
        /// InitializeRow: grid_list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            #region Status

            // The raw status is parsed once into _status, which both the status text block and the
            // colour switch further down use. An empty or non-numeric value parses to 0, so the
            // row is treated as a draft.
            object objStatus = e.Row.Cells["OpgStatus"].Value;
            int _status;
            int.TryParse(Convert.ToString(objStatus), out _status);

            // Each region has its own try/catch, so a failure in one derived cell is logged and
            // the later regions still fill their cells for the same row.
            try
            {
                OpgaveStatusTypes opgTypes = OpgaveStatusTypes.Draft; // 0=Kladde
                // Casting an int to an enum accepts any number, so this line does not throw for a
                // value outside the defined statuses. The Draft value set on the line above is
                // always overwritten here.
                opgTypes = (OpgaveStatusTypes)_status;
                e.Row.Cells["StatusTxt"].Value = opgTypes.GetDescription();
            }
            catch (Exception _ex)
            {
                // The second argument is the current local time as text, with slashes and spaces
                // turned into underscores and colons removed. Its exact form depends on the
                // current culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#StatusTxt)", _ex);
            }

            #endregion

            #region FullDisplayNo
            try
            {
                // A ParentNo that is missing or non-numeric parses to 0, so the row shows only its
                // own child number.
                int.TryParse(Convert.ToString(e.Row.Cells["ParentNo"].Value), out int parentId);
                string child_display_no = Convert.ToString(e.Row.Cells["ChildDisplayNo"].Value);

                // For example, ParentNo 12 with ChildDisplayNo "3" shows "12 - 3", while ParentNo
                // 0 shows just "3".
                if (parentId > 0)
                    e.Row.Cells["FullChildDisplayNo"].Value = parentId + " - " + child_display_no;
                else
                    e.Row.Cells["FullChildDisplayNo"].Value = child_display_no;
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#FullChildDisplayNo)", _ex);
            }
            #endregion

            #region Sales

            try
            {
                // If the sales_person column is absent, the id stays 0 and the name cell below is
                // cleared.
                int sales_person_id = 0;
                if (e.Row.Cells.Exists("sales_person"))
                    int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);

                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    // A nonzero id that has no match in dt_SalesPersons leaves sales_person_str as
                    // it was, whereas id 0 explicitly blanks it.
                    if (sales_person_id != 0)
                    {
                        DataRow dataRow = dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<int>("id") == sales_person_id).FirstOrDefault();
                        if (dataRow != null)
                            e.Row.Cells["sales_person_str"].Value = dataRow["name"].ToString();
                    }
                    else
                        e.Row.Cells["sales_person_str"].Value = "";
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#sales_person)", _ex);
            }
            #endregion

            #region DayText color

            try
            {
                // An empty or unparseable plan start date leaves DayText empty; the status
                // colouring below still runs for that row.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = GetDayNameThisDateDanish(planStart);

                // StatusSort gives a sort order that differs from the raw status. Status 2 gets
                // sort 3 and status 3 gets sort 2, so service orders sort before rejected ones.
                // Status 6 sets only its sort value, with no style or selector colour. Any status
                // outside 0 to 6 gets no sort value or styling from this switch.
                switch (_status)
                {
                    case 0: // Kladde
                        e.Row.Cells["StatusSort"].Value = 0;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                        e.Row.RowSelectorAppearance.BackColor = Color.White;
                        break;
                    case 1: // Slettet
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(229, 115, 115);
                        break;
                    case 2: // Afviser
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139, 195, 74);
                        break;
                    case 3: // Serviceordre
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
                        break;
                    case 4: // Slettes
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 6";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
                        break;
                    case 5: // Projekt
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
                        break;
                    case 6: // Lead
                        e.Row.Cells["StatusSort"].Value = 6;
                        break;
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#OpgStatus color)", _ex);
            }

            #endregion

            #region CaseHandlerUserName


            try
            {
                // The value is converted with int.Parse, so a non-numeric value throws. That
                // exception is logged below, and AnsvarligInit keeps its previous value.
                if (e.Row.Cells["OpgAnsvarlig"].Value != null)
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#AnsvarligInit)", _ex);
            }
            #endregion

            #region Type

            try
            {
                // TypeTxt is cleared in every case where no name can be found: no loaded project
                // types, a null ProjType, or a ProjType with no matching type_id. A non-numeric
                // ProjType parses to 0 and is then looked up as type id 0.
                if (e.Row.Cells.Exists("TypeTxt"))
                {
                    if (list_project_types != null && list_project_types.Count > 0)
                    {
                        if (e.Row.Cells["ProjType"].Value != null)
                        {
                            int ProjType;
                            object objProjT = e.Row.Cells["ProjType"].Value;

                            int.TryParse(Convert.ToString(objProjT), out ProjType);

                            ProjTaskTypes type = list_project_types.Where(t => t.type_id == ProjType).FirstOrDefault();
                            if (type != null)
                                e.Row.Cells["TypeTxt"].Value = type.name;
                            else
                                e.Row.Cells["TypeTxt"].Value = "";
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
            catch (Exception _ex)
            {
                // Only the Error_log_email call below records anything about the failure; the
                // empty catch keeps a second exception here from escaping the handler.
                try
                {
                    object objProjT = e.Row.Cells["ProjType"].Value;
                    object objwoId = e.Row.Cells["id"].Value;
                    object objwoBilag = e.Row.Cells["BilagsNr"].Value;
                }
                catch
                { }
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#TypeTxt)", _ex);
            }

            #endregion

            #region department

            try
            {
                // Department text is filled only when the departments license flag is set;
                // otherwise department_str is left untouched.
                if (LicenseUtils.ModDepartments)
                {


                    int department_id = 0;
                    if (e.Row.Cells.Exists("department"))
                    {
                        object objDepartment = e.Row.Cells["department"].Value;

                        int.TryParse(Convert.ToString(objDepartment), out department_id);
                    }

                    if (e.Row.Cells.Exists("department_str"))
                    {
                        // A department id that is not in list_department, or has an empty name,
                        // shows the id itself. For example, department 7 with no match displays 7.
                        // Id 0 or a null list blanks the cell.
                        if (list_department != null && department_id != 0)
                        {
                            Departments department = list_department.Where(d => d.id == department_id).FirstOrDefault();

                            string department_name = department?.name;

                            if (!String.IsNullOrEmpty(department_name))
                                e.Row.Cells["department_str"].Value = department_name;
                            else
                                e.Row.Cells["department_str"].Value = department_id;
                        }
                        else
                            e.Row.Cells["department_str"].Value = "";
                    }

                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#department_str)", _ex);
            }
            #endregion

            #region BookedBy
            try
            {
                // When the c_by column is absent, the lookup below runs with id 0. AppUserName is
                // written only when dt_appusers has a row with that id and the row has an
                // AppUserName column.
                int _BookedBy = 0;
                if (e.Row.Cells.Exists("c_by"))
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);

                var query = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList();
                var _loginName = query.FirstOrDefault();
                if (_loginName != null)
                    if (e.Row.Cells.Exists("AppUserName"))
                        e.Row.Cells["AppUserName"].Value = _loginName.Loginname;
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridBilag_InitializeRow (#BookedBy)", _ex);
            }

            #endregion
        }

        /// <summary>
        /// On double left mouse click on a selected cell in the _grid
        /// </summary>
        private void grid_list_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // This handler does nothing unless a real data row is active, since Index -1 is
            // rejected together with no active row.
            if (this.grid_list.ActiveRow != null && this.grid_list.ActiveRow.Index != -1)
            {
                #region Tabs change
                // While mcTab is on tab index 1, the work order is not reloaded. When another tab
                // is shown, the bilag tab control is first moved back to its first tab and then
                // the work order is loaded for this double-click.
                if (mcTab.SelectedTab.Index != 1)
                {
                    if (this.tcThisBilag.SelectedTab.Index != 0)
                    {
                        this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                        this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                    }

                    #region Loading workorder
                    load_wo("grid_list_DoubleClickRow", true);
                    #endregion
                }
                #endregion
                // InsertNewLine runs for every valid double-click, whether or not the work order
                // was loaded above.
                InsertNewLine();
            }

        }
        /// <summary>
        /// On double left mouse click on a selected cell in the _grid
        /// </summary>
        private void grid_list_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Unlike the row double-click, this only brings the clicked row forward and resets
            // tcThisBilag to its first tab; it does not load the work order.
            if (this.grid_list.ActiveRow != null && this.grid_list.ActiveRow.Index != -1)
            {
                #region Tabs change
                if (mcTab.SelectedTab.Index != 1)
                {
                    if (this.tcThisBilag.SelectedTab.Index != 0)
                    {
                        // The clicked cell's row is activated and selected before the tab change,
                        // so the tab shows that row even if another row was active.
                        e.Cell.Row.Activate();
                        e.Cell.Row.Selected = true;
                        this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                        this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                    }
                }
                #endregion
            }

        }
        /// <summary>
        /// When a row is activated, load data into ribbon and -(top) with the selected BILAG.
        /// </summary>
        private void grid_list_AfterRowActivate(object sender, EventArgs e)
        {
            // The active row's visible position is stored in the form field
            // activerow_visible_index.
            activerow_visible_index = this.grid_list.ActiveRow.VisibleIndex;

            if (this.grid_list.ActiveRow != null && this.grid_list.ActiveRow.Index != -1)
            {

                // The connection is opened only for the document lookup and is disposed when the
                // using block ends.
                using (db_conn sql = new db_conn(Name))
                {

                    object objBilag = this.grid_list.ActiveRow.Cells["BilagsNr"].Value;
                    // A missing or non-numeric BilagsNr becomes 0, so the caption then reads with
                    // 0 and the lookup uses "0".
                    int.TryParse(Convert.ToString(objBilag), out int _BillagNr);

                    Text = "Arbejdsordre (" + _BillagNr.ToString() + ")";

                    string _kundenr = (this.grid_list.ActiveRow.Cells["FakKundeNr"].Text);

                    bool exists = false;
                    int antal = 0;

                    // antal is passed by reference and receives the document count from the
                    // lookup. That count and the exists flag drive how the documents toolbar tool
                    // is shown, with one of two images.
                    exists = db_documents_func.document_exist(_kundenr, 1, 3, _BillagNr.ToString(), sql.da, ref antal);

                    Documents(ultraToolbarsManager1, "documents", exists, antal, _image_documents_exits, _image_documents);
                }
            }
        }
        /// <summary>
        /// Column chooser setup is delegated to GridColumnChooser, which receives both grids, the
        /// form name and df_grid_display.
        /// </summary>
        private void grid_list_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e) => GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_list, Name, e, df_grid_display);
        private void grid_list_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled. With a real active data row, the key is marked
            // handled so the grid does not process it further. Without one, the method returns and
            // leaves the key unhandled.
            switch (e.KeyCode)
            {
                case Keys.Delete:

                    #region Delete row
                    if (grid_list.ActiveRow == null || this.grid_list.ActiveRow.Index == -1)
                        return;

                    e.Handled = true;
                    #endregion

                    break;
            }
        }
        private void grid_list_MouseDown(object sender, MouseEventArgs e)
        {
            // The row and column under the mouse pointer are found by hit-testing the grid's UI
            // elements at the click location; either is null when the click is not over one.
            UIElement element = this.grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column = element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Left)
            {
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The two parent-related context menu items are shown only when developer
                // Setting05 is on; otherwise both are hidden on every right-click.
                if (Landaro.Parameters.developer_settings.Setting05)
                {

                    if (row != null && row.IsDataRow)
                    {
                        row.Selected = true;
                        // Rows with NoEdit activation are selected but not activated, so the ids
                        // below are read from the clicked row itself.
                        if (row.Activation != Activation.NoEdit)
                            row.Activated = true;

                        int.TryParse(Convert.ToString(row.Cells["id"].Text), out int WoId);
                        int.TryParse(Convert.ToString(row.Cells["ParentId"].Text), out int parentId);

                        // The header for the clicked row is looked up in wo_HeaderList by the
                        // row's id cell.
                        WorkOrder_HeaderList header = wo_HeaderList.Where(w => w.Id == WoId).FirstOrDefault();

                        // SelectParentWorkOrder is visible only while the header has fewer than 2
                        // child levels. For example, ChildrenLevelCount 1 shows it and 2 hides it.
                        if (header.ChildrenLevelCount < 2)
                            context_menu_list.Items["SelectParentWorkOrder"].Visible = true;
                        else
                            context_menu_list.Items["SelectParentWorkOrder"].Visible = false;

                        // ChangeToParentWorkOrder appears only for rows that have a parent.
                        // ParentId 0, or a value that does not parse, hides it.
                        if (parentId == 0)
                            context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                        else
                            context_menu_list.Items["ChangeToParentWorkOrder"].Visible = true;
                    }
                }
                else
                {
                    context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                    context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                }
            }
        }
        private void grid_list_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            UIElement element = grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column = element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Left)
            {
            }
            else if (e.Button == MouseButtons.Right)
            {
            }
        }
        private void grid_list_Leave(object sender, EventArgs e)
        {
            // When focus leaves the grid, the active row is activated and selected again so it
            // stays highlighted as the current row.
            if (this.grid_list.ActiveRow != null)
            {
                this.grid_list.ActiveRow.Activate();
                this.grid_list.ActiveRow.Selected = true;
            }
        }

        #endregion
        /// <summary>
        /// Each line-profit setting on CurrentWo_TmpHeader that is null gets a default: false for
        /// UseCalcLineProfit, "cost_price" for the price type, and 0.00 for the four profit rates.
        /// Values that are already set are kept, so calling this again changes nothing.
        /// </summary>
        private void RemoveNullValues()
        {
            if (!CurrentWo_TmpHeader.UseCalcLineProfit.HasValue)
                CurrentWo_TmpHeader.UseCalcLineProfit = false;

            if (CurrentWo_TmpHeader.CalcLineProfitPriceType == null)
                CurrentWo_TmpHeader.CalcLineProfitPriceType = "cost_price";

            if (!CurrentWo_TmpHeader.CalcLineProfitProduct.HasValue)
                CurrentWo_TmpHeader.CalcLineProfitProduct = 0.00M;

            if (!CurrentWo_TmpHeader.CalcLineProfitServices.HasValue)
                CurrentWo_TmpHeader.CalcLineProfitServices = 0.00M;

            if (!CurrentWo_TmpHeader.CalcLineProfitCollection.HasValue)
                CurrentWo_TmpHeader.CalcLineProfitCollection = 0.00M;

            if (!CurrentWo_TmpHeader.CalcLineProfitBOM.HasValue)
                CurrentWo_TmpHeader.CalcLineProfitBOM = 0.00M;
        }
    }
}
