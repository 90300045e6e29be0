/*
 * Lets the user browse, add, edit and delete finance groups. On load, the groups are read from the
 * database into a DataTable held in a DataSet and exposed through one BindingSource, which feeds
 * both the grid on the list tab and the editors on the detail tab. Toolbar clicks are routed by
 * tool key to the add, edit, save, cancel and delete handlers. These switch between a browse state
 * (add, edit and delete enabled) and an edit state (save and cancel enabled) and move between tab
 * 0 (list) and tab 1 (detail). Save and cancel pass the BindingSource, DataSet and table name to a
 * shared helper, and save first runs the validator on the group number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

namespace NorraRix {
    public partial class FormFinanceGroups : System.Windows.Forms.Form {
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Replaced in FormFinanceGroups_Load by the loaded table, which is also added to ds.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// Holds the loaded table so the handlers can reach it as ds.Tables["finance_groups"], and
        /// is passed to the shared save and cancel helper.
        /// </summary>
        System.Data.DataSet ds = new System.Data.DataSet();
        /// <summary>
        /// Single binding source shared by the grid and the three editors, so the row made current
        /// in the grid is the row shown and edited on the detail tab.
        /// </summary>
        System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();

        public FormFinanceGroups() {
            // InitializeComponent runs first because CreateTab below is given
            // ultraToolbarsManager1, which InitializeComponent creates.
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // Builds the toolbar for this form, looked up by the form's Name; the tool keys used
            // later (add, edit, save, delete, cancel, exitform) are expected to come from it.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        private void FormFinanceGroups_Load(object sender, EventArgs e) {
            // Marks the group number as required; the checks in ValidatorFinanceGroup_Validating
            // run on top of this condition.
            ValidatorFinanceGroup.SetValidationSettings(TbxGroupNo, Val_settings.condition_required(ValidatorFinanceGroup, TbxGroupNo, "Gruppe nr.", "Gruppe nr. skal udfyldes"));
            // KeyPreview lets FormFinanceGroups_KeyDown see keys before the focused control does.
            this.KeyPreview = true;

            Infragistics.Win.Office2007ColorTable.ColorScheme =
                Infragistics.Win.Office2007ColorScheme.Black;
            // The connection is only needed for the read, so it is disposed before binding.
            using (db_conn dtc = new db_conn()) {
                dt = db_finance_groups_func.GetAllFinanceGroups(dtc.da);
                bs.DataSource = dt;
                // Adding the table to ds is what lets the add and delete handlers find it by name;
                // AcceptChanges then marks every loaded row unchanged, so only later edits count
                // as changes.
                ds.Tables.Add(dt);
                ds.AcceptChanges();
            }
            GridFinanceGroups.SetDataBinding(bs, "");
            // OnValidation writes an editor's text back to the current row only when the editor
            // validates, for example when focus leaves it.
            TbxGroupNo.DataBindings.Add("Text", bs, "No", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            TbxGroupName.DataBindings.Add("Text", bs, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            TbxGroupDescription.DataBindings.Add("Text", bs, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            // Start in browse state: add, edit and delete on, save and cancel off; each handler
            // below sets one of these two states.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            TbxGroupNo.ReadOnly = true;
        }

        private void FormFinanceGroups_KeyDown(object sender, KeyEventArgs e) {
            // A new shortcuts object per key press carries the form name and the key event to the
            // shared general shortcut handler.
            Landaro.Utilities.shortcuts shortcuts = new Landaro.Utilities.shortcuts();
            shortcuts.name = this.Name;
            shortcuts.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(shortcuts);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e) {
            // Moving focus to the tab control first makes the focused editor lose focus and
            // validate, so with OnValidation binding its pending text reaches the row before the
            // action runs.
            mcTab.Focus();
            // Keys are compared lower-cased, so a tool key of "ExitForm" still matches; unknown
            // keys fall through and do nothing.
            switch (e.Tool.Key.ToLower()) {
                case "exitform":
                    this.Close();
                    break;
                case "delete":
                    ToolClick_delete();
                    break;
                case "add":
                    ToolClick_add();
                    break;
                case "save":
                    ToolClick_save();
                    break;
                case "edit":
                    ToolClick_edit();
                    break;
                case "cancel":
                    ToolClick_cancel();
                    break;
            }
        }

        private void ToolClick_save() {
            // When validation fails nothing is saved and the form stays in edit state.
            if (ValidatorFinanceGroup.Validate(true, true).IsValid) {
                Cursor.Current = Cursors.WaitCursor;
                int i_valid = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs, ds, "finance_groups", 1, true, "id");
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                TbxGroupNo.ReadOnly = true;
                // SetMemGroupEnable is called with an empty mode on each return to browse state,
                // and with "enable" when editing starts.
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");
                // After saving, the view returns to the list tab (index 0) if the detail tab
                // (index 1) is showing.
                if (mcTab.SelectedTab.Index == 1) {
                    mcTab.SelectedTab = mcTab.Tabs[0];
                    mcTab.ActiveTab = mcTab.Tabs[0];
                }
                this.Refresh();
            }
        }
        private void ToolClick_edit() {
            // Edit works on whatever row is current in bs, the one last activated in the grid; it
            // adds no row.
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            if (mcTab.SelectedTab.Index != 1) {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
            // TbxGroupNo is set read-only again after the group is enabled, so the number itself
            // is not editable here.
            TbxGroupNo.ReadOnly = true;
            TbxGroupName.Focus();
            TbxGroupName.Select(0, 0);

        }

        private void ToolClick_add() {
            // The custom Validating handler is detached while the blank row is added and focus
            // moves, so those steps do not run its group-number checks; it is reattached as the
            // last step.
            ValidatorFinanceGroup.Validating -= new ValidatingHandler(ValidatorFinanceGroup_Validating);
            TbxGroupNo.ReadOnly = true;
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            if (mcTab.SelectedTab.Index != 1) {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");
            // The new row starts with the active company id, no group number (DBNull, so the
            // required condition is not met until one is typed) and empty name and description.
            DataRow NewRow = ds.Tables["finance_groups"].NewRow();
            NewRow["Company"] = GlobalVar.ActiveId;
            NewRow["No"] = System.DBNull.Value;
            NewRow["Name"] = "";
            NewRow["Description"] = "";
            ds.Tables["finance_groups"].Rows.Add(NewRow);
            // The last grid row is taken to be the one just added; activating it moves bs to that
            // row, so the editors show it. With three existing groups Count is 4 and Rows[3] is
            // activated.
            int i_antal = GridFinanceGroups.Rows.Count;
            GridFinanceGroups.Rows[i_antal - 1].Activate();
            GridFinanceGroups.Rows[i_antal - 1].Selected = true;
            GridFinanceGroups.Refresh();
            TbxGroupNo.Focus();
            TbxGroupNo.Select(0, 0);
            this.Refresh();
            ValidatorFinanceGroup.Validating += new ValidatingHandler(ValidatorFinanceGroup_Validating);
        }
        private void ToolClick_cancel() {
            // Turning off CausesValidation keeps the group-number check from firing while focus
            // moves during the cancel; it is turned back on as the last step.
            TbxGroupNo.CausesValidation = false;
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs, ds, "finance_groups", 0, true, "id");
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            TbxGroupNo.ReadOnly = true;
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");
            ValidatorFinanceGroup.Validate(false);
            if (mcTab.SelectedTab.Index == 1) {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            }
            this.Refresh();
            TbxGroupNo.CausesValidation = true;
        }

        private void ToolClick_delete() {
            // An ActiveRow.Index of -1 is treated like no active row: both show the
            // nothing-selected message.
            if (GridFinanceGroups.ActiveRow != null && GridFinanceGroups.ActiveRow.Index != -1) {
                int i_id_to_delete = 0;
                // An Id that is DBNull or not a number parses to 0, and the delete is then skipped
                // without a prompt.
                int.TryParse(Convert.ToString(GridFinanceGroups.ActiveRow.Cells["Id"].Value), out i_id_to_delete);
                if (i_id_to_delete > 0) {
                    System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.No;
                    dlgResult = System.Windows.Forms.MessageBox.Show("Vil du slette varegruppe Nr.: ( [" + GridFinanceGroups.ActiveRow.Cells["No"].Value.ToString() + "] Navn: " + GridFinanceGroups.ActiveRow.Cells["Name"].Value.ToString() + " ) ?", " www.landaro.dk", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    if (dlgResult == System.Windows.Forms.DialogResult.Yes) {
                        // The row to delete is taken from bs.Current and located by its position
                        // in the table for DoDelete.
                        DataRow curRow = ((DataRowView)bs.Current).Row;
                        int rowIndex = ds.Tables["finance_groups"].Rows.IndexOf(curRow);
                        int i_del_status = ToolLib.DbFunctionsAll.DoDelete(ds.Tables["finance_groups"], rowIndex, "id");
                        // Only a status of 1 from DoDelete removes the row locally; any other
                        // value leaves the table as it was.
                        if (i_del_status == 1) {
                            // The row above is chosen for reselection before the delete: ListIndex
                            // 3 selects row 2, while ListIndex 0 gives -1 and nothing is
                            // reselected.
                            int i_select_rowIndex = GridFinanceGroups.ActiveRow.ListIndex - 1;
                            ds.Tables["finance_groups"].Rows[rowIndex].Delete();
                            if (i_select_rowIndex >= 0) {
                                GridFinanceGroups.Rows[i_select_rowIndex].Activate();
                                GridFinanceGroups.Rows[i_select_rowIndex].Selected = true;
                            }
                            // AcceptChanges drops the row marked deleted from the table and clears
                            // its pending change.
                            ds.AcceptChanges();
                            if (mcTab.SelectedTab.Index == 1) {
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                        }
                    }
                    this.Refresh();
                }
            }
            else {
                System.Windows.Forms.MessageBox.Show("Ingen varegruppe markeret til slet!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
            // Browse state is restored whatever the outcome, including a declined prompt or no
            // selected row.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
        }

        /// <summary>
        /// Søger i grid-en efter den særlige Id og ruller den i visning hvis den er der
        /// </summary>
        /// <param name="searchId">id'et</param>
        private void SelectByID(int searchId) {
            // Stops at the first row whose id cell equals searchId, and only acts if the grid's
            // active row scroll region is the active one.
            foreach (UltraGridRow ugr_temp in GridFinanceGroups.Rows) {
                if (Convert.ToInt32(ugr_temp.Cells["id"].Value) == searchId) {
                    if (GridFinanceGroups.ActiveRowScrollRegion.IsActiveScrollRegion) {
                        GridFinanceGroups.ActiveRowScrollRegion.ScrollRowIntoView(ugr_temp);
                        ugr_temp.Activated = true;
                        ugr_temp.Selected = true;
                        GridFinanceGroups.ActiveRow = ugr_temp;
                        break;
                    }
                }
            }
        }

        private void GridFinanceGroups_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

            int i_columPos = 0;

            // These settings replace the designer's selection setup for this grid: extended row
            // selection, and a cell click selects the whole row instead of editing its text.
            GridFinanceGroups.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            GridFinanceGroups.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            GridFinanceGroups.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden first, so only No, Name and Description, shown below at
            // positions 1 to 3, are visible whatever else the loaded table contains.
            for (int i = 0; i <= band.Columns.Count - 1; i++) {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            i_columPos += 1;
            band.Columns["No"].Header.Caption = "Gruppe Nr.";
            band.Columns["No"].Width = 125;
            band.Columns["No"].Header.VisiblePosition = i_columPos;
            band.Columns["No"].Hidden = false;
            band.Columns["No"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i_columPos += 1;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 350;
            band.Columns["Name"].Header.VisiblePosition = i_columPos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i_columPos += 1;
            band.Columns["Description"].Header.Caption = "Beskrivelse";
            band.Columns["Description"].Width = 350;
            band.Columns["Description"].Header.VisiblePosition = i_columPos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // The shared override helper runs last, so its settings apply on top of those made
            // here.
            ultragrid.set_grid_override_settings(GridFinanceGroups, true, true, true, false);
        }

        private void GridFinanceGroups_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            // Double-clicking a data row only switches to the detail tab; the editors there
            // already show it through bs, and editing still needs the edit tool.
            if (GridFinanceGroups.ActiveRow != null && GridFinanceGroups.ActiveRow.Index != -1) {

                if (mcTab.SelectedTab.Index != 1) {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }
            }



        }

        private void GridFinanceGroups_KeyDown(object sender, KeyEventArgs e) {
            // Delete pressed on an active data row is marked handled so the grid does not act on
            // it; deleting goes through the delete tool and its prompt.
            if (e.KeyCode == Keys.Delete) {
                if (GridFinanceGroups.ActiveRow != null && GridFinanceGroups.ActiveRow.Index != -1)
                    e.Handled = true;
            }
        }

        private void GridFinanceGroups_AfterRowActivate(object sender, EventArgs e) {

        }

        private void ValidatorFinanceGroup_Validating(object sender, ValidatingEventArgs e) {
            int i_temp = 0;
            // Non-numeric or empty text parses to 0, which the greater-than-0 check below rejects.
            int.TryParse(TbxGroupNo.Text, out i_temp);
            switch (e.Control.Name) {
                case "TbxGroupNo":
                    // The checks run only while the number box is editable and no earlier rule has
                    // failed, in this order: invalid status, needs validation, not above 0,
                    // already exists. For example "0" or "-5" gives the greater-than-0 message,
                    // and a number already in use gives the exists message.
                    if (!TbxGroupNo.ReadOnly && e.IsValid) {
                        if (e.Status == ValidationStatus.IsNotValid) {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Gruppenr. skal være tal.";
                            e.ValidationSettings.NotificationSettings.Text = "Ulovlig gruppenummer";
                        }
                        else if (e.Status == ValidationStatus.NeedsValidation) {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Gruppenr. skal udfyldes.";
                            e.ValidationSettings.NotificationSettings.Text = "Dette felt skal være udfyldt med en værdi";
                        }
                        else if (i_temp <= 0) {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Gruppenr. skal være et tal større end 0.";
                            e.ValidationSettings.NotificationSettings.Text = "Ulovlig gruppenummer";
                        }
                        else if (Validatecontent.ValidateFinanceGroupExist(i_temp)) {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Gruppenr.";
                            e.ValidationSettings.NotificationSettings.Text = "Gruppenr. " + TbxGroupNo.Text + " findes i forvejen og kan ikke oprettes igen!";
                        }
                    }
                    break;
                case "eVarenavn":
                    break;
            }
        }

        private void ValidatorFinanceGroup_ValidationError(object sender, ValidationErrorEventArgs e) {

        }

        private void GridFinanceGroups_BeforeRowActivate(object sender, RowEventArgs e) {

        }

    }
}
