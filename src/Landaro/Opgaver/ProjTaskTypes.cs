/*
 * Lists project task types in a grid and edits them through bound editors, saving and deleting
 * through the shared DbFunctionsAll helpers. Load reads all rows into one DataTable inside
 * _dsTypes and points a single BindingSource at it. Load then binds the grid and, once both combo
 * boxes have their lists, the editors. The toolbar handler moves the form between browsing and
 * editing by toggling the toolbar tools, the grid's Enabled flag, the group box's editability and
 * the selected tab, all in step. Grid events hide every column except three, fill the unbound
 * Type_text column for each row, and stop the Delete key in the grid.
 */
namespace Landaro.Opgaver
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Utilities;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using MenuToolLib;
    using MenuClass = MenuToolLib.MenuClass;
    using System.Linq;
    using Shared_forms;
    using BusinessLogic;
    using ToolLib;
    
    /// <summary>
    /// Settings form for project task types: a grid on the "Liste" tab and bound editors on the
    /// "Generelt" tab, driven by the ribbon toolbar. Editors and grid share one BindingSource, so
    /// the grid's active row decides which record the editors show.
    /// </summary>
    public class ProjTaskTypes : Form
    {
        /// <summary>
        /// Holds the rows returned by GetAll_ProjTaskType. It is replaced in Load, so the empty
        /// table created here is never shown.
        /// </summary>
        private DataTable _dtTypes = new DataTable();
        /// <summary>
        /// Owns the task-type table once Load adds it. Add, save, cancel and delete all look the
        /// table up here by name rather than through _dtTypes.
        /// </summary>
        public DataSet _dsTypes = new DataSet();
        /// <summary>
        /// The one currency manager behind both the grid and the editors. Its Position is the
        /// record that save and delete act on.
        /// </summary>
        private BindingSource _bsTypes = new BindingSource();

        /// <summary>
        /// Filled only when the departments module is licensed, and otherwise left as an empty
        /// table.
        /// </summary>
        private DataTable _dtDepartments = new DataTable();

        /// <summary>
        /// The ID/Description list built from the ProjOpg_Types enum, used as the list for the type
        /// combo box.
        /// </summary>
        private DataTable _dtProjType = new DataTable();

        /// <summary>
        /// Used only for its type, from which Load builds the enum list. Its value is never read.
        /// </summary>
        private ProjOpg_Types _ProjTaskTypes = ProjOpg_Types.Ingen_type;

        /// <summary>
        /// Container for designer components created with it, such as the toolbars manager. Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first, because CreateTab needs ultraToolbarsManager1 to
        /// exist and uses this.Name, which the designer sets to "ProjTaskTypes".
        /// </summary>
        public ProjTaskTypes()
        {
            this.InitializeComponent();
            // The menu cache needs the application path before CreateTab builds the ribbon for
            // this form name.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Sets a value on the shared global cache singleton, so it applies to everything that
            // reads it later, not only this form. It is set before the ribbon is created.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Runs once on the form's Load event. The order is table, DataSet, BindingSource, grid,
        /// combo lists, and then editor bindings.
        /// </summary>
        private void ProjOpgType_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown see keys before the focused control, so the
            // general shortcuts work anywhere on the form.
            this.KeyPreview = true;

            this._dtTypes = DBProjbilagFunc.GetAll_ProjTaskType();
            // A DataTable can belong to only one DataSet, and the DataSet rejects a second table
            // with the same name. For that reason this add happens only once, in Load.
            this._dsTypes.Tables.Add(this._dtTypes);

            this._bsTypes.DataSource = this._dsTypes;
            // The DataMember is resolved by table name, so the table returned by
            // GetAll_ProjTaskType must be named "ProjTaskTypes". The same literal is used in add,
            // save and delete.
            this._bsTypes.DataMember = "ProjTaskTypes";

            // An empty data member binds the grid to the BindingSource itself, so a grid row
            // change moves the editors too. This binding also raises InitializeLayout and
            // InitializeRow for the rows.
            this.gridProjTaskTypes.SetDataBinding(this._bsTypes, "");

            // The list built from ProjOpg_Types replaces the items set up in the designer. The
            // "type" column is matched against the list's ID.
            this._dtProjType = SystemEnums.EnumToDataTable(this._ProjTaskTypes.GetType());
            this.cbProjArtTypes.DataSource = this._dtProjType;
            this.cbProjArtTypes.DisplayMember = "Description";
            this.cbProjArtTypes.ValueMember = "ID";
            // Something is selected before binding, so an empty list would throw here.
            this.cbProjArtTypes.SelectedIndex = 0;

            // Departments are loaded only under this license. Otherwise the combo box is hidden,
            // but BindingTypes still binds it to "department".
            if (LicenseUtils.ModDepartments)
            {
                // The connection is used only to read departments and is disposed right
                // afterwards. The DataTable keeps its rows in memory.
                using (db_conn conn = new db_conn())
                {
                    this.cbDepartments.Visible = true;
                    this.lblDepartments.Visible = true;
                    this._dtDepartments = db_departments_func.get_all_departments(conn.da);

                    this.cbDepartments.DataSource = this._dtDepartments;
                    this.cbDepartments.DisplayMember = "name";
                    this.cbDepartments.ValueMember = "id";
                }
            }
            else
            {
                this.cbDepartments.Visible = false;
                this.lblDepartments.Visible = false;
            }

            // Binding runs last, after both combo boxes have their DataSource and ValueMember.
            // Otherwise ReadValue would have no list to match the bound "type" and "department"
            // values against.
            this.BindingTypes();
        }
        /// <summary>
        /// Fires for every key on the form because KeyPreview is set. It packages the form name and
        /// key data for the shared shortcut runner, which decides what, if anything, to do.
        /// </summary>
        private void ProjOpgType_KeyDown(object sender, KeyEventArgs e)
        {
            Landaro.Utilities.shortcuts shortcuts = new Landaro.Utilities.shortcuts();
            shortcuts.name = this.Name;
            shortcuts.keys_pressed = e;

            Landaro.Utilities.shortcuts.run_general_shortcuts(shortcuts);
        }
        /// <summary>
        /// Called once from Load. Adding a second binding for the same editor property throws in
        /// WinForms, so calling this again needs the old bindings cleared first.
        /// </summary>
        private void BindingTypes()
        {
            // ReadValue pushes the current row into each editor right away instead of waiting for
            // the first position change.
            this.tb_text.DataBindings.Add("text", this._bsTypes, "name").ReadValue();
            // The combo box's Value is matched against the ValueMember "ID" of the enum table, so
            // a stored type shows its description.
            this.cbProjArtTypes.DataBindings.Add("Value", this._bsTypes, "type").ReadValue();
            this.cbDepartments.DataBindings.Add("Value", this._bsTypes, "department").ReadValue();
            // The hint labels beside this editor describe the field as semicolon-separated file
            // patterns, for example *.pdf;*.docx.
            this.tb_doc_type_with_end_invoice.DataBindings.Add("Value", this._bsTypes, "doc_type_with_end_invoice").ReadValue();
        }
        #region Toolbar
        /// <summary>
        /// Dispatches on the ribbon tool key string. The tools themselves come from
        /// MenuClass.CreateTab in the constructor, so these keys must match the keys that the menu
        /// setup defines.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":
                    // The grid stays disabled while editing so the current row cannot change under
                    // unsaved editor values. Save and cancel re-enable it.
                    this.gridProjTaskTypes.Enabled = false;
                    // The first list of tool keys is enabled and the second disabled; save and
                    // cancel swap the lists back.
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete", ultraToolbarsManager1);
                    Guid newGuid = Guid.NewGuid();

                    // NewRow only gives a row with the table's schema. It does not join the table
                    // until Rows.Add, and columns not set here keep their defaults.
                    DataRow row = this._dsTypes.Tables["ProjTaskTypes"].NewRow();

                    row["Company"] = GlobalVar.ActiveId;
                    // type_id is the number shown in the grid's Id column. It is separate from the
                    // "Id" key column that save and delete use.
                    row["type_id"] = DBProjbilagFunc.get_next_type_id();
                    row["name"] = "";
                    // Type 0 matches the "Ingen type" entry, so a new row starts with no document
                    // kind.
                    row["type"] = 0;
                    // Creation and modification stamps start out the same for a new row.
                    row["c_date"] = DateTime.Now;
                    row["c_by"] = GlobalVar._CurrentUserId;
                    row["m_date"] = DateTime.Now;
                    row["m_by"] = GlobalVar._CurrentUserId;
                    // The row enters the table in the Added state. Save or cancel later resolves
                    // it through DoInsertUpdateCancel.
                    this._dsTypes.Tables["ProjTaskTypes"].Rows.Add(row);

                    // The new row is appended to the table, so the last grid row is activated.
                    // This moves the binding position onto it and the editors show the blank
                    // record.
                    this.gridProjTaskTypes.Rows[this.gridProjTaskTypes.Rows.Count - 1].Activate();
                    this.gridProjTaskTypes.Rows[this.gridProjTaskTypes.Rows.Count - 1].Selected = true;

                    // Repaints the grid so the appended row shows at once.
                    this.gridProjTaskTypes.Refresh();
                    // "enable" opens the editors in the group box; an empty string in save and
                    // cancel locks them again.
                    DbFunctionsAll.SetMemGroupEnable(this.gb_ProjOpgType, "enable");
                    // Editing happens on the second tab, so leave the list tab if it is showing.
                    if (this.tcProjOpgType.SelectedTab.Index == 0)
                    {
                        // Both SelectedTab and ActiveTab are set, and every tab switch in this
                        // form does the same.
                        this.tcProjOpgType.SelectedTab = this.tcProjOpgType.Tabs[1];
                        this.tcProjOpgType.ActiveTab = this.tcProjOpgType.Tabs[1];
                    }
                    // Focus plus Select(0, 0) puts the caret at the start of the name box without
                    // selecting any text.
                    this.tb_text.Focus();
                    this.tb_text.Select(0, 0);
                    break;

                // Same editing state as add, but no row is created, so the current BindingSource
                // row is edited in place.
                case "edit":
                    if (this.tcProjOpgType.SelectedTab.Index == 0)
                    {
                        this.tcProjOpgType.SelectedTab = this.tcProjOpgType.Tabs[1];
                        this.tcProjOpgType.ActiveTab = this.tcProjOpgType.Tabs[1];
                    }
                    this.gridProjTaskTypes.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete", ultraToolbarsManager1);
                    DbFunctionsAll.SetMemGroupEnable(this.gb_ProjOpgType, "enable");
                    this.tb_text.Focus();
                    this.tb_text.Select(0, 0);
                    break;

                // The toolbar is switched back to browse mode before the save runs.
                case "save":
                    {
                        MenuClass.ToolbarManagerEnableDisable("add|edit|delete", "save|cancel", ultraToolbarsManager1);
                        Cursor.Current = Cursors.WaitCursor;
                        int index = this._bsTypes.Position;
                        // Key column "Id" identifies the row for the insert or update.
                        int ret = DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsTypes, this._dsTypes, "ProjTaskTypes", 1, true, "Id");
                        // Locks the editors again; the grid is re-enabled only after the save call
                        // returns.
                        DbFunctionsAll.SetMemGroupEnable(this.gb_ProjOpgType, "");
                        this.gridProjTaskTypes.Refresh();
                        this.gridProjTaskTypes.Enabled = true;
                        Cursor.Current = Cursors.Default;

                        // After saving, the form returns to the list tab.
                        this.tcProjOpgType.SelectedTab = this.tcProjOpgType.Tabs[0];
                        this.tcProjOpgType.ActiveTab = this.tcProjOpgType.Tabs[0];
                        break;
                    }

                // Unlike save, cancel sets no wait cursor and does not refresh the grid.
                case "cancel":
                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete", "save|cancel", ultraToolbarsManager1);

                    // The return value is not checked. The grid and editors are re-enabled
                    // whatever the cancel does to the pending row.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsTypes, this._dsTypes, "ProjTaskTypes", 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable(this.gb_ProjOpgType, "");
                    this.tcProjOpgType.SelectedTab = this.tcProjOpgType.Tabs[0];
                    this.tcProjOpgType.ActiveTab = this.tcProjOpgType.Tabs[0];
                    this.gridProjTaskTypes.Enabled = true;
                    break;

                // The database row is deleted first, and the local row only after the database
                // reports success.
                case "delete":
                    {
                        bool selected = false;
                        if (this.gridProjTaskTypes.ActiveRow != null)
                        {
                            // Delete goes ahead only when exactly one row is selected and a row is
                            // active.
                            selected = this.gridProjTaskTypes.Selected.Rows.Count == 1;
                        }

                        if (selected)
                        {
                            DialogResult dlgResult = DialogResult.No;

                            // The name cell's value is shown in the confirmation text; a DBNull
                            // name shows as an empty string.
                            dlgResult = MessageBox.Show("Vil du slette ( " + this.gridProjTaskTypes.ActiveRow.Cells["name"].Value.ToString() + " ) ?", " www.vendor.example",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (dlgResult == DialogResult.Yes)
                            {
                                // delete record here
                                DataRow currentProjOpgType_Row = ((DataRowView)this._bsTypes.Current).Row;
                                // This is the row's position in the DataTable, not in the grid.
                                // The grid may be sorted or filtered, so its index can differ.
                                int index = this._dsTypes.Tables["ProjTaskTypes"].Rows.IndexOf(currentProjOpgType_Row);
                                // Passes the table, the row's table index and the key column "Id",
                                // so DoDelete can find the database record for that row.
                                int ret = DbFunctionsAll.DoDelete(this._dsTypes.Tables["ProjTaskTypes"], index, "Id");
                                // The local row is removed only when DoDelete reports 1. With any
                                // other result the grid stays unchanged.
                                if (ret == 1)
                                {
                                    // The neighbour index is taken before Delete because the
                                    // active grid row is gone afterwards. When the first row is
                                    // deleted, currRecord is -1 and nothing is reactivated.
                                    int currRecord = this.gridProjTaskTypes.ActiveRow.ListIndex - 1;
                                    // Marks the row Deleted. Because the row was already in the
                                    // table, it stays in the table until AcceptChanges.
                                    this._dsTypes.Tables["ProjTaskTypes"].Rows[index].Delete();
                                    if (currRecord >= 0)
                                    {
                                        // Example: deleting the row at ListIndex 3 gives
                                        // currRecord 2, so grid row 2 becomes active and selected.
                                        this.gridProjTaskTypes.Rows[currRecord].Activate();
                                        this.gridProjTaskTypes.Rows[currRecord].Selected = true;
                                    }

                                    // AcceptChanges drops the row left in Deleted state once the
                                    // database delete has returned 1. After that it no longer
                                    // counts as a pending change in the DataSet.
                                    this._dsTypes.AcceptChanges();

                                    this.tcProjOpgType.SelectedTab = this.tcProjOpgType.Tabs[0];
                                    this.tcProjOpgType.ActiveTab = this.tcProjOpgType.Tabs[0];
                                }
                            }
                        }
                        break;
                    }

                // Closing the form leads to Dispose, which releases the designer components.
                case "exitform":
                    this.Close();
                    break;

                // Any tool key not listed above only shows a message box.
                default:
                    MessageBox.Show("Tool trykket!");
                    break;
            }
        }
        #endregion
        #region _gridProjTaskTypes
        /// <summary>
        /// Fires when the grid is bound in Load. Only band 0 is configured, since the source is one
        /// flat table.
        /// </summary>
        private void gridProjTaskTypes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int columnOrder = 0;
            // Cells display in full editing style, but each visible column is set to NoEdit below,
            // so the grid is read-only and editing happens on the second tab.
            this.gridProjTaskTypes.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Every column is hidden first, so only type_id, name and Type_text below become
                // visible, including any columns the query adds later.
                band.Columns[i].Hidden = true;
                // Applies the shared column filter setup to every column, hidden ones included.
                GridFilter.SetColumnFilter(band.Columns[i]);
            }
            // tillæg id
            columnOrder = columnOrder + 1;
            // columnOrder runs 1, 2, 3, so the visible order is Id, Navn, then Type.
            band.Columns["type_id"].Header.Caption = "Id";
            band.Columns["type_id"].Width = 50;
            band.Columns["type_id"].Hidden = false;
            band.Columns["type_id"].Header.VisiblePosition = columnOrder;
            band.Columns["type_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["type_id"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["type_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // tillæg navn
            columnOrder = columnOrder + 1;
            band.Columns["name"].Header.Caption = "Navn";
            band.Columns["name"].Width = 200;
            band.Columns["name"].Header.VisiblePosition = columnOrder;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // tillæg type_text
            columnOrder = columnOrder + 1;
            // Type_text is an unbound display column. The Exists check stops a second add if the
            // layout is initialised again on rebinding.
            if (!band.Columns.Exists("Type_text")) band.Columns.Add("Type_text");
            band.Columns["Type_text"].Header.Caption = "Type";
            band.Columns["Type_text"].Width = 200;
            band.Columns["Type_text"].Header.VisiblePosition = columnOrder;
            band.Columns["Type_text"].Hidden = false;
            band.Columns["Type_text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["Type_text"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Type_text"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // override settings //
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // This overrides the designer's CellSelect, so clicking any cell selects the whole
            // row.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Functions.ultragrid.set_grid_override_settings(this.gridProjTaskTypes, true, true, true, false, null, null);
        }
        /// <summary>
        /// Double-clicking only shows the detail tab. The editors stay locked until add or edit is
        /// used.
        /// </summary>
        private void gridProjTaskTypes_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // An active row whose Index is -1 is ignored here, as it is in the grid's KeyDown
            // handler.
            if (this.gridProjTaskTypes.ActiveRow != null && !(this.gridProjTaskTypes.ActiveRow.Index == -1))
            {
                if (this.tcProjOpgType.SelectedTab.Index == 0)
                {
                    this.tcProjOpgType.SelectedTab = this.tcProjOpgType.Tabs[1];
                    this.tcProjOpgType.ActiveTab = this.tcProjOpgType.Tabs[1];
                }
            }
        }
        /// <summary>
        /// Runs for each row when the grid initialises it, and fills the display-only Type_text
        /// cell from the stored type number.
        /// </summary>
        private void gridProjTaskTypes_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                // A DBNull type converts to "" and is skipped, leaving Type_text empty.
                if (e.Row.Cells["type"].Value.ToString() != "")
                {
                    // This initial value is always overwritten by the parse below.
                    ProjOpg_Types proj_opgType = ProjOpg_Types.Ingen_type;

                    // The stored number is cast straight to the enum. A value outside the enum
                    // still casts, and the description lookup decides what is shown.
                    proj_opgType = (ProjOpg_Types)int.Parse(e.Row.Cells["type"].Value.ToString());

                    // Example: a stored type 3 is cast to (ProjOpg_Types)3, and that member's
                    // description is written into Type_text.
                    e.Row.Cells["Type_text"].Value = SystemEnums.GetDescription(proj_opgType);
                }
            }
            catch (Exception ex)
            {
                // Parse or lookup errors are logged instead of thrown, so one bad row does not
                // stop the grid from loading. The timestamp is made filename-friendly: "/" and " "
                // become "_" and ":" is removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjTaskTypes.cs (#gridProjTaskTypes_InitializeRow)", ex, "");
            }
        }
        /// <summary>
        /// Other keys pass through unchanged, and so does Delete when no real row is active.
        /// </summary>
        private void gridProjTaskTypes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // With a real data row active, the Delete key is swallowed in the grid, so rows
                // can only be removed through the toolbar with its confirmation dialog.
                if (this.gridProjTaskTypes.ActiveRow != null && !(this.gridProjTaskTypes.ActiveRow.Index == -1))
                    e.Handled = true;
            }
        }
        #endregion
        /// <summary>
        /// The container holds components created with it, such as the toolbars manager. Disposing
        /// it releases them before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and wires Load, KeyDown, ToolClick and the grid's InitializeLayout,
        /// InitializeRow, DoubleClickRow and KeyDown handlers. The constructor must call it before
        /// anything touches these controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjTaskTypes));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridProjTaskTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_ProjOpgType = new Infragistics.Win.Misc.UltraGroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_doc_type_with_end_invoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDepartments = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDepartments = new System.Windows.Forms.Label();
            this.cbProjArtTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.ProjOpgType_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcProjOpgType = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ProjOpgType_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjOpgType_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjOpgType_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjOpgType_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProjTaskTypes)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_ProjOpgType)).BeginInit();
            this.gb_ProjOpgType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_doc_type_with_end_invoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProjArtTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_text)).BeginInit();
            this.ProjOpgType_Fill_Panel.ClientArea.SuspendLayout();
            this.ProjOpgType_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcProjOpgType)).BeginInit();
            this.tcProjOpgType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridProjTaskTypes);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1072, 650);
            // 
            // gridProjTaskTypes
            // 
            this.gridProjTaskTypes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridProjTaskTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProjTaskTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridProjTaskTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProjTaskTypes.DisplayLayout.GroupByBox.Hidden = true;
            this.gridProjTaskTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.gridProjTaskTypes.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridProjTaskTypes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridProjTaskTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridProjTaskTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridProjTaskTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridProjTaskTypes.DisplayLayout.Override.CellPadding = 0;
            this.gridProjTaskTypes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridProjTaskTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridProjTaskTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridProjTaskTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridProjTaskTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridProjTaskTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridProjTaskTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProjTaskTypes.Location = new System.Drawing.Point(0, 0);
            this.gridProjTaskTypes.Name = "gridProjTaskTypes";
            this.gridProjTaskTypes.Size = new System.Drawing.Size(1072, 650);
            this.gridProjTaskTypes.TabIndex = 0;
            this.gridProjTaskTypes.Text = "ultraGrid1";
            this.gridProjTaskTypes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridProjTaskTypes_InitializeLayout);
            this.gridProjTaskTypes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridProjTaskTypes_InitializeRow);
            this.gridProjTaskTypes.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridProjTaskTypes_DoubleClickRow);
            this.gridProjTaskTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridProjTaskTypes_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gb_ProjOpgType);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1072, 650);
            // 
            // gb_ProjOpgType
            // 
            this.gb_ProjOpgType.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLeftAlignedWithAllSidesEtched;
            this.gb_ProjOpgType.Controls.Add(this.label9);
            this.gb_ProjOpgType.Controls.Add(this.label7);
            this.gb_ProjOpgType.Controls.Add(this.label6);
            this.gb_ProjOpgType.Controls.Add(this.label4);
            this.gb_ProjOpgType.Controls.Add(this.label3);
            this.gb_ProjOpgType.Controls.Add(this.label2);
            this.gb_ProjOpgType.Controls.Add(this.tb_doc_type_with_end_invoice);
            this.gb_ProjOpgType.Controls.Add(this.label1);
            this.gb_ProjOpgType.Controls.Add(this.cbDepartments);
            this.gb_ProjOpgType.Controls.Add(this.lblDepartments);
            this.gb_ProjOpgType.Controls.Add(this.cbProjArtTypes);
            this.gb_ProjOpgType.Controls.Add(this.label5);
            this.gb_ProjOpgType.Controls.Add(this.tb_text);
            this.gb_ProjOpgType.Controls.Add(this.label8);
            this.gb_ProjOpgType.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_ProjOpgType.HeaderAppearance = appearance1;
            this.gb_ProjOpgType.Location = new System.Drawing.Point(0, 0);
            this.gb_ProjOpgType.Name = "gb_ProjOpgType";
            this.gb_ProjOpgType.Size = new System.Drawing.Size(1072, 650);
            this.gb_ProjOpgType.TabIndex = 558;
            this.gb_ProjOpgType.Text = "Fast tekst";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(113, 192);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(268, 13);
            this.label9.TabIndex = 648;
            this.label9.Text = "Eks. [*.pdf] -- flere typer adskilles med [;] -- [*.pdf;*.docx]";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(113, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 13);
            this.label7.TabIndex = 647;
            this.label7.Text = "Wildcard kan benyttes!";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(113, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(232, 13);
            this.label6.TabIndex = 646;
            this.label6.Text = "der tjekkes ikke om filer evt. er overført tidligere.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(113, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 13);
            this.label4.TabIndex = 645;
            this.label4.Text = "Bemærk: Kun ved slutfaktura, samt";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(313, 13);
            this.label3.TabIndex = 644;
            this.label3.Text = "til at blive overført til faktura/ordre, ved afslutning af arbejdsordre.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(296, 13);
            this.label2.TabIndex = 643;
            this.label2.Text = "Dokumenttype(r) er valg af fil typer, som automatisk markeres,";
            // 
            // tb_doc_type_with_end_invoice
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.tb_doc_type_with_end_invoice.Appearance = appearance2;
            this.tb_doc_type_with_end_invoice.BackColor = System.Drawing.Color.White;
            this.tb_doc_type_with_end_invoice.Location = new System.Drawing.Point(116, 103);
            this.tb_doc_type_with_end_invoice.Name = "tb_doc_type_with_end_invoice";
            this.tb_doc_type_with_end_invoice.ReadOnly = true;
            this.tb_doc_type_with_end_invoice.Size = new System.Drawing.Size(306, 21);
            this.tb_doc_type_with_end_invoice.TabIndex = 641;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 642;
            this.label1.Text = "Dokumenttype(r)";
            // 
            // cbDepartments
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDepartments.Appearance = appearance3;
            this.cbDepartments.BackColor = System.Drawing.Color.White;
            this.cbDepartments.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbDepartments.Location = new System.Drawing.Point(116, 76);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.ReadOnly = true;
            this.cbDepartments.Size = new System.Drawing.Size(115, 21);
            this.cbDepartments.TabIndex = 640;
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(24, 80);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 13);
            this.lblDepartments.TabIndex = 639;
            this.lblDepartments.Text = "Afdeling";
            // 
            // cbProjArtTypes
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance4.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance4.TextHAlignAsString = "Center";
            this.cbProjArtTypes.Appearance = appearance4;
            this.cbProjArtTypes.BackColor = System.Drawing.Color.White;
            this.cbProjArtTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbProjArtTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.cbProjArtTypes.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.cbProjArtTypes.LimitToList = true;
            this.cbProjArtTypes.Location = new System.Drawing.Point(116, 49);
            this.cbProjArtTypes.Name = "cbProjArtTypes";
            this.cbProjArtTypes.ReadOnly = true;
            this.cbProjArtTypes.Size = new System.Drawing.Size(306, 21);
            this.cbProjArtTypes.SyncWithCurrencyManager = true;
            this.cbProjArtTypes.TabIndex = 588;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 586;
            this.label5.Text = "Type";
            // 
            // tb_text
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.Black;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.tb_text.Appearance = appearance5;
            this.tb_text.BackColor = System.Drawing.Color.White;
            this.tb_text.Location = new System.Drawing.Point(116, 22);
            this.tb_text.Name = "tb_text";
            this.tb_text.ReadOnly = true;
            this.tb_text.Size = new System.Drawing.Size(306, 21);
            this.tb_text.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 587;
            this.label8.Text = "Navn";
            // 
            // ProjOpgType_Fill_Panel
            // 
            // 
            // ProjOpgType_Fill_Panel.ClientArea
            // 
            this.ProjOpgType_Fill_Panel.ClientArea.Controls.Add(this.tcProjOpgType);
            this.ProjOpgType_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ProjOpgType_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjOpgType_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.ProjOpgType_Fill_Panel.Name = "ProjOpgType_Fill_Panel";
            this.ProjOpgType_Fill_Panel.Size = new System.Drawing.Size(1076, 676);
            this.ProjOpgType_Fill_Panel.TabIndex = 0;
            // 
            // tcProjOpgType
            // 
            this.tcProjOpgType.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcProjOpgType.Controls.Add(this.ultraTabPageControl1);
            this.tcProjOpgType.Controls.Add(this.ultraTabPageControl2);
            this.tcProjOpgType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcProjOpgType.Location = new System.Drawing.Point(0, 0);
            this.tcProjOpgType.Margin = new System.Windows.Forms.Padding(4);
            this.tcProjOpgType.Name = "tcProjOpgType";
            this.tcProjOpgType.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcProjOpgType.Size = new System.Drawing.Size(1076, 676);
            this.tcProjOpgType.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            this.tcProjOpgType.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1072, 650);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ProjOpgType_Toolbars_Dock_Area_Left
            // 
            this._ProjOpgType_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjOpgType_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProjOpgType_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ProjOpgType_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjOpgType_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ProjOpgType_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._ProjOpgType_Toolbars_Dock_Area_Left.Name = "_ProjOpgType_Toolbars_Dock_Area_Left";
            this._ProjOpgType_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 676);
            this._ProjOpgType_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProjOpgType_Toolbars_Dock_Area_Right
            // 
            this._ProjOpgType_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjOpgType_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProjOpgType_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ProjOpgType_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjOpgType_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ProjOpgType_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1084, 55);
            this._ProjOpgType_Toolbars_Dock_Area_Right.Name = "_ProjOpgType_Toolbars_Dock_Area_Right";
            this._ProjOpgType_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 676);
            this._ProjOpgType_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProjOpgType_Toolbars_Dock_Area_Top
            // 
            this._ProjOpgType_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjOpgType_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProjOpgType_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ProjOpgType_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjOpgType_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ProjOpgType_Toolbars_Dock_Area_Top.Name = "_ProjOpgType_Toolbars_Dock_Area_Top";
            this._ProjOpgType_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1092, 55);
            this._ProjOpgType_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProjOpgType_Toolbars_Dock_Area_Bottom
            // 
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 731);
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.Name = "_ProjOpgType_Toolbars_Dock_Area_Bottom";
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1092, 8);
            this._ProjOpgType_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ProjTaskTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 739);
            this.Controls.Add(this.ProjOpgType_Fill_Panel);
            this.Controls.Add(this._ProjOpgType_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ProjOpgType_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ProjOpgType_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ProjOpgType_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProjTaskTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Faste tekster";
            this.Load += new System.EventHandler(this.ProjOpgType_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProjOpgType_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProjTaskTypes)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_ProjOpgType)).EndInit();
            this.gb_ProjOpgType.ResumeLayout(false);
            this.gb_ProjOpgType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_doc_type_with_end_invoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProjArtTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_text)).EndInit();
            this.ProjOpgType_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ProjOpgType_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcProjOpgType)).EndInit();
            this.tcProjOpgType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.Misc.UltraPanel ProjOpgType_Fill_Panel;
        /// <summary>
        /// Created with the components container, so Dispose releases it. CreateTab fills its
        /// ribbon, and its ToolClick event drives the form.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProjOpgType_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProjOpgType_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProjOpgType_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProjOpgType_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Tab 0 "Liste" holds the grid and tab 1 "Generelt" holds the editor group box. The code
        /// switches tabs by these indexes.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcProjOpgType;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Bound to _bsTypes, so its active row sets the record shown in the editors.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridProjTaskTypes;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Holds every editor. SetMemGroupEnable on this box switches them between locked and
        /// editable.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox gb_ProjOpgType;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Bound to the "name" column, and focused when add or edit starts.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_text;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Bound to "type". The designer items are replaced by the enum table in Load.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbProjArtTypes;
        /// <summary>
        /// Bound to "department". It is visible and filled only when the departments module is
        /// licensed.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDepartments;
        /// <summary>
        /// Its visibility always follows cbDepartments.
        /// </summary>
        private System.Windows.Forms.Label lblDepartments;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Bound to "doc_type_with_end_invoice". The labels below it are its help text.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_doc_type_with_end_invoice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
    }
}
