/*
 * Handles the events of the work order list grid and fills or reacts to its rows. InitializeRow
 * runs once per row and fills display-only cells from that row's values and from lookup data kept
 * on the form: status text, colour and sort rank, the combined child number, the weekday name, and
 * the names for sales person, responsible user, type, department and booked-by user. Each section
 * has its own try/catch, so a failure is logged and the later sections still run. Row activation
 * and double-clicks keep the form's tabs, caption and documents ribbon button in step with the
 * chosen work order. A right-click shows or hides the parent/child items of the context menu.
 * RemoveNullValues puts default values into the profit-calculation fields of the current header.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Shared_forms;
using System.Drawing;
using GlobalFormLib;
using System.Data.Linq;
using Landaro.Shared_forms.Data_classes.TimeSchedule;
using Landaro.Utilities.Data_class.PriceList;
using Landaro.Utilities.Data_class.Misc;
using Landaro.Utilities.Data_class.WO;
using Landaro.BusinessLogic;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Equipment = Landaro.Utilities.Data_class.Equipment;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.Class;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Functions.Procedures;
using System.Runtime.InteropServices;
using Opgaver.Data_classes.Opgave;
using Landaro.Shared_forms.Frm_customer;
using Landaro.Parameters;
using System.Data.Entity;
using System.Drawing.Printing;

namespace Landaro.Opgaver {
    public partial class work_order_2021 : Form {

        /// <summary>
        /// OpgStatus is parsed once here and used by both the status text section and the colour
        /// section. An empty or non-numeric cell parses to 0, so such a row is shown with the white
        /// status 0 style.
        /// </summary>
        private void grid_list_InitializeRow(object sender, InitializeRowEventArgs e) {
            Int32.TryParse(Convert.ToString(e.Row.Cells["OpgStatus"].Value), out int OpgStatus);

            try {
                OpgaveStatusTypes opgaveStatusTypes = new OpgaveStatusTypes();
                // A cast from int to an enum does not check that the value is a defined member, so
                // any parsed number reaches GetDescription.
                opgaveStatusTypes = (OpgaveStatusTypes)OpgStatus;
                e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(opgaveStatusTypes);
            } catch (Exception ex) {
                // The timestamp argument is DateTime.Now with '/', ' ' and ':' removed. The
                // exception is swallowed, so the row keeps loading and only this cell may stay
                // unset.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#StatusTxt)", ex, "");
            }

            #region #FullChildDisplayNo
            try {
                Int32.TryParse(Convert.ToString(e.Row.Cells["ParentNo"].Value), out int ParentNo);
                string ChildDisplayNo = Convert.ToString(e.Row.Cells["ChildDisplayNo"].Value);
                // For example, ParentNo 120 and ChildDisplayNo "3" give "120 - 3". A ParentNo of 0
                // or an unparsable value marks a top-level order, which shows ChildDisplayNo
                // alone.
                if (ParentNo > 0) {
                    e.Row.Cells["FullChildDisplayNo"].Value = ParentNo + " - " + ChildDisplayNo;
                } else {
                    e.Row.Cells["FullChildDisplayNo"].Value = ChildDisplayNo;
                }
            } catch (Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#FullChildDisplayNo)", ex, "");
            }
            #endregion

            #region #sales_person
            try {
                int sales_person_id = 0;
                // The Exists checks let this section run on grid layouts that lack these columns.
                // A missing sales_person column leaves the id at 0, and the name is then cleared.
                if (e.Row.Cells.Exists("sales_person")) Int32.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);

                if (e.Row.Cells.Exists("sales_person_str")) {
                    if (sales_person_id != 0) {
                        // An id that is not in dt_SalesPersons gives a null row, and the name is
                        // cleared.
                        DataRow sale_person_row = dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<Int32>("id") == sales_person_id).FirstOrDefault();
                        e.Row.Cells["sales_person_str"].Value = sale_person_row != null ? sale_person_row["name"].ToString() : "";
                    } else {
                        e.Row.Cells["sales_person_str"].Value = "";
                    }
                }
            } catch (Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#sales_person)", ex, "");
            }
            #endregion

            #region #OpgStatus color
            try {
                // If the plan start date does not parse, DayText is cleared and the switch still
                // runs.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out DateTime OpgPlanStartDate)) e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(OpgPlanStartDate);
                else e.Row.Cells["DayText"].Value = "";

                // StatusSort sets a display order that differs from the raw status: statuses 2 and
                // 3 swap ranks, so status 3 sorts before status 2. Status 6 only sets its rank. An
                // unknown status leaves StatusSort and the appearance as they were.
                switch (OpgStatus) {
                    case 0:
                        e.Row.Cells["StatusSort"].Value = 0;
                        // The row selector colour is set to the same shade as the style named for
                        // the status cell, so both show the same colour.
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 01 White";
                        e.Row.RowSelectorAppearance.BackColor = Color.White;
                        break;

                    case 1:
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 02 Red";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(229, 115, 115);
                        break;

                    case 2:
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 12 Green";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139, 195, 74);
                        break;

                    case 3:
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
                        break;

                    case 4:
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
                        break;

                    case 5:
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
                        break;

                    case 6:
                        // Status 6 applies no style or colour, so the cell and the row selector
                        // keep whatever appearance they already had.
                        e.Row.Cells["StatusSort"].Value = 6;
                        break;

                    default:
                        break;
                }
            } catch (Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#OpgStatus color)", ex, "");
            }
            #endregion

            #region #INIT
            try {
                // int.Parse throws on a non-numeric id; the catch below logs it. A null value
                // leaves AnsvarligInit unchanged.
                if (e.Row.Cells["OpgAnsvarlig"].Value != null) e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
            } catch (Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#AnsvarligInit)", ex, "");
            }
            #endregion #INIT

            #region #TypeTxt
            try {
                if(e.Row.Cells.Exists("TypeTxt")) {
                    // If the project type list is null or empty, or the row has no type, TypeTxt
                    // is cleared instead of keeping a stale name.
                    if(list_project_types != null && list_project_types.Count > 0) {
                        if(e.Row.Cells["ProjType"].Value != null) {
                            // An unparsable ProjType becomes 0, so it only gets a name if some
                            // type has type_id 0.
                            Int32.TryParse(Convert.ToString(e.Row.Cells["ProjType"].Value), out int ProjType);
                            ProjTaskType type = list_project_types.Where(t => t.type_id == ProjType).FirstOrDefault();

                            if(type != null) e.Row.Cells["TypeTxt"].Value = type.name;
                            else e.Row.Cells["TypeTxt"].Value = "";

                        } else {
                            e.Row.Cells["TypeTxt"].Value = "";
                        }
                    } else {
                        e.Row.Cells["TypeTxt"].Value = "";
                    }
                }
            }
            catch (Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#TypeTxt)", ex, "");
            }
            #endregion

            #region #department_str
            try {
                // When the departments module is not licensed, this whole section is skipped and
                // department_str is never written.
                if (LicenseUtils.ModDepartments) {
                    int department_id = 0;
                    if (e.Row.Cells.Exists("department")) {
                        object department_id_obj = e.Row.Cells["department"].Value;
                        Int32.TryParse(Convert.ToString(department_id_obj), out department_id);
                    }

                    if (e.Row.Cells.Exists("department_str")) {
                        if (list_department != null && department_id != 0) {
                            // An id that is not in list_department gives a null department, which
                            // shows its numeric id.
                            Department department = list_department.Where(d => d.id == department_id).FirstOrDefault();
                            string departmentIdString = department?.name;
                            if (!string.IsNullOrEmpty(departmentIdString)) e.Row.Cells["department_str"].Value = departmentIdString;
                            else e.Row.Cells["department_str"].Value = department_id;
                        } else e.Row.Cells["department_str"].Value = "";
                    }
                }
            }  catch(Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_list_InitializeRow (#department_str)", ex, "");
            }
            #endregion

            #region #BookedBy
            try {
                int _BookedBy = 0;
                // Without a c_by column the id stays 0, and the lookup below then searches
                // dt_appusers for id 0.
                if (e.Row.Cells.Exists("c_by")) Int32.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);

                var BookedBy = dt_appusers.AsEnumerable().Where(b => b.Field<Int32>("id") == _BookedBy)
                    .Select(b => new {
                        Loginname = b.Field<String>("Loginname")
                    }).ToList().FirstOrDefault();

                // AppUserName is written only when a matching user is found. Otherwise the cell
                // keeps its previous value.
                if (BookedBy != null && e.Row.Cells.Exists("AppUserName")) {
                    e.Row.Cells["AppUserName"].Value = BookedBy.Loginname;
                }
            } catch (Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridBilag_InitializeRow (#BookedBy)", ex, "");
            }
            #endregion
        }

        /// <summary>
        /// Rows whose Index is -1 are ignored. Unless mcTab is on tab 1, the first sub-tab is
        /// brought forward and the work order is loaded. Insert_new_line then runs on either tab.
        /// </summary>
        private void grid_list_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            if(grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1) {
                if(mcTab.SelectedTab.Index != 1) {
                    if(tcThisBilag.SelectedTab.Index != 0) {
                        // Both SelectedTab and ActiveTab are set, so the shown tab and the
                        // keyboard-active tab agree.
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }
                    load_wo("grid_list_DoubleClickRow", true);
                }
                Insert_new_line();
            }
        }

        /// <summary>
        /// Unlike a row double-click, this handler loads nothing. It activates and selects the
        /// clicked row first and only then switches to the first sub-tab.
        /// </summary>
        private void grid_list_DoubleClickCell(object sender, DoubleClickCellEventArgs e) {
            if(grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1) {
                if(mcTab.SelectedTab.Index != 1) {
                    if(tcThisBilag.SelectedTab.Index != 0) {
                        e.Cell.Row.Activate();
                        e.Cell.Row.Selected = true;
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }
                }
            }
        }

        /// <summary>
        /// After a row becomes active, the form caption shows its BilagsNr (0 if the value does not
        /// parse). The handler then checks whether documents exist for this customer number and
        /// order number and updates the ribbon's documents button.
        /// </summary>
        private void grid_list_AfterRowActivate(object sender, EventArgs e) {
            activerow_visible_index = grid_list.ActiveRow.VisibleIndex;
            if(grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1) {
                using(db_conn sql = new db_conn(Name)) {
                    object BilagsNr_obj = grid_list.ActiveRow.Cells["BilagsNr"].Value;
                    Int32.TryParse(Convert.ToString(BilagsNr_obj), out int ActiveBilagsNr);
                    Text = "Arbejdsordre (" + ActiveBilagsNr.ToString() + ")";
                    
                    string CvrNr = grid_list.ActiveRow.Cells["FakKundeNr"].Text;
                    bool exits_bool = false;
                    int count = 0;
                    // count is filled through ref by document_exist, and the ribbon button then
                    // shows the image and count that match the result. The connection is disposed
                    // when the using block ends.
                    exits_bool = db_documents_func.document_exist(CvrNr, 1, 3, Convert.ToString(ActiveBilagsNr), sql.da, ref count);
                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", exits_bool, count, _image_documents_exits, _image_documents);
                }
            }
        }

        private void grid_list_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e) {
            // The column chooser setup is handed to GridColumnChooser together with this form's
            // Name and the display settings.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_list, Name, e, df_grid_display);
        }

        private void grid_list_KeyDown(object sender, KeyEventArgs e) {
            switch(e.KeyCode) {
                // Delete is marked handled only when a data row is active, so the grid does not
                // act on the key. With no active row the method returns without setting Handled,
                // and the grid handles the key as usual.
                case Keys.Delete:
                    if(grid_list.ActiveRow == null || grid_list.ActiveRow.Index == -1) return;
                    e.Handled = true;
                    break;

                default:
                    break;
            }
        }

        private void grid_list_MouseDown(object sender, MouseEventArgs e) {
            // The row under the cursor is found by hit-testing the grid's UI element at the mouse
            // position, which also works for rows that are not active yet.
            UIElement mouseDownElement = grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column = mouseDownElement.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row = mouseDownElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if(e.Button == MouseButtons.Left) {

            } else if (e.Button == MouseButtons.Right){
                //RightClick
                if (developer_settings.Setting05) {
                    if (row != null && row.IsDataRow) {
                        row.Selected = true;
                        // Rows with NoEdit activation are selected but not activated, so ActiveRow
                        // may still be a different row. The ids below come from the clicked row.
                        if(row.Activation != Activation.NoEdit) row.Activated = true;
                        Int32.TryParse(Convert.ToString(row.Cells["id"].Text), out int WoId);
                        Int32.TryParse(Convert.ToString(row.Cells["ParentId"].Text), out int ParentId);

                        // The clicked row is matched to its header in wo_HeaderList by id to read
                        // how deep it sits in the parent/child tree.
                        WorkOrder_HeaderList workOrder = wo_HeaderList.Where(w => w.Id == WoId).FirstOrDefault();

                        // For example, an order with ChildrenLevelCount 2 hides
                        // SelectParentWorkOrder, while one with a count of 1 shows it.
                        if(workOrder.ChildrenLevelCount >= 2) context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                        else context_menu_list.Items["SelectParentWorkOrder"].Visible = true;

                        // ChangeToParentWorkOrder appears only for orders that already have a
                        // parent, meaning a non-zero ParentId.
                        if (ParentId == 0) context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                        else context_menu_list.Items["ChangeToParentWorkOrder"].Visible = true;
                    }
                } else {
                    context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                    context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
                }
            }
        }

        private void grid_list_MouseDoubleClick(object sender, MouseEventArgs e) {
            UIElement mouseDownElement = grid_list.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column = mouseDownElement.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row = mouseDownElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if(e.Button == MouseButtons.Left) {
                
            } else if (e.Button == MouseButtons.Right){
                //RightClick

            }
        }

        /// <summary>
        /// When focus leaves the grid, the active row is activated and selected again, so it stays
        /// highlighted.
        /// </summary>
        private void grid_list_Leave(object sender, EventArgs e) {
            if(grid_list.ActiveRow != null) {
                grid_list.ActiveRow.Activate();
                grid_list.ActiveRow.Selected = true;
            }
        }

        /// <summary>
        /// Only null fields are replaced; values already set are left alone. The defaults are: line
        /// profit calculation off, price type "cost_price", and 0.00 for the product, services,
        /// collection and BOM values.
        /// </summary>
        private void RemoveNullValues() {
            if(CurrentWo_TmpHeader.UseCalcLineProfit == null) CurrentWo_TmpHeader.UseCalcLineProfit = false;
            if(CurrentWo_TmpHeader.CalcLineProfitPriceType == null) CurrentWo_TmpHeader.CalcLineProfitPriceType = "cost_price";
            if(CurrentWo_TmpHeader.CalcLineProfitProduct == null) CurrentWo_TmpHeader.CalcLineProfitProduct = 0.00M;
            if(CurrentWo_TmpHeader.CalcLineProfitServices == null) CurrentWo_TmpHeader.CalcLineProfitServices = 0.00M;
            if(CurrentWo_TmpHeader.CalcLineProfitCollection == null) CurrentWo_TmpHeader.CalcLineProfitCollection = 0.00M;
            if(CurrentWo_TmpHeader.CalcLineProfitBOM == null) CurrentWo_TmpHeader.CalcLineProfitBOM = 0.00M;
        }
    }
}
