namespace Landaro.Vare {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ToolLib;
    using GlobalCacheAll;
    using System.Linq;
    using Infragistics.Win.UltraWinGrid;

	public partial class VareVarinterOpbygning : System.Windows.Forms.Form {
        
		private void buGroupSave_Click(object sender, EventArgs e) {
			if (eAttribGroupName.Text != "") {
				
				Cursor.Current = Cursors.WaitCursor;

				DataRow dr = ((DataRowView)_bs_variant_groups.Current).Row;
                int row = _ds_variant_groups.Tables["variant_groups"].Rows.IndexOf(dr);

                _ds_variant_groups.Tables["variant_groups"].Rows[row]["m_date"] = DateTime.Now;
                _ds_variant_groups.Tables["variant_groups"].Rows[row]["m_by"] = global::Landaro.Utilities.GlobalVar._CurrentUserId;

				//Hvis "oprettet dato" eller "oprettet af" er null, så skriv dem
				if (_ds_variant_groups.Tables["variant_groups"].Rows[row]["c_date"] == DBNull.Value)
					_ds_variant_groups.Tables["variant_groups"].Rows[row]["c_date"] = DateTime.Now;

				if (_ds_variant_groups.Tables["variant_groups"].Rows[row]["c_by"] == DBNull.Value)
                    _ds_variant_groups.Tables["variant_groups"].Rows[row]["c_by"] = global::Landaro.Utilities.GlobalVar._CurrentUserId;

				int rowNo = _bs_variant_groups.Position;

				int result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bs_variant_groups, _ds_variant_groups, "variant_groups", 1, true, "id");

                gridAttributeGroupsAll.DataSource = null;
                _list_variant_groups = global::Landaro.Utilities.list_converter.make_variant_groups_list_from_table(_ds_variant_groups.Tables["variant_groups"]);
                gridAttributeGroupsAll.SetDataBinding(_list_variant_groups, "");

				ToolLib.DbFunctionsAll.SetMemGroupEnable(gbGroupData, "");

				buGroupAdd.Enabled = true;
				buGroupEdit.Enabled = true;
				buGroupSave.Enabled = false;
				buGroupCancel.Enabled = false;
                buGroupDelete.Enabled = true;

				ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

				tcAttributes.Tabs[0].Enabled = true;
				tcAttributes.Tabs[2].Enabled = true;
				gridAttributeGroups.Enabled = true;
                gbValuesToGroups.Enabled = true;

				Cursor.Current = Cursors.Default;

			} else {

				MessageBox.Show("Gruppenavn skal udfyldes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
				eAttribGroupName.Focus();
				eAttribGroupName.Select(0, 0);
			}
		}

		private void buGroupCancel_Click(object sender, EventArgs e) {

			ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_variant_groups, _ds_variant_groups, "variant_groups", 1, true, "id");

			ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKategorier, "");
			ToolLib.DbFunctionsAll.SetMemGroupEnable(gbGroupData, "");

			buGroupAdd.Enabled = true;
			buGroupEdit.Enabled = true;
			buGroupSave.Enabled = false;
			buGroupCancel.Enabled = false;
            buGroupDelete.Enabled = true;

            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
			
