/*
 * Loads the full table from DBMedarbejderFunc.GetMedarbInternTypeAll into a DataSet and binds it
 * through one BindingSource to both the grid on the "Liste" tab and the Id, TypeText and IsActiv
 * editors on the "Generelt" tab, so both views follow the same current row. Toolbar clicks drive
 * the editing cycle: add and edit lock the grid, enable the group box and switch to the editor
 * tab; save and cancel hand the pending change to DbFunctionsAll.DoInsertUpdateCancel, disable the
 * editors and return to the list. GetData must run before any toolbar action, since every case
 * uses the fields it fills.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Sql;
using Landaro.DAL;
using ToolLib;

using Landaro.Utilities;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;


namespace Landaro.Functions
{
    public partial class MedarbInternType : Form
    {
        public MedarbInternType()
        {
            // InitializeComponent must come first because CreateTab works on
            // ultraToolbarsManager1, which it creates.
            InitializeComponent();
            // Sets the language prefix on the shared GlobalCache instance, not on this form alone.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            this.ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Full;
        }
        private void MedarbInternType_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown runs before the focused control's, so the
            // general shortcuts apply even while the grid or an editor has focus.
            KeyPreview = true;
            // Loading on Load rather than in the constructor means the grid's InitializeLayout
            // handler, wired in InitializeComponent, already exists when the binding triggers it.
            GetData();
        }
        private void MedarbInternType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            shortcuts shortcuts = new shortcuts();
            shortcuts.name = this.Name;
            shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortcuts);
        }
        private void GetData()
        {

            _bsMedarbInternType = new BindingSource();
            _dtMedarbInternType = new DataTable();
            _dsMedarbInternType = new DataSet();
            // The DataMember set below selects the table by name, so the returned table must be
            // named "MedarbInternType".
            _dtMedarbInternType = DBMedarbejderFunc.GetMedarbInternTypeAll();

            _dsMedarbInternType.Tables.Add(_dtMedarbInternType);
            // Marks the loaded rows unchanged, so only edits made after loading count as pending
            // for the later save or cancel.
            _dsMedarbInternType.AcceptChanges();

            _bsMedarbInternType.DataSource = _dsMedarbInternType;
            _bsMedarbInternType.DataMember = "MedarbInternType";

            // Binding the grid to the same BindingSource keeps the grid's active row and the
            // editors' Position in step.
            gridMedarbInternType.SetDataBinding(_bsMedarbInternType, "");

            BindingToForm();
        }
        private void BindingToForm()
        {
            // ReadValue fills each editor from the current row at once; after that the bindings
            // follow Position changes. The column names Id, TypeText and IsActiv must exist in the
            // loaded table.
            this.tbId.DataBindings.Add("text", _bsMedarbInternType, "Id").ReadValue();
            this.tbText.DataBindings.Add("text", _bsMedarbInternType, "TypeText").ReadValue();
            this.rbIsActive.DataBindings.Add("Checked", _bsMedarbInternType, "IsActiv").ReadValue();

        }
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Keys other than the five handled here do nothing.
            switch (e.Tool.Key)
            {
                case "add":
                    gridMedarbInternType.Enabled = false;
                    // The first list is enabled and the second disabled, so only save and cancel
                    // stay usable while a row is being edited.
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", ultraToolbarsManager1);
                    DataRow dr;
                    // The new row gets Company from GlobalVar.ActiveId, empty text and inactive
                    // status; Id is left for the save step to fill.
                    dr = _dsMedarbInternType.Tables["MedarbInternType"].NewRow();
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["TypeText"] = "";
                    dr["IsActiv"] = false;

                    _dsMedarbInternType.Tables["MedarbInternType"].Rows.Add(dr);
                    // Activating the last grid row moves the BindingSource to the row just added,
                    // so the editors show it.
                    gridMedarbInternType.Rows[gridMedarbInternType.Rows.Count - 1].Activate();
                    gridMedarbInternType.Rows[gridMedarbInternType.Rows.Count - 1].Selected = true;
                    gridMedarbInternType.Refresh();

                    DbFunctionsAll.SetMemGroupEnable(gbMedarbInternType, "enable");
                    // Set again after enabling the group so the Id editor stays read-only.
                    tbId.ReadOnly = true;

                    if (tcMedarbInternType.SelectedTab.Index == 0)
                    {
                        tcMedarbInternType.SelectedTab = tcMedarbInternType.Tabs[1];
                        tcMedarbInternType.ActiveTab = tcMedarbInternType.Tabs[1];
                    }

                    tbText.Focus();
                    tbText.Select(0, 0);
                    break;
                case "edit":
                    if (tcMedarbInternType.SelectedTab.Index == 0)
                    {
                        tcMedarbInternType.SelectedTab = tcMedarbInternType.Tabs[1];
                        tcMedarbInternType.ActiveTab = tcMedarbInternType.Tabs[1];
                    }

                    gridMedarbInternType.Enabled = false;
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", ultraToolbarsManager1);
                    DbFunctionsAll.SetMemGroupEnable(gbMedarbInternType, "enable");
                    tbId.ReadOnly = true;

                    tbText.Focus();
                    tbText.Select(0, 0);
                    break;
                case "save":
                    if (tcMedarbInternType.SelectedTab.Index != 0)
                    {
                        tcMedarbInternType.SelectedTab = tcMedarbInternType.Tabs[0];
                        tcMedarbInternType.ActiveTab = tcMedarbInternType.Tabs[0];
                    }

                    // Restores add, edit and exitform and disables save and cancel, the reverse of
                    // the add and edit cases.
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);
                    Cursor.Current = Cursors.WaitCursor;
                    // If nothing is current, rowx is null and IndexOf returns -1.
                    DataRow rowx = _bsMedarbInternType.Current != null ? ((DataRowView)_bsMedarbInternType.Current).Row : null;
                    int gridIndex = ((DataTable)_dsMedarbInternType.Tables["MedarbInternType"]).Rows.IndexOf(rowx);
                    int activeIndex = _bsMedarbInternType.Position;
                    // "Save" mode is passed the same BindingSource, DataSet, table name and key
                    // column "Id" as the cancel case; the empty mode string afterwards disables
                    // the editors again.
                    int ID = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsMedarbInternType, _dsMedarbInternType, "MedarbInternType", 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable(gbMedarbInternType, "");
                    gridMedarbInternType.Refresh();
                    gridMedarbInternType.Enabled = true;
                    break;
                case "cancel":
                    if (tcMedarbInternType.SelectedTab.Index != 0)
                    {
                        tcMedarbInternType.SelectedTab = tcMedarbInternType.Tabs[0];
                        tcMedarbInternType.ActiveTab = tcMedarbInternType.Tabs[0];
                    }

                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);
                    // The cancel path uses the same arguments as save with "Cancel" mode, then
                    // unlocks the grid.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsMedarbInternType, _dsMedarbInternType, "MedarbInternType", 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable(gbMedarbInternType, "");
                    gridMedarbInternType.Enabled = true;
                    break;
                case "exitform":
                    Close();
                    break;
            }
        }

        private void gridMedarbInternType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter a numbers the visible columns in order: Id gets 1, TypeText 2 and
            // IsActiv 3.
            int a = 0;
            // Turns row selectors back on, overriding the False set in the designer.
            this.gridMedarbInternType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridMedarbInternType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            Infragistics.Win.UltraWinGrid.UltraGridBand Band = e.Layout.Bands[0];

            // Every column starts hidden; only the three configured below are shown again.
            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
            }
            a = a + 1;
            Band.Columns["Id"].Header.Caption = "Id";
            Band.Columns["Id"].Width = 50;
            Band.Columns["Id"].Hidden = false;
            Band.Columns["Id"].Header.VisiblePosition = a;
            Band.Columns["Id"].SortIndicator = SortIndicator.Disabled;
            Band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // All three columns are NoEdit, so values change only through the editors on the
            // second tab.
            Band.Columns["Id"].CellActivation = Activation.NoEdit;

            a = a + 1;
            Band.Columns["TypeText"].Header.Caption = "Type";
            Band.Columns["TypeText"].Width = 150;
            Band.Columns["TypeText"].Header.VisiblePosition = a;
            Band.Columns["TypeText"].Hidden = false;
            Band.Columns["TypeText"].SortIndicator = SortIndicator.Disabled;
            Band.Columns["TypeText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["TypeText"].CellActivation = Activation.NoEdit;

            a = a + 1;
            Band.Columns["IsActiv"].Header.Caption = "Aktiv";
            Band.Columns["IsActiv"].Width = 75;
            Band.Columns["IsActiv"].Header.VisiblePosition = a;
            Band.Columns["IsActiv"].CellDisplayStyle = CellDisplayStyle.PlainText;
            Band.Columns["IsActiv"].Hidden = false;
            Band.Columns["IsActiv"].SortIndicator = SortIndicator.Disabled;
            Band.Columns["IsActiv"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["IsActiv"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Runs last, so any setting it applies wins over those above.
            ultragrid.set_grid_override_settings(gridMedarbInternType);
        }

        private void gridMedarbInternType_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridMedarbInternType.ActiveRow != null)
            {
                // An active row with index -1 does not open the editor tab; only real data rows
                // do.
                if (gridMedarbInternType.ActiveRow.Index != -1)
                {
                    if (tcMedarbInternType.SelectedTab.Index == 0)
                    {

                        tcMedarbInternType.SelectedTab = tcMedarbInternType.Tabs[1];
                        tcMedarbInternType.ActiveTab = tcMedarbInternType.Tabs[1];
                    }
                }
            }
        }

        private void gridMedarbInternType_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete as handled on an active data row keeps the grid from acting on it, so
            // rows cannot be deleted from the keyboard here.
            if (e.KeyCode == Keys.Delete && gridMedarbInternType.ActiveRow != null)
            {
                if (gridMedarbInternType.ActiveRow.Index != -1)
                    e.Handled = true;
            }
        }

    }
}
