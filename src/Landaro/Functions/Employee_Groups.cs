/*
 * Maintains the active company's employee groups in a two-tab window: a read-only grid on the list
 * tab and a bound name text box on the settings tab. GetData loads the rows with Entity Framework
 * into a DataTable inside a DataSet and binds the grid and text box to one shared BindingSource,
 * so both follow the same current row. The toolbar handler switches between a browse mode (grid
 * enabled; add, edit, delete and close tools available) and an edit mode (grid disabled; only save
 * and cancel available). It also passes saves, cancels and deletes to DbFunctionsAll. The grid's
 * Delete key reuses the toolbar delete path. Every handler reads the DataSet and BindingSource
 * fields, so GetData has to run on Load before any tool is used.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Global;
using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions


{
    /// <summary>
    /// The form's Name is the key that MenuClass and the shortcut runner use to find this window's
    /// ribbon tab and shortcuts.
    /// </summary>
    public class Employee_Groups : Form
    {
        private UltraToolbarsManager ultraToolbarsManager1;
        /// <summary>
        /// GetData replaces this instance, so any binding still pointing at an earlier instance no
        /// longer follows the grid.
        /// </summary>
        private BindingSource _bsEmployeeGroups = new BindingSource();
        /// <summary>
        /// The same table can be reached as _dsEmployeeGroups.Tables["EmployeeGroups"], which is
        /// the path the toolbar handlers use.
        /// </summary>
        private DataTable _dtEmployeeGroups = new DataTable();
        private DataSet _dsEmployeeGroups = new DataSet();
        private UltraPanel DebitorDiscountGroup_Fill_Panel;
        private UltraToolbarsDockArea _Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _Toolbars_Dock_Area_Top;
        private UltraTabControl mcTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridAvanceGruppe;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox gbCustAvance;
        private UltraTextEditor tbAvanceGruppeNavn;
        private Label label3;
        /// <summary>
        /// The container owns the toolbar manager, which is created with it in InitializeComponent,
        /// and it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// InitializeComponent runs first because the styling and ribbon calls work on the controls
        /// and the Name it creates. The language prefix is written to a process-wide cache, so it
        /// is set for every reader of that cache, not just this form.
        /// </summary>
        public Employee_Groups()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
            this.ultraToolbarsManager1.Ribbon.DisplayMode = default(RibbonDisplayMode);
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown see keys before the focused control does, so the
        /// general shortcuts work anywhere on the form.
        /// </summary>
        private void Employee_Groups_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            GetData();
        }

        /// <summary>
        /// Sends the form name and the raw key event to the shared shortcut runner; which keys do
        /// something is decided there.
        /// </summary>
        private void Employee_Groups_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts process = new shortcuts();
            process.name = this.Name;
            process.keys_pressed = e;
            shortcuts.run_general_shortcuts(process);
        }

        private void GetData()
        {
            // Table, binding source and data set are rebuilt on every load, so bindings left on
            // the old binding source no longer follow the grid; BindingToForm rebinds the text box
            // afterwards.
            _dtEmployeeGroups = new DataTable();
            _bsEmployeeGroups = new BindingSource();
            _dsEmployeeGroups = new DataSet();
            using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities ctx = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // ToList runs the company-filtered query while the context is still open, and the
                // DataTable is then built from the in-memory list.
                List<Landaro.Utilities.EF.EmployeeGroups> lstEmployeeGroups = ctx.EmployeeGroups.Where((w) => w.company == GlobalVar.ActiveId).ToList();

                // The table is named "EmployeeGroups", and the DataMember, the save/cancel calls
                // and the add step all look it up by that name.
                _dtEmployeeGroups = ListConverter.ListConverter_ToDataTable(lstEmployeeGroups, "EmployeeGroups");
            }

            _dsEmployeeGroups.Tables.Add(_dtEmployeeGroups);
            // Loaded rows are marked unchanged here, so only rows added or edited afterwards count
            // as pending changes.
            _dsEmployeeGroups.AcceptChanges();

            _bsEmployeeGroups.DataSource = _dsEmployeeGroups;
            _bsEmployeeGroups.DataMember = "EmployeeGroups";

            // Binding the grid to the BindingSource rather than to the DataSet gives the grid and
            // the text box one shared current position.
            gridAvanceGruppe.SetDataBinding(_bsEmployeeGroups, "");  // binder dataSet til grid

            // With no groups there is no current row to edit or delete, so those tools are
            // disabled.
            if (gridAvanceGruppe.Rows.Count == 0)
            {
                // The first list holds the tools to enable and the second the tools to disable, as
                // the add and save calls show. Here nothing is enabled.
                MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
            }

            BindingToForm();
        }

        private void BindingToForm()
        {
            // Bindings are cleared first because GetData can run more than once and a second Text
            // binding on the same control would throw.
            DbFunctionsAll.ClearBindingInControl(gbCustAvance);
            // ReadValue pushes the current row's group_name into the text box at once instead of
            // waiting for the next position change.
            tbAvanceGruppeNavn.DataBindings.Add("Text", _bsEmployeeGroups, "group_name").ReadValue();
        }

        /// <summary>
        /// Only the six keys below are handled; any other tool key does nothing. Add and edit start
        /// edit mode, and save and cancel end it.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":  // Tilføj
                    // The grid stays disabled while editing, so the current row cannot be switched
                    // in the middle of an add or edit; save and cancel enable it again.
                    gridAvanceGruppe.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|exitform", ultraToolbarsManager1);

                    // The new row gets the active company and an empty group name before it is
                    // added, so it fits the same company filter GetData loads with and the bound
                    // text box starts blank.
                    DataRow dr = _dsEmployeeGroups.Tables["EmployeeGroups"].NewRow();
                    dr["company"] = GlobalVar.ActiveId;
                    dr["group_name"] = "";
                    _dsEmployeeGroups.Tables["EmployeeGroups"].Rows.Add(dr);
                    // The added row is taken as the grid's last row, so its activation, the
                    // settings-tab binding and the later save all land on that row; a sorted or
                    // filtered grid would break this assumption.
                    gridAvanceGruppe.Rows[gridAvanceGruppe.Rows.Count - 1].Activate();
                    gridAvanceGruppe.Rows[gridAvanceGruppe.Rows.Count - 1].Selected = true;
                    gridAvanceGruppe.Refresh();

                    // Called with "enable" when editing starts and with an empty string after save
                    // or cancel, so the group box is open only during an edit.
                    DbFunctionsAll.SetMemGroupEnable(gbCustAvance, "enable");
                    // The name is edited on the second tab, so the form switches there from the
                    // list tab before giving the text box focus.
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                    }
                    tbAvanceGruppeNavn.Focus();
                    break;

                // Works like add but on the existing current row, with no new row created. Edit is
                // kept away from an empty table only because GetData and delete disable the tool
                // when no rows are left.
                case "edit":  // Redigér
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                    }
                    gridAvanceGruppe.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|exitform", ultraToolbarsManager1);
                    DbFunctionsAll.SetMemGroupEnable(gbCustAvance, "enable");
                    tbAvanceGruppeNavn.Focus();
                    break;

                case "save":  // Gem
                    // Toolbar state returns to browse mode before the save runs, and stays so even
                    // if the save call fails.
                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform", "save|cancel", ultraToolbarsManager1);
                    Cursor.Current = Cursors.WaitCursor;
                    // The row under the binding source's current position is the one being saved;
                    // its index in the DataTable and the grid position are captured before
                    // DoInsertUpdateCancel runs, since that call can change rows and position.
                    DataRow drc = ((DataRowView)_bsEmployeeGroups.Current).Row;
                    int posInOrgDatasetTableRows = _dsEmployeeGroups.Tables["EmployeeGroups"].Rows.IndexOf(drc);
                    int posGridBindingSourceRows = _bsEmployeeGroups.Position;
                    
                    // The table name comes from DataTable.ToString, which gives the table name
                    // here, and "Id" is passed as the key column.
                    int position_id = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsEmployeeGroups, _dsEmployeeGroups, this._dsEmployeeGroups.Tables["EmployeeGroups"].ToString(), 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable(gbCustAvance, "");
                    gridAvanceGruppe.Refresh();
                    gridAvanceGruppe.Enabled = true;
                    // Going back to the list tab shows the grid, which has just been enabled
                    // again.
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }
                    break;

                case "cancel":  // fortryd
                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform", "save|cancel", ultraToolbarsManager1);
                    // Cancel uses the same routine as save and table name, with "Cancel" as the
                    // mode.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsEmployeeGroups, _dsEmployeeGroups, this._dsEmployeeGroups.Tables["EmployeeGroups"].ToString(), 1, true, "Id");
                    // Restores browse mode the same way save does, but without the grid refresh.
                    DbFunctionsAll.SetMemGroupEnable(gbCustAvance, "");
                    gridAvanceGruppe.Enabled = true;
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }
                    break;

                case "delete":  // Slet
                    // Only a single fully selected row is deleted: from the database first, and
                    // from the local table only when that succeeds.
                    if (gridAvanceGruppe.ActiveRow != null && gridAvanceGruppe.Selected.Rows.Count == 1)
                    {
                        // The prompt shows the active row's group_name, and the first button is
                        // passed as the default.
                        if (LandaroMessageBox.Show("Vil du slette medarbejdergruppe ( " + gridAvanceGruppe.ActiveRow.Cells["group_name"].Value.ToString() + " ) ?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // The row to delete is the BindingSource's current row. Its index in
                            // the table is what DoDelete receives along with the key column "Id",
                            // and a return of 1 counts as success.
                            DataRow drd = ((DataRowView)_bsEmployeeGroups.Current).Row;
                            int posDelete = _dsEmployeeGroups.Tables["EmployeeGroups"].Rows.IndexOf(drd);
                            if (DbFunctionsAll.DoDelete(_dsEmployeeGroups.Tables["EmployeeGroups"], posDelete, "Id") == 1)
                            {
                                // Delete followed by AcceptChanges removes the row from the table
                                // outright. Without AcceptChanges it would stay in the Deleted
                                // state as a pending change.
                                _dsEmployeeGroups.Tables["EmployeeGroups"].Rows[posDelete].Delete();
                                _dsEmployeeGroups.AcceptChanges();
                                // Once the last group is gone, edit and delete are disabled, just
                                // as GetData does for an empty result.
                                if (gridAvanceGruppe.Rows.Count == 0)
                                {
                                    MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
                                }
                            }
                        }
                    }
                    break;

                // Reachable only in browse mode, because add and edit disable exitform until save
                // or cancel.
                case "exitform":  // Luk
                    this.Close();
                    break;
            }

        }

        /// <summary>
        /// Runs whenever the grid gets a new data source, so each GetData applies this layout
        /// again. vPos sets the visible order: Id is position 1 and group_name is position 2.
        /// </summary>
        private void gridAvanceGruppe_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int vPos = 0;
            this.gridAvanceGruppe.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridAvanceGruppe.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            // Every column starts hidden, and only Id and group_name are shown again below, so new
            // entity properties stay out of the grid by default.
            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }


            // Id
            vPos = vPos + 1;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = vPos;
            band.Columns["Id"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Id"].CellActivation = Activation.NoEdit;

            // group_name
            vPos = vPos + 1;
            band.Columns["group_name"].Header.Caption = "Gruppe";
            band.Columns["group_name"].Width = 200;
            band.Columns["group_name"].Header.VisiblePosition = vPos;
            band.Columns["group_name"].Hidden = false;
            band.Columns["group_name"].SortIndicator = SortIndicator.Disabled;
            band.Columns["group_name"].CellAppearance.TextHAlign = HAlign.Left;
            // Both visible columns are read-only in the grid; names change only through the
            // settings tab.
            band.Columns["group_name"].CellActivation = Activation.NoEdit;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // This overrides the designer's EditAndSelectText, so clicking a cell selects the
            // whole row, which the delete key check relies on.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Called last, so any property it sets here replaces the value assigned above.
            ultragrid.set_grid_override_settings(gridAvanceGruppe);
        }

        /// <summary>
        /// Opens the settings tab for the active row without starting edit mode, so the toolbar
        /// state and the grid's enabled state stay as they are. A null active row or one with index
        /// -1 is ignored.
        /// </summary>
        private void gridAvanceGruppe_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (!(gridAvanceGruppe.ActiveRow == null))
            {
                if (!(gridAvanceGruppe.ActiveRow.Index == -1))
                {
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                    }
                }
            }
        }



        private void gridAvanceGruppe_KeyDown(object sender, KeyEventArgs e)
        {
            string tableName = "";

            if (e.KeyCode == Keys.Delete)
            {
                if (!(gridAvanceGruppe.ActiveRow == null))
                {
                    if (!(gridAvanceGruppe.ActiveRow.Index == -1))
                    {
                        // Delete inside a cell being edited is left to the grid to remove text
                        // instead of a row.
                        if (!(gridAvanceGruppe.ActiveCell == null) && gridAvanceGruppe.ActiveCell.IsInEditMode)
                        {
                            // Overfører control til grid default handler
                            e.Handled = false;
                        }
                        else
                        {
                            // A single fully selected row is deleted here through the toolbar's
                            // Slet, and the grid's own delete prompt is suppressed; otherwise the
                            // user is told the row must be fully selected.
                            if (!(gridAvanceGruppe.ActiveRow == null) && gridAvanceGruppe.Selected.Rows.Count == 1)
                            {
                                // Hide the default messagebox action
                                e.Handled = true;
                                // Calls the toolbar handler directly with the "delete" tool, so
                                // the key press goes through the same confirmation and database
                                // delete as the toolbar button.
                                ultraToolbarsManager1_ToolClick(ultraToolbarsManager1, new ToolClickEventArgs(ultraToolbarsManager1.Tools["delete"], null));
                            }
                            else
                            {
                                LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        

                    }
                }
            }

            
        }


        /// <summary>
        /// Builds the layout: a fill-docked grid on the "Liste" tab, and on the "Indstillinger" tab
        /// a group box holding a label and a read-only text box limited to 50 characters. A fill
        /// panel sits among the four toolbar dock areas. It also wires the form, toolbar and grid
        /// events that the handlers above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridAvanceGruppe = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbCustAvance = new Infragistics.Win.Misc.UltraGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAvanceGruppeNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.DebitorDiscountGroup_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvanceGruppe)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCustAvance)).BeginInit();
            this.gbCustAvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAvanceGruppeNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.DebitorDiscountGroup_Fill_Panel.ClientArea.SuspendLayout();
            this.DebitorDiscountGroup_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridAvanceGruppe);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(973, 411);
            // 
            // gridAvanceGruppe
            // 
            this.gridAvanceGruppe.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridAvanceGruppe.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAvanceGruppe.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridAvanceGruppe.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAvanceGruppe.DisplayLayout.GroupByBox.Hidden = true;
            this.gridAvanceGruppe.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAvanceGruppe.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridAvanceGruppe.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.gridAvanceGruppe.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.gridAvanceGruppe.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridAvanceGruppe.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAvanceGruppe.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAvanceGruppe.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAvanceGruppe.DisplayLayout.Override.CellPadding = 0;
            this.gridAvanceGruppe.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridAvanceGruppe.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            this.gridAvanceGruppe.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridAvanceGruppe.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridAvanceGruppe.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAvanceGruppe.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridAvanceGruppe.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridAvanceGruppe.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAvanceGruppe.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridAvanceGruppe.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAvanceGruppe.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAvanceGruppe.DisplayLayout.UseFixedHeaders = true;
            this.gridAvanceGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAvanceGruppe.Location = new System.Drawing.Point(0, 0);
            this.gridAvanceGruppe.Name = "gridAvanceGruppe";
            this.gridAvanceGruppe.Size = new System.Drawing.Size(973, 411);
            this.gridAvanceGruppe.TabIndex = 6;
            this.gridAvanceGruppe.Text = "ultraGrid1";
            this.gridAvanceGruppe.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAvanceGruppe_InitializeLayout);
            this.gridAvanceGruppe.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridAvanceGruppe_DoubleClickRow);
            this.gridAvanceGruppe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAvanceGruppe_KeyDown);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbCustAvance);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(973, 411);
            // 
            // gbCustAvance
            // 
            this.gbCustAvance.Controls.Add(this.label3);
            this.gbCustAvance.Controls.Add(this.tbAvanceGruppeNavn);
            this.gbCustAvance.Location = new System.Drawing.Point(0, 0);
            this.gbCustAvance.Name = "gbCustAvance";
            this.gbCustAvance.Size = new System.Drawing.Size(425, 149);
            this.gbCustAvance.TabIndex = 558;
            this.gbCustAvance.Text = "Debitor avancegruppe";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(126, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Medarbejdergruppe navn";
            // 
            // tbAvanceGruppeNavn
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.tbAvanceGruppeNavn.Appearance = appearance24;
            this.tbAvanceGruppeNavn.BackColor = System.Drawing.Color.White;
            this.tbAvanceGruppeNavn.Location = new System.Drawing.Point(153, 30);
            this.tbAvanceGruppeNavn.MaxLength = 50;
            this.tbAvanceGruppeNavn.Name = "tbAvanceGruppeNavn";
            this.tbAvanceGruppeNavn.ReadOnly = true;
            this.tbAvanceGruppeNavn.Size = new System.Drawing.Size(266, 21);
            this.tbAvanceGruppeNavn.TabIndex = 2;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Toolbars_Dock_Area_Top
            // 
            this._Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Toolbars_Dock_Area_Top.Name = "_Toolbars_Dock_Area_Top";
            this._Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(993, 55);
            this._Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Bottom
            // 
            this._Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 492);
            this._Toolbars_Dock_Area_Bottom.Name = "_Toolbars_Dock_Area_Bottom";
            this._Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(993, 8);
            this._Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Left
            // 
            this._Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Toolbars_Dock_Area_Left.Name = "_Toolbars_Dock_Area_Left";
            this._Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 437);
            this._Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Right
            // 
            this._Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(985, 55);
            this._Toolbars_Dock_Area_Right.Name = "_Toolbars_Dock_Area_Right";
            this._Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 437);
            this._Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // DebitorDiscountGroup_Fill_Panel
            // 
            // 
            // DebitorDiscountGroup_Fill_Panel.ClientArea
            // 
            this.DebitorDiscountGroup_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.DebitorDiscountGroup_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DebitorDiscountGroup_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DebitorDiscountGroup_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.DebitorDiscountGroup_Fill_Panel.Name = "DebitorDiscountGroup_Fill_Panel";
            this.DebitorDiscountGroup_Fill_Panel.Size = new System.Drawing.Size(977, 437);
            this.DebitorDiscountGroup_Fill_Panel.TabIndex = 8;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(977, 437);
            this.mcTab.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Indstillinger";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(973, 411);
            // 
            // Employee_Groups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 500);
            this.Controls.Add(this.DebitorDiscountGroup_Fill_Panel);
            this.Controls.Add(this._Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Toolbars_Dock_Area_Top);
            this.Name = "Employee_Groups";
            this.Text = "Employee_Groups";
            this.Load += new System.EventHandler(this.Employee_Groups_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Employee_Groups_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAvanceGruppe)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCustAvance)).EndInit();
            this.gbCustAvance.ResumeLayout(false);
            this.gbCustAvance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAvanceGruppeNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.DebitorDiscountGroup_Fill_Panel.ClientArea.ResumeLayout(false);
            this.DebitorDiscountGroup_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Dispose
        /// <summary>
        /// Disposes the components container, and with it the toolbar manager, only when disposing
        /// is true. The base call then handles the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
