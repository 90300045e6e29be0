/*
 * A Windows Forms window for keeping the rows that DBPosFunc.GetPosPayInOutCausesAll returns, each
 * with an id, a Type, a name text, a description and an account field. GetData loads those rows
 * into a DataSet, wraps them in one BindingSource, and binds the grid on tab 0 and the detail
 * editors on tab 1 to it, so both views always show the same current row. Toolbar clicks drive a
 * browse/edit cycle: Add or Edit lock the grid and unlock the detail group, and Save or Cancel
 * hand the pending changes to DbFunctionsAll and unlock the grid again. Delete and Refresh work
 * only in browse mode. The account combos share one account table (_dtFinans) with the F5 search
 * handlers.
 */
using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Dallelix
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Utilities;
    using GlobalFormLib;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.Misc;
    using ToolLib;
    using Landaro.Utilities.Loader;

    /// <summary>
    /// Every handler depends on the shared dataset and binding source fields below, so none of them
    /// may run before GetData has built them in Load.
    /// </summary>
    public class LandaroPosInOuCauses : Form
    {
        /// <summary>
        /// Holds the wait form of whichever load is running. GetData and both F5 handlers each
        /// assign a fresh instance here, show it, and dispose it before they return.
        /// </summary>
        private WaitFormSmall _runWaitForm;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel LandaroPosInOuCauses_Fill_Panel;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        private UltraTabControl tc_type;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGroupBox GbPosInOutCauses;
        private UltraTextEditor TbxTypeText;
        private UltraTextEditor TbxId;
        private Label label1;
        private Label label2;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraGrid GridMainList;
        private Label label3;
        private UltraTextEditor TbxTypeDesc;
        private UltraCombo CbFinanceAccountText;
        private UltraCombo CbFinanceAccount;
        private Label label19;
        private Label label20;
        private Label label4;
        private UltraComboEditor CbType;

        /// <summary>
        /// Replaced on every GetData call. It is the only table in _dsPosPayInOutCauses and the one
        /// the add, save, cancel and delete code reach by its table name.
        /// </summary>
        private DataTable _dtPosPayInOutCauses = new DataTable();
        /// <summary>
        /// Rebuilt on every reload. Save, cancel and delete all pass this set, or look up its
        /// table, by the name "PosPayInOutCauses".
        /// </summary>
        private DataSet _dsPosPayInOutCauses = new DataSet();
        /// <summary>
        /// The single currency source for the grid and the detail editors. Because it is replaced
        /// on reload, BindingForm has to rebind every control to the new instance.
        /// </summary>
        private BindingSource _bsPosPayInOutCauses = new BindingSource();
        /// <summary>
        /// The account list shared by the account combos and the F5 searches. GetData fills it
        /// sorted by account number. The F5 handlers reload it only while it has no rows.
        /// </summary>
        private DataTable _dtFinans = new DataTable();
        /// <summary>
        /// Used only through GetType(), to hand the enum type to SystemEnums.EnumToDataTable. Its
        /// value, the enum's zero member, is never read.
        /// </summary>
        private PosPayInOutCausesType _PosPayInOutCauses = default(PosPayInOutCausesType);
        /// <summary>
        /// Built from the enum on each reload and used as the data source of CbType. The rows it
        /// holds replace the items set up in the designer.
        /// </summary>
        private DataTable _dtPosPayInOutCausesType = new DataTable();

        private System.ComponentModel.IContainer components = null;

        public LandaroPosInOuCauses()
        {
            this.InitializeComponent();
            // Styling runs after InitializeComponent, because it walks this.Controls and needs the
            // controls to exist.
            StyleLayout.InitializeControlsLayout(this.Controls);

            //Menu
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // The language prefix is set before CreateTab, so the menu tabs are built with it.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // CreateTab is keyed on this.Name, which InitializeComponent has already set to the
            // form's class name. It must therefore stay after InitializeComponent.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Load fetches the list and activates its first row; the first load always starts at
        /// position 0.
        /// </summary>
        private void LandaroPosInOuCauses_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control, so the shared shortcut
            // handler in the KeyDown event runs whatever control has focus.
            base.KeyPreview = true;
            // On an empty table GetData takes its no-rows branch, so index 0 is never used to pick
            // a row there.
            this.GetData(0);
        }

        /// <summary>
        /// Hands every key press on the form, tagged with the form name, to the common shortcut
        /// routine.
        /// </summary>
        private void LandaroPosInOuCauses_KeyDown(object sender, KeyEventArgs e)
        {
            // A new shortcuts object is built for every key press and carries only the form name
            // and the key event.
            shortcuts shortcuts = new shortcuts();
            shortcuts.name = this.Name;
            shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortcuts);
        }
        /// <summary>
        /// Reloads everything from scratch: the account list, the type list and the reason rows,
        /// then rebinds the controls. _rowPos is the row to activate afterwards. Refresh passes the
        /// row that was active before; Load passes 0.
        /// </summary>
        private void GetData(int _rowPos)
        {
            // The whole reload runs inside one db_conn scope, which is disposed when the block
            // ends.
            using (new db_conn())
            {
                // The wait form is created inside the db_conn scope. Both the normal path and the
                // failure path dispose it before that scope ends.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæsning.. [ Varianttyper ]..", 500);
                try
                {

                // Accounts are sorted by account number before they become a DataTable, so the
                // combo and the F5 searches list them in that order.
                _dtFinans = ListConverter.ListConverter_ToDataTable(InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
                // The account table must be loaded first, since BindUltraCombo binds the combo
                // straight to _dtFinans. KontoNr is passed for both display and value, so the
                // combo shows and stores the account number.
                BindUltraCombo(CbFinanceAccount, "KontoNr", "KontoNr");

                // The type choices come from the PosPayInOutCausesType enum, one row per member.
                // The combo shows the Description column and stores the ID column in the bound
                // Type field.
                _dtPosPayInOutCausesType = SystemEnums.EnumToDataTable(_PosPayInOutCauses.GetType());
                CbType.DataSource = _dtPosPayInOutCausesType;
                CbType.DisplayMember = "Description";
                CbType.ValueMember = "ID";
                // Index 0 only sets a starting choice. Once BindingForm runs, ReadValue on the
                // Type binding overwrites it with the current row's value.
                CbType.SelectedIndex = 0;

                // The grid is detached before the new data set is built, so it never shows the old
                // table while the new one loads.
                this.GridMainList.DataSource = null;

                _dsPosPayInOutCauses = new DataSet();
                _bsPosPayInOutCauses = new BindingSource();
                // The returned table becomes the new live table. The previous one is no longer
                // referenced by the form.
                _dtPosPayInOutCauses = DBPosFunc.GetPosPayInOutCausesAll();
                // The table returned by GetPosPayInOutCausesAll must be named "PosPayInOutCauses".
                // The DataMember below and the add, save, cancel and delete code all look it up by
                // that name.
                this._dsPosPayInOutCauses.Tables.Add(this._dtPosPayInOutCauses);
                // AcceptChanges marks every loaded row as unchanged, so a later save sends only
                // the user's own edits.
                this._dsPosPayInOutCauses.AcceptChanges();
                _bsPosPayInOutCauses.DataSource = this._dsPosPayInOutCauses;
                // With DataMember set, the BindingSource exposes that table's rows as its list,
                // and the grid and the bound editors move through those rows.
                _bsPosPayInOutCauses.DataMember = "PosPayInOutCauses";

                // BindingForm must run after the new BindingSource is set up, because it binds the
                // grid and the detail fields to it.
                BindingForm();

                // Clears any selection left over from before, so only the row chosen below ends up
                // selected.
                GridMainList.Selected.Rows.Clear();
                GridMainList.ActiveRow = null;

                // _rowPos indexes the grid's top-level rows in their current display order. Load
                // passes 0, and Refresh passes the index that was active before the reload.
                if (GridMainList.Rows.Count > 0)
                {
                    GridMainList.Rows[_rowPos].Activate();
                    GridMainList.Rows[_rowPos].Selected = true;
                }
                else
                {
                    // With no rows there is nothing to edit, so Edit is turned off. A failure to
                    // find the tool is logged and does not stop the load.
                    try
                    {
                        // The tool is found by its key "edit", the same lower-case key the
                        // ToolClick switch matches.
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (Exception e1)
                    {
                        // The time text is turned into a token by changing slashes and spaces to
                        // underscores and dropping colons. That token and a tag naming the method
                        // and step go to the shared error logger.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosInOuCauses.cs GetData (#EnabledFalse)", e1, "");
                    }
                }
                // Focus goes to the grid in both branches, so arrow keys move through the list at
                // once.
                GridMainList.Focus();
                }
                catch
                {
                    // On any failure the wait form is closed at once and the exception is passed
                    // to the caller. Refresh catches it and shows a message. Load has no handler
                    // of its own.
                    _runWaitForm.Dispose();
                    throw;
                }


                // Reached only when the whole load succeeded. The loader text is updated, then the
                // wait form is closed after a short delay and disposed.
                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Binds the grid and the detail fields to the same BindingSource, so moving in the grid
        /// moves the fields with it.
        /// </summary>
        private void BindingForm()
        {
            //------ Bindings
            DbFunctionsAll.ClearBindingInControl(this.GbPosInOutCauses);
            // Old bindings are cleared first because this runs on every reload. Adding a second
            // binding to the same property of a control throws.
            this.GridMainList.DataBindings.Clear();
            // The empty data member binds the grid to the BindingSource's own list, so the grid
            // follows its current position.
            this.GridMainList.SetDataBinding(_bsPosPayInOutCauses, "");

            // ReadValue fills each control from the current row at once, instead of waiting for
            // the next position change.
            this.TbxId.DataBindings.Add("Text", this._bsPosPayInOutCauses, "id").ReadValue();
            // CbType stores the enum ID column as its value, so the Type field receives the
            // numeric ID rather than the display text.
            this.CbType.DataBindings.Add("Value", this._bsPosPayInOutCauses, "Type").ReadValue();
            this.TbxTypeText.DataBindings.Add("Text", this._bsPosPayInOutCauses, "TypeText").ReadValue();
            this.TbxTypeDesc.DataBindings.Add("Text", this._bsPosPayInOutCauses, "TypeDesc").ReadValue();
            // The column name "FinanceAcount" is spelled as in the table and must stay that way,
            // or the binding fails.
            this.CbFinanceAccount.DataBindings.Add("Value", this._bsPosPayInOutCauses, "FinanceAcount").ReadValue();

        }
        #region Grid-Design and Events

        /// <summary>
        /// Every column starts hidden; only Id, TypeText and TypeDesc are then shown, in that
        /// order. These keys must exist in the table, or the column indexer throws.
        /// </summary>
        private void GridMainList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // idx counts visible positions from 1. Each shown column takes the next number, so the
            // columns appear in the order they are set up below.
            int idx = 0;
            this.GridMainList.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.GridMainList.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // These settings are applied each time the layout initializes, which happens again
            // whenever the grid is given a new data source.
            this.GridMainList.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Only band 0 is set up, because the grid is bound to one flat table.
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                // Each column in turn is assigned to GridFilter.@default as the loop passes over
                // it.
                GridFilter.@default = band.Columns[i];
            }
            idx += 1;
            band.Columns["id"].Header.Caption = "Id";
            band.Columns["id"].Width = 60;
            band.Columns["id"].Header.VisiblePosition = idx;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = HAlign.Right;
            // Id gets a FullEditing display style even though the detail editor for Id stays
            // read-only.
            band.Columns["id"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            idx += 1;
            band.Columns["TypeText"].Header.Caption = "Name";
            band.Columns["TypeText"].Width = 200;
            band.Columns["TypeText"].Header.VisiblePosition = idx;
            band.Columns["TypeText"].Hidden = false;
            band.Columns["TypeText"].CellAppearance.TextHAlign = HAlign.Left;

            idx += 1;
            band.Columns["TypeDesc"].Header.Caption = "Beskrivelse";
            band.Columns["TypeDesc"].Width = 200;
            band.Columns["TypeDesc"].Header.VisiblePosition = idx;
            band.Columns["TypeDesc"].Hidden = false;
            band.Columns["TypeDesc"].CellAppearance.TextHAlign = HAlign.Left;

            // These settings come after the designer values, so rows are selected with a cell
            // click and more than one row can be selected.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            // Row selection on cell click takes the place of the designer's EditAndSelectText, so
            // a single click selects a whole row.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Shared grid settings are applied last, after all per-column settings.
            ultragrid.set_grid_override_settings(this.GridMainList, true, true, true, false, null, null);
        }

        /// <summary>
        /// A double-click on a real row opens the detail tab (index 1). The check on index -1
        /// leaves out rows that are not data rows.
        /// </summary>
        private void GridMainList_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Both checks must pass before the tab switches. A null ActiveRow would otherwise
            // throw on the Index read.
            if (this.GridMainList.ActiveRow != null)
            {
                if (this.GridMainList.ActiveRow.Index != -1)
                {
                    // Tab 1 is the detail tab and tab 0 is the grid list, matching the order in
                    // which InitializeComponent adds the tabs.
                    if (this.tc_type.SelectedTab.Index != 1)
                    {
                        this.tc_type.SelectedTab = this.tc_type.Tabs[1];
                        this.tc_type.ActiveTab = this.tc_type.Tabs[1];
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Tool keys are lower-cased before the switch, so the case labels must be lower case.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string key = e.Tool.Key.ToLower();
            // Any key not listed below falls through the switch and does nothing.
            switch (key)
            {
                case "add":  //Tilføj
                    {
                        // A new row is created from the loaded table, so it gets that table's
                        // schema and defaults.
                        DataRow newrow = _dsPosPayInOutCauses.Tables["PosPayInOutCauses"].NewRow();
                        // Company comes from the active id. The text fields start as empty strings
                        // instead of DBNull, so the bound text boxes and the save get plain
                        // values.
                        newrow["Company"] = Landaro.Utilities.GlobalVar.ActiveId; ;
                        newrow["TypeText"] = "";
                        newrow["TypeDesc"] = "";
                        newrow["FinanceAcount"] = "";
                        // The type starts as the first choice the screen shows, so a cause left at it is listed by the till.
                        newrow["Type"] = (int)PosPayInOutCausesType.payments;
                        // Adding the row to the bound table makes it appear at once in the grid
                        // through the BindingSource.
                        this._dsPosPayInOutCauses.Tables["PosPayInOutCauses"].Rows.Add(newrow);

                        // The new row is appended at the end, so the last grid row is taken to be
                        // the new one and is activated. This moves the BindingSource onto it.
                        this.GridMainList.Rows[this.GridMainList.Rows.Count - 1].Activate();
                        this.GridMainList.Rows[this.GridMainList.Rows.Count - 1].Selected = true;
                        // The redraw shows the new row straight away, before the tab switch below.
                        this.GridMainList.Refresh();

                        // The detail tab is shown so the new row can be filled in there.
                        if (this.tc_type.SelectedTab.Index != 1)
                        {
                            this.tc_type.SelectedTab = this.tc_type.Tabs[1];
                            this.tc_type.ActiveTab = this.tc_type.Tabs[1];
                        }
                        // In add mode only Save and Cancel stay on. If a tool is missing, the
                        // exception is swallowed.
                        try
                        {
                            // The enable changes run in a fixed order. If a tool key is missing,
                            // the tools that come after it keep their old state.
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                        }
                        catch
                        {
                        }
                        // The grid and the list tab are locked while editing, so the current row
                        // cannot change before Save or Cancel.
                        this.GridMainList.Enabled = false;
                        this.tc_type.Tabs[0].Enabled = false;
                        // Unlocking the group may also unlock Id, so TbxId is set back to
                        // read-only after this call.
                        DbFunctionsAll.SetMemGroupEnable(this.GbPosInOutCauses, "enable");
                        // Id stays read-only in add and edit mode; it is never typed by the user.
                        this.TbxId.ReadOnly = true;

                        TbxTypeText.Focus();
                        // The caret is put at the start of the name field with nothing selected.
                        TbxTypeText.Select(0, 0);
                        break;
                    }
                // Edit uses the same locked mode as Add but works on the current row instead of a
                // new one.
                case "edit":  //Rediger
                    {
                        // Add tests for "not tab 1" and Edit tests for "tab 0". With only the two
                        // tabs, both end on the detail tab.
                        if (this.tc_type.SelectedTab.Index == 0)
                        {
                            this.tc_type.SelectedTab = this.tc_type.Tabs[1];
                            this.tc_type.ActiveTab = this.tc_type.Tabs[1];
                        }
                        try
                        {
                            // Sets the same tool states as Add. Here a missing tool is logged
                            // instead of silently ignored.
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosInOuCauses.cs ultraToolbarsManager1_ToolClick (#edit)", ex, "");
                        }
                        this.GridMainList.Enabled = false;
                        this.tc_type.Tabs[0].Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(this.GbPosInOutCauses, "enable");
                        // Set after the group unlock, as in Add, so Id cannot be typed over during
                        // an edit.
                        this.TbxId.ReadOnly = true;

                        TbxTypeText.Focus();
                        TbxTypeText.Select(0, 0);
                        break;
                    }
                case "save":  //gem
                    {
                        // The wait cursor covers the save call and the rebinding that follows, and
                        // is set back to Default at the end.
                        Cursor.Current = Cursors.WaitCursor;

                        // The current row and its positions are read before the save call runs.
                        DataRow curRow = ((DataRowView)this._bsPosPayInOutCauses.Current).Row;
                        int curPos = this._dsPosPayInOutCauses.Tables["PosPayInOutCauses"].Rows.IndexOf(curRow);
                        int currentRow = this._bsPosPayInOutCauses.Position;

                        // Saves the pending changes of the named table through the BindingSource,
                        // keyed on "Id". The tools and locks below are restored whatever value it
                        // returns.
                        int ok = DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsPosPayInOutCauses, this._dsPosPayInOutCauses, "PosPayInOutCauses", 1, true, "Id");
                        try
                        {
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_LandaroPosInOuCauses.cs ultraToolbarsManager1_ToolClick (#save)", ex, "");
                        }
                        // The grid and the list tab are unlocked again, undoing the lock set by
                        // Add or Edit.
                        this.GridMainList.Enabled = true;
                        this.tc_type.Tabs[0].Enabled = true;
                        // Passing an empty string, rather than "enable", sets the group back out
                        // of edit mode.
                        DbFunctionsAll.SetMemGroupEnable(this.GbPosInOutCauses, "");
                        // The grid is redrawn so that saved values and any key filled in by the
                        // save show in the list.
                        this.GridMainList.Refresh();
                        Cursor.Current = Cursors.Default;
                        break;
                    }
                case "cancel":  //fortryd
                    {
                        // Cancel goes through the same helper as Save, then puts the form back
                        // into browse mode in the same way.
                        DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsPosPayInOutCauses, this._dsPosPayInOutCauses, "PosPayInOutCauses", 1, true, "Id");
                        try
                        {
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_LandaroPosInOuCauses.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, "");
                        }
                        this.GridMainList.Enabled = true;
                        this.tc_type.Tabs[0].Enabled = true;
                        // The same empty-string call as in Save locks the detail group again.
                        DbFunctionsAll.SetMemGroupEnable(this.GbPosInOutCauses, "");
                        // The group box is redrawn so that values rolled back by Cancel show in
                        // the editors.
                        this.GbPosInOutCauses.Refresh();
                        break;
                    }
                case "delete":  //Slet
                    {
                        // Delete only acts when exactly one row is selected and a row is active.
                        if (GridMainList.ActiveRow != null && GridMainList.Selected.Rows.Count == 1)
                        {
                            // Starts as No, so only an explicit Yes from the prompt leads to a
                            // delete.
                            DialogResult res = DialogResult.No;
                            // The prompt names both the Id and the name of the row, so the user
                            // can check it is the right one.
                            res = MessageBox.Show("Vil du slette betalings årsag Nr. " + GridMainList.ActiveRow.Cells["Id"].Value.ToString() + " ( " + GridMainList.ActiveRow.Cells["TypeText"].Value.ToString() + " ) ?", " www.pos-vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            if (res == DialogResult.Yes)
                            {
                                DataRow curRow = ((DataRowView)this._bsPosPayInOutCauses.Current).Row;
                                // curPos is the row's index in the DataTable, not in the grid. The
                                // two can differ once the grid is sorted or filtered, and DoDelete
                                // works on the table index.
                                int curPos = this._dsPosPayInOutCauses.Tables["PosPayInOutCauses"].Rows.IndexOf(curRow);
                                // The database delete runs first. The row is removed from the
                                // local table only when it returns 1, so a failed delete leaves
                                // the grid as it was.
                                int ok = DbFunctionsAll.DoDelete(_dsPosPayInOutCauses.Tables["PosPayInOutCauses"], curPos, "Id");
                                if (ok == 1)
                                {
                                    // The row above is worked out before the delete, because the
                                    // active row changes once the row is gone. Deleting the first
                                    // row (index 0) gives -1, and then no row is activated.
                                    int row_index_to_be_activated = GridMainList.ActiveRow.ListIndex - 1;
                                    // Delete marks the row as deleted. The bound view drops it
                                    // from the grid at once.
                                    this._dsPosPayInOutCauses.Tables["PosPayInOutCauses"].Rows[curPos].Delete();
                                    if (row_index_to_be_activated >= 0)
                                    {
                                        this.GridMainList.Rows[row_index_to_be_activated].Activate();
                                        this.GridMainList.Rows[row_index_to_be_activated].Selected = true;
                                    }
                                    // AcceptChanges removes the row marked as deleted, so a later
                                    // save does not try to delete it again.
                                    this._dsPosPayInOutCauses.AcceptChanges();
                                }
                            }
                        }
                        break;
                    }
                // Refresh keeps the user's sort and active row across a full reload.
                case "refresh":    //indlæs
                    {
                        try
                        {
                            // -1 means no active row was found. It is also what the re-activation
                            // after sorting checks.
                            int rowPos = -1;
                            bool issortfound = false;
                            //ReCreation layout
                            Infragistics.Win.UltraWinGrid.UltraGridLayout UltraGridLayout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                            // The sort is copied out before GetData, because GetData replaces the
                            // data source and the grid loses its sorted columns.
                            if (this.GridMainList.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                            {
                                issortfound = true;
                                // CopyFrom copies the whole display layout, sorted columns
                                // included, before GetData clears the grid's data source.
                                UltraGridLayout.CopyFrom(this.GridMainList.DisplayLayout);
                            }

                            try
                            {
                                // With no active row this throws. The exception is logged, rowPos
                                // stays -1, and the reload then starts at row 0.
                                rowPos = this.GridMainList.ActiveRow.Index;
                            }
                            catch (Exception e2)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_LandaroPosInOuCauses.cs ultraToolbarsManager1_ToolClick (#refresh)", e2, "");
                            }
                            // Example: with row 4 active, GetData(4) is called. With no active
                            // row, rowPos is -1 and GetData(0) is called.
                            this.GetData(rowPos > -1 ? rowPos : 0);

                            //init grid again
                            if (issortfound == true)
                            {
                                // The loop reads the copied layout, not the grid, because the
                                // grid's sorted columns were not kept across the reload.
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in UltraGridLayout.Bands[0].SortedColumns)
                                {
                                    // Each saved sort column is added back with its direction
                                    // (descending or not) and its group-by flag.
                                    this.GridMainList.DisplayLayout.Bands[0].SortedColumns.Add(col.Key, (col.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending) ? true : false, col.IsGroupByColumn);
                                }

                                // The row is activated again after re-sorting, because the order
                                // changed after GetData selected it.
                                if (rowPos > -1)
                                {
                                    // The old index is reused as a grid position in the new order.
                                    // The row at that position may not be the row that was active
                                    // before.
                                    this.GridMainList.Rows[rowPos].Activate();
                                    this.GridMainList.Rows[rowPos].Selected = true;
                                }
                            }

                            // Runs whether or not a sort was saved, so the grid applies any sorted
                            // columns it now holds.
                            this.GridMainList.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                        }
                        catch (Exception r)
                        {
                            // Any exception from the reload or the re-sort ends up here as a
                            // message box, and the form stays open.
                            System.Windows.Forms.MessageBox.Show("Fejl i load: " + r.Message);
                        }
                        break;
                    }
                case "exitform":
                    {
                        // Closing the form ends its message handling. Dispose below then releases
                        // the components container.
                        this.Close();
                        break;
                    }
            }
        }
        /// <summary>
        /// F5 opens the account search by account number, only while the combo is editable. The
        /// accounts are loaded here only if the table is still empty.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            // The cast assumes the handler is attached only to UltraCombo controls, as the
            // designer does for CbFinanceAccount.
            UltraCombo _dataflag = (UltraCombo)sender;
            // The designer sets ReadOnly to true, so F5 does nothing until the combo is made
            // editable.
            if (e.KeyCode == Keys.F5 && _dataflag.ReadOnly == false)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                // GetData normally fills _dtFinans already. This load only covers the case where
                // it is still empty.
                if (_dtFinans.Rows.Count == 0) _dtFinans = ListConverter.ListConverter_ToDataTable(InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                System.Windows.Forms.DialogResult _msgResult = DialogResult.None;
                // The combo's current text is passed as the starting search value, and the
                // dialog's result comes back through _msgResult.
                string _search_result = F5_search.search_of_accounts(_dtFinans, (_dataflag).Text, ref _msgResult, "KontoNr");
                // The text is set only when the search returns OK and a non-empty result.
                // Otherwise the combo keeps what it had.
                if (_msgResult == DialogResult.OK)
                {
                    if (_search_result != "")
                        (_dataflag).Text = _search_result;
                    return;
                }
            }
        }
        /// <summary>
        /// Works like account_KeyDown but searches the Beskrivelse column, for the account-name
        /// combo.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {
            // Attached by the designer to CbFinanceAccountText.
            UltraCombo _dataflag = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && _dataflag.ReadOnly == false)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                // Uses the same reload-if-empty rule as the account-number search, so both
                // handlers share one loaded table.
                if (_dtFinans.Rows.Count == 0) _dtFinans = ListConverter.ListConverter_ToDataTable(InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                System.Windows.Forms.DialogResult _msgResult = DialogResult.None;
                // Only the column key differs from account_KeyDown. This search matches on the
                // account description column.
                string _search_result = F5_search.search_of_accounts(_dtFinans, (_dataflag).Text, ref _msgResult, "Beskrivelse");
                if (_msgResult == DialogResult.OK)
                {
                    if (_search_result != "")
                        (_dataflag).Text = _search_result;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets up an account combo. It also attaches the layout, row-sync and leave handlers,
        /// detaching them first, so each handler is attached only once per combo.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // Each handler is removed before it is added. Because GetData calls this method on
            // every reload, each handler still fires only once per event.
            _cb.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_InitializeLayout);
            _cb.RowSelected -= new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cb_RowSelected);
            _cb.Leave -= new System.EventHandler(this.cb_Leave);
            _cb.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_InitializeLayout);
            _cb.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cb_RowSelected);
            _cb.Leave += new System.EventHandler(this.cb_Leave);
            // The null data member binds the combo to _dtFinans itself. Its columns are therefore
            // _dtFinans columns, which cb_InitializeLayout looks up by key.
            _cb.SetDataBinding(_dtFinans, null);
            _cb.DisplayMember = _display;
            // Display and value members are set after the data binding, using the keys the caller
            // passes.
            _cb.ValueMember = _value;
        }
        #region Initialize the Combo
        /// <summary>
        /// Shows only account number and account name, sorted ascending and read-only; every other
        /// column stays hidden.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int idx = 0;
            UltraGridBand band = e.Layout.Bands[0];
            // Hides every column first, so only the two columns set up below are shown in the
            // dropdown.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            idx += 1;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = idx;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            // NoEdit keeps the dropdown cells read-only, so choosing a row never changes the
            // account table.
            band.Columns["KontoNr"].CellActivation = Activation.NoEdit;
            // Both shown columns carry an ascending sort indicator. The account number is set up
            // first.
            band.Columns["KontoNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;


            idx += 1;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = idx;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;
            band.Columns["Beskrivelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            // Row selection with extended select matches the settings on the main grid.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Keeps the paired account combos on the same row. The partner is found by swapping
        /// "Konto" and "Navn" in the sender's name, so the paired controls must follow that naming.
        /// </summary>
        private void cb_RowSelected(object sender, RowSelectedEventArgs e)
        {
            // A throwaway placeholder. The next branch always replaces it with the looked-up
            // partner.
            Control new_cb = new Control();
            UltraCombo _list_one = (UltraCombo)sender;
            // Example: a sender named with "Konto" has that word replaced by "Navn", and the
            // result is looked up among the direct children of GbPosInOutCauses.
            if ((_list_one.Name.Contains("Konto")))
                new_cb = GbPosInOutCauses.Controls[(_list_one.Name).Replace("Konto", "Navn")];
            else
                new_cb = GbPosInOutCauses.Controls[(_list_one.Name).Replace("Navn", "Konto")];
            UltraCombo _list_two = (UltraCombo)new_cb;
            // The partner's handler is detached while its row is set, so its own RowSelected does
            // not call back here and loop. It is attached again afterwards.
            _list_two.RowSelected -= new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cb_RowSelected);
            try
            {
                // If the sender has no selected row, reading SelectedRow throws. The empty catch
                // below swallows this, and the partner is left unchanged.
                if ((_list_one.SelectedRow.Index) > -1)
                {
                    int active_row_index_one = _list_one.SelectedRow.Index;
                    // The same row index is used in both combos, which assumes both are bound to
                    // the same _dtFinans rows in the same order.
                    _list_two.Rows[active_row_index_one].Activate();
                    _list_two.Rows[active_row_index_one].Selected = true;
                }
            }
            catch
            {
            }
            // Reattached whether or not the row copy succeeded, so the partner keeps syncing later
            // selections.
            _list_two.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cb_RowSelected);
        }
        /// <summary>
        /// When one combo of the pair is left empty, its partner is cleared as well, so a number
        /// and a name never stay out of step.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            // The partner is found by the same name swap as in cb_RowSelected.
            Control new_cb = new Control();
            UltraCombo _list_one = (UltraCombo)sender;
            if ((_list_one.Name.Contains("Konto")))
                new_cb = GbPosInOutCauses.Controls[(_list_one.Name).Replace("Konto", "Navn")];
            else
                new_cb = GbPosInOutCauses.Controls[(_list_one.Name).Replace("Navn", "Konto")];
            UltraCombo _list_two = (UltraCombo)new_cb;

            // Only an empty sender clears the partner. A non-empty value is not copied across
            // here, because row syncing happens in cb_RowSelected.
            if (_list_one.Text == "")
            {
                _list_two.Text = "";
            }
        }

        /// <summary>
        /// F5 opens the grid search over _dtFinans, searching Beskrivelse. It runs only while the
        /// combo has focus and is editable.
        /// </summary>
        private void CbFinanceAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // All three conditions must hold: the key is F5, the combo has focus, and the combo is
            // not read-only.
            if ((e.KeyCode == Keys.F5) && (this.CbFinanceAccount.Focused == true) && (CbFinanceAccount.ReadOnly == false))
            {
                // A new search form is built for each F5 press and disposed after it closes.
                SelectSearchFromGridForm Frm = new SelectSearchFromGridForm();
                Frm._dtValgFra = _dtFinans;
                // Each numbered field is paired with a _dtFinans column key, and those keys must
                // match the table's column names.
                Frm._field1 = 1;
                Frm._field1str = "KontoNr";
                Frm._field2 = 2;
                Frm._field2str = "Beskrivelse";
                Frm._field3 = 3;
                Frm._field3str = "Kontotype";
                // The search form filters on the description column, even though the combo holds
                // the account number.
                Frm._SearchInThisField = "Beskrivelse";
                Frm.tbSearchText.Focus();
                // ShowDialog blocks until the user picks a row or cancels. Only OK writes a value
                // back.
                var result = Frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The value in cell 1 of the chosen row is written to the combo, so it must
                    // stay the account-number column of the search form.
                    CbFinanceAccount.Text = Frm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                }
                // Disposed on both OK and cancel, since it was shown modally and is no longer
                // needed.
                Frm.Dispose();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup is done here. It disposes the components container that the
            // toolbars manager was created with.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: tab 0 ("Liste") holds the grid and tab 1 ("Generelt") holds the detail
        /// group, matching the indexes used by the tab switching code. It wires Load, KeyDown,
        /// ToolClick, the grid's layout and double-click handlers, and the account combos' KeyDown
        /// handlers. The detail editors start read-only, and the account combos and their labels
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridMainList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbPosInOutCauses = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbFinanceAccountText = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbFinanceAccount = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TbxTypeDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTypeText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.LandaroPosInOuCauses_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tc_type = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.CbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridMainList)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbPosInOutCauses)).BeginInit();
            this.GbPosInOutCauses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbFinanceAccountText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbFinanceAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTypeDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTypeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.LandaroPosInOuCauses_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroPosInOuCauses_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_type)).BeginInit();
            this.tc_type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbType)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.GridMainList);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(780, 523);
            // 
            // GridMainList
            // 
            this.GridMainList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.GridMainList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridMainList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridMainList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridMainList.DisplayLayout.GroupByBox.Hidden = true;
            this.GridMainList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridMainList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridMainList.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridMainList.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridMainList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridMainList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridMainList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridMainList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridMainList.DisplayLayout.Override.CellPadding = 0;
            this.GridMainList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridMainList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridMainList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridMainList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridMainList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridMainList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridMainList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridMainList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridMainList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridMainList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridMainList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridMainList.DisplayLayout.UseFixedHeaders = true;
            this.GridMainList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridMainList.Location = new System.Drawing.Point(0, 0);
            this.GridMainList.Name = "GridMainList";
            this.GridMainList.Size = new System.Drawing.Size(780, 523);
            this.GridMainList.TabIndex = 6;
            this.GridMainList.Text = "ultraGrid1";
            this.GridMainList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridMainList_InitializeLayout);
            this.GridMainList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridMainList_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.GbPosInOutCauses);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(780, 523);
            // 
            // GbPosInOutCauses
            // 
            this.GbPosInOutCauses.Controls.Add(this.label4);
            this.GbPosInOutCauses.Controls.Add(this.CbType);
            this.GbPosInOutCauses.Controls.Add(this.CbFinanceAccountText);
            this.GbPosInOutCauses.Controls.Add(this.CbFinanceAccount);
            this.GbPosInOutCauses.Controls.Add(this.label19);
            this.GbPosInOutCauses.Controls.Add(this.label20);
            this.GbPosInOutCauses.Controls.Add(this.label3);
            this.GbPosInOutCauses.Controls.Add(this.TbxTypeDesc);
            this.GbPosInOutCauses.Controls.Add(this.TbxTypeText);
            this.GbPosInOutCauses.Controls.Add(this.TbxId);
            this.GbPosInOutCauses.Controls.Add(this.label1);
            this.GbPosInOutCauses.Controls.Add(this.label2);
            this.GbPosInOutCauses.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.GbPosInOutCauses.HeaderAppearance = appearance1;
            this.GbPosInOutCauses.Location = new System.Drawing.Point(0, 0);
            this.GbPosInOutCauses.Name = "GbPosInOutCauses";
            this.GbPosInOutCauses.Size = new System.Drawing.Size(780, 523);
            this.GbPosInOutCauses.TabIndex = 558;
            this.GbPosInOutCauses.Text = "Stamdata";
            // 
            // CbFinanceAccountText
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.CbFinanceAccountText.Appearance = appearance2;
            this.CbFinanceAccountText.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.CbFinanceAccountText.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbFinanceAccountText.DisplayLayout.Appearance = appearance3;
            this.CbFinanceAccountText.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbFinanceAccountText.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFinanceAccountText.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFinanceAccountText.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.CbFinanceAccountText.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFinanceAccountText.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.CbFinanceAccountText.DisplayLayout.MaxColScrollRegions = 1;
            this.CbFinanceAccountText.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbFinanceAccountText.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbFinanceAccountText.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.CbFinanceAccountText.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbFinanceAccountText.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.CbFinanceAccountText.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbFinanceAccountText.DisplayLayout.Override.CellAppearance = appearance10;
            this.CbFinanceAccountText.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbFinanceAccountText.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFinanceAccountText.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.CbFinanceAccountText.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.CbFinanceAccountText.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbFinanceAccountText.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.CbFinanceAccountText.DisplayLayout.Override.RowAppearance = appearance13;
            this.CbFinanceAccountText.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbFinanceAccountText.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.CbFinanceAccountText.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbFinanceAccountText.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbFinanceAccountText.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbFinanceAccountText.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbFinanceAccountText.Location = new System.Drawing.Point(219, 324);
            this.CbFinanceAccountText.Name = "CbFinanceAccountText";
            this.CbFinanceAccountText.ReadOnly = true;
            this.CbFinanceAccountText.Size = new System.Drawing.Size(204, 22);
            this.CbFinanceAccountText.TabIndex = 5026;
            this.CbFinanceAccountText.Visible = false;
            this.CbFinanceAccountText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // CbFinanceAccount
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.CbFinanceAccount.Appearance = appearance15;
            this.CbFinanceAccount.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.CbFinanceAccount.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbFinanceAccount.DisplayLayout.Appearance = appearance16;
            this.CbFinanceAccount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbFinanceAccount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFinanceAccount.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFinanceAccount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.CbFinanceAccount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFinanceAccount.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.CbFinanceAccount.DisplayLayout.MaxColScrollRegions = 1;
            this.CbFinanceAccount.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbFinanceAccount.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbFinanceAccount.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.CbFinanceAccount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbFinanceAccount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.CbFinanceAccount.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbFinanceAccount.DisplayLayout.Override.CellAppearance = appearance23;
            this.CbFinanceAccount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbFinanceAccount.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFinanceAccount.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.CbFinanceAccount.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.CbFinanceAccount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbFinanceAccount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.CbFinanceAccount.DisplayLayout.Override.RowAppearance = appearance26;
            this.CbFinanceAccount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbFinanceAccount.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.CbFinanceAccount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbFinanceAccount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbFinanceAccount.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbFinanceAccount.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbFinanceAccount.Location = new System.Drawing.Point(113, 324);
            this.CbFinanceAccount.Name = "CbFinanceAccount";
            this.CbFinanceAccount.ReadOnly = true;
            this.CbFinanceAccount.Size = new System.Drawing.Size(100, 22);
            this.CbFinanceAccount.TabIndex = 5025;
            this.CbFinanceAccount.Visible = false;
            this.CbFinanceAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(17, 304);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(203, 13);
            this.label19.TabIndex = 5028;
            this.label19.Text = "Kassekladde modkonto ( F5 - Søg konto )";
            this.label19.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(17, 329);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(52, 13);
            this.label20.TabIndex = 5027;
            this.label20.Text = "Konto Nr.";
            this.label20.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 5024;
            this.label3.Text = "Beskrivelse";
            // 
            // TbxTypeDesc
            // 
            this.TbxTypeDesc.AcceptsReturn = true;
            this.TbxTypeDesc.AccessibleDescription = "";
            this.TbxTypeDesc.AccessibleName = "";
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance28.TextHAlignAsString = "Left";
            this.TbxTypeDesc.Appearance = appearance28;
            this.TbxTypeDesc.BackColor = System.Drawing.Color.White;
            this.TbxTypeDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxTypeDesc.Location = new System.Drawing.Point(113, 110);
            this.TbxTypeDesc.Multiline = true;
            this.TbxTypeDesc.Name = "TbxTypeDesc";
            this.TbxTypeDesc.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxTypeDesc.ShowOverflowIndicator = true;
            this.TbxTypeDesc.Size = new System.Drawing.Size(310, 182);
            this.TbxTypeDesc.TabIndex = 5023;
            this.TbxTypeDesc.UseAppStyling = true;
            // 
            // TbxTypeText
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.TbxTypeText.Appearance = appearance29;
            this.TbxTypeText.BackColor = System.Drawing.Color.White;
            this.TbxTypeText.Location = new System.Drawing.Point(113, 83);
            this.TbxTypeText.MaxLength = 100;
            this.TbxTypeText.Name = "TbxTypeText";
            this.TbxTypeText.ReadOnly = true;
            this.TbxTypeText.Size = new System.Drawing.Size(310, 21);
            this.TbxTypeText.TabIndex = 37;
            // 
            // TbxId
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            this.TbxId.Appearance = appearance30;
            this.TbxId.BackColor = System.Drawing.Color.White;
            this.TbxId.Location = new System.Drawing.Point(113, 25);
            this.TbxId.Name = "TbxId";
            this.TbxId.ReadOnly = true;
            this.TbxId.Size = new System.Drawing.Size(113, 21);
            this.TbxId.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = " ";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Navn";
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(800, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 604);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(800, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 549);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(792, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 549);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // LandaroPosInOuCauses_Fill_Panel
            // 
            this.LandaroPosInOuCauses_Fill_Panel.ClientArea.Controls.Add(this.tc_type);
            this.LandaroPosInOuCauses_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroPosInOuCauses_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroPosInOuCauses_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LandaroPosInOuCauses_Fill_Panel.Name = "LandaroPosInOuCauses_Fill_Panel";
            this.LandaroPosInOuCauses_Fill_Panel.Size = new System.Drawing.Size(784, 549);
            this.LandaroPosInOuCauses_Fill_Panel.TabIndex = 8;
            // 
            // tc_type
            // 
            this.tc_type.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_type.Controls.Add(this.ultraTabPageControl4);
            this.tc_type.Controls.Add(this.ultraTabPageControl6);
            this.tc_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_type.Location = new System.Drawing.Point(0, 0);
            this.tc_type.Name = "tc_type";
            this.tc_type.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_type.Size = new System.Drawing.Size(784, 549);
            this.tc_type.TabIndex = 22;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tc_type.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(780, 523);
            // 
            // CbType
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            this.CbType.Appearance = appearance31;
            this.CbType.BackColor = System.Drawing.Color.White;
            this.CbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Ingen type";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Tilbud";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Ordre";
            valueListItem4.DataValue = ((short)(3));
            valueListItem4.DisplayText = "Arbejdsordre";
            valueListItem5.DataValue = ((short)(4));
            valueListItem5.DisplayText = "Faktura";
            valueListItem6.DataValue = ((short)(5));
            valueListItem6.DisplayText = "Kreditnota";
            this.CbType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.CbType.LimitToList = true;
            this.CbType.Location = new System.Drawing.Point(113, 52);
            this.CbType.Name = "CbType";
            this.CbType.ReadOnly = true;
            this.CbType.Size = new System.Drawing.Size(113, 21);
            this.CbType.SyncWithCurrencyManager = true;
            this.CbType.TabIndex = 5029;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 5030;
            this.label4.Text = "Navn";
            // 
            // LandaroPosInOuCauses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 612);
            this.Controls.Add(this.LandaroPosInOuCauses_Fill_Panel);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Name = "LandaroPosInOuCauses";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kategori -gruppe -værdi typer";
            this.Load += new System.EventHandler(this.LandaroPosInOuCauses_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroPosInOuCauses_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridMainList)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbPosInOutCauses)).EndInit();
            this.GbPosInOutCauses.ResumeLayout(false);
            this.GbPosInOutCauses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbFinanceAccountText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbFinanceAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTypeDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTypeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.LandaroPosInOuCauses_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroPosInOuCauses_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_type)).EndInit();
            this.tc_type.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
