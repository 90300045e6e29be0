/*
 * Fills the employee form's lookup combos (locations, products, users, departments, dimensions),
 * loads the employee table for the chosen grid filter, and binds the grid and every detail control
 * to one shared BindingSource. Because the grid and the detail controls share that source, moving
 * the grid's current row changes what the detail controls show and edit. The department checklist
 * is built from the department table, the current change_settings and the department chosen in
 * cbDepartments. The all-departments checkbox and the list items update each other, and the
 * loading_checkboxs flag keeps those handlers from re-entering one another. Other handlers copy a
 * work-hours template into the day fields, reload the user list when the second tab opens,
 * validate email uniqueness and lay out the dimension and type dropdowns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;

namespace Landaro.Shared_forms.all_modules
{
    public partial class Medarbejdere : Form
    {
        /// <summary>
        /// Rebuilds all data for the form. Lookup tables are loaded inside one database connection,
        /// and the employee table is loaded after the connection is disposed. A new BindingSource
        /// is then created, so every control binding is cleared and re-added against it. The order
        /// matters: the combos must have their DataSource before their "Value" bindings are added,
        /// or the bound value has no list item to match.
        /// </summary>
        private void refreshdata()
        {
            Landaro.Utilities.active_status as_type = Landaro.Utilities.active_status.onlyText;

            // The connection is only used for the lookup loads; GetMedarbejdere and GetDimensioner
            // are called without it.
            using (db_conn conn = new db_conn())
            {
                // Runs before GlobalVar.ProductList is read below, so both product combos bind to
                // the list as it stands after this call.
                Landaro.Utilities.ProductTools.GetStaticProductsList();
                _dtInvenLocations = Landaro.DAL.db_inven_locations_func.get_all_inven_locations(conn.da);

                cb_lokation.DataSource = _dtInvenLocations;
                cb_lokation.DisplayMember = "LocationName";
                cb_lokation.ValueMember = "id";

                cbDefaultVareNr.DataSource = Landaro.Utilities.GlobalVar.ProductList;
                cbDefaultVareNr.DisplayMember = "VareNr";
                cbDefaultVareNr.ValueMember = "VareNr";
                // No item is selected here; the "Product_no" binding added later supplies the
                // employee's value.
                cbDefaultVareNr.SelectedIndex = -1;


                // The appendix combo binds to the same ProductList object as cbDefaultVareNr, with
                // the same display and value column.
                cbDefaultVareNr_appendix.DataSource = Landaro.Utilities.GlobalVar.ProductList;
                cbDefaultVareNr_appendix.DisplayMember = "VareNr";
                cbDefaultVareNr_appendix.ValueMember = "VareNr";
                cbDefaultVareNr_appendix.SelectedIndex = -1;

                // Passing 0 here; the tab handler calls the same query with the active employee's
                // user_id instead.
                dt_LandaroUsers = new DataTable(); ;
                dt_LandaroUsers = db_app_users_func.get_user_not_added_to_employee(0, conn.da);

                cb_landaro_user.DataSource = dt_LandaroUsers;
                cb_landaro_user.DisplayMember = "fullname";
                cb_landaro_user.ValueMember = "Id";
                cb_landaro_user.SelectedIndex = -1;

                // The departments license decides both the visibility and whether _dtDepartments
                // is reloaded. The "department" binding further down is still added when the
                // license is off, with the combo hidden.
                if (Landaro.Utilities.LicenseUtils.Departments)
                {
                    cbDepartments.Visible = true;
                    lblDepartments.Visible = true;
                    gb_departments_menu.Visible = true;

                    _dtDepartments = Landaro.DAL.db_departments_func.get_all_departments(conn.da);
                    cbDepartments.DataSource = _dtDepartments;
                    cbDepartments.DisplayMember = "name";
                    cbDepartments.ValueMember = "id";
                }
                else
                {
                    cbDepartments.Visible = false;
                    lblDepartments.Visible = false;
                    gb_departments_menu.Visible = false;
                }

                // DIMENSIONER
                _dt_dimesions = Landaro.DAL.DBDimensionerFunc.GetDimensioner();

                // Dimensions are fetched whatever the license; only the combo's visibility and its
                // DataSource depend on it.
                if (Landaro.Utilities.LicenseUtils.Dimensions)
                {
                    cb_dimension.Visible = true;
                    lbl_dimension.Visible = true;
                    cb_dimension.DataSource = _dt_dimesions;
                    cb_dimension.DisplayMember = "Value";
                    cb_dimension.ValueMember = "id";
                }
                else
                {
                    cb_dimension.Visible = false;
                    lbl_dimension.Visible = false;
                }
            }
           // A fresh BindingSource on every refresh means bindings from an earlier call still
           // point at the old source, which is why all bindings are cleared below.
           _bsMedarbejder = new BindingSource();
            _dtMedarbejder = new DataTable();
            _dsMedarbejder = new DataSet();

            as_type = active_status.onlyText;

            // If neither radio button is checked, as_type stays onlyText, the same as the
            // active-only choice.
            if (RdoGridFilterAll.Checked)
            {
                as_type = Landaro.Utilities.active_status.both;
            }
            else if (RdoGridFilterActiveOnly.Checked)
            {
                as_type = Landaro.Utilities.active_status.onlyText;
            }

            _dtMedarbejder = Landaro.DAL.DBMedarbejderFunc.GetMedarbejdere(as_type);
            // The DataMember "Medarbejder" set below must match the TableName of the returned
            // table, or the BindingSource cannot resolve it.
            _dsMedarbejder.Tables.Add(_dtMedarbejder);
            // Marks every loaded row as unchanged, so later change tracking sees only edits made
            // in the form.
            _dsMedarbejder.AcceptChanges();
            _bsMedarbejder.DataSource = _dsMedarbejder;
            _bsMedarbejder.DataMember = "Medarbejder";
            GridEmployees.SetDataBinding(_bsMedarbejder, "");

            // Selection is cleared first so only row 0 ends up active and selected. An empty grid
            // leaves no active row, and the detail controls then have no current item.
            GridEmployees.Selected.Rows.Clear();
            GridEmployees.ActiveRow = null;

            if (GridEmployees.Rows.Count > 0)
            {
                GridEmployees.Rows[0].Activate();
                GridEmployees.Rows[0].Selected = true;
            }

            // Adding a second binding to the same control property throws, so each binding is
            // removed before it is re-added against the new BindingSource.
            TbxEmployeeId.DataBindings.Clear();
            eNavn.DataBindings.Clear();
            TbxFirstName.DataBindings.Clear();
            TbxLastName.DataBindings.Clear();
            eEmail.DataBindings.Clear();
            eMobil.DataBindings.Clear();
            eUsername.DataBindings.Clear();
            tb_Initials.DataBindings.Clear();
            ePassword.DataBindings.Clear();
            cbIsPosUser.DataBindings.Clear();
            tbPosUserId.DataBindings.Clear();
            tbPosUserName.DataBindings.Clear();
            cbIsActive.DataBindings.Clear();
            cb_show_on_mobilapp.DataBindings.Clear();
            CbAppId.DataBindings.Clear();
            CbClockingId.DataBindings.Clear();
            tbColorInt.DataBindings.Clear();
            cb_lokation.DataBindings.Clear();
            cb_type.DataBindings.Clear();
            cbDepartments.DataBindings.Clear();
            cb_dimension.DataBindings.Clear();
            cbDefaultVareNr.DataBindings.Clear();
            cbDefaultVareNr_appendix.DataBindings.Clear();
            cb_landaro_user.DataBindings.Clear();

            fMon.DataBindings.Clear();
            tMon.DataBindings.Clear();
            fTue.DataBindings.Clear();
            tTue.DataBindings.Clear();
            fWed.DataBindings.Clear();
            tWed.DataBindings.Clear();
            fThu.DataBindings.Clear();
            tThu.DataBindings.Clear();
            fFri.DataBindings.Clear();
            tFri.DataBindings.Clear();
            fSat.DataBindings.Clear();
            tSat.DataBindings.Clear();
            fSun.DataBindings.Clear();
            tSun.DataBindings.Clear();

            CbxShowOnWorkorder.DataBindings.Clear();
            CbxShowOnCalendar.DataBindings.Clear();

            GridEmployees.SetDataBinding(_bsMedarbejder, "");
            // ReadValue pushes the current row's value into the control at once, instead of
            // waiting for the next position change.
            TbxEmployeeId.DataBindings.Add("Text", _bsMedarbejder, "Id").ReadValue();
            eNavn.DataBindings.Add("Text", _bsMedarbejder, "Name").ReadValue();
            TbxFirstName.DataBindings.Add("Text", _bsMedarbejder, "first_name").ReadValue();
            TbxLastName.DataBindings.Add("Text", _bsMedarbejder, "last_name").ReadValue();
            eEmail.DataBindings.Add("Text", _bsMedarbejder, "email").ReadValue();
            eMobil.DataBindings.Add("Text", _bsMedarbejder, "mobile").ReadValue();
            eUsername.DataBindings.Add("Text", _bsMedarbejder, "Username").ReadValue();
            tb_Initials.DataBindings.Add("Text", _bsMedarbejder, "Initials").ReadValue();
            ePassword.DataBindings.Add("Text", _bsMedarbejder, "Password").ReadValue();
            // Formatting is enabled and the source is only written when the control validates.
            // Edits to the checkbox reach the row after focus leaves it, not on each click.
            cbIsPosUser.DataBindings.Add("Checked", _bsMedarbejder, "IsPosUser", true, DataSourceUpdateMode.OnValidation).ReadValue();
            // The last argument is the null value: a DBNull PosUserId shows as empty text.
            tbPosUserId.DataBindings.Add("Text", _bsMedarbejder, "PosUserId", true, DataSourceUpdateMode.OnValidation, "").ReadValue();
            tbPosUserName.DataBindings.Add("Text", _bsMedarbejder, "PosUserName").ReadValue();
            cbIsActive.DataBindings.Add("Checked", _bsMedarbejder, "IsActive", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cb_show_on_mobilapp.DataBindings.Add("Checked", _bsMedarbejder, "show_on_mobilapp", true, DataSourceUpdateMode.OnValidation).ReadValue();

            CbAppId.DataBindings.Add("Value", _bsMedarbejder, "mobil_id").ReadValue();


            CbClockingId.DataBindings.Add("Value", _bsMedarbejder, "clocking_id").ReadValue();
            tbColorInt.DataBindings.Add("Text", _bsMedarbejder, "color").ReadValue();
            cb_lokation.DataBindings.Add("Value", _bsMedarbejder, "Lokation");
            cb_type.DataBindings.Add("Value", _bsMedarbejder, "Type");
            cbDepartments.DataBindings.Add("Value", _bsMedarbejder, "department").ReadValue();
            cb_dimension.DataBindings.Add("Value", _bsMedarbejder, "Dim").ReadValue();

            // The color picker is not bound; it is set once from row 0's "color". For example, a
            // stored -16776961 gives Color.FromArgb opaque blue, and a DBNull or an empty table
            // gives AliceBlue. The cast requires the column to hold an int.
            if (_dsMedarbejder.Tables["Medarbejder"].Rows.Count > 0)
            {
                cp_employee_color.Color = _dsMedarbejder.Tables["Medarbejder"].Rows[0]["color"] != DBNull.Value ? Color.FromArgb((int)_dsMedarbejder.Tables["Medarbejder"].Rows[0]["color"]) : Color.AliceBlue;
            }
            else
            {
                cp_employee_color.Color = Color.AliceBlue;
            }
            // These three bindings are added after their combos received a DataSource above, so
            // the bound value can be matched against the list.
            cbDefaultVareNr.DataBindings.Add("Value", _bsMedarbejder, "Product_no");
            cbDefaultVareNr_appendix.DataBindings.Add("Value", _bsMedarbejder, "Product_no_appendix");
            cb_landaro_user.DataBindings.Add("Value", _bsMedarbejder, "user_id");

            // Each weekday has a start (f prefix) and end (t prefix) control bound to the matching
            // _Start/_End column; cb_work_hours_tmp_ValueChanged writes the same controls.
            fMon.DataBindings.Add("Text", _bsMedarbejder, "Mon_Start");
            tMon.DataBindings.Add("Text", _bsMedarbejder, "Mon_End");
            fTue.DataBindings.Add("Text", _bsMedarbejder, "Tue_Start");
            tTue.DataBindings.Add("Text", _bsMedarbejder, "Tue_End");
            fWed.DataBindings.Add("Text", _bsMedarbejder, "Wed_Start");
            tWed.DataBindings.Add("Text", _bsMedarbejder, "Wed_End");
            fThu.DataBindings.Add("Text", _bsMedarbejder, "Thu_Start");
            tThu.DataBindings.Add("Text", _bsMedarbejder, "Thu_End");
            fFri.DataBindings.Add("Text", _bsMedarbejder, "Fri_Start");
            tFri.DataBindings.Add("Text", _bsMedarbejder, "Fri_End");
            fSat.DataBindings.Add("Text", _bsMedarbejder, "Sat_Start");
            tSat.DataBindings.Add("Text", _bsMedarbejder, "Sat_End");
            fSun.DataBindings.Add("Text", _bsMedarbejder, "Sun_Start");
            tSun.DataBindings.Add("Text", _bsMedarbejder, "Sun_End");

            CbxShowOnWorkorder.DataBindings.Add("Checked", _bsMedarbejder, "ShowOnWorkorder", true, DataSourceUpdateMode.OnValidation).ReadValue();
            CbxShowOnCalendar.DataBindings.Add("Checked", _bsMedarbejder, "ShowOnCalendar", true, DataSourceUpdateMode.OnValidation).ReadValue();
            GridEmployees.Refresh();
            gridmedpris.Refresh();
        }

        /// <summary>
        /// Rebuilds the department checklist. An item is checked when its id is in
        /// change_settings.departments. The item matching cbDepartments' value is forced checked
        /// and disabled, so the user cannot uncheck it. Exceptions are logged, and the final enable
        /// state is still applied after the catch.
        /// </summary>
        private void departmens_content()
        {
            try
            {
                this.lv_departments.Enabled = true;
                // Clearing first lets the list be rebuilt on each department change without
                // keeping items from the previous build.
                this.lv_departments.Items.Clear();
                DataTable set_dep = new DataTable();

                using (db_conn conn = new db_conn())
                {
                    set_dep = Landaro.DAL.db_departments_func.get_all_departments(conn.da);
                }

                if (set_dep.Rows.Count > 0)
                {
                    this.cb_departments_all.Visible = true;
                    foreach (DataRow dr in set_dep.Rows)
                    {
                        int menu_tag_id = 0;
                        // An id that does not parse leaves menu_tag_id at 0, and the item is then
                        // keyed "0".
                        int.TryParse(dr["id"].ToString(), out menu_tag_id);

                        // The id is used as key and text, the name goes into the first sub-item,
                        // and the id string is kept in Tag.
                        Infragistics.Win.UltraWinListView.UltraListViewItem lvi = lv_departments.Items.Add(menu_tag_id.ToString(), menu_tag_id.ToString());
                        lvi.SubItems[0].Value = dr["name"].ToString();
                        lvi.Tag = menu_tag_id.ToString();
                        lvi.Enabled = true;

                        if (change_settings.departments.IndexOf(menu_tag_id) != -1)
                        {
                            lvi.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            lvi.CheckState = CheckState.Unchecked;
                        }

                        int departments_getting_val = 0;
                        // A null combo value is treated as "0". Example: with cbDepartments set to
                        // 3, the item with id 3 is disabled and checked even if change_settings
                        // does not list it.
                        int.TryParse(cbDepartments.Value != null ? cbDepartments.Value.ToString() : "0", out departments_getting_val);

                        if (departments_getting_val == menu_tag_id)
                        {
                            lvi.Enabled = false;
                            lvi.CheckState = CheckState.Checked;
                        }
                    }
                }
                else
                {
                    // With no departments, the "all" checkbox is hidden, since there is nothing to
                    // check.
                    this.cb_departments_all.Visible = false;
                }
            } 
            catch (Exception e)
            {
                // The second argument is the current time as text with "/" and spaces turned into
                // "_" and ":" removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs departmens_content (#departmens_content)", e, "");

            }

            // This runs even when loading failed; the list is editable only while the
            // all-departments box is not checked.
            cbx_all_departments.Checked = change_settings.all_departments; 
            this.lv_departments.Enabled = cbx_all_departments.CheckState != CheckState.Checked;
        }

        /// <summary>
        /// Sets cb_departments_all to match the items: checked only when every item is checked,
        /// otherwise unchecked. The flag stops the Checked change below from running
        /// cb_departments_all_CheckedChanged, which would otherwise reset every item.
        /// </summary>
        private void set_cb_departments_all()
        {
            if (this.loading_checkboxs == false)
            {
                this.loading_checkboxs = true;

                int cmAcount = 0;

                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_departments.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        cmAcount = cmAcount + 1;
                    }
                }

                // An empty list gives 0 == 0, so the "all" box ends up checked.
                if (this.lv_departments.Items.Count == cmAcount)
                {
                    cb_departments_all.Checked = true;
                }
                else if (cmAcount == 0)
                {
                    cb_departments_all.Checked = false;
                }
                else
                {
                    cb_departments_all.Checked = false;
                }

                this.loading_checkboxs = false;
            }
        }

        /// <summary>
        /// Only the eEmail control is checked, and only while it is editable. An empty email always
        /// passes. The id box is parsed into employee_id, which is 0 when it holds no number, and
        /// passed along with the email. When the lookup reports a match, the notification caption
        /// and text are set.
        /// </summary>
        private void val_employee_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            // VALIDATING
            e.IsValid = true;

            if (e.Control.Name == "eEmail" && !eEmail.ReadOnly && e.IsValid)
            {
                if (!string.IsNullOrEmpty(eEmail.Text)) {
                    int employee_id = 0;
                    int.TryParse(TbxEmployeeId.Text, out employee_id);

                    if (Validatecontent.Validate_employee_with_email_exist(employee_id, eEmail.Text))
                    {
                        e.IsValid = false;
                        e.ValidationSettings.NotificationSettings.Caption = "Medarbejder email!";
                        e.ValidationSettings.NotificationSettings.Text = "Der findes allerede en medarbejder med denne email (" + eEmail.Text + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Copies the chosen work-hours template into the fourteen day controls, writing the
        /// controls' values directly rather than the bound row. Edits reach the row through those
        /// controls' bindings.
        /// </summary>
        private void cb_work_hours_tmp_ValueChanged(object sender, EventArgs e)
        {
            int curent_id = 0;

            if (cb_work_hours_tmp.Value != null)
            {
                int.TryParse(cb_work_hours_tmp.Value.ToString(), out curent_id);
            }

            // A null or non-numeric selection leaves curent_id at 0, so nothing is copied.
            if (curent_id != 0)
            {
                DataTable filter = new DataTable();
                // curent_id is an int, so the filter string is always a plain numeric comparison,
                // for example "id = 5".
                DataView dv = new DataView(dt_work_hours_tmp, "id = " + curent_id.ToString(), "", DataViewRowState.CurrentRows);
                filter = dv.ToTable();

                fMon.Value = filter.Rows[0]["Mon_Start"].ToString();
                tMon.Value = filter.Rows[0]["Mon_End"].ToString();
                fTue.Value = filter.Rows[0]["Tue_Start"].ToString(); ;
                tTue.Value = filter.Rows[0]["Tue_End"].ToString();
                fWed.Value = filter.Rows[0]["Wed_Start"].ToString();
                tWed.Value = filter.Rows[0]["Wed_End"].ToString();
                fThu.Value = filter.Rows[0]["Thu_Start"].ToString();
                tThu.Value = filter.Rows[0]["Thu_End"].ToString();
                fFri.Value = filter.Rows[0]["Fri_Start"].ToString();
                tFri.Value = filter.Rows[0]["Fri_End"].ToString();
                fSat.Value = filter.Rows[0]["Sat_Start"].ToString();
                tSat.Value = filter.Rows[0]["Sat_End"].ToString();
                fSun.Value = filter.Rows[0]["Sun_Start"].ToString();
                tSun.Value = filter.Rows[0]["Sun_End"].ToString();

                // Clearing the selection lets the same template be picked again. The ValueChanged
                // this raises has a null value, so it takes the curent_id == 0 path and does
                // nothing.
                cb_work_hours_tmp.SelectedIndex = -1; // Reset 
            }
        }

        /// <summary>
        /// Runs only when the second tab becomes selected. It reloads the user list for the active
        /// employee's user_id and rebinds the user combo to the shared BindingSource.
        /// </summary>
        private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (TabControl.SelectedTab == TabControl.Tabs[1])
            {
                string aktyel_active = "";

                using (db_conn conn = new db_conn())
                {
                    int curr_id = 0;

                    if (GridEmployees.ActiveRow != null)
                    {
                        if (GridEmployees.ActiveRow.Index != -1)
                        {
                            // A DBNull user_id becomes "", so TryParse leaves curr_id at 0, the
                            // same value refreshdata passes.
                            aktyel_active = GridEmployees.ActiveRow.Cells["user_id"].Value.ToString();
                            if (GridEmployees.ActiveRow != null)
                            {
                                if (GridEmployees.ActiveRow.Index != -1)
                                {
                                    Int32.TryParse(GridEmployees.ActiveRow.Cells["user_id"].Value.ToString(), out curr_id);
                                }
                            }
                        }
                    }

                    dt_LandaroUsers = new DataTable(); ;
                    dt_LandaroUsers = db_app_users_func.get_user_not_added_to_employee(curr_id, conn.da);

                    cb_landaro_user.DataSource = dt_LandaroUsers;
                    cb_landaro_user.DisplayMember = "fullname";
                    cb_landaro_user.ValueMember = "Id";
                    cb_landaro_user.SelectedIndex = -1;

                    // The binding is removed and re-added after the DataSource changes, so the
                    // combo looks up the employee's user_id in the new list.
                    cb_landaro_user.DataBindings.Clear();
                    cb_landaro_user.DataBindings.Add("Value", _bsMedarbejder, "user_id");
                }
            }
        }

        /// <summary>
        /// Applies the all-departments box to every item: checked sets all, unchecked clears all.
        /// Disabled items, which are the employee's own department, always stay checked. The flag
        /// stops each item's check event from running set_cb_departments_all in the middle of the
        /// loop.
        /// </summary>
        private void cb_departments_all_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading_checkboxs == false)
            {
                this.loading_checkboxs = true;

                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem list_item in lv_departments.Items)
                {
                    if (!list_item.Enabled)
                    {
                        list_item.CheckState = CheckState.Checked;
                    }
                    else if (this.cb_departments_all.Checked)
                    {
                        list_item.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        list_item.CheckState = CheckState.Unchecked;
                    }
                }

                this.loading_checkboxs = false;
            }
        }

        private void lv_departments_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            set_cb_departments_all();
        }

        /// <summary>
        /// Replaces change_settings with a new instance for the same employee_id, then rebuilds the
        /// list so the newly chosen department becomes the locked checked item.
        /// </summary>
        private void cbDepartments_ValueChanged(object sender, EventArgs e)
        {
            change_settings = new Landaro.Parameters.employee_settings(change_settings.employee_id);
            departmens_content();
        }

        /// <summary>
        /// Same rule as the end of departmens_content: the list is enabled only while
        /// cbx_all_departments is not checked.
        /// </summary>
        private void cbs_all_departments_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_all_departments.CheckState == CheckState.Checked)
            {
                lv_departments.Enabled = false;
            }
            else 
            {
                lv_departments.Enabled = true;
            }
        }

        private void eLastLogin_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides every column of the dimension dropdown and then shows only "Value", captioned
        /// "Dimension", 180 pixels wide, in visible position 1. Clicking a cell selects one whole
        /// row.
        /// </summary>
        private void cb_dimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int position = 0;
            cb_dimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_dimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_dimension.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            position++;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = (160 + 20);
            band.Columns["Value"].Header.VisiblePosition = position;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;
            
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same layout as the dimension dropdown, but the only visible column is "Description",
        /// captioned "Type".
        /// </summary>
        private void cb_type_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int position = 0;
            cb_type.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_type.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_type.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            position++;
            band.Columns["Description"].Header.Caption = "Type";
            band.Columns["Description"].Width = (160 + 20);
            band.Columns["Description"].Header.VisiblePosition = position;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
    }
}