			tcAttributes.Tabs[0].Enabled = true;
			tcAttributes.Tabs[2].Enabled = true;
			gridAttributeGroups.Enabled = true;
            gbValuesToGroups.Enabled = true;

		}

		private void buGroupDelete_Click(object sender, EventArgs e) {
		}

		private void gridAttributeGroups_InitializeRow(object sender, InitializeRowEventArgs e) {
			
		}

		private void gridValueToGroupsType_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

			int column = 0;

			gridValueToGroupsType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			gridValueToGroupsType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

			Infragistics.Win.UltraWinGrid.UltraGridBand band;
			band = e.Layout.Bands[0];

			for (int i = 0; i <= band.Columns.Count - 1; i++) {

				band.Columns[i].Hidden = true;

				Landaro.Utilities.GridFilter.@default = band.Columns[i];
			}

			//---Columns----
			column = column + 1;
			band.Columns["id"].Header.Caption = "position";
			band.Columns["id"].Width = 60;
			band.Columns["id"].Header.VisiblePosition = column;
			band.Columns["id"].Hidden = false;
			band.Columns["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

			column = column + 1;
			band.Columns["variant_value"].Header.Caption = "Variantværdi";
			band.Columns["variant_value"].Width = 150;
			band.Columns["variant_value"].Header.VisiblePosition = column;
			band.Columns["variant_value"].Hidden = false;
			band.Columns["variant_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
		}
		
		private void gridValueToGroupsTypeThis_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

			int column = 0;

			gridValueToGroupsTypeThis.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			gridValueToGroupsTypeThis.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

			Infragistics.Win.UltraWinGrid.UltraGridBand band;
			band = e.Layout.Bands[0];

			for (int i = 0; i <= band.Columns.Count - 1; i++) {

				band.Columns[i].Hidden = true;

				Landaro.Utilities.GridFilter.@default = band.Columns[i];
			}

			//---Columns----
			column = column + 1;
			band.Columns["position"].Header.Caption = "Pos";
			band.Columns["position"].Width = 60;
			band.Columns["position"].Header.VisiblePosition = column;
			band.Columns["position"].Hidden = false;
			band.Columns["position"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

			column = column + 1;
			band.Columns.Add("ValueNameX");
			band.Columns["ValueNameX"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
			band.Columns["ValueNameX"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			band.Columns["ValueNameX"].DataType = typeof(string);
			band.Columns["ValueNameX"].Hidden = false;
			band.Columns["ValueNameX"].Header.VisiblePosition = column;
			band.Columns["ValueNameX"].Header.Caption = "Variantværdi";
			band.Columns["ValueNameX"].Width = 150;
			band.Columns["ValueNameX"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["ValueNameX"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
		}
		
		
		private void gridValueToGroupsTypeThis_InitializeRow(object sender, InitializeRowEventArgs e) {

            long _this_value_id = 0;
            if (e.Row.Cells["value_id"].Value != null) long.TryParse(e.Row.Cells["value_id"].Value.ToString(), out _this_value_id);

            string value = "";
            if (_this_value_id > 0)
                value = _list_variant_values_all.Where(x => x.id.Equals(_this_value_id)).Select(x => x.variant_value).FirstOrDefault() ?? "";
            else
                value = "";

            e.Row.Cells["ValueNameX"].Value = value;

		}

		private void buAddValueToThisGroup_Click(object sender, EventArgs e) {

            Landaro.Utilities.Enities.variants.variant_group_values inser_value = new Landaro.Utilities.Enities.variants.variant_group_values();
            inser_value.Company = Landaro.Utilities.GlobalVar.ActiveId;
            inser_value.type = (int)_variant_Type;
            inser_value.group_id = (int)gridAttributeGroups.ActiveRow.Cells["id"].Value;
            inser_value.value_id = (long)gridValueToGroupsType.ActiveRow.Cells["id"].Value;
            inser_value.position = (int)gridValueToGroupsTypeThis.Rows.Count + 1; 
            inser_value.m_date = DateTime.Now;
            inser_value.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;
            inser_value.c_date = DateTime.Now;
            inser_value.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;


            _list_variant_group_values.Add(inser_value);
            _list_variant_group_values_all.Add(inser_value);

            gridValueToGroupsTypeThis.DataSource = null;
            gridValueToGroupsTypeThis.SetDataBinding(_list_variant_group_values, "");


            DataRow drnew = _ds_variant_group_values.Tables["variant_group_values"].NewRow();
            drnew["Company"] = inser_value.Company;
            drnew["type"] = inser_value.type;
            drnew["group_id"] = inser_value.group_id;
            drnew["value_id"] = inser_value.value_id;
            drnew["position"] = inser_value.position;
            drnew["m_date"] = DateTime.Now;
            drnew["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
            drnew["c_date"] = DateTime.Now;
            drnew["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
            _ds_variant_group_values.Tables["variant_group_values"].Rows.Add(drnew);

            gridValueToGroupsTypeThis.Rows[(int)gridValueToGroupsTypeThis.Rows.Count - 1].Activate();
            gridValueToGroupsTypeThis.Rows[(int)gridValueToGroupsTypeThis.Rows.Count - 1].Selected = true;
            gridValueToGroupsTypeThis.Refresh();


            int save = ToolLib.DbFunctionsAll.DoInsert(_ds_variant_group_values.Tables["variant_group_values"], _ds_variant_group_values.Tables["variant_group_values"].Rows.Count - 1, 1, true);

            gridAttributeGroupsX.Selected.Rows.Clear();
            gridAttributeGroupsX.ActiveRow = null;
            if (gridAttributeGroupsX.Rows.Count > 0) {
                gridAttributeGroupsX.Rows[0].Activate();
                gridAttributeGroupsX.Rows[0].Selected = true;
            }


            buAddValueToThisGroup.Enabled = true;
            buDeleteValueToThisGroup.Enabled = true;
		}
		
		
		
		
		
		private void gridAttributeValues_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

			int column = 0;

			gridAttributeValues.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			gridAttributeValues.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

			Infragistics.Win.UltraWinGrid.UltraGridBand band;
			band = e.Layout.Bands[0];

			for (int i = 0; i <= band.Columns.Count - 1; i++) {

				band.Columns[i].Hidden = true;

				Landaro.Utilities.GridFilter.@default = band.Columns[i];
			}

			//---Columns----
			column = column + 1;
			band.Columns["id"].Header.Caption = "Id";
			band.Columns["id"].Width = 60;
			band.Columns["id"].Header.VisiblePosition = column;
			band.Columns["id"].Hidden = false;
			band.Columns["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

			column = column + 1;
			band.Columns["position"].Header.Caption = "Pos";
			band.Columns["position"].Width = 60;
			band.Columns["position"].Header.VisiblePosition = column;
			band.Columns["position"].Hidden = false;
			band.Columns["position"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

			column = column + 1;
			band.Columns["variant_value"].Header.Caption = "Variantværdi";
			band.Columns["variant_value"].Width = 125;
			band.Columns["variant_value"].Header.VisiblePosition = column;
			band.Columns["variant_value"].Hidden = false;
			band.Columns["variant_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


			column = column + 1;
			band.Columns.Add("TypeNameX");
			band.Columns["TypeNameX"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
			band.Columns["TypeNameX"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			band.Columns["TypeNameX"].DataType = typeof(string);
			band.Columns["TypeNameX"].Hidden = false;
			band.Columns["TypeNameX"].Header.VisiblePosition = column;
			band.Columns["TypeNameX"].Header.Caption = "Type";
			band.Columns["TypeNameX"].Width = 125;
			band.Columns["TypeNameX"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["TypeNameX"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
		}
		
		private void gridAttributeValues_InitializeRow(object sender, InitializeRowEventArgs e) {
		}
		
		private void buAddValueThis_Click(object sender, EventArgs e) {
			
			DataRow dr = _ds_variant_values.Tables["variant_values"].NewRow();

            dr["Company"] = global::Landaro.Utilities.GlobalVar.ActiveId;

            dr["type"] = (int)_variant_Type;
            dr["variant_value"] = "";
            dr["position"] = DBNull.Value;
            dr["variant_type_id"] = DBNull.Value;
            dr["c_date"] = DateTime.Now;
            dr["c_by"] = global::Landaro.Utilities.GlobalVar._CurrentUserId;
            dr["m_date"] = DateTime.Now;
            dr["m_by"] = global::Landaro.Utilities.GlobalVar._CurrentUserId;
			
			
			
			_ds_variant_values.Tables["variant_values"].Rows.Add(dr);

			gridAttributeValues.Enabled = false;

			gridAttributeValues.Rows[(int)gridAttributeValues.Rows.Count - 1].Activate();
			gridAttributeValues.Rows[(int)gridAttributeValues.Rows.Count - 1].Selected = true;

			gridAttributeValues.Refresh();

			tcAttributes.Tabs[0].Enabled = false;
			tcAttributes.Tabs[1].Enabled = false;

			ToolLib.DbFunctionsAll.SetMemGroupEnable(gbValueData, "enable");

			buAddValueThis.Enabled = false;
			buEditValueThis.Enabled = false;
			buSaveValueThis.Enabled = true;
			buCancelValueThis.Enabled = true;
			buDeleteValueThis.Enabled = false;

			ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

			tbAttribValueNo.ReadOnly = true;
			tbAttribValueCDate.ReadOnly = true;
			tbAttribValueMDate.ReadOnly = true;
			tbAttribValueValue.Focus();
			tbAttribValueValue.Select(0, 0);
		}
		
		private void buEditValueThis_Click(object sender, EventArgs e) {

			gridAttributeValues.Enabled = false;

			tcAttributes.Tabs[0].Enabled = false;
			tcAttributes.Tabs[1].Enabled = false;

			tbAttribValueMDate.Text = DateTime.Now.ToString();
			if (tbAttribValueCDate.Text == "") {
				tbAttribValueCDate.Text = DateTime.Now.ToString();
			}

			ToolLib.DbFunctionsAll.SetMemGroupEnable(gbValueData, "enable");

			buAddValueThis.Enabled = false;
			buEditValueThis.Enabled = false;
			buSaveValueThis.Enabled = true;
			buCancelValueThis.Enabled = true;
			buDeleteValueThis.Enabled = false;

			ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

			tbAttribValueNo.ReadOnly = true;
			tbAttribValueCDate.ReadOnly = true;
			tbAttribValueMDate.ReadOnly = true;
			tbAttribValueValue.Focus();
			tbAttribValueValue.Select(0, 0);
		}
		
		private void buSaveValueThis_Click(object sender, EventArgs e) {

			if (tbAttribValueValue.Text != "") {

				Cursor.Current = Cursors.WaitCursor;

				DataRow dr = ((DataRowView)_bs_variant_values.Current).Row;
                int row = _ds_variant_values.Tables["variant_values"].Rows.IndexOf(dr);

                _ds_variant_values.Tables["variant_values"].Rows[row]["m_date"] = DateTime.Now;
                _ds_variant_values.Tables["variant_values"].Rows[row]["m_by"] = global::Landaro.Utilities.GlobalVar._CurrentUserId;
				//Hvis "oprettet dato" eller "oprettet af" er null, så skriv dem
				if (_ds_variant_values.Tables["variant_values"].Rows[row]["c_date"] == DBNull.Value)
					_ds_variant_values.Tables["variant_values"].Rows[row]["c_date"] = DateTime.Now;

				if (_ds_variant_values.Tables["variant_values"].Rows[row]["c_by"] == DBNull.Value)
                    _ds_variant_values.Tables["variant_values"].Rows[row]["c_by"] = global::Landaro.Utilities.GlobalVar._CurrentUserId;

				int rowNo = _bs_variant_values.Position;


				int result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bs_variant_values, _ds_variant_values, "variant_values", 1, true, "id");
                
                gridValueToGroupsType.DataSource = null;
                _list_variant_values_all = global::Landaro.Utilities.list_converter.make_variant_values_list_from_table(_ds_variant_values.Tables["variant_values"]);
                gridValueToGroupsType.SetDataBinding(_list_variant_values_all, "");

                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbValueData, "");

				buAddValueThis.Enabled = true;
				buEditValueThis.Enabled = true;
				buSaveValueThis.Enabled = false;
				buCancelValueThis.Enabled = false;
				buDeleteValueThis.Enabled = true;

				ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

				gridAttributeValues.Enabled = true;

				tcAttributes.Tabs[0].Enabled = true;
				tcAttributes.Tabs[1].Enabled = true;

				Cursor.Current = Cursors.Default;

			} else {
				MessageBox.Show("Værdi skal udfyldes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
				tbAttribValueValue.Focus();
				tbAttribValueValue.Select(0, 0);
			}
		}
		
		private void buCancelValueThis_Click(object sender, EventArgs e) {

			ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_variant_values, _ds_variant_values, "variant_values", 1, true, "id");

			ToolLib.DbFunctionsAll.SetMemGroupEnable(gbValueData, "");
			ToolLib.DbFunctionsAll.SetMemGroupEnable(gbValueData, "");

			buAddValueThis.Enabled = true;
			buEditValueThis.Enabled = true;
			buSaveValueThis.Enabled = false;
			buCancelValueThis.Enabled = false;
			buDeleteValueThis.Enabled = true;

			ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

			gridAttributeValues.Enabled = true;

			tcAttributes.Tabs[0].Enabled = true;
			tcAttributes.Tabs[1].Enabled = true;

		}
		
		private void buDeleteValueThis_Click(object sender, EventArgs e) {
		}

		private void gridValueToGroupsType_AfterSelectChange(Object sender, AfterSelectChangeEventArgs e) {
		}

		
		private void gridValueToGroupsTypeThis_AfterSelectChange(Object sender, AfterSelectChangeEventArgs e) {
		}
		
		
		private void cbAttribGroupType_InitializeLayout(Object sender, InitializeLayoutEventArgs e) {
		}

		private void cbAttribGroupType_InitializeRow(Object sender, InitializeRowEventArgs e) {
		}

		private void cbAttribValueType_InitializeLayout(Object sender, InitializeLayoutEventArgs e) {
		}

		private void cbAttribValueType_InitializeRow(Object sender, InitializeRowEventArgs e) {}




        private void gridAttributeCategory_KeyDown(object sender, KeyEventArgs e) {
            // Filter delete out for grid
            if (e.KeyCode == Keys.Delete && gridAttributeCategory.ActiveRow != null && gridAttributeCategory.ActiveRow.Index != -1) {
                e.Handled = true;
            }
        }



        private void gridAttributeGroupsAll_KeyDown(object sender, KeyEventArgs e) {
            // Filter delete out for grid
            if (e.KeyCode == Keys.Delete && gridAttributeGroupsAll.ActiveRow != null && gridAttributeGroupsAll.ActiveRow.Index != -1) {
                e.Handled = true;
            }
        }

        private void gridAttributeGroupsX_KeyDown(object sender, KeyEventArgs e) {
            // Filter delete out for grid
            if (e.KeyCode == Keys.Delete && gridAttributeGroupsX.ActiveRow != null && gridAttributeGroupsX.ActiveRow.Index != -1) {
                e.Handled = true;
            }
        }



        private void gridAttributeValuesAll_KeyDown(object sender, KeyEventArgs e) {
            // Filter delete out for grid
            if (e.KeyCode == Keys.Delete && gridAttributeValuesAll.ActiveRow != null && gridAttributeValuesAll.ActiveRow.Index != -1) {
                e.Handled = true;
            }
        }

        private void gridAttributeValuesX_KeyDown(object sender, KeyEventArgs e) {
            // Filter delete out for grid
            if (e.KeyCode == Keys.Delete && gridAttributeValuesX.ActiveRow != null && gridAttributeValuesX.ActiveRow.Index != -1) {
                e.Handled = true;
            }
        }



        private void gridAttributeGroups_KeyDown(object sender, KeyEventArgs e) {
            // Filter delete out for grid
            if (e.KeyCode == Keys.Delete && gridAttributeGroups.ActiveRow != null && gridAttributeGroups.ActiveRow.Index != -1) {
                e.Handled = true;
            }
        }

        private void gridValueToGroupsType_KeyDown(object sender, KeyEventArgs e) {
            // Filter delete out for grid
            if (e.KeyCode == Keys.Delete && gridValueToGroupsType.ActiveRow != null && gridValueToGroupsType.ActiveRow.Index != -1) {
                e.Handled = true;
            }
        }

	}
}
