/*
 * Runs the employee form's toolbar and side-menu commands. Add and edit unlock the edit panels and
 * move to the detail tab. Save validates and stores the bound employee row and its department
 * access list, then can push the employee to the company's configured mobile app service. Cancel
 * reverts both the row and the department choices. Every handler shares the form's binding source
 * and dataset, and finds the current row by its index in the Medarbejder table. Other handlers lay
 * out the price grid, remember the app-user combo's value before it drops down so a clash can be
 * undone, and run an F5 product search over a product table that loads only while empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Utilities;
using GlobalForm;
using ToolLib;
using Landaro.DAL;
using Landaro.Reports;
using SplashScreen;
using Landaro.ThirdParty;

namespace Landaro.Functions
{
    public partial class Medarbejdere : Form
    {
        /// <summary>
        /// Dispatches on the tool key in lower case, so key case does not matter, and a key not
        /// listed falls through the switch with no effect. Add and edit enable save and cancel and
        /// disable themselves; save and cancel do the reverse. Only one of edit mode or browse mode
        /// is offered at a time, and a save that fails validation leaves the form in edit mode.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // A new row needs its Id, name and username editable; the edit branch instead
                    // makes eId read-only so an existing employee keeps its Id.
                    eId.Enabled = true;
                    eNavn.Enabled = true;
                    eUsername.Enabled = true;
                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(Gb_BasicData, "enable");
                    DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "enable");
                    DbFunctionsAll.SetMemGroupEnable(Pnl_Generelt_Priser, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gbPosMedarbejder, "enable");
                    gb_departments_menu.Enabled = true;
                    eLastLogin.ReadOnly = true;

                    // Tab 0 is treated as the list tab. Editing happens on tab 1, so both
                    // SelectedTab and ActiveTab are moved there, and nothing changes if another
                    // tab is already showing.
                    if (TabControl.SelectedTab.Index == 0)
                    {
                        TabControl.SelectedTab = TabControl.Tabs[1];
                        TabControl.ActiveTab = TabControl.Tabs[1];
                    }
                    // The new row gets blank strings and false flags so the bound editors start
                    // from non-null values. Company is set from the active id and LastLogin from
                    // the current time, which the read-only eLastLogin then shows.
                    DataRow newEmployeeRow = _dsMedarbejder.Tables["Medarbejder"].NewRow();
                    newEmployeeRow["Company"] = GlobalVar.ActiveId;
                    newEmployeeRow["Username"] = "";
                    newEmployeeRow["Password"] = "";
                    newEmployeeRow["Name"] = "";
                    newEmployeeRow["IsActive"] = false;
                    newEmployeeRow["LastLogin"] = DateTime.Now;
                    newEmployeeRow["IsPosUser"] = false;
                    newEmployeeRow["show_on_mobilapp"] = false;
                    // A new employee starts with access to all departments.
                    cbx_all_departments.CheckState = System.Windows.Forms.CheckState.Checked;
                    _dsMedarbejder.Tables["Medarbejder"].Rows.Add(newEmployeeRow);

                    // Rows.Add appends to the table, so the grid's last row is taken as the new
                    // one and activated. This holds only while the grid lists rows in table order.
                    this.gridMedarbejder.Rows[this.gridMedarbejder.Rows.Count - 1].Activate();
                    this.gridMedarbejder.Rows[this.gridMedarbejder.Rows.Count - 1].Selected = true;
                    this.gridMedarbejder.Refresh();

                    break;
                case "edit":
                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(Gb_BasicData, "enable");
                    DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "enable");
                    DbFunctionsAll.SetMemGroupEnable(Pnl_Generelt_Priser, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gbPosMedarbejder, "enable");
                    gb_departments_menu.Enabled = true;

                    // An existing employee keeps Id and LastLogin locked while the other panels
                    // open for editing.
                    eId.ReadOnly = true;
                    eLastLogin.ReadOnly = true;

                    // The department list is editable only while 'all departments' is unchecked.
                    // Checked disables the per-department ticks, unchecked enables them.
                    if (cbx_all_departments.CheckState == System.Windows.Forms.CheckState.Checked)
                        lv_departments.Enabled = false;
                    else
                        lv_departments.Enabled = true;

                    if (TabControl.SelectedTab.Index == 0)
                    {
                        TabControl.SelectedTab = TabControl.Tabs[1];
                        TabControl.ActiveTab = TabControl.Tabs[1];
                    }

                    break;
                case "save":
                    // Validate must pass before anything is stored. If it fails, none of the steps
                    // below run, including the toolbar reset, so the user stays in edit mode to
                    // correct the fields.
                    if (val_employee.Validate(true, true).IsValid)
                    {
                        // The picker colour is stored as its signed ARGB integer text. For
                        // example, opaque red 0xFFFF0000 gives -65536 in tbColorInt.
                        int arabg = cp_employee_color.Color.ToArgb();
                        tbColorInt.Text = arabg.ToString();

                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        //2016.06.30 create mobile user here [Apacta / ReeftWorker]
                        DataRow rowOne = ((DataRowView)_bsMedarbejder.Current).Row;
                        // The row's table index is taken before the save call. Later the mobile
                        // push reads mobil_id, id and the contact fields through this index, not
                        // through the binding source's current position.
                        int currentIndex_pre = _dsMedarbejder.Tables["Medarbejder"].Rows.IndexOf(rowOne);
                        int bindingIndex_pre = _bsMedarbejder.Position;

                        int response_code = DbFunctionsAll.DoInsertUpdateCancel("save", _bsMedarbejder, _dsMedarbejder, "Medarbejder", 1, true, "Id");

                        //2019.09.05 - Bruger undermenuen "afdelinger" (Pos.Afd) til at begrænse adgang til de tilhørende menuer ... 
                        try
                        {
                            // Collects the Tag of each checked department item as an integer id.
                            // Tags that do not parse, or give zero or less, are dropped: tags '3',
                            // 'x' and '0' give [3]. A null Tag throws on ToString and lands in the
                            // catch below.
                            List<int> list_of_departments = new List<int>();
                            foreach (var item in lv_departments.Items)
                            {
                                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                                {
                                    int tmp_id = 0;
                                    int.TryParse(item.Tag.ToString(), out tmp_id);
                                    if (tmp_id > 0)
                                        list_of_departments.Add(tmp_id);
                                }
                            }
                            // The all-departments flag and the id list are written to
                            // change_settings together and saved in one call. This is the same
                            // object the cancel branch rebuilds from stored values.
                            change_settings.all_departments = cbx_all_departments.Checked;
                            change_settings.departments = list_of_departments;
                            employee_settings.save_settings(change_settings);
                        }
                        catch (Exception o)
                        {
                            // A failure while saving department settings is logged and shown to the
                            // user; the toolbar and panels are still reset and the mobile push still
                            // runs.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"Medarbejdere.cs ultraToolbarsManager1_ToolClick (#save change_settings)", o, "");
                            Landaro.Utilities.MessageBoxLandaro.Show("Medarbejder", "Afdelingsindstillingerne kunne ikke gemmes" + Environment.NewLine + o.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }

                        // Mirrors the reset in the cancel branch, so both ways out of edit mode
                        // leave the same toolbar state, disabled panels and list tab.
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(Gb_BasicData, "disable");
                        DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "disable");
                        DbFunctionsAll.SetMemGroupEnable(Pnl_Generelt_Priser, "disable");
                        DbFunctionsAll.SetMemGroupEnable(gbPosMedarbejder, "disable");
                        gb_departments_menu.Enabled = false;

                        if (TabControl.SelectedTab.Index != 0)
                        {
                            TabControl.SelectedTab = TabControl.Tabs[0];
                            TabControl.ActiveTab = TabControl.Tabs[0];
                        }

                        // Both values come from the row at the index taken before saving.
                        // int.Parse throws FormatException if the row's id is empty or not
                        // numeric, and no handler here catches it.
                        string mobil_app_id = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["mobil_id"].ToString();
                        int employee_id = int.Parse(_dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["id"].ToString());
                        // The push is offered only when the employee is ticked for the mobile app,
                        // the company has the app switched on and a provider name is set.
                        // Otherwise the save ends here with only local data stored.
                        if (cb_show_on_mobilapp.Checked)
                        {
                            ///
                            /// Select providers
                            /// 
                            if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                            {
                                // Provider names are compared after ToLower, so the setting's case
                                // does not matter. Only the first branch does any work.
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    // The user confirms each push. Answering No ends the save with
                                    // the local row and department settings already stored.
                                    System.Windows.Forms.DialogResult dr = Landaro.Utilities.MessageBoxLandaro.Show("Apacta", "Ønsker du at opdatere medarbejderen ud til Apacta??", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                    if (dr == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        // One connection serves both the product price lookup and
                                        // the push call.
                                        using (db_conn cmp = new db_conn())
                                        {
                                            // employee_exist decides between creating (POST) and
                                            // updating (PUT) the remote employee. It stays false
                                            // only when neither the mobile-id lookup nor the
                                            // lookup by employee id finds a match.
                                            bool employee_exist = false;

                                            ///
                                            /// when 'mobile_id' <> empty // 'mobile_id' might be deleted in the Apacta app. if it does not exist, search for id = employee_id
                                            /// 
                                            if (!string.IsNullOrEmpty(mobil_app_id))
                                                employee_exist = Apacta.toolbox.check_user_exist_by_mobil_id(mobil_app_id);

                                            ///
                                            /// if not found, try and find the employee with Apacta_id = employee_id
                                            /// (this can happens when medarbejder is imported from erp_id ... it will take the 'id' of erp as the 'erp_id' to get access to create/update the employee in Apacta)
                                            if (!employee_exist)
                                                employee_exist = Apacta.toolbox.check_user_exist_by_erp_id(employee_id.ToString(), employee_id);

                                            // Every field is read from the same row by the index
                                            // taken before saving. ToString turns DBNull into an
                                            // empty string, so a missing last name or mobile
                                            // number is sent as empty text.
                                            string employee_name = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["name"].ToString();
                                            string employee_last_name = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["last_name"].ToString();
                                            string employee_email = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["email"].ToString();
                                            string employee_password = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["Password"].ToString();
                                            string employee_mobile = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["mobile"].ToString();
                                            string employee_product_no = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["Product_no"].ToString();
                                            // An invalid email stops the push before any price
                                            // lookup or JSON is built, and shows a message
                                            // instead.
                                            if (Functions.GlobalFunctionsFunc.IsValidEmailAdresse(employee_email))
                                            {
                                                // 2019.10.10 | Hent salgspris og kostpris (til employee) -- bemærk, hvis den er 0, skal der ændres på standardsætning (timepris) i Apacta
                                                decimal employee_sales_price = 0;
                                                decimal employee_cost_price = 0;
                                                // With no product number on the employee, both
                                                // prices stay at 0 in the JSON.
                                                if (!string.IsNullOrEmpty(employee_product_no))
                                                {
                                                    System.Data.DataTable dt_work_hours_tmp = Landaro.DAL.db_products_func.get_product_by_product_no(employee_product_no, true, cmp.da);
                                                    // An unknown product number gives no rows and leaves
                                                    // both prices at 0, as does a value that does not parse.
                                                    if (dt_work_hours_tmp.Rows.Count > 0)
                                                    {
                                                        // Only the first returned product row is read,
                                                        // taking StdSalg as the sales price and StdKost as
                                                        // the cost price.
                                                        decimal.TryParse(dt_work_hours_tmp.Rows[0]["StdSalg"].ToString(), out employee_sales_price);
                                                        decimal.TryParse(dt_work_hours_tmp.Rows[0]["StdKost"].ToString(), out employee_cost_price);
                                                    }
                                                }
                                                // The JSON carries the contact fields, the two
                                                // prices and the employee id as text, matching the
                                                // id used by the lookup by employee id above.
                                                string json_str = Landaro.ThirdParty.Apacta.toolbox.build_employee_json_str(employee_email, employee_password, employee_name, employee_last_name, employee_mobile, employee_sales_price, employee_cost_price, employee_id.ToString());

                                                string crudtype = "";
                                                if (!employee_exist)
                                                    crudtype = "POST";
                                                else
                                                    crudtype = "PUT";

                                                try
                                                {
                                                    // An empty name skips the remote call and only shows
                                                    // a message. The email check above has already
                                                    // passed by this point.
                                                    if (!string.IsNullOrEmpty(employee_name))
                                                    {
                                                        // mobil_app_id is passed by ref, so the call can
                                                        // overwrite it with an id for the remote employee.
                                                        Apacta.runs.add_upd_employee(employee_id, json_str, crudtype, ref mobil_app_id, cmp.da, cmp.cn);
                                                        if (crudtype == "POST")
                                                        {
                                                            // Only a POST stores the returned id on the row.
                                                            // AcceptChanges then marks every row in the dataset
                                                            // as unchanged, including this new mobil_id value.
                                                            _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex_pre]["mobil_id"] = mobil_app_id;
                                                            _dsMedarbejder.AcceptChanges();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Landaro.Utilities.MessageBoxLandaro.Show("Apacta", "Medarbejder med id  " + employee_id + " mangler et navn for at den kan blive opdateret til Apacta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                                catch (WebException ex)
                                                {
                                                    // A WebException that carries a response body shows
                                                    // that body; one without a response shows its message.
                                                    // Any other exception type is not caught here.
                                                    if (ex.Response != null)
                                                    {
                                                        // The error response and its stream are disposed
                                                        // once the body has been read. Both error branches
                                                        // prefix the text with code_1, so the two show the
                                                        // same heading.
                                                        using (var errorResponse = (HttpWebResponse)ex.Response)
                                                        {
                                                            using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                                            {
                                                                string ApiResponse = reader.ReadToEnd();
                                                                Landaro.Utilities.MessageBoxLandaro.Show("Apacta", "code_1" + Environment.NewLine + ApiResponse, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Landaro.Utilities.MessageBoxLandaro.Show("Apacta", "code_1" + Environment.NewLine + ex.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Landaro.Utilities.MessageBoxLandaro.Show("Apacta", "For at kunne opdatere medarbejder til Apacta, skal der være indtastet en valid email-adr??", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                }
                                else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                }
                            }
                        }
                    }
                    break;
                case "cancel":
                    // Cancel runs the same dataset helper as save, with the action 'Cancel' and
                    // the same table and key arguments, before the toolbar goes back to browse
                    // mode.
                    int rrr = DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsMedarbejder, _dsMedarbejder, "Medarbejder", 1, true, "Id");

                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    //set departments settings back to what was in db
                    change_settings = new employee_settings(change_settings.employee_id);
                    // departmens_content runs only after change_settings has been rebuilt for the
                    // same employee_id, so the edited department choices held in the old object
                    // are dropped.
                    departmens_content();

                    DbFunctionsAll.SetMemGroupEnable(Gb_BasicData, "disable");
                    DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "disable");
                    DbFunctionsAll.SetMemGroupEnable(Pnl_Generelt_Priser, "disable");
                    DbFunctionsAll.SetMemGroupEnable(gbPosMedarbejder, "disable");
                    gb_departments_menu.Enabled = false;

                    if (TabControl.SelectedTab.Index != 0)
                    {
                        TabControl.SelectedTab = TabControl.Tabs[0];
                        TabControl.ActiveTab = TabControl.Tabs[0];
                    }

                    // Validation runs once more after the reset, with both flags false, and its
                    // result is not checked.
                    val_employee.Validate(false, false);
                    break;
                case "delete":
                    break;
                case "refresh":
                    break;
                case "exitform":
                    Close();
                    break;
                case "localmenu":
                    // Toggles the side menu and gives focus to whichever is now in view: the menu
                    // when it opens, the employee grid when it collapses.
                    if (local_menu_splitter.Collapsed)
                    {
                        local_menu_splitter.Collapsed = false;
                        local_menu.Focus();
                    }
                    else
                    {
                        local_menu_splitter.Collapsed = true;
                        gridMedarbejder.Focus();
                    }
                    break;
            }
        }

        /// <summary>
        /// Any menu item collapses the side menu first. The work-hours item shows its dialog and
        /// then reloads the combo whatever the dialog returned, so rows saved in the dialog appear
        /// even if it did not return OK.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            local_menu_splitter.Collapsed = true;
            switch (e.Item.Key)
            {
                case "work_hours_tmp":
                    employee_work_hours_tmp ew1 = new employee_work_hours_tmp();
                    DialogResult aret1 = ew1.ShowDialog();
                    if (aret1 == DialogResult.OK)
                    {
                    }
                    using (db_conn cmp = new db_conn())
                    {
                        // The reload fills the form's dt_work_hours_tmp field, separate from the
                        // local table of the same name used in the save branch.
                        dt_work_hours_tmp = Landaro.DAL.db_employees_func.select_all_work_hours_tmp(cmp.da);
                        // Clear, rebind and SelectedIndex -1 leave the combo with fresh rows and
                        // nothing selected. Name is the shown text and id is the value.
                        cb_work_hours_tmp.Clear();
                        cb_work_hours_tmp.DataSource = dt_work_hours_tmp;
                        cb_work_hours_tmp.DisplayMember = "Name";
                        cb_work_hours_tmp.ValueMember = "id";
                        cb_work_hours_tmp.SelectedIndex = -1;
                    }
                    break;
                case "to_excel":
                    break;
            }
        }

        private void gridmedpris_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
        {
            ultragrid.set_grid_override_settings(gridmedpris, true, true, true, false, null, null);
        }

        /// <summary>
        /// Hides every column first, then sets up five by name, so any column not listed stays
        /// hidden. col gives them visible positions 1 to 5 in the order written. Med_Id takes
        /// position 1 but is hidden again, leaving Priskode, BogfTekst, Salgspris and Kostpris
        /// visible at positions 2 to 5.
        /// </summary>
        private void gridmedpris_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;

            gridmedpris.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridmedpris.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // Single row selection with row-select on cell click makes the price grid pick whole
            // rows, not edit cells.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            ///
            /// Bruger
            /// 
            col += 1;
            band.Columns["Med_Id"].Header.Caption = "Bruger";
            band.Columns["Med_Id"].Width = 60;
            band.Columns["Med_Id"].Header.VisiblePosition = col;
            band.Columns["Med_Id"].Hidden = true;
            band.Columns["Med_Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            ///
            /// Timetype
            ///             
            col += 1;
            band.Columns["Priskode"].Header.Caption = "Timetype";
            band.Columns["Priskode"].Width = 60;
            band.Columns["Priskode"].Header.VisiblePosition = col;
            band.Columns["Priskode"].Hidden = false;
            band.Columns["Priskode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            ///
            /// Tekst
            ///             
            col += 1;
            band.Columns["BogfTekst"].Header.Caption = "Tekst";
            band.Columns["BogfTekst"].Width = 160;
            band.Columns["BogfTekst"].Header.VisiblePosition = col;
            band.Columns["BogfTekst"].Hidden = false;
            band.Columns["BogfTekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            
            ///
            /// Salgspris
            /// 
            col += 1;
            band.Columns["Salgspris"].Header.Caption = "Salgspris";
            band.Columns["Salgspris"].Width = 60;
            band.Columns["Salgspris"].Header.VisiblePosition = col;
            band.Columns["Salgspris"].Hidden = false;
            band.Columns["Salgspris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            ///
            /// Kostpris
            /// 
            col += 1;
            band.Columns["Kostpris"].Header.Caption = "Kostpris";
            band.Columns["Kostpris"].Width = 60;
            band.Columns["Kostpris"].Header.VisiblePosition = col;
            band.Columns["Kostpris"].Hidden = false;
            band.Columns["Kostpris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        }

        /// <summary>
        /// Stops two employees from linking to one app user. The chosen value is checked against
        /// other employees, passing eId's number, or 0 when it does not parse. On a match the combo
        /// is set back to old_value, which BeforeDropDown must have captured before the change.
        /// </summary>
        private void cb_app_user_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor cmb = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            using (db_conn cmp = new db_conn())
            {
                int employee_id = 0;
                int.TryParse(eId.Text, out employee_id);

                if (cb_app_user.Value != null)
                {
                    if (db_employees_func.exist_employee_with_mobil_id(cb_app_user.Value.ToString(), employee_id, cmp.da))
                    {
                        System.Windows.Forms.MessageBox.Show("Der findes allerede en medarbejder der er linket sammet med denne Apacta bruger", "Apacta bruger", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        cmb.Value = old_value;
                    }
                }
            }

        }

        /// <summary>
        /// Remembers the value before the list opens, storing null as an empty string, so the
        /// ValueChanged check has something to restore.
        /// </summary>
        private void cb_app_user_BeforeDropDown(object sender, CancelEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor cmb = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            if (cmb.Value == null)
                old_value = "";
            else
                old_value = cmb.Value.ToString();
        }

        /// <summary>
        /// F5 opens the product search for the default product field, and e.Handled keeps the key
        /// from going further. _dtImportDefVare is loaded only while it has no rows, so later
        /// presses reuse the loaded rows. The chosen key is written back only when the search
        /// returns OK.
        /// </summary>
        private void cbDefaultVareNr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                using (db_conn cmp = new db_conn())
                {
                    DataRow rowOne = ((DataRowView)_bsMedarbejder.Current).Row;
                    int currentIndex = _dsMedarbejder.Tables["Medarbejder"].Rows.IndexOf(rowOne);
                    string product_no = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex]["Product_no"].ToString();
                    int employee_id = 0;
                    int.TryParse(_dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex]["id"].ToString(), out employee_id);

                    e.Handled = true;

                    // The small wait form is shown only around the possible product load, then
                    // closed and disposed before the search dialog opens.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    if (_dtImportDefVare.Rows.Count == 0)
                        _dtImportDefVare = Landaro.DAL.db_products_func.get_all_products_by_active_status(Landaro.Utilities.active_status.active, cmp.da);
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult aret1 = System.Windows.Forms.DialogResult.None;
                    string search_key = F5_search.search_of_products(this.cbDefaultVareNr.Text, ref aret1, this.Name);
                    if (aret1 == System.Windows.Forms.DialogResult.OK)
                    {
                        this.cbDefaultVareNr.Text = search_key;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the default product field, but it reads and writes
        /// cbDefaultVareNr_appendix. Both share the _dtImportDefVare rows, so whichever field runs
        /// first does the load.
        /// </summary>
        private void cbDefaultVareNr_appendix_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                using (db_conn cmp = new db_conn())
                {
                    DataRow rowOne = ((DataRowView)_bsMedarbejder.Current).Row;
                    int currentIndex = _dsMedarbejder.Tables["Medarbejder"].Rows.IndexOf(rowOne);
                    string product_no = _dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex]["Product_no"].ToString();
                    int employee_id = 0;
                    int.TryParse(_dsMedarbejder.Tables["Medarbejder"].Rows[currentIndex]["id"].ToString(), out employee_id);

                    e.Handled = true;

                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    if (_dtImportDefVare.Rows.Count == 0)
                        _dtImportDefVare = Landaro.DAL.db_products_func.get_all_products_by_active_status(Landaro.Utilities.active_status.active, cmp.da);
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult aret1 = System.Windows.Forms.DialogResult.None;
                    string search_key = F5_search.search_of_products(this.cbDefaultVareNr_appendix.Text, ref aret1, this.Name);
                    if (aret1 == System.Windows.Forms.DialogResult.OK)
                    {
                        this.cbDefaultVareNr_appendix.Text = search_key;
                    }
                }
            }
        }

        private void cbDefaultVareNr_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cbDefaultVareNr_appendix_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selects the whole text on entry only when the editor is editable, so typing replaces the
        /// date. Read-only editors are left as they are.
        /// </summary>
        private void SelectAll_Time_OnEnter(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor date_time = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;
            if (!date_time.ReadOnly)
                date_time.SelectAll();
        }
    }
}
