/*
 * Fills the employee form's lookup combos, loads employees and their prices into a shared dataset,
 * and binds the grids and editors to the current employee row. Price rows are linked to their
 * employee through a data relation, so the price grid follows whichever employee is current in the
 * employee binding source. The departments list is built from the current employee settings, and a
 * checkbox for all departments is kept in step with the list; the loading_checkboxs flag stops the
 * two from triggering each other. The remaining handlers check email duplicates, copy work-hour
 * templates into the weekday editors, reload app users when the second tab opens and lay out the
 * dimension dropdown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;

namespace Landaro.Functions
{
	public partial class Medarbejdere : Form
	{
        private void refreshdata()
	    {
		    //hent lokationer
			using (db_conn conn = new db_conn())
			{
				// The product list is cached in the shared GlobalVar dataset and fetched only when
				// that dataset lacks the table, so later loads of the form reuse it; AcceptChanges
				// marks the fetched rows as unchanged.
				if(!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                {
                    GlobalVar._dsStaticVare = new DataSet();
					GlobalVar._dtStaticVare = db_products_func.get_product_list(active_status.All,conn.da);
					GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
					GlobalVar._dsStaticVare.AcceptChanges();
				}
				DataTable lokationer = db_inven_locations_func.get_all_inven_locations(conn.da);
				cb_lokation.DataSource = lokationer;
				cb_lokation.DisplayMember = "LocationName";
				cb_lokation.ValueMember = "id";
				// Both default-product combos share the one cached product table, with VareNr as
				// both text and value; SelectedIndex -1 leaves them empty until the employee
				// bindings further down supply a value.
				_dtImportDefVare = GlobalVar._dsStaticVare.Tables["Vare"];
				cbDefaultVareNr.DataSource = this._dtImportDefVare;
				cbDefaultVareNr.DisplayMember = "VareNr";
				cbDefaultVareNr.ValueMember = "VareNr";
				cbDefaultVareNr.SelectedIndex = -1;
                cbDefaultVareNr_appendix.DataSource = this._dtImportDefVare;
                cbDefaultVareNr_appendix.DisplayMember = "VareNr";
                cbDefaultVareNr_appendix.ValueMember = "VareNr";
                cbDefaultVareNr_appendix.SelectedIndex = -1;
                dt_work_hours_tmp = DBWorkingTimeFunc.GetWorkingTimeTemplates(conn.da);
                cb_work_hours_tmp.DataSource = dt_work_hours_tmp;
                cb_work_hours_tmp.DisplayMember = "name";
                cb_work_hours_tmp.ValueMember = "id";
                cb_work_hours_tmp.SelectedIndex = -1;
                // Loaded here with 0; TabControl_SelectedTabChanged fetches this list again with
                // the active employee's user_id and rebinds the combo.
                dt_AppUsers = db_app_users_func.get_user_not_added_to_employee(0, conn.da);
				cb_landaro_user.DataSource = dt_AppUsers;
                cb_landaro_user.DisplayMember = "fullname";
                cb_landaro_user.ValueMember = "Id";
				cb_landaro_user.SelectedIndex = -1;
                // The department controls are shown and filled only when the departments license
                // flag is set; otherwise they stay hidden and no department table is loaded,
                // although cbDepartments is still bound to the department column further down.
                if (LicenseUtils.ModDepartments)
                {
					cbDepartments.Visible = true;
					lblDepartments.Visible = true;
					gb_departments_menu.Visible = true;
					_dtDepartments = db_departments_func.get_all_departments(conn.da);
					cbDepartments.DataSource = _dtDepartments;
					cbDepartments.DisplayMember = "name";
					cbDepartments.ValueMember = "id";
				} else
                {
					cbDepartments.Visible = false;
					lblDepartments.Visible = false;
					gb_departments_menu.Visible = false;
				}
				// Dimensions are fetched whatever the license flag says, but only bound to the
				// combo when ModDim is true.
				DataTable dim = DBDimensionerFunc.GetDimensioner();
				if (LicenseUtils.ModDim)
				{
					cb_dimension.Visible = true;
					lbl_dimension.Visible = true;
					cb_dimension.DataSource = dim;
					cb_dimension.DisplayMember = "Value";
					cb_dimension.ValueMember = "id";
				} else
                {
					cb_dimension.Visible = true;
					lbl_dimension.Visible = true;
				}
			}

			//opret datasource
            _bsMedarbejder = new BindingSource();
			this._bsMedPris = new BindingSource();
            // Both tables are loaded by calls that take no connection, after the using block has
            // closed its connection.
            _dtMedarbejder = DBMedarbejderFunc.GetMedarbejdere();
			_dtMedarbejderpris = DBMedarbejderFunc.GetMedarbejderePriser();
            // The relation and the binding members below find these tables by the names
            // Medarbejder and Medarbejderpris, so the tables returned above must carry those
            // names.
            this._dsMedarbejder.Tables.Add(this._dtMedarbejder);
            this._dsMedarbejder.Tables.Add(this._dtMedarbejderpris);
	        this._dsMedarbejder.AcceptChanges();
            
            // With DataMember set to the employee table, the binding source's current item is one
            // employee row, and every editor bound further down reads and writes that row.
            _bsMedarbejder.DataSource = this._dsMedarbejder;
            _bsMedarbejder.DataMember = "Medarbejder";

            //opretter relation
            DataColumn[] parentColumns;
            DataColumn[] childColumns;

            parentColumns = null;
            childColumns = null;

            parentColumns = new[] { this._dsMedarbejder.Tables["Medarbejder"].Columns["Id"] };
            childColumns = new[] { this._dsMedarbejder.Tables["Medarbejderpris"].Columns["Med_Id"] };

            // Passing false for createConstraints adds no foreign key, so price rows whose Med_Id
            // matches no employee Id are still accepted; Nested only changes how the dataset
            // writes XML.
            this._LineRelation = new DataRelation("Rel_Medarbejder_Pris", parentColumns, childColumns, false);
            this._LineRelation.Nested = true;
            this._dsMedarbejder.Relations.Add(this._LineRelation);

            // Using the relation name as DataMember on a source chained to the employee source
            // makes this source list only the current employee's price rows, and it refilters each
            // time the employee position changes.
            this._bsMedPris.DataSource = _bsMedarbejder;
            this._bsMedPris.DataMember = "Rel_Medarbejder_Pris";

            this.gridMedarbejder.SetDataBinding(_bsMedarbejder, "");
            this.gridmedpris.SetDataBinding(this._bsMedPris, "");

            // Selection is cleared and then the first row activated and selected, so the editors
            // start on the first employee; an empty grid is left with no active row.
            this.gridMedarbejder.Selected.Rows.Clear();
            this.gridMedarbejder.ActiveRow = null;

		    if (this.gridMedarbejder.Rows.Count > 0)
		    {
                this.gridMedarbejder.Rows[0].Activate();
                this.gridMedarbejder.Rows[0].Selected = true;
            }


            // Adding a second binding to the same control property throws, so these controls are
            // cleared before being bound again.
            eId.DataBindings.Clear();
            this.eNavn.DataBindings.Clear();
            eEmail.DataBindings.Clear();
            eMobil.DataBindings.Clear();
            eUsername.DataBindings.Clear();
            ePassword.DataBindings.Clear();
            eLastLogin.DataBindings.Clear();

            this.gridMedarbejder.SetDataBinding(_bsMedarbejder, "");
            this.gridmedpris.SetDataBinding(_bsMedPris, "");
            
            // ReadValue pushes the current row's value into each control at once instead of
            // waiting for the binding to format it later.
            this.eId.DataBindings.Add("Text", _bsMedarbejder, "Id").ReadValue();
            this.eNavn.DataBindings.Add("Text", _bsMedarbejder, "Name").ReadValue();
            this.eLast_name.DataBindings.Add("Text", _bsMedarbejder, "last_name").ReadValue();
            this.eEmail.DataBindings.Add("Text", _bsMedarbejder, "email").ReadValue();
            this.eMobil.DataBindings.Add("Text", _bsMedarbejder, "mobile").ReadValue();
            this.eUsername.DataBindings.Add("Text", _bsMedarbejder, "Username").ReadValue();
            this.tb_Initials.DataBindings.Add("Text", _bsMedarbejder, "Initials").ReadValue();
            this.ePassword.DataBindings.Add("Text", _bsMedarbejder, "Password").ReadValue();
            this.eLastLogin.DataBindings.Add("Value", _bsMedarbejder, "LastLogin").ReadValue();
            // Checkbox bindings enable formatting so the stored column value is converted for the
            // Checked property, and they write back to the row only when the control validates.
            this.cbIsPosUser.DataBindings.Add("Checked", this._bsMedarbejder, "IsPosUser", true, DataSourceUpdateMode.OnValidation).ReadValue();
            this.tbPosUserId.DataBindings.Add("Text", this._bsMedarbejder, "PosUserId").ReadValue();
            this.tbPosUserName.DataBindings.Add("Text", this._bsMedarbejder, "PosUserName").ReadValue();
            this.cbIsActive.DataBindings.Add("Checked", this._bsMedarbejder, "IsActive", true, DataSourceUpdateMode.OnValidation).ReadValue();
            this.cb_show_on_mobilapp.DataBindings.Add("Checked", this._bsMedarbejder, "show_on_mobilapp", true, DataSourceUpdateMode.OnValidation).ReadValue();
            this.cb_app_user.DataBindings.Add("Value", this._bsMedarbejder, "mobil_id").ReadValue();
            tbColorInt.DataBindings.Add("Text", this._bsMedarbejder, "color").ReadValue();
            // Unlike its neighbours this binding skips ReadValue, so the location combo receives
            // its value through normal binding formatting.
            cb_lokation.DataBindings.Add("Value", _bsMedarbejder, "Lokation");
            cbDepartments.DataBindings.Add("Value", this._bsMedarbejder, "department").ReadValue();
            cb_dimension.DataBindings.Add("Value", this._bsMedarbejder, "Dim").ReadValue();
            if (this._dsMedarbejder.Tables["Medarbejder"].Rows.Count > 0)
            {
                // The color column holds an ARGB integer, so the cast requires an int value; the
                // picker follows row 0, the row activated above, and falls back to AliceBlue when
                // that value is DBNull or there are no rows.
                cp_employee_color.Color = this._dsMedarbejder.Tables["Medarbejder"].Rows[0]["color"] != DBNull.Value ? Color.FromArgb((int)this._dsMedarbejder.Tables["Medarbejder"].Rows[0]["color"]) : System.Drawing.Color.AliceBlue;
            } else
            {
                cp_employee_color.Color = System.Drawing.Color.AliceBlue;
            }

            // These combos use VareNr as their ValueMember, so the employee's Product_no values
            // are matched against VareNr in the cached product table.
            this.cbDefaultVareNr.DataBindings.Add("Value", this._bsMedarbejder, "Product_no");
            this.cbDefaultVareNr_appendix.DataBindings.Add("Value", this._bsMedarbejder, "Product_no_appendix");
            this.cb_landaro_user.DataBindings.Add("Value", this._bsMedarbejder, "user_id");

            // Each weekday has a from editor (f prefix) bound to the Start column and a to editor
            // (t prefix) bound to the End column; cb_work_hours_tmp_ValueChanged writes into these
            // same editors.
            this.fMon.DataBindings.Add("Text", this._bsMedarbejder, "Mon_Start");
            this.tMon.DataBindings.Add("Text", this._bsMedarbejder, "Mon_End");

            this.fTue.DataBindings.Add("Text", this._bsMedarbejder, "Tue_Start");
            this.tTue.DataBindings.Add("Text", this._bsMedarbejder, "Tue_End");

            this.fWed.DataBindings.Add("Text", this._bsMedarbejder, "Wed_Start");
            this.tWed.DataBindings.Add("Text", this._bsMedarbejder, "Wed_End");

            this.fThu.DataBindings.Add("Text", this._bsMedarbejder, "Thu_Start");
            this.tThu.DataBindings.Add("Text", this._bsMedarbejder, "Thu_End");

            this.fFri.DataBindings.Add("Text", this._bsMedarbejder, "Fri_Start");
            this.tFri.DataBindings.Add("Text", this._bsMedarbejder, "Fri_End");

            this.fSat.DataBindings.Add("Text", this._bsMedarbejder, "Sat_Start");
            this.tSat.DataBindings.Add("Text", this._bsMedarbejder, "Sat_End");

            this.fSun.DataBindings.Add("Text", this._bsMedarbejder, "Sun_Start");
            this.tSun.DataBindings.Add("Text", this._bsMedarbejder, "Sun_End");

            this.gridMedarbejder.Refresh();
            this.gridmedpris.Refresh();

        }

		#region Departments
        /// <summary>
        /// Rebuilds the department checklist: the key and text of each item are its id, the name
        /// goes into the first sub-item, checks come from change_settings.departments, and the
        /// department chosen in cbDepartments is disabled and forced checked.
        /// </summary>
        private void departmens_content()
        {
            try
            {
                this.lv_departments.Enabled = true;
                this.lv_departments.Items.Clear();

                DataTable _dt_departments = new DataTable();
                using (db_conn conn = new db_conn())
                {
                    _dt_departments = db_departments_func.get_all_departments(conn.da);
                }

                if (_dt_departments.Rows.Count != 0)
                {
                    this.cb_departments_all.Visible = true;
                    foreach (DataRow dr in _dt_departments.Rows)
                    {
                        //load list.
                        int i = 0;
                        // A non-numeric id parses to 0, so such a row gets key 0 and is checked
                        // only if 0 is in the settings list or selected.
                        int.TryParse(dr["id"].ToString(), out i);
                        var lvi = lv_departments.Items.Add(i.ToString(), i.ToString());
                        lvi.SubItems[0].Value = dr["name"].ToString();
                        lvi.Tag = i.ToString();
                        lvi.Enabled = true;

                        if (change_settings.departments.IndexOf(i) != -1) lvi.CheckState = CheckState.Checked;
                        else lvi.CheckState = CheckState.Unchecked;

						int _i_selected_department = 0;
						// A null combo value counts as 0; for example with cbDepartments at 4,
						// only the item with id 4 is locked and checked.
						int.TryParse((cbDepartments.Value != null) ? cbDepartments.Value.ToString() : "0", out _i_selected_department);
						if (_i_selected_department == i) {
							lvi.Enabled = false;
							lvi.CheckState = CheckState.Checked;
                        }
					}
                } else
                {
                    this.cb_departments_all.Visible = false;
                }
            }
            catch (Exception excDP)
            {
                // Errors are logged instead of shown, with a timestamp made from DateTime.Now by
                // replacing slashes and spaces with underscores and removing colons, so its exact
                // form depends on the current culture's date format.
                Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs lv_accounts_content (#lv_accounts_content)", excDP, "");
            }

            // Runs even when loading failed, so the list is disabled whenever all departments is
            // checked.
            this.cbx_all_departments.Checked = change_settings.all_departments;
            this.lv_departments.Enabled = cbx_all_departments.CheckState != CheckState.Checked;
        }
		/// <summary>
		/// Sets the all checkbox from the count of checked items: with 3 items, 3 checked gives
		/// true and 2 or 0 gives false; an empty list counts 0 of 0 and so becomes checked. The
		/// flag stops cb_departments_all_CheckedChanged from rechecking every item when this method
		/// changes Checked.
		/// </summary>
		private void set_cb_departments_all()
		{
			if (!loading_checkboxs)
			{
				loading_checkboxs = true;
				int i = 0;
				foreach (Infragistics.Win.UltraWinListView.UltraListViewItem ulvi in lv_departments.Items)
				{
					if (ulvi.CheckState == CheckState.Checked) i = i + 1;
				}
				if (lv_departments.Items.Count == i)
				{
					cb_departments_all.Checked = true;
				}
				else if (i == 0)
				{
					cb_departments_all.Checked = false;
				}
				else
				{
					cb_departments_all.Checked = false;
				}
				loading_checkboxs = false;
			}
		}
		#endregion

		#region Controls
		/// <summary>
		/// Starts valid and checks only the email editor, skipping it when read-only or empty; a
		/// blank or non-numeric eId parses to 0 before the duplicate lookup, and a true result
		/// marks the field invalid with a notification.
		/// </summary>
		private void val_employee_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
		{
			e.IsValid = true;
			switch (e.Control.Name)
			{
				case "eEmail":
					if (!this.eEmail.ReadOnly && e.IsValid && !string.IsNullOrEmpty(this.eEmail.Text))
					{
						int empId = 0;
						int.TryParse(this.eId.Text, out empId);
						if (Validatecontent.Validate_employee_with_email_exist(empId, this.eEmail.Text))
						{
							e.IsValid = false;
							e.ValidationSettings.NotificationSettings.Caption = "Medarbejder email!";
							e.ValidationSettings.NotificationSettings.Text = "Der findes allerede en medarbejder med denne email (" + this.eEmail.Text + ")";
						}
					}
					break;
			}
			bool isValid = e.IsValid;

		}

        /// <summary>
        /// Acts as a one-shot picker: the chosen template id selects its row through a DataView
        /// filter, and its start and end times are copied into the weekday editors, which are bound
        /// to the current employee row. Resetting SelectedIndex to -1 raises this handler again
        /// with a null value, which parses to 0 and does nothing.
        /// </summary>
        private void cb_work_hours_tmp_ValueChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (cb_work_hours_tmp.Value != null) int.TryParse(cb_work_hours_tmp.Value.ToString(), out i);
            if(i != 0)
            {
                DataTable dt_wt_tmp = new DataTable();
                // The filter is expected to match exactly one row, since Rows[0] is read without a
                // count check.
                DataView dv = new DataView(dt_work_hours_tmp, "id = " + i, "", DataViewRowState.CurrentRows);
                dt_wt_tmp = dv.ToTable();

                this.fMon.Value = dt_wt_tmp.Rows[0]["Mon_Start"].ToString();
                this.tMon.Value = dt_wt_tmp.Rows[0]["Mon_End"].ToString();
                this.fTue.Value = dt_wt_tmp.Rows[0]["Tue_Start"].ToString();
                this.tTue.Value = dt_wt_tmp.Rows[0]["Tue_End"].ToString();
                this.fWed.Value = dt_wt_tmp.Rows[0]["Wed_Start"].ToString();
                this.tWed.Value = dt_wt_tmp.Rows[0]["Wed_End"].ToString();
                this.fThu.Value = dt_wt_tmp.Rows[0]["Thu_Start"].ToString();
                this.tThu.Value = dt_wt_tmp.Rows[0]["Thu_End"].ToString();
                this.fFri.Value = dt_wt_tmp.Rows[0]["Fri_Start"].ToString();
                this.tFri.Value = dt_wt_tmp.Rows[0]["Fri_End"].ToString();
                this.fSat.Value = dt_wt_tmp.Rows[0]["Sat_Start"].ToString();
                this.tSat.Value = dt_wt_tmp.Rows[0]["Sat_End"].ToString();
                this.fSun.Value = dt_wt_tmp.Rows[0]["Sun_Start"].ToString();
                this.tSun.Value = dt_wt_tmp.Rows[0]["Sun_End"].ToString();

                cb_work_hours_tmp.SelectedIndex = -1;
            }
        }

		/// <summary>
		/// Only the second tab reloads the app user list, passing the active employee's user_id (0
		/// when no row is active); because the data source is replaced, the Value binding to
		/// user_id is cleared and added again.
		/// </summary>
		private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			if (TabControl.SelectedTab == TabControl.Tabs[1])
			{
				//reload app users.
				using (db_conn conn = new db_conn())
				{
					int user_id = 0;
					if (this.gridMedarbejder.ActiveRow != null && this.gridMedarbejder.ActiveRow.Index != -1)
					{
						string muser_id = gridMedarbejder.ActiveRow.Cells["user_id"].Value.ToString();
						if (this.gridMedarbejder.ActiveRow != null && this.gridMedarbejder.ActiveRow.Index != -1) int.TryParse(gridMedarbejder.ActiveRow.Cells["user_id"].Value.ToString(), out user_id);
					}
					dt_AppUsers = db_app_users_func.get_user_not_added_to_employee(user_id, conn.da);
					cb_landaro_user.DataSource = dt_AppUsers;
					cb_landaro_user.DisplayMember = "fullname";
					cb_landaro_user.ValueMember = "Id";
					cb_landaro_user.SelectedIndex = -1;
					cb_landaro_user.DataBindings.Clear();
					cb_landaro_user.DataBindings.Add("Value", _bsMedarbejder, "user_id");
				}
			}
		}

		/// <summary>
		/// Items that are disabled, meaning the employee's own department, always stay checked;
		/// every other item follows the all checkbox. The flag stops
		/// lv_departments_ItemCheckStateChanged from recounting after each item changes.
		/// </summary>
		private void cb_departments_all_CheckedChanged(object sender, EventArgs e)
		{
			if (!loading_checkboxs)
			{
				loading_checkboxs = true;
				foreach (Infragistics.Win.UltraWinListView.UltraListViewItem ulvi in lv_departments.Items)
				{
					if (!ulvi.Enabled) ulvi.CheckState = CheckState.Checked;
					else
					{
						if (cb_departments_all.Checked) ulvi.CheckState = CheckState.Checked;
						else ulvi.CheckState = CheckState.Unchecked;
					}
				}
				loading_checkboxs = false;
			}
		}

		/// <summary>
		/// Each change to an item's check state recounts all items to update the all checkbox,
		/// unless the all checkbox is itself setting the items.
		/// </summary>
		private void lv_departments_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
		{
			set_cb_departments_all();
		}

        /// <summary>
        /// Replaces change_settings with a new employee_settings object for the same employee_id,
        /// then rebuilds the list so the newly chosen department becomes the locked, checked item.
        /// </summary>
        private void cbDepartments_ValueChanged(object sender, EventArgs e)
        {
			this.change_settings = new employee_settings(change_settings.employee_id);
			this.departmens_content();
		}

		/// <summary>
		/// Keeps the list disabled while all departments is checked, the same rule that
		/// departmens_content applies after loading.
		/// </summary>
		private void cbs_all_departments_CheckedChanged(object sender, EventArgs e)
        {
			if (cbx_all_departments.CheckState == CheckState.Checked) lv_departments.Enabled = false;
			else lv_departments.Enabled = true;
		}

        private void eLastLogin_ValueChanged(object sender, EventArgs e)
        {
                
        }

        /// <summary>
        /// Hides every column of the dimension dropdown and then shows only Value, captioned
        /// Dimension, at visible position 1, with clicks selecting one whole row.
        /// </summary>
        private void cb_dimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;
			cb_dimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			cb_dimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			cb_dimension.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

			Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
			for (int j = 0; j <= (band.Columns.Count - 1); j++)
			{
				band.Columns[j].Hidden = true;
			}
            i += 1;
			band.Columns["Value"].Header.Caption = "Dimension";
			band.Columns["Value"].Width = 180;
			band.Columns["Value"].Header.VisiblePosition = i;
			band.Columns["Value"].Hidden = false;
			band.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

			//Set only select possibilities
			e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

		}
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only once designer components have been added, hence
            // the null check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
